using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 异常处理提示（来源UE交互规则）
    /// </summary>
    public enum AbnormalCaseHint
    {
        /// <summary>
        /// 连接异常
        /// </summary>
        [Description("连接异常")]
        HintConnectionException=1,
        /// <summary>
        /// 连接断开
        /// </summary>
        [Description("连接断开")]
        HintConnectionBroken = 2,
        /// <summary>
        /// 异常登录
        /// </summary>
        [Description("异常登录")]
        HintAbnormalLogin = 3,
        /// <summary>
        /// 提示
        /// </summary>
        [Description("提示")]
        HintPrompt = 4, 
        /// <summary>
        /// 老师正在辅导
        /// </summary>
        [Description("老师正在辅导")]
        HintTeacherTutoring = 5 ,
        /// <summary>
        /// 老师拒绝辅导
        /// </summary>
        [Description("老师拒绝辅导")]
        HintTeacherRefuse = 6,
        /// <summary>
        /// 答疑豆不足
        /// </summary>
        [Description("答疑豆不足")]
        HintNotEnoughDoudou = 7,
        /// <summary>
        /// 课堂关闭
        /// </summary>
        [Description("课堂关闭")]
        HintClassClosed = 8
    }
}
