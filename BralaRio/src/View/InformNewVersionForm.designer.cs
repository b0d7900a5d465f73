namespace BralaRio.View
{
    partial class InformNewVersionForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_Info;
        public CCWin.SkinControl.SkinWaterTextBox tb_Detail;
        private System.Windows.Forms.Label lbl_VersionInfo;
        private CCWin.SkinControl.SkinButton btn_Update;
        private CCWin.SkinControl.SkinButton Btn_Cancel;
        private System.Windows.Forms.Button bt_close;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.tb_Detail = new CCWin.SkinControl.SkinWaterTextBox();
            this.lbl_VersionInfo = new System.Windows.Forms.Label();
            this.btn_Update = new CCWin.SkinControl.SkinButton();
            this.Btn_Cancel = new CCWin.SkinControl.SkinButton();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.lbl_Info);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(346, 40);
            this.p_topBar.TabIndex = 37;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_close.BackgroundImage = global::BralaRio.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(314, 10);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(20, 20);
            this.bt_close.TabIndex = 36;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.lbl_Info.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Info.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Info.ForeColor = System.Drawing.Color.White;
            this.lbl_Info.Location = new System.Drawing.Point(15, 8);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(65, 20);
            this.lbl_Info.TabIndex = 35;
            this.lbl_Info.Text = "更新提示";
            this.lbl_Info.Click += new System.EventHandler(this.lbl_Info_Click);
            // 
            // tb_Detail
            // 
            this.tb_Detail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Detail.BackColor = System.Drawing.Color.White;
            this.tb_Detail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Detail.Enabled = false;
            this.tb_Detail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tb_Detail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tb_Detail.Location = new System.Drawing.Point(19, 69);
            this.tb_Detail.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Detail.Multiline = true;
            this.tb_Detail.Name = "tb_Detail";
            this.tb_Detail.Size = new System.Drawing.Size(306, 103);
            this.tb_Detail.TabIndex = 38;
            this.tb_Detail.Text = "11111\r\nssss\r\n";
            this.tb_Detail.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.tb_Detail.WaterText = "";
            // 
            // lbl_VersionInfo
            // 
            this.lbl_VersionInfo.AutoSize = true;
            this.lbl_VersionInfo.BackColor = System.Drawing.Color.White;
            this.lbl_VersionInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_VersionInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_VersionInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_VersionInfo.Location = new System.Drawing.Point(20, 43);
            this.lbl_VersionInfo.Name = "lbl_VersionInfo";
            this.lbl_VersionInfo.Size = new System.Drawing.Size(44, 17);
            this.lbl_VersionInfo.TabIndex = 39;
            this.lbl_VersionInfo.Text = "版本号";
            // 
            // btn_Update
            // 
            this.btn_Update.BackColor = System.Drawing.Color.White;
            this.btn_Update.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Update.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Update.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Update.DownBack = null;
            this.btn_Update.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_Update.FadeGlow = false;
            this.btn_Update.ForeColor = System.Drawing.Color.White;
            this.btn_Update.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Update.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Update.IsDrawGlass = false;
            this.btn_Update.Location = new System.Drawing.Point(207, 190);
            this.btn_Update.Margin = new System.Windows.Forms.Padding(3, 5, 15, 3);
            this.btn_Update.MouseBack = null;
            this.btn_Update.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.NormlBack = null;
            this.btn_Update.Radius = 4;
            this.btn_Update.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Update.Size = new System.Drawing.Size(120, 32);
            this.btn_Update.TabIndex = 40;
            this.btn_Update.Text = "立即更新";
            this.btn_Update.UseVisualStyleBackColor = false;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.White;
            this.Btn_Cancel.BaseColor = System.Drawing.Color.White;
            this.Btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Btn_Cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn_Cancel.DownBack = null;
            this.Btn_Cancel.DownBaseColor = System.Drawing.Color.Silver;
            this.Btn_Cancel.FadeGlow = false;
            this.Btn_Cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.Btn_Cancel.GlowColor = System.Drawing.Color.Transparent;
            this.Btn_Cancel.InnerBorderColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsDrawGlass = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(19, 190);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.Btn_Cancel.MouseBack = null;
            this.Btn_Cancel.MouseBaseColor = System.Drawing.Color.White;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.NormlBack = null;
            this.Btn_Cancel.Radius = 4;
            this.Btn_Cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.Btn_Cancel.Size = new System.Drawing.Size(120, 32);
            this.Btn_Cancel.TabIndex = 41;
            this.Btn_Cancel.Text = "暂不更新";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // InformNewVersionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(346, 237);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.btn_Update);
            this.Controls.Add(this.lbl_VersionInfo);
            this.Controls.Add(this.tb_Detail);
            this.Controls.Add(this.p_topBar);
            this.Name = "InformNewVersionForm";
            this.Text = "好分数辅导-版本更新";
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
