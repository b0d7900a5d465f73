using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace WhiteBoardDll
{
    /// <summary>
    /// Named by a <c>using static</c> of the classroom form; it holds nothing the form calls.
    /// </summary>
    public static class WhiteBoardPenHelper
    {
    }

    /// <summary>
    /// The board's folders, the same ones as the program's own settings.
    /// </summary>
    public static class WhiteBoardSettingBll
    {
        private static string Folder(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "fd_data", name);
            WBFileHelper.CreateDir(path);
            return path;
        }

        public static string g_AifudaoBoardImgPath { get { return Folder("BoardImg"); } }

        public static string g_TmpdataRootPath { get { return Folder("Tmp"); } }
    }

    public static class WBFileHelper
    {
        public static void CreateDir(string path)
        {
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Reads the image into memory, so the file is not kept locked; null when it can't be read.
        /// </summary>
        public static Image GetImageFromLocalFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                    return null;
                using (var stream = new MemoryStream(File.ReadAllBytes(path)))
                using (var image = Image.FromStream(stream))
                    return new Bitmap(image);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the stream to a temporary file beside the target, then moves it in place.
        /// </summary>
        public static void SafetySaveFile(MemoryStream stream, string path, bool overwrite)
        {
            if (stream == null || (!overwrite && File.Exists(path)))
                return;
            CreateDir(Path.GetDirectoryName(path));
            string tmp = path + ".tmp";
            File.WriteAllBytes(tmp, stream.ToArray());
            if (File.Exists(path))
                File.Delete(path);
            File.Move(tmp, path);
        }
    }

    public static class ImageHelper
    {
        public static Bitmap ResizeImage(Image image, Size size)
        {
            var bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (var g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(Point.Empty, bitmap.Size));
            }
            return bitmap;
        }

        /// <summary>
        /// The part rect of image as a new bitmap of rect's size.
        /// </summary>
        public static Bitmap CaptureImage(Image image, Rectangle rect)
        {
            var bitmap = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height));
            using (var g = Graphics.FromImage(bitmap))
                g.DrawImage(image, new Rectangle(Point.Empty, bitmap.Size), rect, GraphicsUnit.Pixel);
            return bitmap;
        }

        public static Bitmap CreateImage(Brush brush, int width, int height)
        {
            var bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (var g = Graphics.FromImage(bitmap))
                g.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
            return bitmap;
        }

        /// <summary>
        /// Cuts rect down to the bounds of image.
        /// </summary>
        public static void setRectInsideImage(ref Rectangle rect, Image image)
        {
            if (image != null)
                rect.Intersect(new Rectangle(Point.Empty, image.Size));
        }

        public static byte[] ImageToBytes(Image image, ImageFormat format)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, format);
                return stream.ToArray();
            }
        }

        public static Image BytesToImage(byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;
            using (var stream = new MemoryStream(data))
            using (var image = Image.FromStream(stream))
                return new Bitmap(image);
        }

        /// <summary>
        /// Writes the picture of src to dest as PNG, which keeps every pixel.
        /// </summary>
        public static void LosslessCompressImage(string src, string dest)
        {
            using (var image = WBFileHelper.GetImageFromLocalFile(src))
            {
                if (image == null)
                    throw new IOException("no image: " + src);
                WBFileHelper.CreateDir(Path.GetDirectoryName(dest));
                image.Save(dest, ImageFormat.Png);
            }
        }
    }

    /// <summary>
    /// Bounding box of points added one by one.
    /// </summary>
    public class BoundAreaF
    {
        private float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;

        public void compareWithPoint(PointF p)
        {
            left = Math.Min(left, p.X);
            top = Math.Min(top, p.Y);
            right = Math.Max(right, p.X);
            bottom = Math.Max(bottom, p.Y);
        }

        public Rectangle GetBoundRectangle()
        {
            if (left > right)
                return Rectangle.Empty;
            return Rectangle.FromLTRB((int)Math.Floor(left), (int)Math.Floor(top), (int)Math.Ceiling(right), (int)Math.Ceiling(bottom));
        }
    }

    /// <summary>
    /// Geometry, and the scaling between the local page and the server page: both axes scale by
    /// the width ratio, so strokes keep their shape (the board's page has the server's aspect).
    /// </summary>
    public static class PointAndRectHelper
    {
        private static float Ratio(Size from, Size to)
        {
            return from.Width <= 0 || to.Width <= 0 ? 1f : to.Width * 1f / from.Width;
        }

        public static PointF ConvertToServerPointF(Size localsize, Size serversize, PointF p)
        {
            float r = Ratio(localsize, serversize);
            return new PointF(p.X * r, p.Y * r);
        }

        public static PointF ConvertToLocalPoint(Size localsize, Size serversize, PointF p)
        {
            float r = Ratio(serversize, localsize);
            return new PointF(p.X * r, p.Y * r);
        }

        public static Point ConvertToServerPoint(Size localsize, Size serversize, Point p)
        {
            return Point.Round(ConvertToServerPointF(localsize, serversize, p));
        }

        public static Point ConvertToLocalPoint(Size localsize, Size serversize, Point p)
        {
            return Point.Round(ConvertToLocalPoint(localsize, serversize, (PointF)p));
        }

        public static Rectangle ConvertToServerRect(Size localsize, Size serversize, Rectangle rect)
        {
            Point lt = ConvertToServerPoint(localsize, serversize, rect.Location);
            Point rb = ConvertToServerPoint(localsize, serversize, new Point(rect.Right, rect.Bottom));
            return Rectangle.FromLTRB(lt.X, lt.Y, rb.X, rb.Y);
        }

        public static Rectangle ConvertToLocalRect(Size localsize, Size serversize, Rectangle rect)
        {
            Point lt = ConvertToLocalPoint(localsize, serversize, rect.Location);
            Point rb = ConvertToLocalPoint(localsize, serversize, new Point(rect.Right, rect.Bottom));
            return Rectangle.FromLTRB(lt.X, lt.Y, rb.X, rb.Y);
        }

        public static RectangleF getPointsRect(this PointF p1, PointF p2)
        {
            return RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
        }

        public static RectangleF getPointsRect(List<PointF> points)
        {
            if (points == null || points.Count == 0)
                return RectangleF.Empty;
            PointF lt = points[0], rb = points[0];
            foreach (PointF p in points)
            {
                lt = new PointF(Math.Min(lt.X, p.X), Math.Min(lt.Y, p.Y));
                rb = new PointF(Math.Max(rb.X, p.X), Math.Max(rb.Y, p.Y));
            }
            return lt.getPointsRect(rb);
        }

        /// <summary>
        /// rect as fractions of outer: position from outer's corner and size, each over outer's size.
        /// </summary>
        public static RectangleF getRectPercent(Rectangle rect, Rectangle outer)
        {
            if (outer.Width <= 0 || outer.Height <= 0)
                return RectangleF.Empty;
            return new RectangleF((rect.X - outer.X) * 1f / outer.Width, (rect.Y - outer.Y) * 1f / outer.Height,
                rect.Width * 1f / outer.Width, rect.Height * 1f / outer.Height);
        }
    }
}
