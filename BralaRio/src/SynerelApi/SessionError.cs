/*
 * Session problem codes 1 to 8. Each name only repeats its number, so the Chinese Description is
 * the one place that says what the problem is.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /**
     * @enum {number} 
     */
    public enum SessionError
    {
        [Description("上课中断线")]
        ERROR_ONE = 1,
        [Description("听不见学生声音")]
        ERROR_TWO = 2,
        [Description("听不见老师声音")]
        ERROR_THREE = 3,
        [Description("学生看不到课件")]
        ERROR_FOUR = 4,
        [Description("老师看不到课件")]
        ERROR_FIVE = 5,
        [Description("看不到书写痕迹")]
        ERROR_SIX = 6,
        [Description("课件加载不出来")]
        ERROR_SEVEN = 7,
        [Description("其他问题")]
        ERROR_EIGHT = 8
    }
}
