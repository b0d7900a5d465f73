using System;
using System.Windows.Forms;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    /// <summary>
    /// The release tool's login (PublishApp): the update server's account, checked with
    /// CheckAutoUpdateBll.LoginFudaoUpdate; OK only when the server accepts it.
    /// </summary>
    public partial class AccountInputFrm : Form
    {
        public LoginFudaoUpdateParam loginparam;

        public AccountInputFrm()
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            var param = new LoginFudaoUpdateParam { userName = tb_UserName.Text.Trim(), password = tb_Password.Text };
            string msg = "";
            if (CheckAutoUpdateBll.LoginFudaoUpdate(param, ref msg))
            {
                loginparam = param;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(msg, "提示");
            }
        }
    }
}
