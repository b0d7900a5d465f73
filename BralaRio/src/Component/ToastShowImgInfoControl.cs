using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.Component;

namespace BralaRio.Component
{
    /// <summary>Which first-use guide a picture toast of the classroom shows.</summary>
    public enum ToastShowImgControlType
    {
        scoreGuide,
        praiseGuide,
        ansGuide,
        thanksGuide
    }
}

namespace BralaRio
{
    /// <summary>
    /// A picture toast (the classroom's first-use guides, "sent" after a shape): StartShow shows it
    /// at a point and hides it after ShowSeconds (milliseconds when above 100, else seconds);
    /// a click in CloseClickRect hides it at once.
    /// </summary>
    public class ToastShowImgInfoControl : UserControl
    {
        private Image showImg;
        private readonly Timer hideTimer = new Timer();

        public ToastShowImgInfoControl()
        {
            DoubleBuffered = true;
            ShowSeconds = 2;
            hideTimer.Tick += (s, e) => { hideTimer.Stop(); Visible = false; };
        }

        public ToastShowImgInfoControl(Image img, int seconds, Size size) : this()
        {
            ShowImg = img;
            ShowSeconds = seconds;
            Size = size;
        }

        public Image ShowImg
        {
            get { return showImg; }
            set { showImg = value; Invalidate(); }
        }

        public Rectangle CloseClickRect { get; set; }

        public int ShowSeconds { get; set; }

        public ToastShowImgControlType PictureType { get; set; }

        public void StartShow(Point location)
        {
            Location = location;
            Visible = true;
            BringToFront();
            hideTimer.Stop();
            hideTimer.Interval = Math.Max(1, ShowSeconds > 100 ? ShowSeconds : ShowSeconds * 1000);
            hideTimer.Start();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CloseClickRect.Contains(e.Location))
            {
                hideTimer.Stop();
                Visible = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (showImg != null)
            {
                e.Graphics.DrawImage(showImg, ClientRectangle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                hideTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
