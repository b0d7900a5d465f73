namespace BralaRio.UtilityHelper
{
    /// <summary>
    ///     表示当前笔的状态
    /// </summary>
    public enum PenStatus
    {
        /// <summary>
        ///     不可用
        /// </summary>
        Disabled = 0,

        /// <summary>
        ///     可用
        /// </summary>
        Enable = 1,

        /// <summary>
        ///     离开手写板
        /// </summary>
        Leave = 2,

        /// <summary>
        ///     划过
        /// </summary>
        Hover = 3,

        /// <summary>
        ///     开始写
        /// </summary>
        DrawBegin = 4,

        /// <summary>
        ///     正在写
        /// </summary>
        Drawing = 5,

        /// <summary>
        ///     开始结束
        /// </summary>
        DrawEnd = 6
    }
}
