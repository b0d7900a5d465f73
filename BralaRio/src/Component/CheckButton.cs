using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.Properties;
namespace BralaRio.Component
{
    public class CheckButton : UserControl
    {
        /// <summary>
        /// Backing flag for Checked; assigning the field directly skips the repaint that the
        /// property setter requests.
        /// </summary>
        public bool isCheck = false;
        public EventHandler ClickedHander;
        private CheckStyle checkStyle;

        public CheckButton()
        {
            InitializeComponent();

            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes the control draw itself
            // only in OnPaint, into an off-screen buffer, so the stretched bitmap does not
            // flicker; ResizeRedraw repaints it whenever the size changes.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            // WinForms rejects a Transparent BackColor unless this style is set first, so it must
            // stay ahead of the BackColor assignment below.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Cursor = Cursors.Hand;
            // Default size; at 137 pixels wide each clickable half is 68 pixels, as traced in the
            // mouse-down handler.
            this.Size = new Size(137, 30);
        }

        /// <summary>
        /// 控件加重绘
        /// </summary>
        public bool Checked
        {
            get { return isCheck; }
            set
            {
                isCheck = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 控件加重绘
        /// </summary>
        public CheckStyle CheckStyleX
        {
            get
            {
                return checkStyle;
            }
            set
            {
                checkStyle = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 绘制过程
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap checkOnImg = null;
            Bitmap checkOffImg = null;
            if (checkStyle == CheckStyle.style1)
            {
                checkOnImg = Properties.Resources.btncheckon1;
                checkOffImg = Properties.Resources.btncheckoff1;
            }
            else if (checkStyle == CheckStyle.style2)
            {
                checkOnImg = Properties.Resources.btncheckon2;
                checkOffImg = Properties.Resources.btncheckoff2;
            }
            else if (checkStyle == CheckStyle.styleOld)
            {
                checkOnImg = Properties.Resources.例题;
                checkOffImg = Properties.Resources.习题;
            }
            Graphics g = e.Graphics;
            // The bitmap is scaled to the full client size rather than drawn at its own size.
            Rectangle rect = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
            if (checkstatus == CheckStatus.EXAMPLE)
            {
                g.DrawImage(checkOnImg, rect);
            }
            else if (checkstatus == CheckStatus.EXERCISE)
            {
                g.DrawImage(checkOffImg, rect);
            }
        }
        /// <summary>
        /// 获取当前选中状态
        /// </summary>
        /// <returns></returns>
        public CheckStatus GetCheckButtonStatus()
        {
            return checkstatus;
        }
        /// <summary>
        /// Starts as EXAMPLE, so the on image is shown before any click.
        /// </summary>
        private CheckStatus checkstatus = CheckStatus.EXAMPLE;

        /// <summary>
        /// Only MouseDown is wired to the hit test, so one left click runs it on press and raises
        /// ClickedHander once.
        /// </summary>
        private void CheckButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Integer halving: at the default width of 137, width is 68, so x 0 to 67 picks
                // EXAMPLE and x 68 to 135 picks EXERCISE, while a press at x 136 matches neither
                // rectangle and leaves checkstatus unchanged.
                int width = this.Width / 2;
                for (int i = 0; i < 2; i++)
                {
                    Rectangle rect = new Rectangle(i * width, 0, this.Width / 2, this.Height);
                    if (i == 0)
                    {
                        if (rect.Contains(e.Location))
                        {
                            checkstatus = CheckStatus.EXAMPLE;
                        }
                    }
                    else
                    {
                        if (1 == i)
                        {
                            if (rect.Contains(e.Location))
                            {
                                checkstatus = CheckStatus.EXERCISE;
                            }
                        }
                    }
                }
                // Repaint and notification happen on every left press, even when the press lands
                // on the half already selected.
                this.Invalidate();
                if (ClickedHander != null)
                {
                    ClickedHander.Invoke(sender, e);
                }
            }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CheckButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CheckButton";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckButton_MouseDown);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
