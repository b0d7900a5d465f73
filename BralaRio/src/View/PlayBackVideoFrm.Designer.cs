namespace BralaRio.View
{
    partial class PlayBackVideoFrm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayBackVideoFrm));
            this.axWindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.lb_PlayTime = new System.Windows.Forms.Label();
            this.timer_Play = new System.Windows.Forms.Timer(this.components);
            this.panel_VideoButton = new System.Windows.Forms.Panel();
            this.lb_Volume = new System.Windows.Forms.Label();
            this.tkb_volume = new BralaRio.Component.ColorSlider();
            this.colorSlider_video = new BralaRio.Component.ColorSlider();
            this.bt_Min = new System.Windows.Forms.Button();
            this.bt_PlayPause = new System.Windows.Forms.Button();
            this.panel_form = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).BeginInit();
            this.panel_VideoButton.SuspendLayout();
            this.panel_form.SuspendLayout();
            this.SuspendLayout();
            // 
            // axWindowsMediaPlayer
            // 
            this.axWindowsMediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWindowsMediaPlayer.Enabled = true;
            this.axWindowsMediaPlayer.Location = new System.Drawing.Point(0, 0);
            this.axWindowsMediaPlayer.Name = "axWindowsMediaPlayer";
            this.axWindowsMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer.OcxState")));
            this.axWindowsMediaPlayer.Size = new System.Drawing.Size(856, 520);
            this.axWindowsMediaPlayer.TabIndex = 0;
            this.axWindowsMediaPlayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer_PlayStateChange);
            this.axWindowsMediaPlayer.MouseMoveEvent += new AxWMPLib._WMPOCXEvents_MouseMoveEventHandler(this.axWindowsMediaPlayer_MouseMoveEvent);
            // 
            // lb_PlayTime
            // 
            this.lb_PlayTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_PlayTime.BackColor = System.Drawing.Color.Transparent;
            this.lb_PlayTime.Location = new System.Drawing.Point(340, 31);
            this.lb_PlayTime.Name = "lb_PlayTime";
            this.lb_PlayTime.Size = new System.Drawing.Size(175, 39);
            this.lb_PlayTime.TabIndex = 6;
            this.lb_PlayTime.Text = "00:00/00:00";
            this.lb_PlayTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer_Play
            // 
            this.timer_Play.Tick += new System.EventHandler(this.timer_Player_Tick);
            // 
            // panel_VideoButton
            // 
            this.panel_VideoButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_VideoButton.BackColor = System.Drawing.Color.FromArgb(38, 191, 178, 176);
            this.panel_VideoButton.Controls.Add(this.lb_Volume);
            this.panel_VideoButton.Controls.Add(this.tkb_volume);
            this.panel_VideoButton.Controls.Add(this.colorSlider_video);
            this.panel_VideoButton.Controls.Add(this.bt_Min);
            this.panel_VideoButton.Controls.Add(this.lb_PlayTime);
            this.panel_VideoButton.Controls.Add(this.bt_PlayPause);
            this.panel_VideoButton.Location = new System.Drawing.Point(0, 434);
            this.panel_VideoButton.Name = "panel_VideoButton";
            this.panel_VideoButton.Size = new System.Drawing.Size(856, 86);
            this.panel_VideoButton.TabIndex = 8;
            // 
            // lb_Volume
            // 
            this.lb_Volume.BackColor = System.Drawing.Color.Transparent;
            this.lb_Volume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Volume.Image = global::BralaRio.Properties.Resources.声音悬浮_主题二;
            this.lb_Volume.Location = new System.Drawing.Point(75, 35);
            this.lb_Volume.Name = "lb_Volume";
            this.lb_Volume.Size = new System.Drawing.Size(30, 30);
            this.lb_Volume.TabIndex = 11;
            this.lb_Volume.Text = " ";
            this.lb_Volume.Click += new System.EventHandler(this.lb_Vulome_Click);
            // 
            // tkb_volume
            // 
            this.tkb_volume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tkb_volume.BackColor = System.Drawing.Color.Transparent;
            this.tkb_volume.BarInnerColor = System.Drawing.Color.FromArgb(38, 191, 178, 176);
            this.tkb_volume.BarOuterColor = System.Drawing.Color.FromArgb(38, 191, 178, 176);
            this.tkb_volume.BarPenColor = System.Drawing.Color.FromArgb(38, 191, 178, 176);
            this.tkb_volume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.tkb_volume.ElapsedInnerColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.tkb_volume.ElapsedOuterColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.tkb_volume.LargeChange = 5u;
            this.tkb_volume.Location = new System.Drawing.Point(114, 42);
            this.tkb_volume.Name = "tkb_volume";
            this.tkb_volume.Size = new System.Drawing.Size(175, 16);
            this.tkb_volume.SmallChange = 1u;
            this.tkb_volume.TabIndex = 10;
            this.tkb_volume.Text = "colorSlider1";
            this.tkb_volume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.tkb_volume.ValueChanged += new System.EventHandler(this.tkb_volume_ValueChanged);
            // 
            // colorSlider_video
            // 
            this.colorSlider_video.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorSlider_video.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider_video.BarInnerColor = System.Drawing.Color.Lavender;
            this.colorSlider_video.BarOuterColor = System.Drawing.Color.Transparent;
            this.colorSlider_video.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_video.ElapsedInnerColor = System.Drawing.Color.OrangeRed;
            this.colorSlider_video.ElapsedOuterColor = System.Drawing.Color.DarkOrange;
            this.colorSlider_video.LargeChange = 5u;
            this.colorSlider_video.Location = new System.Drawing.Point(0, 3);
            this.colorSlider_video.Name = "colorSlider_video";
            this.colorSlider_video.Size = new System.Drawing.Size(856, 19);
            this.colorSlider_video.SmallChange = 1u;
            this.colorSlider_video.TabIndex = 9;
            this.colorSlider_video.Text = "colorSlider1";
            this.colorSlider_video.ThumbRoundRectSize = new System.Drawing.Size(20, 8);
            this.colorSlider_video.MouseDown += new System.Windows.Forms.MouseEventHandler(this.colorSlider1_MouseDown);
            this.colorSlider_video.MouseUp += new System.Windows.Forms.MouseEventHandler(this.colorSlider1_MouseUp);
            // 
            // bt_Min
            // 
            this.bt_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Min.BackColor = System.Drawing.Color.Transparent;
            this.bt_Min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Min.FlatAppearance.BorderSize = 0;
            this.bt_Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Min.Image = global::BralaRio.Properties.Resources.VideoMin;
            this.bt_Min.Location = new System.Drawing.Point(800, 28);
            this.bt_Min.Name = "bt_Min";
            this.bt_Min.Size = new System.Drawing.Size(45, 45);
            this.bt_Min.TabIndex = 8;
            this.bt_Min.Text = " ";
            this.bt_Min.UseVisualStyleBackColor = false;
            this.bt_Min.Click += new System.EventHandler(this.bt_Min_Click);
            // 
            // bt_PlayPause
            // 
            this.bt_PlayPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_PlayPause.BackColor = System.Drawing.Color.Transparent;
            this.bt_PlayPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_PlayPause.FlatAppearance.BorderSize = 0;
            this.bt_PlayPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_PlayPause.Image = global::BralaRio.Properties.Resources.VideoPlay;
            this.bt_PlayPause.Location = new System.Drawing.Point(10, 25);
            this.bt_PlayPause.Name = "bt_PlayPause";
            this.bt_PlayPause.Size = new System.Drawing.Size(50, 50);
            this.bt_PlayPause.TabIndex = 2;
            this.bt_PlayPause.Text = " ";
            this.bt_PlayPause.UseVisualStyleBackColor = false;
            this.bt_PlayPause.Click += new System.EventHandler(this.bt_PlayPause_Click);
            // 
            // panel_form
            // 
            this.panel_form.Controls.Add(this.panel_VideoButton);
            this.panel_form.Controls.Add(this.axWindowsMediaPlayer);
            this.panel_form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_form.Location = new System.Drawing.Point(0, 0);
            this.panel_form.Name = "panel_form";
            this.panel_form.Size = new System.Drawing.Size(856, 520);
            this.panel_form.TabIndex = 9;
            // 
            // PlayBackVideoFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(856, 520);
            this.Controls.Add(this.panel_form);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PlayBackVideoFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PlayBackVideoFrm";
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).EndInit();
            this.panel_VideoButton.ResumeLayout(false);
            this.panel_form.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer;
        private System.Windows.Forms.Label lb_PlayTime;
        private System.Windows.Forms.Timer timer_Play;
        private System.Windows.Forms.Panel panel_VideoButton;
        private System.Windows.Forms.Button bt_Min;
        private System.Windows.Forms.Panel panel_form;
        private BralaRio.Component.ColorSlider colorSlider_video;
        private BralaRio.Component.ColorSlider tkb_volume;
        private System.Windows.Forms.Label lb_Volume;
        private System.Windows.Forms.Button bt_PlayPause;
    }
}
