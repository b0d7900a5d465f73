/*
 * Small bar of five flat buttons, turn left, turn right, turn 180, cancel and finish, laid side by
 * side on a grey body panel, with a soft painted shadow in the margin around the panel. Each click
 * is forwarded through one of three public delegate fields, the rotate buttons passing an
 * ImageRotateType; the bar keeps no state of its own, so what a click does depends entirely on
 * whoever assigned the fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WhiteBoardDll;

namespace BralaRio.View
{
    public partial class RotateToolbar : UserControl
    {
        public delegate void cancelSelectRotateImgHandler();
        /// <summary>
        /// These are plain delegate fields, not events, so an owner sets them by assignment and a
        /// later assignment replaces the earlier handler.
        /// </summary>
        public cancelSelectRotateImgHandler cancelSelectRotateImgEvent;

        public delegate void rotateSelectImgHandler(ImageRotateType type);
        public rotateSelectImgHandler rotateSelectImgEvent;

        public delegate void finishSelectRotateImgHandler();
        public finishSelectRotateImgHandler finishSelectRotateImgEvent;

        public RotateToolbar()
        {
            InitializeComponent();
            InitButtonToolTip();
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Each click handler checks its field first, so a click with nothing assigned does
            // nothing.
            if (this.finishSelectRotateImgEvent != null)
            {
                this.finishSelectRotateImgEvent();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.cancelSelectRotateImgEvent != null)
            {
                this.cancelSelectRotateImgEvent();
            }
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            if (this.rotateSelectImgEvent != null)
            {
                this.rotateSelectImgEvent(ImageRotateType.Right);
            }
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (this.rotateSelectImgEvent != null)
            {
                // The left button reports Left, which RotateDrawBoardPresenter treats as a 270
                // degree clockwise turn.
                this.rotateSelectImgEvent(ImageRotateType.Left);
            }
        }

        private void btnHorizFlip_Click(object sender, EventArgs e)
        {
            if (this.rotateSelectImgEvent != null)
            {
                this.rotateSelectImgEvent(ImageRotateType.Horizon);
            }
        }

        private void RotateImgToolbar_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the bar's own margin puts the cursor back to the standard arrow.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void InitButtonToolTip()
        {
            // ShowAlways lets the tips appear even when the form holding the bar is not the active
            // window.
            System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();

            // Set up the ToolTip text for the buttons.
            toolTip1.ShowAlways = true;

            toolTip1.SetToolTip(this.btnLeft, "左转90度");
            toolTip1.SetToolTip(this.btnRight, "右转90度");
            toolTip1.SetToolTip(this.btnHorizFlip, "翻转180度");
            toolTip1.SetToolTip(this.btnClose, "关闭");
            toolTip1.SetToolTip(this.btnFinish, "发送");
        }
        private void RotateToolbar_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            Color outColor = Color.FromArgb(130, 130, 130), inColor = Color.FromArgb(138,138,138);
            Color trans = Color.Transparent;
            // The body panel sits at (8, 8), so the 8 px margin around it is where the shadow
            // goes; with the panel 220 x 38, its Right is 228 and its Bottom is 46.
            int shadowWidth = 8;
            int cornerInset = 3;
            Rectangle leftRect = new Rectangle(0, shadowWidth, shadowWidth, this.pnlBody.Height);
            // Right and bottom strips start 2 px inside the panel and are 2 px wider, so they meet
            // its edge without a seam; the overlap is hidden under the opaque panel.
            Rectangle rightRect = new Rectangle(this.pnlBody.Right - 2, shadowWidth, shadowWidth + 2, this.pnlBody.Height);
            Rectangle topRect = new Rectangle(shadowWidth, 0, this.pnlBody.Width, shadowWidth);
            Rectangle bottomRect = new Rectangle(shadowWidth, this.pnlBody.Bottom - 2, this.pnlBody.Width, shadowWidth + 2);

            int cornerWidth = shadowWidth - cornerInset;
            // Corner squares are 5 px, inset 3 px from the outer edge, and use a slightly lighter
            // grey than the side strips.
            Rectangle topLeftRect = new Rectangle(cornerInset, cornerInset, cornerWidth, cornerWidth);
            Rectangle topRightRect = new Rectangle(this.pnlBody.Right, cornerInset, cornerWidth, cornerWidth);
            Rectangle bottomLeftRect = new Rectangle(cornerInset, this.pnlBody.Bottom, cornerWidth, cornerWidth);
            Rectangle bottomRightRect = new Rectangle(this.pnlBody.Right, this.pnlBody.Bottom, cornerWidth, cornerWidth);

            Color leftColor = outColor, rightColor = outColor, topColor = outColor, bottomColor = outColor,
                topLeftColor = inColor, topRightColor = inColor, bottomLeftColor = inColor, bottomRightColor = inColor;
            // Each gradient runs from transparent at the outer edge to grey next to the panel,
            // which is why the start and end colors swap between the left and top brushes and the
            // right and bottom ones.
            Brush leftBrush = new System.Drawing.Drawing2D.LinearGradientBrush(leftRect, trans, leftColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            Brush rightBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rightRect, rightColor, trans, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            Brush topBrush = new System.Drawing.Drawing2D.LinearGradientBrush(topRect, trans, topColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            Brush bottomBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bottomRect, bottomColor, trans, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            Brush topLeftBrush = new System.Drawing.Drawing2D.LinearGradientBrush(topLeftRect, trans, topLeftColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
            Brush topRightBrush = new System.Drawing.Drawing2D.LinearGradientBrush(topRightRect, trans, topRightColor, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            Brush bottomLeftBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bottomLeftRect, bottomLeftColor, trans, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            Brush bottomRightBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bottomRightRect, bottomRightColor, trans, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
            g.FillRectangle(leftBrush, leftRect);
            g.FillRectangle(rightBrush, rightRect);
            g.FillRectangle(topBrush, topRect);
            g.FillRectangle(bottomBrush, bottomRect);
            g.FillRectangle(topLeftBrush, topLeftRect);
            g.FillRectangle(topRightBrush, topRightRect);
            g.FillRectangle(bottomLeftBrush, bottomLeftRect);
            g.FillRectangle(bottomRightBrush, bottomRightRect);
        }
    }
}
