namespace BralaRio.View
{
    partial class AccountInputFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.tb_UserName.Location = new System.Drawing.Point(20, 20);
            this.tb_UserName.Size = new System.Drawing.Size(220, 21);
            this.tb_Password.Location = new System.Drawing.Point(20, 55);
            this.tb_Password.Size = new System.Drawing.Size(220, 21);
            this.tb_Password.UseSystemPasswordChar = true;
            this.btn_OK.Location = new System.Drawing.Point(165, 90);
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.Text = "登录";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            this.ClientSize = new System.Drawing.Size(260, 130);
            this.Controls.Add(this.tb_UserName);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tb_UserName;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Button btn_OK;
    }
}
