namespace BralaRio.View
{
    partial class PlayBackVideo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_top = new System.Windows.Forms.Panel();
            this.bt_Back = new System.Windows.Forms.Button();
            this.lbl_title = new System.Windows.Forms.Label();
            this.axWindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.panel_VideoButton = new System.Windows.Forms.Panel();
            this.bt_PlayPause = new System.Windows.Forms.Button();
            this.lb_PlayTime = new System.Windows.Forms.Label();
            this.bt_Max = new System.Windows.Forms.Button();
            this.timer_Play = new System.Windows.Forms.Timer(this.components);
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).BeginInit();
            this.panel_VideoButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.White;
            this.panel_top.Controls.Add(this.lbl_title);
            this.panel_top.Controls.Add(this.bt_Back);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(856, 48);
            this.panel_top.TabIndex = 0;
            // 
            // bt_Back
            // 
            this.bt_Back.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Back.FlatAppearance.BorderSize = 0;
            this.bt_Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Back.Image = global::BralaRio.Properties.Resources.playback_icon_back;
            this.bt_Back.Location = new System.Drawing.Point(10, 8);
            this.bt_Back.Name = "bt_Back";
            this.bt_Back.Size = new System.Drawing.Size(32, 32);
            this.bt_Back.TabIndex = 0;
            this.bt_Back.UseVisualStyleBackColor = true;
            this.bt_Back.Click += new System.EventHandler(this.bt_Back_Click);
            // 
            // lbl_title
            // 
            this.lbl_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_title.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_title.Location = new System.Drawing.Point(50, 8);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(790, 32);
            this.lbl_title.TabIndex = 1;
            this.lbl_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // axWindowsMediaPlayer
            // 
            this.axWindowsMediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWindowsMediaPlayer.Enabled = true;
            this.axWindowsMediaPlayer.Location = new System.Drawing.Point(0, 48);
            this.axWindowsMediaPlayer.Name = "axWindowsMediaPlayer";
            this.axWindowsMediaPlayer.Size = new System.Drawing.Size(856, 416);
            this.axWindowsMediaPlayer.TabIndex = 1;
            this.axWindowsMediaPlayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer_PlayStateChange);
            // 
            // panel_VideoButton
            // 
            this.panel_VideoButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel_VideoButton.Controls.Add(this.bt_Max);
            this.panel_VideoButton.Controls.Add(this.lb_PlayTime);
            this.panel_VideoButton.Controls.Add(this.bt_PlayPause);
            this.panel_VideoButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_VideoButton.Location = new System.Drawing.Point(0, 464);
            this.panel_VideoButton.Name = "panel_VideoButton";
            this.panel_VideoButton.Size = new System.Drawing.Size(856, 56);
            this.panel_VideoButton.TabIndex = 2;
            // 
            // bt_PlayPause
            // 
            this.bt_PlayPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_PlayPause.FlatAppearance.BorderSize = 0;
            this.bt_PlayPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_PlayPause.Image = global::BralaRio.Properties.Resources.VideoPause;
            this.bt_PlayPause.Location = new System.Drawing.Point(16, 10);
            this.bt_PlayPause.Name = "bt_PlayPause";
            this.bt_PlayPause.Size = new System.Drawing.Size(36, 36);
            this.bt_PlayPause.TabIndex = 0;
            this.bt_PlayPause.UseVisualStyleBackColor = true;
            this.bt_PlayPause.Click += new System.EventHandler(this.bt_PlayPause_Click);
            // 
            // lb_PlayTime
            // 
            this.lb_PlayTime.ForeColor = System.Drawing.Color.White;
            this.lb_PlayTime.Location = new System.Drawing.Point(64, 10);
            this.lb_PlayTime.Name = "lb_PlayTime";
            this.lb_PlayTime.Size = new System.Drawing.Size(175, 36);
            this.lb_PlayTime.TabIndex = 1;
            this.lb_PlayTime.Text = "00:00/00:00";
            this.lb_PlayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bt_Max
            // 
            this.bt_Max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Max.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Max.FlatAppearance.BorderSize = 0;
            this.bt_Max.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Max.Image = global::BralaRio.Properties.Resources.VideoMax;
            this.bt_Max.Location = new System.Drawing.Point(804, 10);
            this.bt_Max.Name = "bt_Max";
            this.bt_Max.Size = new System.Drawing.Size(36, 36);
            this.bt_Max.TabIndex = 2;
            this.bt_Max.UseVisualStyleBackColor = true;
            this.bt_Max.Click += new System.EventHandler(this.bt_Max_Click);
            // 
            // timer_Play
            // 
            this.timer_Play.Tick += new System.EventHandler(this.timer_Play_Tick);
            // 
            // PlayBackVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.axWindowsMediaPlayer);
            this.Controls.Add(this.panel_VideoButton);
            this.Controls.Add(this.panel_top);
            this.Name = "PlayBackVideo";
            this.Size = new System.Drawing.Size(856, 520);
            this.panel_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).EndInit();
            this.panel_VideoButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Button bt_Back;
        private System.Windows.Forms.Label lbl_title;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer;
        private System.Windows.Forms.Panel panel_VideoButton;
        private System.Windows.Forms.Button bt_PlayPause;
        private System.Windows.Forms.Label lb_PlayTime;
        private System.Windows.Forms.Button bt_Max;
        private System.Windows.Forms.Timer timer_Play;
    }
}
