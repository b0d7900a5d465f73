namespace BralaRio.View
{
    /// <summary>
    /// YesOrNo is 0, the value an unset alert type takes.
    /// </summary>
    public enum AlertType
    {
        /// <summary>
        /// 确认按钮和取消按钮
        /// </summary>
        YesOrNo = 0,

        /// <summary>
        /// 确认按钮
        /// </summary>
        Yes = 1,

        /// <summary>
        /// 取消按钮
        /// </summary>
        No = 2,

        /// <summary>
        /// 提示
        /// </summary>
        Toast = 3
    }
}
