/*
 * Holds one synchronized image with its placement rectangle and converts that rectangle between
 * server and local page coordinates. pointType records which space rect is in. The two Convert
 * methods change rect in place and flip pointType, so repeated calls don't convert twice, while
 * the getRect methods return a converted copy and leave rect alone. split cuts a large image into
 * horizontal strips, each paired with the matching band of rect, so it can be sent in smaller
 * pieces.
 */
using Liveroom;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using WhiteBoardDll;
using Point = System.Drawing.Point;

namespace BralaRio.UtilityHelper
{
    public class SyncCompressImage
    {
        public SyncImageShowType imgShowType;
        public long dataId;
        public string version;
        public Rectangle rect;
        public SyncImageType imgType;
        public Image image;
        public string localFileSaveFullPath = "";
        public string url;
        public CoordinateType pointType;
        public Layers layers = Layers.IMAGE;//图片新增图层属性

        /// <summary>
        /// Scales every edge by coordinateScale; left, top and right truncate while bottom rounds,
        /// e.g. scale 1.5 on edges 10,10,101,101 gives 15,15,151,152.
        /// </summary>
        public Rectangle getRectBaseOnPage(float coordinateScale)
        {
            return Rectangle.FromLTRB((int)(rect.Left * coordinateScale), (int)(rect.Top * coordinateScale), (int)(rect.Right * coordinateScale), (int)((rect.Bottom * coordinateScale) + 0.5));
        }

        public Rectangle getRectBaseOnePage(Size localsize, Size serversize)
        {
            Point startPoint = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, new Point(rect.X, rect.Y));
            Point endPoint = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, new Point(rect.Right, rect.Bottom));
            return Rectangle.FromLTRB(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
        }

        public void ConvertRectToLocalPoint(Size localsize, Size serversize)
        {
            // Converts only from FixedPlatformPageSize and marks the result AutoPageSize, so a
            // second call does nothing.
            if (pointType == CoordinateType.FixedPlatformPageSize)
            {
                Point startPoint = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, new Point(rect.X, rect.Y));
                Point endPoint = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, new Point(rect.Right, rect.Bottom));
                rect = Rectangle.FromLTRB(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
                pointType = CoordinateType.AutoPageSize;
            }
        }

        public void ConvertRectToServerPoint(Size localsize, Size serversize)
        {
            if (pointType == CoordinateType.AutoPageSize)
            {
                Point startPoint = PointAndRectHelper.ConvertToServerPoint(localsize, serversize, new Point(rect.X, rect.Y));
                Point endPoint = PointAndRectHelper.ConvertToServerPoint(localsize, serversize, new Point(rect.Right, rect.Bottom));
                rect = Rectangle.FromLTRB(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
                pointType = CoordinateType.FixedPlatformPageSize;
            }
        }
        /// <summary>
        /// Size threshold in kilobytes, measured on a JPEG encoding of the image, above which split
        /// cuts it into strips.
        /// </summary>
        private const int KB_PER_PACKAGE = 40;
        public List<SyncCompressImage> split(int maxheight = 400)
        {
            Image srcImg = image;
            Rectangle croprect = rect;
            List<SyncCompressImage> imgListtemp = new List<SyncCompressImage>();
            int packagecount = 1;
            int tmpsplitheight = 20;
            int tmpcroprectheight = 20;
            byte[] imgStream = ImageHelper.ImageToBytes(srcImg, ImageFormat.Jpeg);
            int totalkb = imgStream.Length / 1024;
            // Small, short images go back as a list holding this instance itself, not a copy.
            if (totalkb < KB_PER_PACKAGE && croprect.Height <= maxheight)
            {
                imgListtemp.Add(this);
                return imgListtemp;
            }
            // Example: a 100 KB JPEG gives 100 / 40 + 1 = 3 strips; a 900-pixel-tall image then
            // gets 300-pixel strips, and a rect 600 high gets bands of (600 + 1) / 3 = 200.
            packagecount = totalkb / KB_PER_PACKAGE + 1;
            tmpsplitheight = srcImg.Size.Height / packagecount;
            tmpcroprectheight = (croprect.Bottom - croprect.Top + 1) / packagecount;
            // If the size-based bands would still be taller than maxheight, the count is taken
            // from the rect height instead, e.g. 1000 / 400 + 1 = 3.
            if (tmpcroprectheight > maxheight)
            {
                packagecount = (int)(croprect.Height / maxheight) + 1;
                tmpcroprectheight = croprect.Height / packagecount;
                tmpsplitheight = srcImg.Size.Height / packagecount;
            }
            // An image shorter than the strip count would give zero-height strips, so strips and
            // bands fall back to one pixel each.
            if (tmpsplitheight == 0)
            {
                tmpsplitheight = 1;
                tmpcroprectheight = 1;
            }

            int cutStartHeight = 0;
            int croprectTop = croprect.Top;
            while (true)
            {
                Bitmap imagepart = new Bitmap(srcImg.Size.Width, tmpsplitheight);
                Graphics imagepartgraphics = Graphics.FromImage(imagepart);
                imagepartgraphics.DrawImage(srcImg, new Rectangle(0, 0, srcImg.Size.Width, tmpsplitheight)
                    , new Rectangle(0, cutStartHeight, srcImg.Size.Width, tmpsplitheight), GraphicsUnit.Pixel);
                SyncCompressImage syncimgpart = new SyncCompressImage();
                syncimgpart.image = imagepart;
                // Bands are stored with an inclusive bottom, one less than top plus height, and
                // each part copies only dataId and imgShowType from the source; other fields keep
                // their defaults.
                syncimgpart.rect = Rectangle.FromLTRB(croprect.Left, croprectTop, croprect.Right, croprectTop + tmpcroprectheight - 1);
                syncimgpart.dataId = this.dataId;
                syncimgpart.imgShowType = this.imgShowType;
                imgListtemp.Add(syncimgpart);
                // The loop ends only when the current strip ends exactly at the image's bottom
                // row; the adjustments below make the last strip reach it.
                if (cutStartHeight == srcImg.Size.Height - tmpsplitheight)
                {
                    break;
                }
                cutStartHeight = cutStartHeight + tmpsplitheight;
                croprectTop = syncimgpart.rect.Bottom + 1;
                if (croprect.Bottom - croprectTop - tmpcroprectheight < 5) //作为细分文件的最后一片标注页高度小于5像素则采用细分文件中最后一片图片的整个区域高度表示
                {
                    // Continuing the example: after two strips the cut is at 600 and the band top
                    // at 400, 600 - 400 - 200 < 5, so the last strip is 300 pixels and the band
                    // spans 400 to 600.
                    tmpsplitheight = srcImg.Size.Height - cutStartHeight;
                    tmpcroprectheight = croprect.Bottom - croprectTop + 1;
                }

                // Shortens a strip that would run past the image, so the exit check above is met
                // on the next pass.
                if (cutStartHeight + tmpsplitheight >= srcImg.Size.Height)
                {
                    tmpsplitheight = srcImg.Size.Height - cutStartHeight;
                    croprectTop = syncimgpart.rect.Bottom + 1;
                    tmpcroprectheight = croprect.Bottom - croprectTop + 1;
                }
            }
            return imgListtemp;
        }
    }


}
