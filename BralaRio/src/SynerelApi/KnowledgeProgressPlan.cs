using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 教学计划
    /// </summary>
    public enum KnowledgeProgressPlan
    {
        /// <summary>
        /// 未定计划
        /// </summary>
        [Description("未定计划")] P1 = 1,

        /// <summary>
        /// 下次课学完
        /// </summary>
        [Description("下次课学完")] P2 = 2,

        /// <summary>
        /// 两周内学完
        /// </summary>
        [Description("两周内学完")] P3 = 3,

        /// <summary>
        /// 近一个月学完
        /// </summary>
        [Description("近一个月学完")] P4 = 4,

        /// <summary>
        /// 已学完
        /// </summary>
        [Description("已学完")] P5 = 999
    }
}
