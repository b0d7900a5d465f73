using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 跟单人身份
    /// </summary>
    public enum FollowerType
    {
        /// <summary>
        /// 班主任、咨询师、学管师、运营都没有
        /// </summary>
        [Description("")]
        NONE = 1,
        /// <summary>
        /// 咨询师
        /// </summary>
        [Description("咨询师")]
        CONSULTANT = 2,
        /// <summary>
        /// 班主任
        /// </summary>
        [Description("班主任")]
        CLASS_MANAGER = 3,
        /// <summary>
        /// 学管师
        /// </summary>
        [Description("学管师")]
        CUSTOMER_SERVICE = 4,
        /// <summary>
        /// 规划师
        /// </summary>
        [Description("规划师")]
        PLANNER = 5,
        /// <summary>
        /// 运营
        /// </summary>
        [Description("运营")]
        OPERATION = 6,
       
    }
}
