using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 异常处理按钮（来源UE交互规则）
    /// </summary>
    public enum AbnormalCaseButton
    {
        /// <summary>
        /// 重新登录
        /// </summary>
        [Description("重新登录")]
        ButtonLogBackIn = 1,
        /// <summary>
        /// 知道了
        /// </summary>
        [Description("知道了")]
        ButtonKnow = 2,
        /// <summary>
        /// 退出课堂
        /// </summary>
        [Description("退出课堂")]
        ButtonExitClassRoom = 3,
        /// <summary>
        /// 稍后退出
        /// </summary>
        [Description("稍后退出")]
        ButtonOutLater = 4,
        /// <summary>
        /// 稍后重连
        /// </summary>
        [Description("稍后重连")]
        ButtonLaterReconnection = 5,

    }
}
