namespace BralaRio
{
    partial class FrmMain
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
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.bt_Logout = new System.Windows.Forms.Button();
            this.bt_help = new System.Windows.Forms.Button();
            this.bt_feedback = new System.Windows.Forms.Button();
            this.bt_min = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.flp_Tabs = new System.Windows.Forms.FlowLayoutPanel();
            this.p_content = new System.Windows.Forms.Panel();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Controls.Add(this.lbl_UserName);
            this.p_topBar.Controls.Add(this.bt_Logout);
            this.p_topBar.Controls.Add(this.bt_help);
            this.p_topBar.Controls.Add(this.bt_feedback);
            this.p_topBar.Controls.Add(this.bt_min);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(1200, 40);
            this.p_topBar.TabIndex = 0;
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(12, 9);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(80, 22);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "在线辅导";
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_UserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_UserName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_UserName.ForeColor = System.Drawing.Color.White;
            this.lbl_UserName.Location = new System.Drawing.Point(800, 10);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(200, 20);
            this.lbl_UserName.TabIndex = 1;
            this.lbl_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_Logout
            // 
            this.bt_Logout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Logout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Logout.FlatAppearance.BorderSize = 0;
            this.bt_Logout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Logout.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_Logout.ForeColor = System.Drawing.Color.White;
            this.bt_Logout.Location = new System.Drawing.Point(1010, 5);
            this.bt_Logout.Name = "bt_Logout";
            this.bt_Logout.Size = new System.Drawing.Size(110, 30);
            this.bt_Logout.TabIndex = 2;
            this.bt_Logout.Text = "退出登录";
            this.bt_Logout.UseVisualStyleBackColor = false;
            this.bt_Logout.Click += new System.EventHandler(this.bt_Logout_Click);
            // 
            // bt_help
            // 
            this.bt_help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_help.FlatAppearance.BorderSize = 0;
            this.bt_help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_help.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_help.ForeColor = System.Drawing.Color.White;
            this.bt_help.Location = new System.Drawing.Point(630, 5);
            this.bt_help.Name = "bt_help";
            this.bt_help.Size = new System.Drawing.Size(80, 30);
            this.bt_help.TabStop = false;
            this.bt_help.Text = "咨询帮助";
            this.bt_help.UseVisualStyleBackColor = false;
            this.bt_help.Click += new System.EventHandler(this.bt_help_Click);
            // 
            // bt_feedback
            // 
            this.bt_feedback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_feedback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_feedback.FlatAppearance.BorderSize = 0;
            this.bt_feedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_feedback.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_feedback.ForeColor = System.Drawing.Color.White;
            this.bt_feedback.Location = new System.Drawing.Point(715, 5);
            this.bt_feedback.Name = "bt_feedback";
            this.bt_feedback.Size = new System.Drawing.Size(80, 30);
            this.bt_feedback.TabStop = false;
            this.bt_feedback.Text = "上报问题";
            this.bt_feedback.UseVisualStyleBackColor = false;
            this.bt_feedback.Click += new System.EventHandler(this.bt_feedback_Click);
            // 
            // bt_min
            // 
            this.bt_min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_min.FlatAppearance.BorderSize = 0;
            this.bt_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_min.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.bt_min.ForeColor = System.Drawing.Color.White;
            this.bt_min.Location = new System.Drawing.Point(1130, 5);
            this.bt_min.Name = "bt_min";
            this.bt_min.Size = new System.Drawing.Size(30, 30);
            this.bt_min.TabIndex = 3;
            this.bt_min.TabStop = false;
            this.bt_min.Text = "—";
            this.bt_min.UseVisualStyleBackColor = false;
            this.bt_min.Click += new System.EventHandler(this.bt_min_Click);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackgroundImage = global::BralaRio.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(1165, 5);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(30, 30);
            this.bt_close.TabIndex = 4;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // flp_Tabs
            // 
            this.flp_Tabs.BackColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.flp_Tabs.Dock = System.Windows.Forms.DockStyle.Left;
            this.flp_Tabs.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Tabs.Location = new System.Drawing.Point(0, 40);
            this.flp_Tabs.Name = "flp_Tabs";
            this.flp_Tabs.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.flp_Tabs.Size = new System.Drawing.Size(120, 720);
            this.flp_Tabs.TabIndex = 1;
            this.flp_Tabs.WrapContents = false;
            // 
            // p_content
            // 
            this.p_content.BackColor = System.Drawing.Color.White;
            this.p_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_content.Location = new System.Drawing.Point(120, 40);
            this.p_content.Name = "p_content";
            this.p_content.Size = new System.Drawing.Size(1080, 720);
            this.p_content.TabIndex = 2;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.ControlBox = false;
            this.Controls.Add(this.p_content);
            this.Controls.Add(this.flp_Tabs);
            this.Controls.Add(this.p_topBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMain";
            this.ShowDrawIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.Button bt_Logout;
        private System.Windows.Forms.Button bt_help;
        private System.Windows.Forms.Button bt_feedback;
        private System.Windows.Forms.Button bt_min;
        private System.Windows.Forms.Button bt_close;
        internal System.Windows.Forms.FlowLayoutPanel flp_Tabs;
        private System.Windows.Forms.Panel p_content;
    }
}
