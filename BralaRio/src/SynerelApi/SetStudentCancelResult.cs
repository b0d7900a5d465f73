/*
 * Results with Chinese messages. Codes 105 to 108 match JoinRoomAckResult, but student cancel and
 * offline are 0 and 1 here, not 101 and 102.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    public enum SetStudentCancelResult
    {
        [Description("学生取消！")]
        StuCancel = 0,

        [Description("学生离线！")]
        StuOffline = 1,

        [Description("没有可用的服务器！")]
        NoAvailableServer = 105,

        [Description("创建房间错误！")]
        CreateRoomError = 106,

        [Description("数据库错误！")]
        SQLError = 107,

        [Description("获取SessionID错误！")]
        GetSessionIDError = 108
    }
}
