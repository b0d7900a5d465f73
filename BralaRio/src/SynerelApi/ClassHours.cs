using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 课时
    /// </summary>
    public enum ClassHours
    {
        /// <summary>
        /// 一个课时
        /// </summary>
        [Description("连上1课时")]
        HOUR_ONE=1,
        /// <summary>
        /// 二个课时
        /// </summary>
        [Description("连上2课时")]
        HOUR_TWO = 2, 
        /// <summary>
        /// 三个课时
        /// </summary>
        [Description("连上3课时")]
        HOUR_THREE = 3,
    }
}
