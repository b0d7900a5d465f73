/*
 * Post-session feedback codes 1 to 4: solved, unsolved, bad network, wrong subject.
 */
namespace BralaRio.SynerelApi
{
    /**
 * 课后小结反馈枚举
 * @enum {number}
 */
    public enum SessionFeedback
    {
        SOLVED = 1,
        UNSOLVED = 2,
        BAD_INTERNET = 3,
        WRONG_SUBJECT = 4
    }
}
