using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BralaRio.Component
{
    /// <summary>A "loading" cover for a list: a turning arc over the text 正在加载中..., animated while visible.</summary>
    public class LoadingControl : UserControl
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private int angle;

        public LoadingControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            timer.Tick += (s, e) => { angle = (angle + 30) % 360; Invalidate(); };
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            timer.Enabled = Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var c = new Point(Width / 2, Height / 2 - 16);
            using (var pen = new Pen(Color.FromArgb(29, 173, 246), 3))
                g.DrawArc(pen, c.X - 12, c.Y - 12, 24, 24, angle, 270);
            TextRenderer.DrawText(g, "正在加载中...", Font, new Rectangle(0, c.Y + 18, Width, 24), Color.FromArgb(153, 153, 153), TextFormatFlags.HorizontalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
