using System;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Submission data for one resource. type, subject and grade are raw ints and are not mapped to
    /// enums here, unlike TeacherResource.
    /// </summary>
    public class SubmitResource
    {
        /// <summary>
        /// <para  type="Integer (int)">资源类型</para>
        /// <para >0 用户导入；</para>
        /// <para >1 页面资源；</para>
        /// <para >2 批注资源</para>
        /// <para >3 化学方程式   </para>
        /// <para >4 化学试管   </para>
        /// <para >5 化学仪器   </para>
        /// </summary>
        /// <param name="type">资源类型</param>
        public int type;
        /// <summary>
        /// <para  type="String">文件类型</para>
        /// <para >"jpg"</para>
        /// <para >"png"</para>
        /// <para >"gif"</para>
        /// <para >"doc"</para>
        /// <para >"pdf"</para>
        /// <para >"rar"</para>
        /// <para >"zip"</para>
        /// <para >"rar"</para>
        /// </summary>
        /// <param name="fileType">文件类型</param>
        public String fileType;
        /// <summary>
        /// <para  type="String">图片缩略图或者压缩包的图片示意图Url</para>
        /// </summary>
        /// <param name="url">缩略图或者压缩包的图片示意图Url</param>
        public String url;
        /// <summary>
        /// <para  type="String">文件名</para>
        /// </summary>
        /// <param name="title">文件名</param>
        public String title;
        /// <summary>
        /// <para  type="Integer (int)">科目</para>
        /// <para >0 其他</para>
        /// <para >1 物理</para>
        /// <para >2 化学</para>
        /// <para >3 生物</para>
        /// <para >4 语文</para>
        /// <para >5 数学</para>
        /// <para >6 英语</para>
        /// <para >7 政治</para>
        /// <para >8 高中地理</para>
        /// <para >9 初中历史与社会</para>
        /// <para >10 初中语数英组合 </para>
        /// </summary>
        /// <param name="subject">科目</param>
        public int subject;
        /// <summary>
        /// <para  type="Integer (int)">年级</para>
        /// <para >0 其他</para>
        /// <para >1 初一</para>
        /// <para >2 初二</para>
        /// <para >3 初三</para>
        /// <para >4 高一</para>
        /// <para >5 高二</para>
        /// <para >6 高三</para>
        /// </summary>
        /// <param name="grade">年级</param>
        public int grade;
    }

    /// <summary>
    /// Log upload details. logFileName and logTime are plain strings, with the example format shown
    /// on each.
    /// </summary>
    public class UserLogInfoZip
    {
        ///<summary>
        ///<para>登陆类型b teacher </para>
        ///</summary>
        public string userType;
        ///<summary>
        ///<para>login 服务端Url </para>
        ///</summary>
        public string logUrl;
        ///<summary>
        ///<para>用户 ID </para>
        ///</summary>
        public string userName;
        ///<summary>
        ///<para>用户名</para>
        ///</summary>
        public string loginName;
        ///<summary>
        ///<para>日志开始日期，例如 20160106</para>
        ///</summary>
        public string logFileName;
        ///<summary>
        ///<para>日志开始日期，例如 20160106</para>
        ///</summary>
        public string logTime;
    }
    /// <summary>
    /// Client environment report. loginTime is a long, but classType is a string, so its numeric
    /// codes are sent as text, e.g. "3". location is documented as not collected.
    /// </summary>
    public class SystemInfoReport
    {
        ///<summary>
        ///<para>登陆服务器的时间</para>
        ///</summary>
        public long loginTime;
        ///<summary>
        ///<para>操作系统版本</para>
        ///</summary>
        public string systemVersion;
        ///<summary>
        ///<para>设备名</para>
        ///</summary>
        public string deviceName;
        ///<summary>
        ///<para>网络类型</para>
        ///</summary>
        public string networkType;
        ///<summary>
        ///<para>MAC地址</para>
        ///</summary>
        public string mac;
        ///<summary>
        ///<para>设备型号</para>
        ///</summary>
        public string model;
        ///<summary>
        ///<para>输入框的家长端软件的版本号</para>
        ///</summary>
        public string appVersion;
        ///<summary>
        ///<para>用户类型  （teacher)</para>
        ///</summary>
        public string userType;
        ///<summary>
        ///<para>家长的姓名</para>
        ///</summary>
        public string loginName;
        ///<summary>
        ///<para>课程类型
        /// 0 自修
        /// 1 试听课
        /// 2 答疑课
        /// 3 正式课</para>
        ///</summary>
        public string classType;
        ///<summary>
        ///<para>地理位置  目前暂时无法获取这个数据 不传 也不收集</para>
        ///</summary>
        public string location;
    }
}
