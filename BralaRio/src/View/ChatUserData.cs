/*
 * Holds one chat contact's list state: account, display and real names, the latest message, an
 * unread count and an avatar link, with helpers that return empty strings instead of null.
 */
using System.Windows.Forms;
using BralaRio.View.CustomControl;

namespace BralaRio.View
{
    public class ChatUserData
    {
       
        /// 学员账号
        public string account;

        public string displayname = "";  //需要UserData从前让返回来备注名
        public string realname = ""; //UserData实名字段

        public MsgItem lastmsg;     //保存最新的一个消息体

        public int msgnotreadnum;
        public string avatar;       //保存用户头像链接

        public string m_FaceIconLink
        {
            get
            {
                // Reading the property turns a null avatar into an empty string, so callers never
                // get null.
                if (string.IsNullOrEmpty(avatar))
                {
                    avatar = "";
                }
                return avatar;
            }
        }

        //获取最新一条消息内容
        public string GetLatestMsgShowContent()
        {
            // m_ShowContent is filled by the MsgItem Content setter, so it is only returned when a
            // non-empty message exists.
            if (lastmsg == null || string.IsNullOrEmpty(lastmsg.Content))
            {
                return "";
            }
            return lastmsg.m_ShowContent;
        }

        public ChatUserData()
        {
        }
    }
}
