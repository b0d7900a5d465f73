/*
 * Message kinds. unknow is 0 and the rest follow in order, from text at 1 to message_time at 6.
 */
namespace BralaRio.View
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MsgType
    {
        unknow = 0,

        text,

        image,

        doc,

        voice,

        video,

        message_time
    }
}
