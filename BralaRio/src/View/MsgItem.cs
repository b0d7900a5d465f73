/*
 * Holds one chat message as stored in the history files and parses its content into display
 * fields. The Content setter reads the current m_Type. For image and doc messages it strips
 * backslashes and quotes, then splits on '#'; the first two parts are Base64 texts giving the file
 * name and upload URL. Any other type, or too few parts, makes the message text with a
 * newline-free preview. Two helpers turn msgTime into display strings.
 */
using System;
using BralaRio.View;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    public class MsgItem
    {
        /// <summary>
        /// 用户名 
        /// </summary>
        public string name;
        /// <summary>
        /// 消息Id
        /// </summary>
        public string msgId;
        /// <summary>
        /// 消息发送者
        /// </summary>
        public string sender;
        /// <summary>
        /// 消息接收者
        /// </summary>
        public string receiver;
        /// <summary>
        /// 消息内容类
        /// </summary>
        public string content;
        /// <summary>
        /// 消息类型
        /// </summary>
        public string msgType;
        /// <summary>
        /// 消息发送时间
        /// </summary>
        public string msgTime;

        /// <summary>
        /// Starts as unknow; the Content setter may switch it to text.
        /// </summary>
        public MsgType m_Type = MsgType.unknow;
        
        public string m_sFileLocalSavePath = "";    //图片存储本地路径信息
        public string m_sFileUploadUrl = "";        //图片上传到阿里云的链接
        public int m_Version = 0;                   //版本信息
        public string m_ShowContent = "";           //显示的内容
        public string m_FileName = "文件";           //文件名 
        public int m_hintTag = 0;                    //通知类型标签
        public int m_Status = 0;                    //状态

        public string Content
        {
            get
            {
                return content;
            }
            set 
            {
                // On an empty value the type reads unknow and falls to the last branch, so the
                // message ends as text with an empty m_ShowContent.
                if (string.IsNullOrEmpty(value))
                {
                    content = "";
                    m_Type = MsgType.unknow;
                }
                else
                {
                    content = value;
                }
                if (_MsgType == MsgType.image)
                {
                    string strTemp = content.Replace("\\", "").Replace("\"", "").ToString();
                    // Example: "A#B", where A and B are Base64 texts, splits into two parts:
                    // decoded A becomes m_FileName and decoded B the URL. Empty parts are dropped,
                    // so "#B" gives one part and the message becomes text.
                    string[] temp = strTemp.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                    if (temp.Length >= 2)
                    {
                        m_ShowContent = "[图片]";
                        m_sFileUploadUrl = Utility.UnBase64String(temp[1]);    //图片的url
                        m_FileName = Utility.UnBase64String(temp[0]);         //默认名
                    }
                    else
                    {
                        m_Type = MsgType.text;
                        // The fallback keeps content as it is and strips newlines only from the
                        // preview.
                        m_ShowContent = content.Replace("\n", "");
                    }
                }
                else if (_MsgType == MsgType.doc)
                {
                    string strTemp = content.Replace("\\", "").Replace("\"", "").ToString();
                    string[] temp = strTemp.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                    if (temp.Length >= 2)
                    {
                        m_ShowContent = "[文件]";
                        m_sFileUploadUrl = Utility.UnBase64String(temp[1]);    //文件的url
                        m_FileName = Utility.UnBase64String(temp[0]);         //默认名
                        Console.WriteLine(string.Format("文件名={0},url={1}", m_FileName, m_sFileUploadUrl));
                    }
                    else
                    {
                        m_Type = MsgType.text;
                        m_ShowContent = content.Replace("\n", "");
                    }
                }
                else
                {
                    m_Type = MsgType.text;
                    m_ShowContent = content.Replace("\n", "");
                }
            }
        }



        public MsgItem()
        {
            name = string.Empty;
            sender = string.Empty;
            receiver = string.Empty;
            // With m_Type still unknow, this assignment leaves m_Type as text, while msgType below
            // stays the string unknow.
            Content = string.Empty;
            msgTime = string.Empty;
            msgType = MsgType.unknow.ToString();
        }

        public MsgItem(string sender, string name, string to, string content, string time, MsgType type)
        {
            this.sender = sender;
            this.name = name;
            this.receiver = to;
            // The type is set first, because Content is parsed by it.
            m_Type = type;
            this.Content = content;
            this.msgTime = time;
        }

        /// <summary>
        /// Alias for m_Type, which the Content setter reads.
        /// </summary>
        public MsgType _MsgType
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public string _FieName
        {
            get { 
                return m_FileName; 
            }
            set 
            { 
                m_FileName = value; 
            }
        }

        public string GetTimeFormatStr()
        {
            // The output format comes from Utility.ConvertStringToDateTime; HistoryChatMsgPrint
            // uses this for the user's own messages.
            return Utility.ConvertStringToDateTime(msgTime);
        }

        public string GetTimeSendStr()
        {
            // msgTime must be whole seconds since the Unix epoch, and long.Parse throws on null or
            // non-numeric text. Example: "60" gives one minute past the epoch, shown in local
            // time.
            long lTimestamp = long.Parse(msgTime);
            System.DateTime TimeStampStart = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            System.DateTime TimeShow = TimeStampStart.AddSeconds(lTimestamp).ToLocalTime();
            return TimeShow.ToString("yyyy-MM-dd HH:mm:ss");

        }
        public string ToJson()
        {
            return JsonHelper.SerializeObject(this);     
        }
    }
}
