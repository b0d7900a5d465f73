/*
 * Cuts a tall image into horizontal strips and passes them one at a time to a callback. Each strip
 * covers at most minH rows of the target rect, is sampled from the matching band of the source
 * image, is rendered at scale and is placed directly below the previous one, starting from rect's
 * top-left corner. A true return from the callback ends the split early.
 */
using System.Drawing;

namespace FenvaTix.Core.Classroom.Helper
{
    class SplitImageHelper
    {
        /// <summary>
        /// 分裂超大图片
        /// </summary>
        public static void Split(Image image, Rectangle rect, int minH, float scale, OnSplitImage onSplitImage)
        {
            int imageWidth = image.Width;
            int imageHeight = image.Height;
            int rectWidth = rect.Width;
            int rectHeight = rect.Height;
            // An empty or negative rect falls back to the image's own size, so each rect row maps
            // to one source row.
            if (rectWidth <= 0 || rectHeight <= 0) {
                rectWidth = imageWidth;
                rectHeight = imageHeight;
            }
            // multi maps rect rows to source rows. A 2000-pixel image in a 1000-high rect gives
            // multi 2, so the strip at i = 500 with height 500 reads source rows 1000 to 2000.
            float multi = imageHeight * 1.0f / rectHeight;
            int dstImageWidth = (int)(rectWidth * scale);
            var left = rect.Left;
            var top = rect.Top;
            // minH must be positive, because 0 would never advance i. The last strip takes the
            // remainder, so a rect height of 1000 with minH 300 gives strips of 300, 300, 300 and
            // 100.
            for (int i = 0; i < rectHeight; i += minH)
            {
                var tH = 0;
                if (i + minH > rectHeight)
                {
                    tH = rectHeight - i;
                }
                else
                {
                    tH = minH;
                }
                Bitmap dstImage = new Bitmap(dstImageWidth, (int)(tH * scale));
                var p = Graphics.FromImage(dstImage);
                p.DrawImage(image, new Rectangle(0, 0, dstImage.Width, dstImage.Height), new Rectangle(0, (int)(i * multi), image.Size.Width, (int)(tH * multi)), GraphicsUnit.Pixel);
                Rectangle tRect = new Rectangle(left, top, dstImage.Width, dstImage.Height);
                // top advances by the rendered strip height, so the strips abut even after scaling
                // truncates tH * scale.
                top += dstImage.Height;
                bool stop = onSplitImage(dstImage, tRect);
                if (stop)
                {
                    FenvaTixLogger.Info("SplitImageHelper.split stop");
                    return;
                }
            }
        }

    }
}
