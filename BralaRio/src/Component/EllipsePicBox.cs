using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BralaRio.Component
{
    /// <summary>A round picture box (head images, the score button) that can write ShowText across its middle.</summary>
    public class EllipsePicBox : PictureBox
    {
        private string showText = "";
        private Font textFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);

        public string ShowText
        {
            get { return showText; }
            set { showText = value ?? ""; Invalidate(); }
        }

        public Font TextFont
        {
            get { return textFont; }
            set { textFont = value; Invalidate(); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Width <= 0 || Height <= 0)
                return;
            using (var path = new GraphicsPath())
            {
                path.AddEllipse(0, 0, Width, Height);
                Region = new Region(path);
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (showText.Length > 0)
                TextRenderer.DrawText(pe.Graphics, showText, textFont, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
