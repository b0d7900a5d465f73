// Replaces the fmath formula renderer (fmath.controls.MathMLFormulaControl): a plain stand-in that draws the
// formula's LaTeX source text into a bitmap instead of typesetting it.
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Drawing.Text;
using System.Windows.Forms;

namespace fmath.controls
{
    public class MathMLFormulaControl : UserControl
    {
        /// <summary>
        /// The source text of the formula, black on white, in a bitmap of its size. Of a whole
        /// document ("\documentclass[ 40pt]\begin{document}\[…\]\end{document}") the formula between
        /// \[ and \] is drawn, at the document's size (14 px when none is given).
        /// </summary>
        public static Bitmap generateBitmapFromLatex(string latex)
        {
            string text = string.IsNullOrEmpty(latex) ? " " : latex;
            Match body = Regex.Match(text, @"\\\[([\s\S]*)\\\]");
            if (body.Success)
                text = body.Groups[1].Value;
            Match pt = Regex.Match(latex ?? "", @"\\documentclass\[\s*(\d+(\.\d+)?)pt\]");
            float px = pt.Success ? float.Parse(pt.Groups[1].Value, CultureInfo.InvariantCulture) : 14f;
            using (Font font = new Font(FontFamily.GenericSansSerif, px, GraphicsUnit.Pixel))
                return Draw(text, font);
        }

        static Bitmap Draw(string text, Font font)
        {
            Size size;
            using (Bitmap probe = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(probe))
                size = Size.Ceiling(g.MeasureString(text, font));
            Bitmap bmp = new Bitmap(System.Math.Max(1, size.Width + 4), System.Math.Max(1, size.Height + 4));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                g.DrawString(text, font, Brushes.Black, 2, 2);
            }
            return bmp;
        }
    }
}
