using System;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Login result. It carries either teacherBasic or beBasic. The derived properties below check
    /// teacherBasic first and return "" rather than null.
    /// </summary>
    public class LoginSessionResponseData
    {
        /// <summary>
        /// <para >返回值状态码</para>
        /// <para  tyepe="Integer (long)">0 success</para>
        /// <para >-1 failed (参数不符合规则）</para>
        /// <para >-2 出错（服务器异常）</para>
        /// <para >-3 超时</para>
        /// <para >-990 用户名不存在</para>
        /// <para >-991 密码错误</para>
        /// <para >-403 权限不足（禁用帐号,业务需要）</para>
        /// </summary>
        /// <param name="code">code</param>
        public int code;
        /// <summary>
        /// <para  type="String">用户id</para> 
        /// </summary>
        /// <param name="id">用户id</param>
        public String id;
        /// <summary>
        /// <para  type="String">用户权证/sigId</para> 
        /// </summary>
        /// <param name="token">用户权证/sigId</param>
        public String sid;
        /// <summary>
        /// <para  type="String">用户名</para>
        /// </summary>
        /// <param name="username">用户名</param>
        public String username;
        /// <summary>
        /// Never null. A null or empty sid reads as "", so callers can build strings from it
        /// without a null check.
        /// </summary>
        public String SID {
            get {
                if (string.IsNullOrEmpty(sid))
                {
                    return "";
                }
                return sid;
            }
        }
        /// <summary>
        /// <para  type="User">非空用户信息，要求维护为composition</para> 
        /// </summary> 
        public UserType uType_ADD;
        /// <summary>
        /// <para  type="BasicInfo">非空用户信息，要求维护为composition</para> 
        /// </summary> 
        public BasicInfo_Teacher teacherBasic;
        /// <summary>
        /// <para  type="BasicInfo">非空用户信息，要求维护为composition</para> 
        /// </summary> 
        public BasicInfo_Be beBasic;
        /// <summary>
        /// <para  type="String">服务类型</para>
        /// <para >BE学生</para>
        /// <para >TEACHER老师</para>
        /// <para >ADMIN管理员</para>
        /// </summary> 
        public String type;
        /// <summary>
        /// <para  type="String">辅导科目</para> 
        /// </summary> 
        public String subject;
        /// <summary>
        /// <para  type="String">消息服务token</para> 
        /// </summary> 
        public String token;
        /// <summary>
        /// Teacher info wins when both blocks are set; the student avatar is used only when
        /// teacherBasic is null. The result is "" when neither block or neither avatar is set.
        /// </summary>
        public string Avatar_ADD
        {
            get
            {
                string stravatar = "";
                if(teacherBasic != null)
                {
                    stravatar =  teacherBasic.avatar;
                }
                else if(beBasic != null)
                {
                    stravatar = beBasic.avatar;
                }
                if(stravatar == null)
                {
                    stravatar = "";
                }
                return stravatar;
            }
        }
        /// <summary>
        /// Teacher names are family plus given name with no separator, e.g. "张" and "三" give "张三".
        /// Both parts must be non-empty; otherwise name is used. Student names come from
        /// beBasic.name. Never null.
        /// </summary>
        public string RealName_ADD
        {
            get
            {
                string strRealName = "";
                if (teacherBasic != null)
                {
                    if (!string.IsNullOrEmpty(teacherBasic.familyName) && !string.IsNullOrEmpty(teacherBasic.givenName))
                    {

                        strRealName = teacherBasic.familyName + teacherBasic.givenName;
                    }
                    else
                    {
                        // One non-empty part is not enough: a family name alone is dropped in
                        // favour of name.
                        strRealName = teacherBasic.name;
                    }

                }
                else if (beBasic != null)
                {                    
                    strRealName = beBasic.name;
                }
                if(strRealName == null)
                {
                    strRealName = "";
                }
                return strRealName;
            }
        }
        
    }
}
