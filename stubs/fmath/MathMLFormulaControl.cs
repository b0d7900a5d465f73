// Replaces the fmath formula renderer (fmath.controls.MathMLFormulaControl): a plain stand-in that draws the
// formula's LaTeX source text into a bitmap instead of typesetting it.
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace fmath.controls
{
    public class MathMLFormulaControl : UserControl
    {
        static readonly Font font = new Font(FontFamily.GenericSansSerif, 14f, GraphicsUnit.Pixel);

        /// <summary>The source text of the formula, black on white, in a bitmap of its size.</summary>
        public static Bitmap generateBitmapFromLatex(string latex)
        {
            string text = string.IsNullOrEmpty(latex) ? " " : latex;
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
