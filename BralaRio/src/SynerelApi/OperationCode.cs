/*
 * Operation message codes grouped by hundreds: 2001–2008 for class and homework events, 2101–2104
 * for invitations and first charge, and 2201 for the weekly ranking.
 */
namespace BralaRio.SynerelApi
{
    /**
     * 运营消息码
     * @enum {number}
     */
    public enum OperationCode
    {
        TEACHER_PRAISE = 2001,
        STUDENT_REWARD = 2002,
        ATTEND_CLASS = 2003,
        STUDENT_JUDGEMENT = 2004,
        POST_HOMEWORK_ON_TIME = 2005,
        HOMEWORK_FULL_SCORE = 2006,
        REVIEW_PLAYBACK = 2007,
        REVIEW_FD_REPORT = 2008,
        INVITE_TO_SIGN_UP = 2101,
        INVITE_TO_FREE_LESSON = 2102,
        FIRST_CHARGE_TO_LIMIT = 2103,
        INVITE_TO_FORMAL_LESSON = 2104,
        WEEKLY_PERIOD_RANK = 2201
    }
}
