/*
 * Shows a centred empty-state hint: the grey label is always there and the picture only after a
 * non-null image is set. Every change to the text, the image or the control's size re-runs
 * CenterContent, so the picture and label stay centred as one block.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View.CustomControl
{
    /// <summary>The empty state of a list: an optional picture with a line of text under it, centred.</summary>
    public class NoInfoHint : UserControl
    {
        private readonly PictureBox pic_Hint = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Visible = false };
        private readonly Label lbl_Hint = new Label { AutoSize = true, ForeColor = Color.FromArgb(153, 153, 153) };

        public NoInfoHint()
        {
            BackColor = Color.White;
            lbl_Hint.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Controls.Add(pic_Hint);
            Controls.Add(lbl_Hint);
        }

        public NoInfoHint(string info) : this()
        {
            InfoShow = info;
        }

        public string InfoShow
        {
            get { return lbl_Hint.Text; }
            set { lbl_Hint.Text = value; CenterContent(); }
        }

        public void SetText(string text)
        {
            InfoShow = text;
        }

        public void SetShowImg(Image img)
        {
            pic_Hint.Image = img;
            // A null image hides the picture, so CenterContent leaves out both its height and the
            // 12-pixel gap.
            pic_Hint.Visible = img != null;
            CenterContent();
        }

        private void CenterContent()
        {
            // Example: a shown 64-high picture gives picHeight 76; in a 300-high control with a
            // 19-high label, top = (300 - 76 - 19) / 2 = 102, so the picture sits at y 102 and the
            // label at y 178.
            int picHeight = pic_Hint.Visible ? pic_Hint.Height + 12 : 0;
            int top = (Height - picHeight - lbl_Hint.Height) / 2;
            pic_Hint.Location = new Point((Width - pic_Hint.Width) / 2, top);
            lbl_Hint.Location = new Point((Width - lbl_Hint.Width) / 2, top + picHeight);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            // The positions are absolute rather than docked, so every resize has to recompute
            // them.
            CenterContent();
        }
    }
}
