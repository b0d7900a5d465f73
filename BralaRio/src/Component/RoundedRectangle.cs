/*
 * Draws the one-pixel outline of a rounded rectangle in BorderColor, with corners of radius
 * Radius. Changing any property invalidates the control, so the next paint uses the new value. The
 * outline is built as a closed GraphicsPath of four quarter arcs joined by straight lines.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BralaRio.Component
{
    //画圆角矩形
    class RoundedRectangle : Control
    {
        /// <summary>
        /// Corner radius in pixels; OnPaint also trims this much from the right and bottom of the
        /// drawn area.
        /// </summary>
        public int Radius
        {
            get { return this.cRadius; }
            set
            {
                cRadius = value;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return this.borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }
        public int BorderWidth
        {
            get
            {
                return this.borderWidth;
            }
            set
            {
                this.borderWidth = value;
                Invalidate();
            }
        }

        //圆角半径
        private int cRadius = 6;
        //边框颜色
        private Color borderColor = Color.FromArgb(255,163,174,185);

        private int borderWidth = 1;


        //构造函数 
        public RoundedRectangle()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer keeps all drawing in
            // OnPaint and into a buffer, and ResizeRedraw repaints on every resize. UpdateStyles
            // applies the new styles to an existing window.
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // The control is not Opaque, so the background is painted before OnPaint draws the
            // outline.
            SetStyle(ControlStyles.Opaque, false);
            UpdateStyles();
        }

        //重载控件的OnPaint事件 
        protected override void OnPaint(PaintEventArgs e)
        {
            // The path's box is the control minus Radius on both width and height, anchored at (0,
            // 0). For a 100x50 control with Radius 6 it is 94x44, so Right is 94 and Bottom is 44.
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(0, 0, this.Width-cRadius, this.Height-cRadius);
            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.Drawing2D.GraphicsPath FillPath = new System.Drawing.Drawing2D.GraphicsPath();


            FillPath.StartFigure();

            // Each corner arc sits in a 2*Radius square at that corner and sweeps 90 degrees. In
            // the 94x44 example the boxes start at (0,0), (82,0), (82,32) and (0,32), and the
            // lines join the arc ends, so the top line runs from (6,0) to (88,0).
            FillPath.AddArc(new Rectangle(new Point(rectangle.X, rectangle.Y), new Size(2 * Radius, 2 * Radius)), 180, 90);
            FillPath.AddLine(new Point(rectangle.X + Radius, rectangle.Y), new Point(rectangle.Right - Radius, rectangle.Y));
            FillPath.AddArc(new Rectangle(new Point(rectangle.Right - 2 * Radius, rectangle.Y), new Size(2 * Radius, 2 * Radius)), 270, 90);
            FillPath.AddLine(new Point(rectangle.Right, rectangle.Y + Radius), new Point(rectangle.Right, rectangle.Bottom - Radius));
            FillPath.AddArc(new Rectangle(new Point(rectangle.Right - 2 * Radius, rectangle.Bottom - 2 * Radius), new Size(2 * Radius, 2 * Radius)), 0, 90);
            FillPath.AddLine(new Point(rectangle.Right - Radius, rectangle.Bottom), new Point(rectangle.X + Radius, rectangle.Bottom));
            FillPath.AddArc(new Rectangle(new Point(rectangle.X, rectangle.Bottom - 2 * Radius), new Size(2 * Radius, 2 * Radius)), 90, 90);
            FillPath.AddLine(new Point(rectangle.X, rectangle.Bottom - Radius), new Point(rectangle.X, rectangle.Y + Radius));
            FillPath.CloseFigure();
            // Only the outline is drawn and the path is never filled, so the background shows
            // inside it.
            g.DrawPath(new Pen(BorderColor, 1), FillPath);
        }
    }
}
