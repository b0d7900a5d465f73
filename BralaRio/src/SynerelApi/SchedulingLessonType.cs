/*
 * Scheduled lesson kinds: 0 is unknown, then trial, formal and Q&A lessons, each with a Chinese
 * label.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    public enum SchedulingLessonType
    {
        [Description("未知课")]
        UNDEFINELESSON = 0,
         [Description("试听课")] 
         TRIALLESSON = 1,
        [Description("正式课")]
        NORMALLESSON = 2,
        [Description("答疑课")]
        QALESSON = 3
    }
}
