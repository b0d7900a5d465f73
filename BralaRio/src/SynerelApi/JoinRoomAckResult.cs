/*
 * Codes for the answer to a join-room request. 1 is success, 0 is unknown, and 101 to 199 are
 * failures, each with a Chinese Description message.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    public enum JoinRoomAckResult
    {
        /// <summary>
        /// Zero is also the default value, so an unset result reads as Unknown.
        /// </summary>
        [Description("未知指令：JoinRoomAck.Result.Unknown")]
        Unknown = 0,

        /// <summary>
        /// Success carries an empty description, so it has no message text.
        /// </summary>
        [Description("")]
        Succ = 1,

        [Description("学生取消！")]
        StuCancel = 101,

        [Description("学生离线！")]
        StuOffline = 102,

        [Description("没有可用的服务器！")]
        NoAvailableServer = 105,

        [Description("创建房间错误！")]
        CreateRoomError = 106,

        [Description("数据库错误！")]
        SQLError = 107,

        [Description("获取SessionID错误！")]
        GetSessionIDError = 108,

        [Description("房间已关闭！")]
        RoomClosed = 109,

        [Description("HTTP错误！")]
        HTTPErr = 110,

        [Description("参数错误！")]
        ParamErr = 111,

        [Description("其他错误！")]
        OtherErr = 199
    }
}
