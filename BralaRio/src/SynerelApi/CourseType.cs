using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 课程类型
    /// </summary>
    public enum CourseType
    {
        /// <summary>
        /// 课程类型-全部
        /// </summary>
        [Description("全部")]
        UNKNOWN = 0,
        /// <summary>
        /// 正式课
        /// </summary>
        [Description("正式课")]
        CHUYI = 1,
        /// <summary>
        /// 试听课
        /// </summary>
        [Description("试听课")]
        CHUER = 2,
        /// <summary>
        /// 答疑课
        /// </summary>
        [Description("答疑课")]
        CHUSAN = 3,  
    }
}
