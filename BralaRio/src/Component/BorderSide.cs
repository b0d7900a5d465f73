namespace BralaRio.Component
{
    /// <summary>
    /// The sides PanelEx.BorderSideVisual draws, as its bits: left 8, top 4, right 2, bottom 1.
    /// </summary>
    public static class BorderSide
    {
        public const int None = 0;
        public const int Bottom = 1;
        public const int Right = 2;
        public const int BorderRight = Right;
        public const int BorderTop = 4;
        public const int BorderLeft = 8;
        public const int BorderAll = 15;
    }
}

namespace BralaRio.Component.Panels
{
    /// <summary>
    /// The same sides under the names the upload rows use.
    /// </summary>
    public static class PanelBorderSide
    {
        public const int None = BorderSide.None;
        public const int Bottom = BorderSide.Bottom;
    }
}
