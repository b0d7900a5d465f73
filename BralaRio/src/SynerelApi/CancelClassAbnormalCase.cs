using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 课表相关的异常（来源于heart_beat接口的返回值）
    /// </summary>
    public enum CancelClassAbnormalCase
    {
        /// <summary>
        /// 试听课请假，请联系您的学习顾问
        /// </summary>
        [Description("试听课请假，请联系您的学习顾问")]
        TRIALLESSONCANCEL = 0,
        /// <summary>
        /// 已经上过的课不用请假啦
        /// </summary>
        [Description("已经上过的课不用请假啦")]
        ALREADYINCLASS = 1,

        /// <summary>
        /// 取消正式课预约错误
        /// </summary>
        [Description("取消正式课预约错误")]
        DELETE_FORMAL_LESSON_TIMETABLE_ERR = 3415,
        /// <summary>
        /// 距离课程上课时间已经很近了，无法请假
        /// </summary>
        [Description("距离课程上课时间已经很近了，无法请假")]
        DELETE_FORMAL_LESSON_TOO_CLOSE_ERR = 3416,
        /// <summary>
        /// 学生能进入课堂的最大时间内的课不能取消
        /// </summary>
        [Description("学生能进入课堂的最大时间内的课不能取消")]
        DELETE_FORMAL_LESSON_SESSION_EXISTED = 3417
    }
}
