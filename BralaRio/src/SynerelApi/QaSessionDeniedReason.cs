/*
 * Reasons a Q&A session is refused, valued 1 to 5. Each Description holds a heading, an
 * underscore, and then the message text.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    public enum QaSessionDeniedReason
    {
        [Description("提示_您已被加入黑名单，不能使用辅导上课，请联系您的跟进人")]
        STUDENT_BLOCK = 1,

        [Description("提示_教师已被加入黑名单，请更换老师答疑")]
        TEACHER_BLOCK = 2,

        [Description("提示_您已经与老师绑定正式关系，请更换老师答疑")]
        ALREADY_BOUND = 3,

        [Description("答疑豆不足_您的答疑豆不足，不能发起答疑")]
        NOT_ENOUGH = 4,

        [Description("提示_老师即将开始给其他学生上课，请更换老师进行答疑，或等老师下课后答疑")]
        TEACHER_NO_TIME = 5
    }
}
