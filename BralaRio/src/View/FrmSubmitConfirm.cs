/*
 * Confirmation dialog for submitting answers while questions are still unanswered: the submit
 * button raises submitOclickHandleCallBack, then closes the form, and the close and continue
 * buttons only close it. The form centres itself on screen when built, and the top bar drags the
 * window.
 */
using System;
using System.Windows.Forms;

namespace BralaRio.View
{
    public partial class FrmSubmitConfirm : CCWin.CCSkinMain
    {
        public FrmSubmitConfirm()
        {
            InitializeComponent();
            this.CenterToScreen();
        }

        public delegate void SubmitOclickHandle();
        public event SubmitOclickHandle submitOclickHandleCallBack;

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (submitOclickHandleCallBack != null )
            {
                submitOclickHandleCallBack();
            }
            this.Close();

        }

        private void bt_close_Click(object sender, EventArgs e)
        {
              this.Close();
        }

        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                Win32.ReleaseCapture();
                // A single left-click on the bar hands off to the system move command, so the
                // window follows the mouse.
                Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }
    }
}
