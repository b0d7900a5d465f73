namespace BralaRio.View
{
    /// <summary>
    /// 伸缩按钮
    /// </summary>
    public enum CompStyle
    {
        /// <summary>
        /// Expand is 0 and the default, and Shrink is 1.
        /// </summary>
        Expand,
        Shrink
    }
}
