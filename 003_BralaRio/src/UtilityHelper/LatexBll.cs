using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// Lays out question text that mixes plain text, $LaTeX$ formulas, &lt;img&gt; pictures and
    /// &lt;br/&gt; line breaks (LatexData pieces) into lines of a given width, and draws it into
    /// one picture.
    /// </summary>
    public static class LatexBll
    {
        public static Font textFont = new Font("宋体", 24, FontStyle.Regular, GraphicsUnit.Pixel);
        public static int MaxImageWidth = 800;
        public static float xPaddingWithImgThr = 10;
        public static float yPaddingWithImgThr = 8;
        private static readonly Regex pieceRegex = new Regex(@"\$(?<latex>[^$]+)\$|<img[^>]*src=[""'](?<img>[^""']+)[""'][^>]*>|<br\s*/?>|<[^>]*>", RegexOptions.IgnoreCase);

        /// <summary>
        /// The formula renderer needs no configuration here, so formulas can be parsed from now on.
        /// </summary>
        public static void Inital()
        {
            Global.g_IsMathLatexConfigLoadSuccess = true;
        }

        /// <summary>
        /// Splits the text into pieces: each formula, picture and line break is one piece; plain
        /// text is cut into words (and single characters outside ASCII) so lines can wrap between
        /// them. Other tags are dropped.
        /// </summary>
        public static List<LatexData> GetLatexDataList(string str, Font font)
        {
            List<LatexData> list = new List<LatexData>();
            if (string.IsNullOrEmpty(str))
            {
                return list;
            }
            int pos = 0;
            foreach (Match m in pieceRegex.Matches(str))
            {
                AddText(list, str.Substring(pos, m.Index - pos), font);
                pos = m.Index + m.Length;
                if (m.Groups["latex"].Success)
                {
                    list.Add(new LatexData() { dataType = DataStringType.Latex, originval = m.Groups["latex"].Value, TextFont = font });
                }
                else if (m.Groups["img"].Success)
                {
                    list.Add(new LatexData() { dataType = DataStringType.Img, ImgUrl = m.Groups["img"].Value, TextFont = font });
                }
                else if (m.Value.StartsWith("<br", StringComparison.OrdinalIgnoreCase))
                {
                    list.Add(new LatexData() { dataType = DataStringType.BrNewLine, TextFont = font });
                }
            }
            AddText(list, str.Substring(pos), font);
            return list;
        }

        private static void AddText(List<LatexData> list, string text, Font font)
        {
            text = text.Replace("&nbsp;", " ").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
            foreach (Match m in Regex.Matches(text, @"[\x21-\x7e]+\s*|\s+|[^\x00-\x7f]"))
            {
                list.Add(new LatexData() { dataType = DataStringType.Text, originval = m.Value, TextFont = font });
            }
        }

        /// <summary>
        /// Measures each piece; pictures and formulas wider than width are scaled down to it.
        /// </summary>
        public static void CalculateEachLatexDataSize(List<LatexData> list, float width)
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                foreach (LatexData data in list)
                {
                    SizeF size = SizeF.Empty;
                    if (data.dataType == DataStringType.Text)
                    {
                        size = g.MeasureString(data.originval, data.TextFont, PointF.Empty, StringFormat.GenericTypographic);
                    }
                    else if (data.dataType == DataStringType.BrNewLine)
                    {
                        size = new SizeF(0, data.TextFont.Height);
                    }
                    else
                    {
                        Image img = data.LoadImg();
                        if (img != null)
                        {
                            size = img.Size;
                        }
                    }
                    data.OriginalWid = size.Width;
                    data.OriginalHeight = size.Height;
                    float scale = width > 0 && size.Width > width ? width / size.Width : 1;
                    data.paintWid = size.Width * scale;
                    data.paintHeight = size.Height * scale;
                }
            }
        }

        /// <summary>
        /// Places the measured pieces in lines from (x, y) within width: a piece that would pass
        /// the right edge, or a line break, starts a new line; pieces of a line share its bottom.
        /// height becomes the height of all lines when that is more than it was.
        /// </summary>
        public static void CalculatePaintValDetails(List<LatexData> list, float x, int y, ref float height, int width)
        {
            float curX = x, curY = y, lineHeight = 0;
            List<LatexData> line = new List<LatexData>();
            foreach (LatexData data in list)
            {
                bool isBreak = data.dataType == DataStringType.BrNewLine;
                if (isBreak || (line.Count > 0 && curX + data.paintWid > x + width))
                {
                    EndLine(line, curY, lineHeight);
                    curY += Math.Max(lineHeight, isBreak ? data.paintHeight : 0);
                    curX = x;
                    lineHeight = 0;
                }
                if (isBreak)
                {
                    continue;
                }
                data.paintX = curX;
                curX += data.paintWid;
                lineHeight = Math.Max(lineHeight, data.paintHeight);
                line.Add(data);
            }
            EndLine(line, curY, lineHeight);
            height = Math.Max(height, curY + lineHeight - y);
        }

        private static void EndLine(List<LatexData> line, float top, float lineHeight)
        {
            foreach (LatexData data in line)
            {
                data.paintY = top + lineHeight - data.paintHeight;
            }
            line.Clear();
        }

        /// <summary>
        /// Draws the text into a white picture at most maxWidth wide; null when there is nothing
        /// to draw.
        /// </summary>
        public static Image GetImageFromLatexData(string str, Font font, int maxWidth)
        {
            List<LatexData> list = GetLatexDataList(str, font);
            if (list.Count == 0)
            {
                return null;
            }
            int pad = (int)xPaddingWithImgThr;
            CalculateEachLatexDataSize(list, maxWidth - 2 * pad);
            float height = 0;
            CalculatePaintValDetails(list, pad, pad, ref height, maxWidth - 2 * pad);
            float right = pad;
            list.ForEach(p => right = Math.Max(right, p.paintX + p.paintWid));
            if (height <= 0)
            {
                return null;
            }
            Bitmap bmp = new Bitmap((int)Math.Ceiling(right) + pad, (int)Math.Ceiling(height) + 2 * pad);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                foreach (LatexData data in list)
                {
                    if (data.dataType == DataStringType.Text)
                    {
                        using (Brush brush = new SolidBrush(data.TextColor))
                        {
                            g.DrawString(data.originval, data.TextFont, brush, data.paintX, data.paintY, StringFormat.GenericTypographic);
                        }
                    }
                    else if (data.bi != null)
                    {
                        g.DrawImage(data.bi, data.paintX, data.paintY, data.paintWid, data.paintHeight);
                    }
                    data.Dispose();
                }
            }
            return bmp;
        }
    }
}
