namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// 文字类型
    /// </summary>
    public enum TextType
    {
        /// <summary>
        /// Values run 0 to 9 in list order, and Normal is the default.
        /// </summary>
        Normal,//正常文字
        Ignore,//无意义文字
        Italic,//斜体
        Bold,//粗体
        UnderLine,//下划线
        UnderSetDot,//着重号
        UnderSetSim,
        HasNewColor,
        HasBackgourndColor,
        AddNewLine
    }
}
