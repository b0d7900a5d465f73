using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 题目难度(课件)
    /// </summary>
    public enum CoursewareDifficulty
    {
        /// <summary>
        /// 难
        /// </summary>
        [Description("难")]
        HARD = 0,
        /// <summary>
        /// 中
        /// </summary>
        [Description("中")]
        NORMAL = 1,
        /// <summary>
        /// 易
        /// </summary>
        [Description("易")]
        EASY= 2
    }
}
