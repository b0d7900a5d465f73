/*
 * Plain data shapes with public fields and no logic, except in MsgRecord: an upload result
 * wrapping a Data entry with the stored file's name, url and id; a conversation record of message
 * items with one partner; a raw message row with sender, receiver, status and send and receive
 * times; and small responses for a code, a user type and a student profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BralaRio.SynerelApi
{
    /**
     * 上传文件接口的返回文件
     */
    public class UploadFileRes
    {
        public string res;
        public Data data;
        public string id;
    }

    public class Data
    {
        public string index;
        public string file_name;
        public string url;
        public string file_id;
    }

    public class MsgRecord
    {
        public string withWhoName;
        public string withWhoAccount;

        public List<Im.MsgItem> list;

        public MsgRecord()
        {
            // The parameterless constructor leaves list null, which GetNewstMsg treats the same as
            // an empty conversation.
            this.list = null;
        }

        public MsgRecord(string account, string name, List<Im.MsgItem> list)
        {
            this.withWhoAccount = account;
            this.withWhoName = name;
            this.list = list;
        }

        /// <summary>
        /// Returns the Content of the last item in list, taken as the newest, or an empty string
        /// when list is null or empty.
        /// </summary>
        public string GetNewstMsg()
        {
            if (list == null || list.Count == 0)
            {
                return string.Empty;
            }

            return list.Last().Content; 
        }
    }
    public class Ims_Msg_t
    {
        public Int32 id;
        public Int32 version;
        public Int32 no_support_hint_tag;
        public String from;
        public String to;
        public String from_realname;
        public String to_realname;
        public String msg;
        public Int32 status;
        public Int32 type;
        public Int64 recv_time;
        public Int64 send_time;
    }


    public class GetCodeMessageResponse
    {
        public int code;

        public object message;

    }
    public class GetBPContentRes
    {
        public int res;
        public string userType;

        public string hint;
    }

    public class IXLANOStudentInfo
    {
        public string username;
        public string telephone;
        public string school;
        public string schoolid;
        public string grade;
        public string realname;
        public string purl;

        public string role;

    }
}
