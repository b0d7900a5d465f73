/*
 * Paints BaseImage at its own size from the control's top-left corner, dims everything outside
 * SelectedRectangle with a translucent black fill, and outlines the selection with a dashed pen in
 * ForeColor. A left press starts a drag at the press point, each move while dragging rebuilds the
 * rectangle from the press point and the cursor, and a release ends the drag. Setting BaseImage,
 * or a right click while CanReset is set, goes through ClearDraw, which empties the selection so
 * the whole control is dimmed until the next drag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WhiteBoardDll
{
    /// <summary>
    /// Shows BaseImage and lets the user drag a rectangle on it (SelectedRectangle); outside the
    /// rectangle the picture is dimmed. A right click clears the rectangle when CanReset is set.
    /// </summary>
    public class ImageProcessBox : UserControl
    {
        private Image baseImage;
        private Point dragStart;
        private bool dragging;

        public ImageProcessBox()
        {
            // Double buffering keeps the repaint that follows each drag move from flickering.
            DoubleBuffered = true;
        }

        public Image BaseImage
        {
            get { return baseImage; }
            set { baseImage = value; ClearDraw(); }
        }

        public bool CanReset { get; set; }

        public Rectangle SelectedRectangle { get; private set; }

        public void ClearDraw()
        {
            SelectedRectangle = Rectangle.Empty;
            dragging = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right && CanReset)
            {
                ClearDraw();
                return;
            }
            if (e.Button != MouseButtons.Left)
                return;
            dragging = true;
            dragStart = e.Location;
            // The selection starts with zero size, so a click with no move leaves an empty
            // rectangle and the whole picture stays dimmed.
            SelectedRectangle = new Rectangle(e.Location, Size.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging)
                return;
            // Taking the min and max of both corners lets the drag go in any direction: a start of
            // (50,40) and a cursor at (10,90) give left 10, top 40, right 50, bottom 90; the
            // intersection cuts off any part outside the client area.
            SelectedRectangle = Rectangle.Intersect(ClientRectangle, Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y)));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (baseImage != null)
                e.Graphics.DrawImage(baseImage, 0, 0, baseImage.Width, baseImage.Height);
            using (var region = new Region(ClientRectangle))
            using (var shade = new SolidBrush(Color.FromArgb(120, Color.Black)))
            {
                // Removing the selection from a region of the whole client area dims only what
                // lies outside it; an empty selection removes nothing.
                region.Exclude(SelectedRectangle);
                e.Graphics.FillRegion(shade, region);
            }
            // The outline is drawn only when the selection has both width and height, so a bare
            // click draws no dashed line.
            if (SelectedRectangle.Width > 0 && SelectedRectangle.Height > 0)
            {
                using (var pen = new Pen(ForeColor) { DashStyle = DashStyle.Dash })
                    e.Graphics.DrawRectangle(pen, SelectedRectangle);
            }
        }
    }
}
