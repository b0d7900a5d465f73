/*
 * School subjects numbered 1 to 9 with Chinese Description names. 0 is the unknown subject and
 * also the default value of an unset field.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    public enum Subject
    {
        [Description("未知科目")] UNKNOWN = 0,

        [Description("语文")] CHINESE = 1,

        [Description("数学")] MATHEMATICS = 2,

        [Description("英语")] ENGLISH = 3,

        [Description("物理")] PHYSICS = 4,

        [Description("化学")] CHEMISTRY = 5,

        [Description("生物")] BIOLOGY = 6,

        [Description("政治")] POLITICS = 7,

        [Description("历史")] HISTORY = 8,

        [Description("地理")] GEOGRAPHY = 9
    }
}
