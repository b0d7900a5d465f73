/*
 * Shows a step-by-step guide over a given screen area with two borderless forms of the same size
 * and place: this form is a half-opaque black mask, and guideFrm shows one picture at a time, with
 * magenta as its transparent colour so only the picture covers the mask. Each click on the picture
 * moves on through the four images. A click on the last image raises closeGuideFrmCallback, and
 * closing is left to the subscriber.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    /// <summary>
    /// 约课新手引导：半透明遮罩盖住主窗体，其上的 guideFrm 依次显示引导图，点完最后一张后通知关闭
    /// </summary>
    public class SubcribeGuideParent : Form
    {
        public delegate void CloseGuideFrmHandler();
        /// <summary>
        /// Raised when the user has clicked through the last guide picture; the owner closes both forms.
        /// </summary>
        public event CloseGuideFrmHandler closeGuideFrmCallback;

        /// <summary>
        /// The borderless form that shows the guide pictures above the mask.
        /// </summary>
        public Form guideFrm;
        private PictureBox pic_guide;
        private readonly Image[] steps = { Properties.Resources.约课引导main, Properties.Resources.约课引导p1, Properties.Resources.约课引导p2, Properties.Resources.约课引导p3 };
        /// <summary>
        /// Index into steps of the picture on screen. It keeps growing past the end, so each click
        /// after the last picture raises the callback again.
        /// </summary>
        private int step = 0;

        public SubcribeGuideParent(Size size, Point location)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.BackColor = Color.Black;
            this.Opacity = 0.5;
            this.Size = size;
            this.Location = location;

            guideFrm = new Form();
            guideFrm.FormBorderStyle = FormBorderStyle.None;
            guideFrm.StartPosition = FormStartPosition.Manual;
            guideFrm.ShowInTaskbar = false;
            guideFrm.BackColor = Color.Magenta;
            guideFrm.TransparencyKey = Color.Magenta;
            guideFrm.Size = size;
            guideFrm.Location = location;
            pic_guide = new PictureBox();
            pic_guide.Dock = DockStyle.Fill;
            pic_guide.SizeMode = PictureBoxSizeMode.CenterImage;
            pic_guide.Cursor = Cursors.Hand;
            pic_guide.Image = steps[0];
            pic_guide.Click += pic_guide_Click;
            guideFrm.Controls.Add(pic_guide);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Owning guideFrm keeps it above the mask. Doing this in OnShown rather than the
            // constructor means the mask is already on screen first.
            guideFrm.Show(this);
        }

        private void pic_guide_Click(object sender, EventArgs e)
        {
            step++;
            if (step < steps.Length)
            {
                pic_guide.Image = steps[step];
            }
            else if (closeGuideFrmCallback != null)
            {
                closeGuideFrmCallback();
            }
        }
    }
}
