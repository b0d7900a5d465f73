namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Login request data. Nothing here checks userType or deviceType, so any int is passed on as
    /// given; the caller must choose from the values listed on each field.
    /// </summary>
    public class UserLoginSessionData
    {
        /// <summary>
        /// <para >用户名</para>
        /// </summary>
        /// <param name="username">用户名</param>
        public string username;
        /// <summary>
        /// <para > MD5 server</para>
        /// <para > 密码 MD5加密后最终规则为：MD5(MD5（原始密码）+token)</para>
        /// </summary>
        /// <param name="password">密码</param>
        public string password;
        /// <summary>
        /// <para > 记住我标记</para>
        /// </summary>
        /// <param name="rememberMe">记住我</param>
        public bool rememberMe;
        /// <summary>
        /// <para > 身份标识</para>
        /// <para > 1 be</para>
        /// <para > 2 teacher</para>
        /// <para > 默认为自动判断身份替代进入</para>
        /// </summary>
        /// <param name="userType">身份标识</param>
        public int userType;
        /// <summary>
        /// * <para>deviceCode<br/>
        ///  * 中台设备类型（3 pc)
        ///  * 这里占用userType构建后单独出来变成独立字段</para>
        /// </summary>
        /// <param name="deviceType">设备类型</param>
        public int deviceType;
    }
}
