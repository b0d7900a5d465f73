/*
 * Shows a borderless message strip centred near the top of the primary screen, with the form's
 * background color also set as its transparency key so only the white label text shows.
 * ShowToastStr sizes the form to the text, keeps the current draw board's shadow matched in size
 * and visibility, and either leaves the toast up or hides it with a one-shot timer, telling
 * classToastFrmVisible subscribers on each show and timed hide.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    public partial class ClassToastFrm : Form
    {
        private Font defultFont = new Font("Microsoft Sans Serif", 10f);
        private System.Windows.Forms.Timer stayTimer = new System.Windows.Forms.Timer();
        private object lockAnotherJoinobj = new object();
        private object lockShortTimeJoinobj = new object();

        public ClassToastFrm()
        {
            InitializeComponent();
        }

        public void ShowToastStr(string str,int second = -1)
        {
            lb_Toast.Text = str;
            lb_Toast.Font = defultFont;
            Graphics graphics = this.CreateGraphics();
            // Width is the measured text plus 40 px of padding; e.g. text 150 px wide gives a 190
            // px form, placed at X = 960 - 95 = 865 on a 1920 px screen and 40 px from the top.
            SizeF textSize = graphics.MeasureString(lb_Toast.Text, lb_Toast.Font);
            this.Width = (int)textSize.Width + 40;
            this.Location = new Point(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2, 40);
            if (Global.g_CurDrawBoard != null && !Global.g_CurDrawBoard.IsDisposed)
            {
                // The shadow takes the same width and position so it stays aligned with the toast.
                Global.g_CurDrawBoard.classToastShadow.toastSizeChange(this.Width,Location);
            }
            graphics.Dispose();

            // -1 keeps the toast up until it is shown again or hidden elsewhere; 0 or any value
            // below -1 only updates text and size and leaves visibility as it was.
            if (second == -1)
            {
                //需要一直显示toast，通知消息栏的可见性
                classToastFrmVisible(true);
                this.Visible = true;
                
                stayTimer.Stop();
                stayTimer.Tick -= new EventHandler(stayTimer_Tick);
            }
            else if(second >=1)
            {
                //需要显示一段时间，通知消息栏的可见性
                classToastFrmVisible(true);
                this.Visible = true;
               
                stayTimer.Tick += new EventHandler(stayTimer_Tick);
                stayTimer.Enabled = true;
                stayTimer.Interval = second * 1000;
                stayTimer.Start();
            }
        }

        private void stayTimer_Tick(object sender, EventArgs e)
        {
            classToastFrmVisible(false);
            this.Visible = false;
            // Stopping here makes the timer fire once per show.
            stayTimer.Stop();
        }

        public delegate void ClassToastFrmVisible(bool visible);
        public event ClassToastFrmVisible classToastFrmVisible;

        private void ClassToastFrm_VisibleChanged(object sender, EventArgs e)
        {
            if (Global.g_CurDrawBoard != null && !Global.g_CurDrawBoard.IsDisposed)
            {
                Global.g_CurDrawBoard.classToastShadow.Visible = this.Visible;
            }
            // Under Mono the shadow, mapped just now, lies above the toast it owns until the toast is raised.
            if (Visible && IsHandleCreated)
                BeginInvoke(new MethodInvoker(BringToFront));
        }
    }
}
