using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 异常处理提示语（来源UE交互规则）
    /// </summary>
    public enum AbnormalCaseText
    {
        /// <summary>
        /// 查询用户的timetable失败
        /// </summary>
        [Description("辅导连接异常_，请重新登录")]
        TextFudaoConnectException = 1,
        /// <summary>
        /// 查询用户的timetabl
        /// </summary>
        [Description("辅导连接异常_，课堂被迫断开，请重新登录")]
        TextFudaoConnectException2 = 2,
        /// <summary>
        /// 心跳异常断网
        /// </summary>
        [Description("辅导连接断开_，课堂被迫断开，请退出课堂，重新进入")]
        TextFudaoUnConnection = 3,
        /// <summary>
        /// 帐号被登录，请重新登录
        /// </summary>
        [Description("登录了您的帐号_，请重新登录")]
        TextReLogin = 4,
        /// <summary>
        /// 正在连接请稍后点击
        /// </summary>
        [Description("正在连接_，请稍后点击...")]
        TextConnecting = 5,
        /// <summary>
        /// M2异常
        /// </summary>
        [Description("辅导连接异常_，暂时无法接收消息，请退出课堂，重新登录帐号")]
        TextFudaoConnectException3 = 6,


        /// <summary>
        /// IM消息服务连接异常，暂时无法接收消息
        /// </summary>
        [Description("IM消息服务连接异常_，暂时无法接收消息，不影响上课功能的使用，可尝试重新登录")]
        TextFudaoConnectException4 = 7,


        /// <summary>
        /// 学生取消连线，您退出课堂即可
        /// </summary>
        [Description("学生取消连线，您退出课堂即可")]
        TextStudentCancelConnection = 8,


        /// <summary>
        /// 进入课堂失败，请稍后重试
        /// </summary>
        [Description("进入课堂失败_，请稍后重试")]
        TextEnterClassroomFailed = 10,


        /// <summary>
        /// 课堂异常，请退出课堂重新进入
        /// </summary>
        [Description("课堂异常_，请退出课堂重新进入")]
        TextClassroomException = 11,


        /// <summary>
        /// 本节课已经结束
        /// </summary>
        [Description("本节课已经结束，不可以再次进入课堂")]
        TextCurrentClassOver = 20,



    }
}
