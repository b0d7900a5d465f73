using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 客户端的状态
    /// </summary>
    public enum ClientStatue
    {
        /// <summary>
        /// 未定义
        /// </summary>
        [Description("未定义")]
        UNDEFINED = 0,
        /// <summary>
        /// 回到上课界面
        /// </summary>
        [Description("回到上课界面")]
        FOREGROUND = 1,
        /// <summary>
        /// 退出后台
        /// </summary>
        [Description("退出后台")]
        BACKGROUND = 2,
        /// <summary>
        /// 在打电话
        /// </summary>
        [Description("在打电话")]
        ANSWERPHONE = 3,
        /// <summary>
        /// 软件崩溃
        /// </summary>
        [Description("软件崩溃")]
        PROGRAMCRASH = 4,
 
    }
}
