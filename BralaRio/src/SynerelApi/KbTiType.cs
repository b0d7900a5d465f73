using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /**
     * 光标题目Type枚举
     * @enum {number}
     */
    public enum KbTiType
    {
        /**
         * 未知类型
         */
        [Description("未知类型")] Unknown = 0,

        /**
         * 解答题
         */
        [Description("解答题")] Solution = 1,

        /**
         * 填空题
         */
        [Description("填空题")] Blanks = 2,

        /**
         * 判断题
         */
        [Description("判断题")] Judge = 3,

        /**
         * 选择题
         */
        [Description("选择题")] Selected = 4,

        /**
         * 单选题
         */
        [Description("单选题")] OneSelected = 5,

        /**
         * 多选题
         */
        [Description("多选题")] MultiWithSelected = 6
    }
}
