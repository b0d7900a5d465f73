/*
 * Reasons for leaving a room, with Chinese Description labels. Values jump from 0 to 6, so 1
 * through 5 have no name.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /**
     * LeaveReasons {message}
     * @enum {number}
     */
    public enum LeaveReasons
    {
        /// <summary>
        /// Zero is also the default value and is labelled unknown.
        /// </summary>
        [Description("未知")] UNKNOWN = 0,

        /**
         * 主动离开课堂
         */
        [Description("主动离开课堂")] LEAVEROOM = 6,

        /**
         * 断线
         */
        [Description("断线")] TCPERR = 7,

        /**
         * 音频错误离开房间
         */
        [Description("音频错误离开房间")] AUDIOERR = 8,

        /**
         * 客户端指令错误
         */
        [Description("客户端指令错误")] COMMANDERR = 9
    }
}
