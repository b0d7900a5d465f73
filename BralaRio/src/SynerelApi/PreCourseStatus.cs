using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 上课前学生对知识点的解决情况说明
    /// </summary>
    public enum PreCourseStatus
    {
        /// <summary>
        /// 一点都不懂  20分  
        /// </summary>
        [Description("一点都不懂 20分")]
        KNOWN20 = 20,

        /// <summary>
        /// 大部分不懂  30分
        /// </summary>
        [Description("大部分不懂 30分")]
        KNOWN30 = 30,

        /// <summary>
        /// 基本听懂  40分 
        /// </summary>
        [Description("基本听懂 40分")]
        KNOWN40 = 40,

        /// <summary>
        /// 听懂但不会应用  50分
        /// </summary>
        [Description("听懂但不会应用 50分")]
        KNOWN50 = 50,

        /// <summary>
        /// 听懂可简单应用  60分
        /// </summary>
        [Description("听懂可简单应用 60分")]
        KNOWN60 = 60,
        
        /// <summary>
        /// 会应用还需简单练  70分
        /// </summary>
        [Description("会应用还需简单练 70分")]
        KNOWN70 = 70,
        
        /// <summary>
        /// 较熟练应用 80分
        /// </summary>
        [Description("较熟练应用 80分")]
        KNOWN80 = 80,

        /// <summary>
        /// 基本掌握该类题型  90分
        /// </summary>
        [Description("基本掌握该类题型 90分")]
        KNOWN90 = 90,

        /// <summary>
        /// 掌握该类型所有题目  100分
        /// </summary>
        [Description("掌握该类型所有题目 100分")]
        KNOWN100 = 100

    }
}
