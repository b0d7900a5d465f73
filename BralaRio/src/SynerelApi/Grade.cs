using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 学生信息/课表信息的年级
    /// </summary>
    public enum Grade
    {
        /// <summary>
        /// 未知年级
        /// </summary>
        [Description("未知年级")]
        UNKOWN = 0,
        /// <summary>
        /// 小学
        /// </summary>
        [Description("小学")]
        XIAO_XUE = 1,
        /// <summary>
        /// 初中
        /// </summary>
        [Description("初中")]
        CHU_ZHONG = 2,
        /// <summary>
        /// 高中
        /// </summary>
        [Description("高中")]
        GAO_ZHONG = 3,
        /// <summary>
        /// 小学四年级
        /// </summary>
        [Description("小学四年级")]
        XIAO_SI = 14,
        /// <summary>
        /// 小学五年级
        /// </summary>
        [Description("小学五年级")]
        XIAO_WU = 15,
        /// <summary>
        /// 小学六年级
        /// </summary>
        [Description("小学六年级")]
        XIAO_LIU = 16,
        /// <summary>
        /// 小学三年级以下
        /// </summary>
        [Description("小学三年级以下")]
        SAN_XIA = 17,
		/// <summary>
        /// 初一
        /// </summary>
        [Description("初一")]
        CHU_YI = 21,
        /// <summary>
        /// 初二
        /// </summary>
        [Description("初二")]
        CHU_ER = 22,
        /// <summary>
        /// 初三
        /// </summary>
        [Description("初三")]
        CHU_SAN = 23,
        /// <summary>
        /// 初四
        /// </summary>
        [Description("初四")]
        CHU_SI = 24,
        /// <summary>
        /// 高一
        /// </summary>
        [Description("高一")]
        GAO_YI = 31,
        /// <summary>
        /// 高二文
        /// </summary>
        [Description("高二文")]
        GAO_ER_WEN = 32,
        /// <summary>
        /// 高二理
        /// </summary>
        [Description("高二理")]
        GAO_ER_LI = 33,
        /// <summary>
        /// 高三文
        /// </summary>
        [Description("高三文")]
        GAO_SAN_WEN = 34,
        /// <summary>
        /// 高三理 
        /// </summary>
        [Description("高三理")]
        GAO_SAN_LI = 35

    }
}
