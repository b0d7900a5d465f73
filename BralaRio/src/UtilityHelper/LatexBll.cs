/*
 * Works as passes over one shared list of LatexData pieces. Parsing sets each piece's type and
 * text, measuring sets paintWid and paintHeight, layout sets paintX and paintY from those sizes,
 * and painting reads them all, so the passes must run in this order. GetImageFromLatexData
 * disposes the pieces after drawing. The font, width and padding fields are static and shared by
 * every caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using fmath.controls;

namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// Lays out and draws the text of a question or knowledge card (HTML with $LaTeX$, pictures and
    /// tables) into one picture: GetLatexDataList splits it into LatexData pieces,
    /// CalculateEachLatexDataSize measures them, CalculatePaintValDetails places them in lines of a
    /// given width, GetImageFromLatexData does all three and paints the result.
    /// </summary>
    public static class LatexBll
    {
        /// <summary>
        /// The size is given in pixels, so text height does not follow the screen's dpi setting.
        /// </summary>
        public static Font textFont = new Font("宋体", 40, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>Width of a question picture, in pixels.</summary>
        public static int MaxImageWidth = 1200;
        /// <summary>Padding around pictures and table cells, in pixels.</summary>
        public static float xPaddingWithImgThr = 20;
        /// <summary>
        /// Also the top margin of the picture: GetImageFromLatexData starts layout at this y and
        /// adds it again below the last line.
        /// </summary>
        public static int yPaddingWithImgThr = 10;
        /// <summary>Space between two lines, in pixels.</summary>
        const float LineGap = 6;

        /// <summary>Tags that style the text between them (see LabelIndexMeta).</summary>
        static readonly List<string> StyleLabels = new List<string> { "u", "strong", "p", "span", "b", "em", "i", "font", "div" };

        /// <summary>Renders one formula, so the renderer is ready before the first question is shown.</summary>
        public static void Inital()
        {
            try
            {
                // The produced bitmap is not kept and is disposed at once. A failure is only
                // logged.
                using (MathMLFormulaControl.generateBitmapFromLatex("x"))
                {
                }
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("LatexBll.Inital: " + ex.Message);
            }
        }

        #region parse
        /// <summary>The pieces of src in reading order: a Text piece per character, Latex for $…$, Img for &lt;img&gt;, BrNewLine for &lt;br&gt; and paragraph ends, TableLatex per table.</summary>
        public static List<LatexData> GetLatexDataList(string src, Font font)
        {
            List<LatexData> list = new List<LatexData>();
            // An empty list makes GetImageFromLatexData return null.
            if (string.IsNullOrEmpty(src))
                return list;
            int last = 0;
            // Tables are cut out first with a lazy match, so each table ends at the first
            // following </table>. The text around them goes to ParseInline.
            foreach (Match m in Regex.Matches(src, @"<table[\s\S]*?</table>", RegexOptions.IgnoreCase))
            {
                // m.Index - last is the length of the text since the previous table. For example,
                // a table at index 10 after one ending at 4 gives the 6 characters 4..9.
                ParseInline(src.Substring(last, m.Index - last), font, list);
                list.Add(new TableLatexData(m.Value) { dataType = DataStringType.TableLatex, TextFont = font });
                last = m.Index + m.Length;
            }
            // This is the tail after the last table, or the whole text when there is none.
            ParseInline(src.Substring(last), font, list);
            return list;
        }

        static void ParseInline(string src, Font font, List<LatexData> list)
        {
            if (src.Length == 0)
                return;
            string marked = src;
            // Passing a separate variable by ref leaves src unchanged for the loop below, whatever
            // the call assigns back.
            List<LabelIndexMeta> metas = LabelIndexMeta.GetLabelIndexMetaList(StyleLabels, ref marked, 0, marked.Length);
            for (int i = 0; i < src.Length; i++)
            {
                // A new line is added when i reaches the finishing index of a style tag marked
                // AddNewLine. This happens before the character there is handled, and even if that
                // character is then ignored.
                foreach (LabelIndexMeta p in metas.Where(p => p.eCharTextTypelist.Contains(TextType.AddNewLine) && p.iLabelFinishedBeginIndex == i))
                    list.Add(NewLine(font));
                List<LabelIndexMeta> inside = metas.Where(p => p.IsInCurrentMetaRange(i)).ToList();
                if (inside.Any(p => p.GetTextTypeBySrcIndex(i).Contains(TextType.Ignore)))
                    continue;
                char c = src[i];
                if (c == '$')
                {
                    // The formula needs at least one character between the signs. A lone '$' or
                    // "$$" falls through and is drawn as text; otherwise i jumps to the closing
                    // '$'.
                    int end = src.IndexOf('$', i + 1);
                    if (end > i + 1)
                    {
                        list.Add(new LatexData { dataType = DataStringType.Latex, originval = src.Substring(i, end - i + 1), TextFont = font });
                        i = end;
                        continue;
                    }
                }
                if (c == '<')
                {
                    // A '<' with no later '>' is drawn as a character. Any tag other than br and
                    // img is consumed and dropped.
                    int end = src.IndexOf('>', i + 1);
                    if (end > i)
                    {
                        string tag = src.Substring(i, end - i + 1);
                        if (Regex.IsMatch(tag, @"^<br\b", RegexOptions.IgnoreCase))
                            list.Add(NewLine(font));
                        else if (Regex.IsMatch(tag, @"^<img\b", RegexOptions.IgnoreCase))
                        {
                            // An img with no src adds nothing. The URL is HTML-decoded, so "&amp;"
                            // in it becomes "&".
                            string url = HtmlLabelMatchHelper.GetHtmlLabelProperty(tag, "img", "src");
                            if (!string.IsNullOrEmpty(url))
                                list.Add(new LatexData { dataType = DataStringType.Img, originval = tag, ImgUrl = WebUtility.HtmlDecode(url), TextFont = font });
                        }
                        i = end;
                        continue;
                    }
                }
                string text = c.ToString();
                if (c == '&')
                {
                    // Entities are matched only at this position. For example, "&nbsp;" becomes
                    // one piece holding a plain space, and i moves onto the ';' so the loop
                    // continues after it. An '&' that starts no entity stays as text.
                    Match ent = Regex.Match(src.Substring(i), @"^&(#\d+|#x[0-9a-fA-F]+|[a-zA-Z]+);");
                    if (ent.Success)
                    {
                        text = WebUtility.HtmlDecode(ent.Value).Replace('\u00A0', ' ');
                        i += ent.Length - 1;
                    }
                }
                // Raw line breaks are dropped, so only tags start new lines.
                if (c == '\r' || c == '\n')
                    continue;
                // == compares list references here. A meta styles this character only when
                // GetTextTypeBySrcIndex returns the meta's own eCharTextTypelist object.
                list.Add(NewText(text, font, inside.Where(p => p.GetTextTypeBySrcIndex(i) == p.eCharTextTypelist).ToList()));
            }
        }

        static LatexData NewLine(Font font)
        {
            return new LatexData { dataType = DataStringType.BrNewLine, originval = "", TextFont = font };
        }

        static LatexData NewText(string text, Font font, List<LabelIndexMeta> styles)
        {
            // TextFont is set at the end, once the style types are known.
            LatexData d = new LatexData { dataType = DataStringType.Text, originval = text };
            foreach (LabelIndexMeta s in styles)
            {
                // Types are merged without duplicates. When several enclosing tags set a colour or
                // background, the last one in the list wins.
                d.TextTypeList.AddRange(s.eCharTextTypelist.Where(t => !d.TextTypeList.Contains(t)));
                if (s.eCharTextTypelist.Contains(TextType.HasNewColor))
                    d.TextColor = s.TextColor;
                if (s.eCharTextTypelist.Contains(TextType.HasBackgourndColor))
                {
                    d.HasBackgroundColor = true;
                    d.BackgroundColor = s.BackgroundColor;
                }
            }
            FontStyle style = FontStyle.Regular;
            if (d.TextTypeList.Contains(TextType.Bold)) style |= FontStyle.Bold;
            if (d.TextTypeList.Contains(TextType.Italic)) style |= FontStyle.Italic;
            if (d.TextTypeList.Contains(TextType.UnderLine)) style |= FontStyle.Underline;
            // A new Font is made only when some style applies; plain characters share the caller's
            // font.
            d.TextFont = style == FontStyle.Regular ? font : new Font(font, style);
            return d;
        }
        #endregion

        #region layout
        /// <summary>
        /// One shared 1x1 surface is used for measuring. A GDI+ Graphics object may not be used
        /// from several threads at once, hence the lock around MeasureString.
        /// </summary>
        static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));

        /// <summary>Measures every piece; pictures wider than maxWidth are scaled down to it.</summary>
        public static void CalculateEachLatexDataSize(List<LatexData> list, float maxWidth)
        {
            if (list == null)
                return;
            foreach (LatexData d in list)
            {
                switch (d.dataType)
                {
                    case DataStringType.Text:
                        SizeF size;
                        lock (measure)
                            size = measure.MeasureString(d.originval == " " ? "\u00A0" : d.originval, d.TextFont, PointF.Empty, StringFormat.GenericTypographic);
                        // The floor of a quarter of the font size gives every character some
                        // width, for example 10 px with the 40 px default font.
                        d.OriginalWid = d.paintWid = Math.Max(size.Width, d.TextFont.Size / 4);
                        // Height comes from the font, not the glyph, so all characters in one font
                        // share a line height.
                        d.OriginalHeight = d.paintHeight = d.TextFont.GetHeight();
                        break;
                    case DataStringType.BrNewLine:
                        // A break takes no width but keeps a text line's height, so an empty line
                        // still moves down.
                        d.OriginalWid = d.paintWid = 0;
                        d.OriginalHeight = d.paintHeight = d.TextFont.GetHeight();
                        break;
                    case DataStringType.TableLatex:
                        break; // a table takes the whole width; CalculatePaintValDetails measures it where it stands
                    default:
                        Image img = null;
                        try
                        {
                            // Latex and Img pieces both end up here. A failed load leaves a 0x0
                            // piece that takes no room and is not drawn.
                            img = d.LoadImg();
                        }
                        catch (Exception ex)
                        {
                            Utility.PrintInfo("LatexBll: " + ex.Message);
                        }
                        d.OriginalWid = img == null ? 0 : img.Width;
                        d.OriginalHeight = img == null ? 0 : img.Height;
                        // For example, a 2000x500 picture with maxWidth 1160 gets scale 0.58 and
                        // paints at 1160x290. Pictures that are not wider keep their size.
                        float scale = d.OriginalWid > maxWidth && maxWidth > 0 ? maxWidth / d.OriginalWid : 1;
                        d.paintWid = d.OriginalWid * scale;
                        d.paintHeight = d.OriginalHeight * scale;
                        break;
                }
            }
        }

        /// <summary>
        /// Places the measured pieces in lines from (x, y), wrapping at x + maxWidth; a line break
        /// or a table starts a new line, and pieces sit centred on their line. height comes in as
        /// the least height and goes out as the height used.
        /// </summary>
        public static void CalculatePaintValDetails(List<LatexData> list, float x, int y, ref float height, int maxWidth)
        {
            if (list == null)
                return;
            // line collects the pieces of the open line until its tallest piece, and so its
            // height, is known.
            float cx = x, cy = y, lineHeight = 0;
            List<LatexData> line = new List<LatexData>();
            Action endLine = () =>
            {
                foreach (LatexData d in line)
                    d.paintY = cy + (lineHeight - d.paintHeight) / 2;
                // A line that holds nothing and has no height adds no gap, so a table right after
                // a break adds no blank line. A line ended by a break keeps that break's height
                // and gap.
                if (line.Count > 0 || lineHeight > 0)
                    cy += lineHeight + LineGap;
                line.Clear();
                lineHeight = 0;
                cx = x;
            };
            foreach (LatexData d in list)
            {
                if (d.dataType == DataStringType.BrNewLine)
                {
                    lineHeight = Math.Max(lineHeight, d.paintHeight);
                    endLine();
                    continue;
                }
                if (d.dataType == DataStringType.TableLatex)
                {
                    // The open line is closed first. The table spans the full width from x, and
                    // its height moves cy down directly, outside the line logic.
                    endLine();
                    TableLatexData t = (TableLatexData)d;
                    t.CalculateEachLatexDataSize(x, maxWidth);
                    t.UpdateTablePaintRect(new RectangleF(x, cy, maxWidth, 0));
                    cy += t.paintHeight + LineGap;
                    continue;
                }
                // A line wraps only when it already holds something, so a piece wider than
                // maxWidth is placed alone at the line start and overflows. For example, with x 20
                // and maxWidth 1160, a 40 px piece at cx 1150 wraps because 1190 > 1180.
                if (cx > x && cx + d.paintWid > x + maxWidth)
                    endLine();
                d.paintX = cx;
                cx += d.paintWid;
                lineHeight = Math.Max(lineHeight, d.paintHeight);
                line.Add(d);
            }
            // Closes the last line, which also adds its gap to cy.
            endLine();
            // height is only ever raised. cy - y includes the gap after the last line.
            height = Math.Max(height, cy - y);
        }
        #endregion

        #region paint
        /// <summary>The text src laid out in maxWidth pixels on white; null when it holds nothing to draw.</summary>
        public static Image GetImageFromLatexData(string src, Font font, int maxWidth)
        {
            List<LatexData> list = GetLatexDataList(src, font);
            if (list.Count == 0)
                return null;
            // inner is the width left after padding both sides, for example 1200 - 2*20 = 1160.
            // The same value caps picture widths and wraps lines.
            int inner = (int)(maxWidth - 2 * xPaddingWithImgThr);
            CalculateEachLatexDataSize(list, inner);
            // Starting from one text line's height means the picture is never shorter than one
            // line.
            float height = font.GetHeight();
            CalculatePaintValDetails(list, xPaddingWithImgThr, yPaddingWithImgThr, ref height, inner);
            // The bitmap keeps the full maxWidth. Its height adds padding above and below and is
            // rounded up, with 1 px as the least size; for example, height 300.4 gives ceil(320.4)
            // = 321.
            Bitmap bmp = new Bitmap(Math.Max(1, maxWidth), Math.Max(1, (int)Math.Ceiling(height + 2 * yPaddingWithImgThr)));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                foreach (LatexData d in list)
                    Paint(g, d);
            }
            // The pieces are disposed once drawn, and the returned bitmap belongs to the caller.
            list.ForEach(d => d.Dispose());
            return bmp;
        }

        static void Paint(Graphics g, LatexData d)
        {
            RectangleF rect = new RectangleF(d.paintX, d.paintY, d.paintWid, d.paintHeight);
            switch (d.dataType)
            {
                case DataStringType.Text:
                    if (d.HasBackgroundColor)
                        using (Brush b = new SolidBrush(d.BackgroundColor))
                            g.FillRectangle(b, rect);
                    using (Brush b = new SolidBrush(d.TextColor))
                        g.DrawString(d.originval, d.TextFont, b, rect.Location, StringFormat.GenericTypographic);
                    break;
                case DataStringType.TableLatex:
                    TableLatexData t = (TableLatexData)d;
                    // The table is laid out again at its own position. The pieces it returns are
                    // painted recursively before the borders, so the border lines end up on top.
                    foreach (LatexData cell in t.UpdateTablePaintRect(new RectangleF(t.paintX, t.paintY, t.paintWid, 0)))
                        Paint(g, cell);
                    using (Pen pen = new Pen(Color.Black, 1))
                        t.DrawBoderLine(g, pen);
                    break;
                case DataStringType.BrNewLine:
                    break;
                default:
                    // Pictures that failed to load or have no size are skipped.
                    if (d.bi != null && rect.Width > 0 && rect.Height > 0)
                        g.DrawImage(d.bi, rect);
                    break;
            }
        }
        #endregion
    }
}
