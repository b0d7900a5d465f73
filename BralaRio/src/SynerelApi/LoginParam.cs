using System.Linq;

namespace BralaRio.SynerelApi
{
   public  class LoginParam
    {
        /// <summary>
        /// 必填
        /// </summary>
        public AccountType accountType;
        /// <summary>
        /// 老师名
        /// </summary>
        public string userName;
        /// <summary>
        /// 密码
        /// </summary>
        public string userPwd;
        /// <summary>
        /// 老师端
        /// </summary>
        public string from;
        /// <summary>
        /// 随机数
        /// </summary>
        public string random;
        /// <summary>
        /// 值固定为tasp
        /// </summary>
        public string return_type;

        public string uuid;
      
        public string dinfo;
        /// <summary>
        /// 学生端 用 version，
        /// 老师端 用 version_tea
        /// </summary>
        public string version;
    }
}
