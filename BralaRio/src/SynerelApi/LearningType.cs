/*
 * Numbers five learning-record kinds from 1 to 5. Zero has no member, so a default value carries
 * no name.
 */
namespace BralaRio.SynerelApi
{
    /**
     * 学习记录类型
     * @enum {number}
     */
    public enum LearningType
    {
        VIEW_LESSON_SESSION = 1,
        VIEW_LESSON_REPORT = 2,
        ACK_HOMEWORK = 3,
        VIEW_HOMEWORK_REPORT = 4,
        VIEW_PLAYBACK = 5
    }
}
