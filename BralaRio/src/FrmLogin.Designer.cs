namespace BralaRio
{
    partial class FrmLogin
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.p_topBar = new System.Windows.Forms.Panel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_Role = new System.Windows.Forms.Label();
            this.lnk_ChangeRole = new System.Windows.Forms.LinkLabel();
            this.tb_UserName = new CCWin.SkinControl.SkinWaterTextBox();
            this.tb_Password = new CCWin.SkinControl.SkinWaterTextBox();
            this.cb_RemPwd = new System.Windows.Forms.CheckBox();
            this.cb_AutoLogin = new System.Windows.Forms.CheckBox();
            this.bt_Login = new System.Windows.Forms.Button();
            this.lbl_Msg = new System.Windows.Forms.Label();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(360, 30);
            this.p_topBar.TabIndex = 0;
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(3, 5);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(60, 20);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "登录";
            // 
            // bt_close
            // 
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.BackgroundImage = global::BralaRio.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(330, 0);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(30, 30);
            this.bt_close.TabIndex = 9;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // lbl_Role
            // 
            this.lbl_Role.AutoSize = true;
            this.lbl_Role.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Role.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_Role.Location = new System.Drawing.Point(50, 52);
            this.lbl_Role.Name = "lbl_Role";
            this.lbl_Role.Size = new System.Drawing.Size(80, 22);
            this.lbl_Role.TabIndex = 1;
            this.lbl_Role.Text = "老师登录";
            // 
            // lnk_ChangeRole
            // 
            this.lnk_ChangeRole.AutoSize = true;
            this.lnk_ChangeRole.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnk_ChangeRole.Location = new System.Drawing.Point(250, 56);
            this.lnk_ChangeRole.Name = "lnk_ChangeRole";
            this.lnk_ChangeRole.Size = new System.Drawing.Size(60, 17);
            this.lnk_ChangeRole.TabIndex = 8;
            this.lnk_ChangeRole.TabStop = true;
            this.lnk_ChangeRole.Text = "切换身份";
            this.lnk_ChangeRole.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_ChangeRole_LinkClicked);
            // 
            // tb_UserName
            // 
            this.tb_UserName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tb_UserName.Location = new System.Drawing.Point(50, 90);
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(260, 26);
            this.tb_UserName.TabIndex = 2;
            this.tb_UserName.WaterText = "用户名/手机号";
            // 
            // tb_Password
            // 
            this.tb_Password.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tb_Password.Location = new System.Drawing.Point(50, 130);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(260, 26);
            this.tb_Password.TabIndex = 3;
            this.tb_Password.UseSystemPasswordChar = true;
            this.tb_Password.WaterText = "密码";
            this.tb_Password.TextChanged += new System.EventHandler(this.tb_Password_TextChanged);
            // 
            // cb_RemPwd
            // 
            this.cb_RemPwd.AutoSize = true;
            this.cb_RemPwd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_RemPwd.Location = new System.Drawing.Point(50, 168);
            this.cb_RemPwd.Name = "cb_RemPwd";
            this.cb_RemPwd.Size = new System.Drawing.Size(80, 21);
            this.cb_RemPwd.TabIndex = 4;
            this.cb_RemPwd.Text = "记住密码";
            this.cb_RemPwd.CheckedChanged += new System.EventHandler(this.cb_RemPwd_CheckedChanged);
            // 
            // cb_AutoLogin
            // 
            this.cb_AutoLogin.AutoSize = true;
            this.cb_AutoLogin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_AutoLogin.Location = new System.Drawing.Point(220, 168);
            this.cb_AutoLogin.Name = "cb_AutoLogin";
            this.cb_AutoLogin.Size = new System.Drawing.Size(80, 21);
            this.cb_AutoLogin.TabIndex = 5;
            this.cb_AutoLogin.Text = "自动登录";
            this.cb_AutoLogin.CheckedChanged += new System.EventHandler(this.cb_AutoLogin_CheckedChanged);
            // 
            // bt_Login
            // 
            this.bt_Login.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.bt_Login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Login.FlatAppearance.BorderSize = 0;
            this.bt_Login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Login.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_Login.ForeColor = System.Drawing.Color.White;
            this.bt_Login.Location = new System.Drawing.Point(50, 226);
            this.bt_Login.Name = "bt_Login";
            this.bt_Login.Size = new System.Drawing.Size(260, 36);
            this.bt_Login.TabIndex = 6;
            this.bt_Login.Text = "登录";
            this.bt_Login.UseVisualStyleBackColor = false;
            this.bt_Login.Click += new System.EventHandler(this.bt_Login_Click);
            // 
            // lbl_Msg
            // 
            this.lbl_Msg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Msg.ForeColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.lbl_Msg.Location = new System.Drawing.Point(50, 196);
            this.lbl_Msg.Name = "lbl_Msg";
            this.lbl_Msg.Size = new System.Drawing.Size(260, 24);
            this.lbl_Msg.TabIndex = 7;
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.bt_Login;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 290);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_Msg);
            this.Controls.Add(this.bt_Login);
            this.Controls.Add(this.cb_AutoLogin);
            this.Controls.Add(this.cb_RemPwd);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.tb_UserName);
            this.Controls.Add(this.lnk_ChangeRole);
            this.Controls.Add(this.lbl_Role);
            this.Controls.Add(this.p_topBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLogin";
            this.ShowDrawIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmLogin_FormClosed);
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Label lbl_Role;
        private System.Windows.Forms.LinkLabel lnk_ChangeRole;
        internal CCWin.SkinControl.SkinWaterTextBox tb_UserName;
        internal CCWin.SkinControl.SkinWaterTextBox tb_Password;
        private System.Windows.Forms.CheckBox cb_RemPwd;
        private System.Windows.Forms.CheckBox cb_AutoLogin;
        private System.Windows.Forms.Button bt_Login;
        internal System.Windows.Forms.Label lbl_Msg;
    }
}
