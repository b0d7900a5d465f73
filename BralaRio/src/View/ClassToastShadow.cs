/*
 * A borderless, half-opaque form whose white background is keyed out as transparent, so only the
 * black rounded rectangle it paints stays visible as a shadow. toastSizeChange sets its width and
 * position, then forces a repaint. The Paint handler strokes a rounded outline and fills a rounded
 * path just outside it, both sized from the form's current Width and Height.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BralaRio.View
{
    public class ClassToastShadow : Form
    {
        private IContainer components;

        public ClassToastShadow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The height is left as it is. Invalidate queues a Paint, so the shapes are redrawn to
        /// match the new Width.
        /// </summary>
        public void toastSizeChange(int width, Point location)
        {
            this.Width = width;
            this.Location = location;
            this.Invalidate();
        }

        private void ClassToastShadow_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Color color = Color.Black;
            Brush backgroundBrush = new SolidBrush(color);
            Pen penRectangle = new Pen(color, 5);

            // With the default 390x60 size, rec is (5,5,380,50) and recTanslate is (4,4,383,53).
            // The filled path therefore reaches one to two pixels past the stroked outline on each
            // side.
            Rectangle rec = new Rectangle(5, 5, this.Width - 10, this.Height - 10);
            Rectangle recTanslate = new Rectangle(4, 4, this.Width - 7, this.Height - 7);

            drawRoundedRect(graphics, penRectangle, backgroundBrush, rec, 4);
            GetRoundedRectPath(graphics, backgroundBrush, recTanslate, 4);

            graphics.Dispose();
        }

        /// <summary>
        /// Each straight edge stops radius-1 short of its corner. A quarter arc of diameter
        /// 2*radius then joins each pair of edges. Angles run clockwise from the positive x-axis:
        /// 180 is top-left, 270 top-right, 0 bottom-right and 90 bottom-left.
        /// </summary>
        private void drawRoundedRect(Graphics g, Pen pen, Brush b, RectangleF rec, int radius)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;

            g.DrawLine(pen, new PointF(rec.X + radius - 1, rec.Y), new PointF(rec.X + rec.Width - radius + 1, rec.Y));
            g.DrawLine(pen, new PointF(rec.X + radius - 1, rec.Y + rec.Height), new PointF(rec.X + rec.Width - radius + 1, rec.Y + rec.Height));
            g.DrawLine(pen, new PointF(rec.X, rec.Y + radius - 1), new PointF(rec.X, rec.Y + rec.Height - radius + 1));
            g.DrawLine(pen, new PointF(rec.X + rec.Width, rec.Y + radius - 1), new PointF(rec.X + rec.Width, rec.Y + rec.Height - radius + 1));

            g.DrawArc(pen, new RectangleF(rec.X, rec.Y, radius * 2, radius * 2), 180, 90);
            g.DrawArc(pen, new RectangleF(rec.X + rec.Width - radius * 2, rec.Y, radius * 2, radius * 2), 270, 90);
            g.DrawArc(pen, new RectangleF(rec.X, rec.Y + rec.Height - radius * 2, radius * 2, radius * 2), 90, 90);
            g.DrawArc(pen, new RectangleF(rec.X + rec.Width - radius * 2, rec.Y + rec.Height - radius * 2, radius * 2, radius * 2), 0, 90);
        }

        /// <summary>
        /// The path is built clockwise from the top-left arc, with each straight segment joining
        /// consecutive arcs. CloseFigure connects the last line back to the first arc, and the
        /// closed shape is filled with b.
        /// </summary>
        public GraphicsPath GetRoundedRectPath(Graphics g, Brush b, RectangleF rect, int cornerRadius)
        {
            GraphicsPath path = new GraphicsPath();

            path.AddArc((float)(rect.X), (float)(rect.Y), (float)(cornerRadius * 2), (float)(cornerRadius * 2), 180, 90);
            path.AddLine((float)(rect.X + cornerRadius), (float)(rect.Y), (float)(rect.Right - cornerRadius * 2), (float)(rect.Y));
            path.AddArc((float)(rect.Right - cornerRadius * 2), (float)(rect.Y), (float)(cornerRadius * 2), (float)(cornerRadius * 2), 270, 90);

            path.AddLine((float)(rect.Right), (float)(rect.Y + cornerRadius * 2), (float)(rect.Right), (float)(rect.Y + rect.Height - cornerRadius * 2));
            path.AddArc((float)(rect.Right - cornerRadius * 2), (float)(rect.Bottom - cornerRadius * 2), (float)(cornerRadius * 2), (float)(cornerRadius * 2), 0, 90);
            path.AddLine((float)(rect.Right - cornerRadius * 2), (float)(rect.Bottom), (float)(rect.X + cornerRadius * 2), (float)(rect.Bottom));

            path.AddArc((float)(rect.X), (float)(rect.Bottom - cornerRadius * 2), (float)(cornerRadius * 2), (float)(cornerRadius * 2), 90, 90);
            path.AddLine((float)(rect.X), (float)(rect.Bottom - cornerRadius * 2), (float)(rect.X), (float)(rect.Y + cornerRadius * 2));
            path.CloseFigure();

            g.FillPath(b, path);
            return path;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TransparencyKey matches BackColor, so unpainted white pixels are not shown. Opacity 0.5
        /// halves the black fill. Manual StartPosition lets the Location set in toastSizeChange
        /// take effect.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ClassToastShadow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(390, 60);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ClassToastShadow";
            this.Opacity = 0.5D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.TransparencyKey = System.Drawing.Color.White;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ClassToastShadow_Paint);
            this.ResumeLayout(false);

        }
    }
}
