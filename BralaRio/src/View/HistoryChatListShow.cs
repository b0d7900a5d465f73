/*
 * Shows one contact's stored chat history for a chosen date range in a read-only rich text box.
 * The constructor takes the contact and shows a prompt. The button parses both picker dates and
 * collects that contact's .msg files whose names fall in range. It reads each file line by line as
 * JSON messages, sorts them by time and renders each through HistoryChatMsgPrint. Images without a
 * local copy, and all documents, become links named uniquely through GetFileFinalName and a
 * dictionary kept for the life of the form. An overlay covers the body panel while loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BralaRio.View.CustomControl;
using BralaRio.Component;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    public partial class HistoryChatListShow : CCWin.CCSkinMain
    {
        //需要查询的聊天对象

        private const string EMPTY_MESSAGE_HINT = "没有查到对应的历史消息记录哦~~";
        private const string FIRST_OPEN_SHOW = "请选择要查询的日期";

        /// <summary>
        /// Must not be null: the constructor reads its displayname and account, and the file lookup
        /// uses account as a folder name.
        /// </summary>
        private ChatUserData m_CurChatingUserData;   //需要查询的聊天人
        public ChatUserData ChatingUserData { get { return m_CurChatingUserData; } }

        // 全局遮罩参数
        private BralaRio.Component.OpaqueCommand m_oOpaLayerCmd = new BralaRio.Component.OpaqueCommand();
        // 存储有链接的消息对象，方便注册文件链接
        private Dictionary<string, MsgItem> m_LinkFileMsgDic = new Dictionary<string, MsgItem>();

        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="chatuser"></param>
        public HistoryChatListShow(ChatUserData chatuser)
        {
            // Must run first, since it creates noinfohint and the other controls used below.
            InitializeComponent();
            m_CurChatingUserData = chatuser;

            // Until the first query the hint sits over the text box; both fill panel_Body.
            noinfohint.InfoShow = FIRST_OPEN_SHOW;
            noinfohint.Show();
            noinfohint.BringToFront();

            // The title shows the display name with the account in brackets when a display name
            // exists, otherwise the account alone.
            if (string.IsNullOrEmpty(m_CurChatingUserData.displayname))
            {
                this.Text = string.Format("与{0} 的历史聊天记录", m_CurChatingUserData.account);
            }
            else
            {
                this.Text = string.Format("与{0}（{1}）的历史聊天记录", m_CurChatingUserData.displayname,
                    m_CurChatingUserData.account);
            }
        }

        /// <summary>
        /// 加载历史聊天记录时间列表
        /// </summary>
        private List<FileInfo> LoadHistoryChatInfo(DateTime startday, DateTime endday)       
        {
            // This contact's messages sit in a subfolder named after its account, under the
            // current user's message folder.
            string path = Path.Combine(Global.g_CurrentUserMessageDic, m_CurChatingUserData.account);
            DirectoryInfo di = FileHelper.CreateDir(path);

            List<FileInfo> havedealfiles = new List<FileInfo>();
    
            List<FileInfo> unqueryfiles = new List<FileInfo>();
            // Only files with the .msg extension are considered, and each one's date comes from
            // its file name.
            unqueryfiles.AddRange(di.GetFiles("*.msg"));

            foreach (FileInfo file in unqueryfiles)
            {
                DateTime dt = TimeHelper.GetDateTimeFromString(file.Name);                     //根据文件名是当前日期
                // Both bounds are inclusive; a start later than the end matches no file.
                if (dt >= startday && dt <= endday)
                {
                    havedealfiles.Add(file);
                }
            }
            // Returned in directory order; the caller sorts them.
            return havedealfiles;
        }

        /// <summary>
        /// 历史聊天记录输出
        /// </summary>
        /// <param name="item"></param>
        /// <param name="position"></param>
        public void HistoryChatMsgPrint(MsgItem item, int position = -1)
        {
            // Messages with null or empty content are skipped without output.
            if (item == null || string.IsNullOrEmpty(item.Content))
            {
                return;
            }

            // When called off the UI thread, it re-runs itself synchronously through Invoke and
            // returns, so the body below touches tb_history only on the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () => HistoryChatMsgPrint(item, position);
                this.Invoke(invoker);
                return;
            }
            try
            {
                if (item == null || string.IsNullOrEmpty(item.Content))
                {
                    return;
                }

                // This test uses the msgType string, while the switch below uses the parsed
                // m_Type. A message whose string type is unknow is shown as an icon plus its raw
                // content in bold red, with no sender header.
                if (item.msgType == MsgType.unknow.ToString())
                {
                    tb_history.AppendText("\r\n     ");
                    tb_history.InsertImage(Properties.Resources.rotateIconClose);
                    tb_history.AppendRichText(item.Content, new Font(this.Font, FontStyle.Bold), Color.Red);
                    tb_history.AppendText("\r\n");
                    tb_history.Select(tb_history.Text.Length, 0);
                    tb_history.ScrollToCaret();
                    return;
                }

                //昵称显示和时间显示
                if (item.sender == Global.g_userName)
                {
                    // Own messages are labelled in blue with GetTimeFormatStr; others are labelled
                    // in green with GetTimeSendStr.
                    tb_history.AppendRichText("我  ", new Font(this.Font, FontStyle.Regular), Color.Blue);
                    tb_history.AppendRichText(item.GetTimeFormatStr() + "\r\n", new Font(this.Font, FontStyle.Regular), Color.Gray);
                    Console.WriteLine(string.Format("自己发消息时间:{0}", item.GetTimeFormatStr()));
                }
                else
                {
                    // The contact's display name is preferred, and the raw sender id is the
                    // fallback.
                    string sender = m_CurChatingUserData.displayname;
                    if (string.IsNullOrEmpty(sender))
                    {
                        sender = item.sender;
                    }
                    tb_history.AppendRichText(sender + "  ", new Font(this.Font, FontStyle.Regular), Color.Green);
                    // GetTimeSendStr parses msgTime as a whole number. If that throws, the catch
                    // below logs it and the body is not printed, though the header already
                    // appended stays.
                    tb_history.AppendRichText(item.GetTimeSendStr() + "\r\n", new Font(this.Font, FontStyle.Regular), Color.Gray);
                }

                //文本内容显示和文件内容显示
                switch (item.m_Type)
                {
                    // Text goes through RtfString so characters special to RTF show as plain text.
                    // Types other than text, image and doc print only the header.
                    case MsgType.text:
                        tb_history.AppendRtf(new RtfString(item.Content).value);
                        tb_history.AppendText("\r\n");
                        break;
                    case MsgType.image:
                        // A loadable local copy is embedded. When the load gives null, a link to
                        // the upload URL is shown instead, named uniquely by GetFileFinalName.
                        Image img = FileHelper.GetImageFromLocalFile(item.m_sFileLocalSavePath);
                        if (img != null)
                        {
                            tb_history.InsertImage(img);
                        }
                        else
                        {
                            tb_history.AppendText("【图片】");
                            string imgname = GetFileFinalName(item);
                            tb_history.InsertLink(new RtfString(imgname).value, item.m_sFileUploadUrl);
                        }
                        tb_history.AppendText("\r\n");
                        break;
                    case MsgType.doc:
                        // Documents are shown only as links, never embedded.
                        string docname = GetFileFinalName(item);
                        tb_history.AppendText("【文件】");
                        tb_history.InsertLink(new RtfString(docname).value, item.m_sFileUploadUrl);
                        Console.WriteLine(string.Format("文件名:{0},链接:{1}",new RtfString(docname).value, item.m_sFileUploadUrl));
                        tb_history.AppendText("\r\n");
                        break;
                }

                // Moves the caret to the end and scrolls so the newest line is visible.
                tb_history.Select(tb_history.Text.Length, 0);
                tb_history.ScrollToCaret();
            }
            catch (Exception e)
            {
                //刷新异常不影响聊天界面
                LogManager.WriteError(e.Message, e);
            }
        }

       

        //获取重名文件最终命名
        private string GetFileFinalName(MsgItem item)
        {
            // Returns the first name not yet in m_LinkFileMsgDic, writes it back to
            // item.m_FileName and registers the item under it; entries stay for the form's
            // lifetime, across queries. Example: if report.txt is taken, report.txt is checked
            // twice, then report(1).txt, report(2).txt and so on.
            string basename = Path.GetFileNameWithoutExtension(item.m_FileName);
            string name = basename;
            string tail = Path.GetExtension(item.m_FileName);
            int suffix = 0;
            while (true)
            {
                string tmpname = name + tail;
                if (!m_LinkFileMsgDic.ContainsKey(tmpname))
                {
                    item.m_FileName = tmpname;
                    m_LinkFileMsgDic.Add(tmpname, item);
                    return tmpname;
                }
                // The first repeat keeps the name unchanged, so numbering starts at (1).
                if (suffix > 0)
                {
                    name = string.Format("{0}({1})", basename, suffix);
                }
                suffix++;
            }
        }

        /// <summary>
        /// 查看历史聊天时间查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_check_Click(object sender, EventArgs e)
        {
            // Both dates are parsed from the pickers' text by TimeHelper and used as given.
            DateTime startdaytime = TimeHelper.GetDateTimeFromString(sdtp_startday.text);
            DateTime enddaytime = TimeHelper.GetDateTimeFromString(sdt_endday.text);
            //显示遮罩才能发起请求
            m_oOpaLayerCmd.ShowOpaqueLayer(panel_Body, 125, true, "正在加载中...");

            // The load runs synchronously on the UI thread between showing and hiding the overlay.
            List<FileInfo> hisotoryfile = LoadHistoryChatInfo(startdaytime, enddaytime);
            // With no files in range, the empty hint is raised over the text box, and earlier
            // results stay beneath it.
            if (hisotoryfile.Count == 0)
            {
                noinfohint.InfoShow = EMPTY_MESSAGE_HINT;
                noinfohint.Show();
                noinfohint.BringToFront();
            }
            else
            {
                //初始化富文本
                tb_history.Clear();
                tb_history.Text = "";
                tb_history.Show();
                tb_history.BringToFront();

                // Files are sorted by FileHelper.CompareFileItemByName, but the final order comes
                // from msgTime below.
                hisotoryfile.Sort(FileHelper.CompareFileItemByName);
                List<MsgItem> showMessageList = new List<MsgItem>();
                for (int index = 0; index < hisotoryfile.Count; index++)
                {
                    string hisotoryfilepath = hisotoryfile[index].FullName;
                    try
                    {
                        // A file that cannot be read drops out with no message, and lines that are
                        // not valid JSON are skipped one by one.
                        string[] arr = File.ReadAllLines(hisotoryfilepath);
                        foreach (string jsonstr in arr)
                        {
                            if (Utility.IsValidJson(jsonstr))
                            {
                                MsgItem item = JsonHelper.DeserializeJsonToObject<MsgItem>(jsonstr);
                                showMessageList.Add(item);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // msgTime is compared as a string, so timestamps need equal digit counts to sort
                // by time: for example "1000" sorts before "999".
                showMessageList = showMessageList.OrderBy(p => p.msgTime).ToList();
                foreach (MsgItem item in showMessageList)
                {
                    // Runs inline, since this handler is already on the UI thread.
                    HistoryChatMsgPrint(item);
                }
            }
            m_oOpaLayerCmd.HideOpaqueLayer();
        }
    }
}
