/*
 * Carries one resource record, almost entirely as strings, including ids, sharing flags, pricing
 * tags, the download url and the page count.
 */
namespace BralaRio.SynerelApi
{
    public class Resource
    {
        public string subject;
        public string grade;
        public string id;
        public string username;
        public string file_id;
        public string grade_id;
        public string subject_id;
        public string title;
        public string status;
        public string info;
        public string create_time;
        public string encoded_bytes;
        public string share_status;
        public string share_group;
        public string share_key;
        public string group_id;
        public string mark;
        public string owntype;
        public string source;
        public string f_ext;
        public string chapter_id;
        public string copyright_risk;
        public string trstatus;
        public string trgs;
        public string trttag;
        public string trftag;
        public string trptag1;
        public string trptag2;
        public string trptag3;
        public string trprice;
        public string r_status;
        public string share_flag;
        public string url;
        public string file_type;
        public string enc_type;
        public string page_num;
        public string file_ext;
        public string snap_url;

        /// <summary>
        /// Unlike the string fields above, these two hold a local full path and a ResShowMode
        /// value; anything numeric among the strings, such as page_num, must be parsed before use.
        /// </summary>
        public string localSaveFullPath;
        public ResShowMode showMode;

    }
}
