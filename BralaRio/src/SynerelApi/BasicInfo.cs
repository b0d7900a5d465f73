using System;
using System.Collections.Generic;
namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Teacher profile. name is what RealName_ADD falls back to when familyName or givenName is
    /// empty.
    /// </summary>
    public class BasicInfo_Teacher
    {
        ///
        /// <para  type="String">用户id</para>
        /// 
        public String id;

        ///
        /// <para  type="String">用户名</para>
        /// 
        public String name;

        ///
        /// <para  type="String">用户头像Url</para>
        /// 
        public String avatar;

        ///
        /// <para  type="String">姓</para>
        /// 
        public String familyName;

        ///
        /// <para  type="String">名</para>
        /// 
        public String givenName;

        ///
        /// <para  type="Integer(long)">性别</para>
        /// <para >0 男</para>
        /// <para >1 女</para>
        /// 
        public int sex;

        ///
        /// <para  type="String">QQ</para>
        /// 
        public String QQ;

        ///
        /// <para  type="String">出生日期</para>
        /// 
        public String birthday;

        ///
        /// <para  type="String">语言</para>
        /// 
        public String locale;
    }
    /// <summary>
    /// One entry of a student's one-time notice list. isNeed says whether the notice of this type
    /// is still to be shown.
    /// </summary>
    public class Notify
    {
        /// <summary>
        /// <para>一次性通知的类型</para>
        /// </summary>
        /// <param name="type">类型</param>
        public OneTimeNotifyType type;
        /// <summary>
        /// <para>是否需要通知</para>
        /// </summary>
        /// <param name="isNeed">是否需要</param>
        public bool isNeed;
    }

    /// <summary>
    /// Student profile. locale is typed object, so any JSON shape is held as is. grade is an int
    /// here, while StuBasicInfo carries grade as a string.
    /// </summary>
    public class BasicInfo_Be
    {
        ///
        /// <para  type="String">用户头像Url</para>
        /// 
        public String avatar;

        ///
        /// <para  type="String">用户名</para>
        /// 
        public String name;
        /// <summary>
        /// <para  type="int">性别</para>
        /// <para >0 男</para>
        /// <para >1 女</para>
        /// 
        /// </summary>
        /// <param name="gender">学生性别</param>
        public int sex;

        ///
        /// <para  type="long">年级</para>
        /// 
        public int grade;

        ///
        /// <para  type="String">地区</para>
        /// 
        public Object locale;

        ///
        /// <para  type="String">学校</para>
        /// 
        public String schoolName;

        ///<summary>
        ///<para> 一次性通知列表 </para>
        /// </summary>
        public List<SynerelApi.Notify> notify;
    }
}
