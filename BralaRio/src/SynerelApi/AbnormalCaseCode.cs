using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 异常处理code（来源UE交互规则）
    /// </summary>
    public enum AbnormalCaseCode
    {
        #region 连接异常
        /// <summary>
        /// 查询用户的timetable失败
        /// </summary>
        [Description("（E9001）")]
        CodeE9001 = 9001,
        /// <summary>
        /// 授权失败
        /// </summary>
        [Description("（E9002）")]
        CodeE9002 = 9002,
        /// <summary>
        /// 访问网关超时
        /// </summary>
        [Description("（E9003）")]
        CodeE9003 = 9003,
        /// <summary>
        /// 访问房间服务超时
        /// </summary>
        [Description("（E9004）")]
        CodeE9004 = 9004,
        /// <summary>
        /// agora获取token失败
        /// </summary>
        [Description("（E9005）")]
        CodeE9005 = 9005,
        #endregion


        #region 连接断开
        /// <summary>
        /// 心跳异常断网
        /// </summary>
        [Description("（E9101）")]
        CodeE9101 = 9101,
        /// <summary>
        /// 心跳异常断网
        /// </summary>
        [Description("（E9102）")]
        CodeE9102 = 9102,
        /// <summary>
        /// 心跳异常断网
        /// </summary>
        [Description("（E9103）")]
        CodeE9103 = 9103,
        #endregion


        #region 异常登录
        /// <summary>
        /// 异常登录
        /// </summary>
        [Description("（E9201）")]
        CodeE9201 = 9201,
        #endregion

        #region 提示
        /// <summary>
        /// 答疑豆不足
        /// </summary>
        [Description("（E9301）")]
        CodeE9301 = 9301,
        /// <summary>
        /// 订阅达到上限
        /// </summary>
        [Description("（E9302）")]
        CodeE9302 = 9302,

        /// <summary>
        /// 老师正在辅导
        /// </summary>
        [Description("（E9401）")]
        CodeE9401 = 9401      
        #endregion
    }
}
