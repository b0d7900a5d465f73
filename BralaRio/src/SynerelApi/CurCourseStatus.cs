/*
 * Course self-assessment levels in which each value equals its score, from 20 to 100 in steps of
 * ten, so casting a value gives the score directly; each Description holds the label shown with
 * that score.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 课程测评
    /// </summary>
    public enum CurCourseStatus
    {
        [Description("一点都不懂 20分")]
        CURENTKNOWN20 = 20,
        [Description("大部分不懂 30分")]
        CURENTKNOWN30 = 30,
        [Description("基本听懂 40分")]
        CURENTKNOWN40 = 40,
        [Description("听懂但不会应用 50分")]
        CURENTKNOWN50 = 50,
        [Description("听懂可简单应用 60分")]
        CURENTKNOWN60 = 60,
        [Description("会应用还需简单练 70分")]
        CURENTKNOWN70 = 70,
        [Description("较熟练应用 80分")]
        CURENTKNOWN80 = 80,
        [Description("基本掌握该类题型 90分")]
        CURENTKNOWN90 = 90,
        [Description("掌握该类型所有题目 100分")]
        CURENTKNOWN100 = 100

    }
}
