/*
 * Double-buffered surface for rotate editing: the background image is replaced whole on each
 * rotation step, and one hosted child, the toolbar, is kept on top and inside the board's bounds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    public partial class RotateDrawBoard : UserControl, IRotateDrawBoard
    {
        private Control rotateControl;

        public RotateDrawBoard()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
            ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);//双缓冲
        }

        public void SetRotateControl(Control ctrl)
        {
            this.rotateControl = ctrl;
            this.Controls.Add(this.rotateControl);
            this.rotateControl.BringToFront();

        }

        public void SetRotateControlLocation(Point location)
        {
            if (this.rotateControl == null)
            {
                return;
            }

            if (location.X < 0)
            {
                location.X = 0;
            }

            // Clamping to the right or bottom leaves a 2 px gap; e.g. a 236 px wide child asked
            // for X = 600 on a 726 px board goes to 726 - 236 - 2 = 488.
            if (location.X > this.Width - this.rotateControl.Width)
            {
                location.X = this.Width - this.rotateControl.Width - 2;
            }

            if (location.Y < 0)
            {
                location.Y = 0;
            }

            if (location.Y > this.Height - this.rotateControl.Height)
            {
                location.Y = this.Height - this.rotateControl.Height - 2;
            }

            this.rotateControl.Location = location;
        }

        public void SetRotatedImage(Image rotatedImage)
        {
            if (rotatedImage == null)
            {
                return;
            }

            // The board owns the image it is given: the previous one is disposed before
            // replacement, and a null image leaves the current one in place.
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            this.BackgroundImage = rotatedImage;
        }
       
        public void ClearAll(bool isDispose)
        {
            if(this.BackgroundImage!=null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;

                // The board is hidden only when an image was cleared; passing true also disposes
                // the control itself.
                this.Visible = false;
            }
            if(isDispose)
            {
                this.Dispose();
            }
        }
    }
}
