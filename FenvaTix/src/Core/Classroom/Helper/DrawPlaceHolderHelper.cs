/*
 * Produces images to show in place of a URL image while it loads and after it fails to load. Both
 * public methods copy the rect, pointType, imgType, imgShowType and layers of the original command
 * into a new command and replace only the image, leaving the original unchanged. drawPlaceholder
 * builds that image by filling a near-white background and tiling the given resource icon over it,
 * with alternate rows shifted sideways.
 */
using System.Drawing;

namespace FenvaTix.Core.Classroom.Helper
{
    class DrawPlaceHolderHelper
    {
        /// <summary>
        /// 绘制加载图片
        /// </summary>
        /// <param name="orgin"></param>
        /// <returns></returns>
        public static BralaRio.UtilityHelper.SyncCompressImage DrawLoadingImage(BralaRio.UtilityHelper.SyncCompressImage orgin)
        {
            var image = new BralaRio.UtilityHelper.SyncCompressImage();
            image.rect = new Rectangle(orgin.rect.X, orgin.rect.Y,orgin.rect.Width,orgin.rect.Height);
            image.pointType = orgin.pointType;
            image.imgType = orgin.imgType;
            image.imgShowType = orgin.imgShowType;
            image.layers = orgin.layers;
            image.image = drawPlaceholder(image.rect.Width, image.rect.Height, Color.FromArgb(255, 250,250,250), Properties.Resources.Url图片加载中);
            return image;
        }

        /// <summary>
        /// 绘制加载失败图片
        /// </summary>
        public static BralaRio.UtilityHelper.SyncCompressImage DrawFailureImage(BralaRio.UtilityHelper.SyncCompressImage orgin)
        {
            var image = new BralaRio.UtilityHelper.SyncCompressImage();
            image.rect = new Rectangle(orgin.rect.X, orgin.rect.Y, orgin.rect.Width, orgin.rect.Height);
            image.pointType = orgin.pointType;
            image.imgType = orgin.imgType;
            image.imgShowType = orgin.imgShowType;
            image.layers = orgin.layers;
            image.image = drawPlaceholder(image.rect.Width, image.rect.Height, Color.FromArgb(255, 250, 250, 250), Properties.Resources.Url图片加载失败);
            return image;
        }

        /// <summary>
        /// Non-positive sizes fall back to the icon's size so that the Bitmap constructor gets
        /// valid dimensions, and each fallback is logged as an error.
        /// </summary>
        private static Image drawPlaceholder(int width, int height, Color backgroundColor, Image icon) {
            int imageWidth = width;
            int imageHeight = height;
            if (imageWidth <= 0) {
                imageWidth = icon.Width;
                FenvaTixLogger.Error(string.Format("drawPlaceholder width execption, width={0}", width));
            }
            if (imageHeight <= 0) {
                imageHeight = icon.Height;
                FenvaTixLogger.Error(string.Format("drawPlaceholder height execption, height={0}", height));
            }
            Image resultImage = new Bitmap(imageWidth, imageHeight);
            var g = System.Drawing.Graphics.FromImage(resultImage);
            Brush brush = new SolidBrush(backgroundColor);
            g.FillRectangle(brush, 0, 0, width, height);
            // (n - 1) / size + 1 is ceiling division for positive n. A height of 250 with a
            // 100-pixel icon gives 249 / 100 + 1 = 3 rows, which cover 300 pixels.
            int rowIconCount = (height - 1) / icon.Height + 1;  // 向上取整
            int columnIconCount = (width - 1) / icon.Width + 1; // 向上取整
            float middleOffset = width * 1.0f / 2;
            for (int i = 0; i < rowIconCount; i++) {
                bool isOddRow = false;
                // On odd rows the count grows by two and x moves left by half the image width, and
                // the count is never reset. With a width of 300 and a 100-pixel icon, rows 0 to 3
                // draw 3, 5, 5 and 7 icons, and the odd rows start at x = -150; anything outside
                // the bitmap is clipped by Graphics.
                if (i % 2 != 0) {
                    isOddRow = true;
                    columnIconCount += 2;
                }
                for (int j = 0; j < columnIconCount; j++) {
                    float nextX = j * icon.Width * 1.0f;
                    if (isOddRow) {
                        nextX -= middleOffset;
                    }
                    g.DrawImage(icon, nextX, i * icon.Height * 1.0f);
                }
            }
            return resultImage;
        }
    }
}
