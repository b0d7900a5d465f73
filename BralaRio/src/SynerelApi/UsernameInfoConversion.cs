using System;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 综合teacher 和student 接口定义
    /// 统一转成这个来用
    /// </summary>
    public class UsernameInfoConversion
    {
        /// <summary>
        /// 昵称
        /// </summary>
        public String username;

        /// <summary>
        /// 目标id
        /// </summary>
        public String id;
        /// <summary>
        /// 目标头像
        /// </summary>
        public String avatar;

        /// <summary>
        /// 真实姓名
        /// </summary>
        public String realname;
        /// <summary>
        /// 老师昵称
        /// </summary>
        public String displayName;
        /// <summary>
        /// 学生姓名
        /// </summary>
        public String name;
        public String familyName;
        public UserType requestType;
        /// <summary>
        /// Teacher requests return displayName. A null displayName is replaced by "" and written
        /// back to the field. Every other requestType returns name as is, which may still be null.
        /// </summary>
        public string ShowName
        {
            get
            {
                if(requestType ==  UserType.teacher)
                {
                    if(string.IsNullOrEmpty(displayName))
                    {
                        displayName = "";
                    }
                    return displayName;
                }
                else
                {
                    return name;
                }
            }
        }
    }

}
