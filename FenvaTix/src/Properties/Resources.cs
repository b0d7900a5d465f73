namespace FenvaTix.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The core's pictures (Resources.resx, embedded as FenvaTix.Properties.Resources): the
    /// placeholders of a picture loading and of one that failed. The art is a blank placeholder.
    /// </summary>
    internal class Resources {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("FenvaTix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap Url图片加载中 => (Bitmap)ResourceManager.GetObject("Url图片加载中", resourceCulture);
        internal static Bitmap Url图片加载失败 => (Bitmap)ResourceManager.GetObject("Url图片加载失败", resourceCulture);
    }
}
