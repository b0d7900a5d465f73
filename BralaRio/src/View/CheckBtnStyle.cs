namespace BralaRio.View
{
    /// <summary>
    /// 批改按钮样式
    /// </summary>
    public enum CheckBtnStyle
    {
        /// <summary>
        /// styleTwoBtn is 0 and the default, and styleThreeBtn is 1.
        /// </summary>
        styleTwoBtn,
        styleThreeBtn
    }
}
