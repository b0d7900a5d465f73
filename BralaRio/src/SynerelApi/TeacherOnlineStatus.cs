/*
 * Two teacher status enums. TeacherOnlineStatus has 0, 2 and 3. TeacherSelfOnlineStatus reuses
 * those numbers, adds visibility choices 5 to 8, and alone carries Description labels. Neither
 * defines 1.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    public enum TeacherOnlineStatus
    {
        OFFLINE = 0,
        ONLINE_FREE = 2,
        ONLINE_BUSY = 3
    }
    
    public enum TeacherSelfOnlineStatus
    {
        [Description("隐身")]INVISIBLE = 0,
        [Description("在线")]ONLINE = 2,
        [Description("正在辅导")]ON_CLASS = 3 ,
        [Description("试听学生可见")] ONLY_FREE_STUDENT = 5,
        [Description("仅自己的学生可见")]ONLY_MY_STUDENT = 6,
        [Description("会员可见")] ONLY_VIP = 7,
        [Description("只我的学生不可见")]INVISIBLE_FOR_MY_STUDENT = 8
    }
}
