namespace BralaRio.View
{
    partial class DeviceDetection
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
            this.components = new System.ComponentModel.Container();
            this.lbl_userHint = new System.Windows.Forms.Label();
            this.panel_audioAbnormal = new System.Windows.Forms.Panel();
            this.btn_aaReturn = new CCWin.SkinControl.SkinButton();
            this.lbl_aa4 = new System.Windows.Forms.Label();
            this.lbl_aa3 = new System.Windows.Forms.Label();
            this.lbl_aa2 = new System.Windows.Forms.Label();
            this.lbl_aa1 = new System.Windows.Forms.Label();
            this.panel_deviceDetect = new System.Windows.Forms.Panel();
            this.panel_result = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel_netAdvise = new System.Windows.Forms.LinkLabel();
            this.linkLabel_voiceAdvise = new System.Windows.Forms.LinkLabel();
            this.lbl_netReport = new System.Windows.Forms.Label();
            this.lbl_voiceReport = new System.Windows.Forms.Label();
            this.panel_timing = new System.Windows.Forms.Panel();
            this.circleTiming = new BralaRio.Component.CircleTiming();
            this.panel_voice = new System.Windows.Forms.Panel();
            this.volumeProgressBar = new BralaRio.Component.voiceProgressBar();
            this.panel_detecting = new System.Windows.Forms.Panel();
            this.btn_detecting = new CCWin.SkinControl.SkinButton();
            this.panel_start = new System.Windows.Forms.Panel();
            this.btn_exitDetect = new CCWin.SkinControl.SkinButton();
            this.btn_startDetect = new CCWin.SkinControl.SkinButton();
            this.panel_middle = new System.Windows.Forms.Panel();
            this.btn_cannotHear = new CCWin.SkinControl.SkinButton();
            this.btn_canHear = new CCWin.SkinControl.SkinButton();
            this.panel_end = new System.Windows.Forms.Panel();
            this.btn_sure = new CCWin.SkinControl.SkinButton();
            this.btn_reDetect = new CCWin.SkinControl.SkinButton();
            this.panel_Error = new System.Windows.Forms.Panel();
            this.btn_Exit = new CCWin.SkinControl.SkinButton();
            this.btn_KeepOn = new CCWin.SkinControl.SkinButton();
            this.panel_networkAbnormal = new System.Windows.Forms.Panel();
            this.btn_naReturn = new CCWin.SkinControl.SkinButton();
            this.lbl_na4 = new System.Windows.Forms.Label();
            this.lbl_na3 = new System.Windows.Forms.Label();
            this.lbl_na2 = new System.Windows.Forms.Label();
            this.lbl_na1 = new System.Windows.Forms.Label();
            this.panel_top = new System.Windows.Forms.Panel();
            this.lbl_title = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.panel_audioAbnormal.SuspendLayout();
            this.panel_deviceDetect.SuspendLayout();
            this.panel_result.SuspendLayout();
            this.panel_timing.SuspendLayout();
            this.panel_voice.SuspendLayout();
            this.panel_detecting.SuspendLayout();
            this.panel_start.SuspendLayout();
            this.panel_middle.SuspendLayout();
            this.panel_end.SuspendLayout();
            this.panel_Error.SuspendLayout();
            this.panel_networkAbnormal.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_userHint
            // 
            this.lbl_userHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_userHint.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_userHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_userHint.Location = new System.Drawing.Point(0, 135);
            this.lbl_userHint.Name = "lbl_userHint";
            this.lbl_userHint.Size = new System.Drawing.Size(320, 25);
            this.lbl_userHint.TabIndex = 1;
            this.lbl_userHint.Text = "带上耳机调整音量，点击开始检测对着麦克风讲话";
            this.lbl_userHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_audioAbnormal
            // 
            this.panel_audioAbnormal.Controls.Add(this.btn_aaReturn);
            this.panel_audioAbnormal.Controls.Add(this.lbl_aa4);
            this.panel_audioAbnormal.Controls.Add(this.lbl_aa3);
            this.panel_audioAbnormal.Controls.Add(this.lbl_aa2);
            this.panel_audioAbnormal.Controls.Add(this.lbl_aa1);
            this.panel_audioAbnormal.Location = new System.Drawing.Point(0, 40);
            this.panel_audioAbnormal.Name = "panel_audioAbnormal";
            this.panel_audioAbnormal.Size = new System.Drawing.Size(320, 200);
            this.panel_audioAbnormal.TabIndex = 2;
            // 
            // btn_aaReturn
            // 
            this.btn_aaReturn.BackColor = System.Drawing.Color.White;
            this.btn_aaReturn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_aaReturn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_aaReturn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_aaReturn.DownBack = null;
            this.btn_aaReturn.FadeGlow = false;
            this.btn_aaReturn.ForeColor = System.Drawing.Color.White;
            this.btn_aaReturn.GlowColor = System.Drawing.Color.Transparent;
            this.btn_aaReturn.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_aaReturn.IsDrawGlass = false;
            this.btn_aaReturn.Location = new System.Drawing.Point(20, 152);
            this.btn_aaReturn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_aaReturn.MouseBack = null;
            this.btn_aaReturn.Name = "btn_aaReturn";
            this.btn_aaReturn.NormlBack = null;
            this.btn_aaReturn.Radius = 4;
            this.btn_aaReturn.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_aaReturn.Size = new System.Drawing.Size(280, 30);
            this.btn_aaReturn.TabIndex = 83;
            this.btn_aaReturn.Text = "返回检测结果";
            this.btn_aaReturn.UseVisualStyleBackColor = false;
            this.btn_aaReturn.Click += new System.EventHandler(this.btn_return);
            // 
            // lbl_aa4
            // 
            this.lbl_aa4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_aa4.Location = new System.Drawing.Point(23, 97);
            this.lbl_aa4.Name = "lbl_aa4";
            this.lbl_aa4.Size = new System.Drawing.Size(272, 40);
            this.lbl_aa4.TabIndex = 81;
            this.lbl_aa4.Text = "4. 检查耳机是否完好，如：播放音乐是否可以听到";
            // 
            // lbl_aa3
            // 
            this.lbl_aa3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_aa3.Location = new System.Drawing.Point(23, 59);
            this.lbl_aa3.Name = "lbl_aa3";
            this.lbl_aa3.Size = new System.Drawing.Size(272, 40);
            this.lbl_aa3.TabIndex = 80;
            this.lbl_aa3.Text = "3. 检查耳机麦克风是否完好，如：发送语音别人是否能听到";
            // 
            // lbl_aa2
            // 
            this.lbl_aa2.AutoSize = true;
            this.lbl_aa2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_aa2.Location = new System.Drawing.Point(23, 39);
            this.lbl_aa2.Name = "lbl_aa2";
            this.lbl_aa2.Size = new System.Drawing.Size(142, 17);
            this.lbl_aa2.TabIndex = 79;
            this.lbl_aa2.Text = "2. 检测时说话声音大点哦";
            // 
            // lbl_aa1
            // 
            this.lbl_aa1.AutoSize = true;
            this.lbl_aa1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_aa1.Location = new System.Drawing.Point(23, 19);
            this.lbl_aa1.Name = "lbl_aa1";
            this.lbl_aa1.Size = new System.Drawing.Size(154, 17);
            this.lbl_aa1.TabIndex = 78;
            this.lbl_aa1.Text = "1. 检查设备音量是否足够大";
            // 
            // panel_deviceDetect
            // 
            this.panel_deviceDetect.BackColor = System.Drawing.Color.White;
            this.panel_deviceDetect.Controls.Add(this.panel_result);
            this.panel_deviceDetect.Controls.Add(this.lbl_userHint);
            this.panel_deviceDetect.Controls.Add(this.panel_timing);
            this.panel_deviceDetect.Controls.Add(this.panel_voice);
            this.panel_deviceDetect.Controls.Add(this.panel_detecting);
            this.panel_deviceDetect.Controls.Add(this.panel_start);
            this.panel_deviceDetect.Controls.Add(this.panel_middle);
            this.panel_deviceDetect.Controls.Add(this.panel_end);
            this.panel_deviceDetect.Controls.Add(this.panel_Error);
            this.panel_deviceDetect.Location = new System.Drawing.Point(0, 40);
            this.panel_deviceDetect.Name = "panel_deviceDetect";
            this.panel_deviceDetect.Size = new System.Drawing.Size(320, 538);
            this.panel_deviceDetect.TabIndex = 0;
            // 
            // panel_result
            // 
            this.panel_result.BackColor = System.Drawing.Color.White;
            this.panel_result.Controls.Add(this.label2);
            this.panel_result.Controls.Add(this.label1);
            this.panel_result.Controls.Add(this.linkLabel_netAdvise);
            this.panel_result.Controls.Add(this.linkLabel_voiceAdvise);
            this.panel_result.Controls.Add(this.lbl_netReport);
            this.panel_result.Controls.Add(this.lbl_voiceReport);
            this.panel_result.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_result.Location = new System.Drawing.Point(0, 160);
            this.panel_result.Name = "panel_result";
            this.panel_result.Size = new System.Drawing.Size(320, 100);
            this.panel_result.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(83, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 17);
            this.label2.TabIndex = 85;
            this.label2.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(58, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 17);
            this.label1.TabIndex = 84;
            this.label1.Text = "label1";
            // 
            // linkLabel_netAdvise
            // 
            this.linkLabel_netAdvise.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.linkLabel_netAdvise.AutoSize = true;
            this.linkLabel_netAdvise.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linkLabel_netAdvise.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.linkLabel_netAdvise.Location = new System.Drawing.Point(20, 80);
            this.linkLabel_netAdvise.Name = "linkLabel_netAdvise";
            this.linkLabel_netAdvise.Size = new System.Drawing.Size(80, 17);
            this.linkLabel_netAdvise.TabIndex = 83;
            this.linkLabel_netAdvise.TabStop = true;
            this.linkLabel_netAdvise.Text = "查看处理建议";
            this.linkLabel_netAdvise.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_viewNetAdvise_Click);
            // 
            // linkLabel_voiceAdvise
            // 
            this.linkLabel_voiceAdvise.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.linkLabel_voiceAdvise.AutoSize = true;
            this.linkLabel_voiceAdvise.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linkLabel_voiceAdvise.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.linkLabel_voiceAdvise.Location = new System.Drawing.Point(20, 33);
            this.linkLabel_voiceAdvise.Name = "linkLabel_voiceAdvise";
            this.linkLabel_voiceAdvise.Size = new System.Drawing.Size(80, 17);
            this.linkLabel_voiceAdvise.TabIndex = 82;
            this.linkLabel_voiceAdvise.TabStop = true;
            this.linkLabel_voiceAdvise.Text = "查看处理建议";
            this.linkLabel_voiceAdvise.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_viewVioceAdvise_Click);
            // 
            // lbl_netReport
            // 
            this.lbl_netReport.AutoSize = true;
            this.lbl_netReport.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_netReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_netReport.Location = new System.Drawing.Point(20, 59);
            this.lbl_netReport.Name = "lbl_netReport";
            this.lbl_netReport.Size = new System.Drawing.Size(68, 17);
            this.lbl_netReport.TabIndex = 78;
            this.lbl_netReport.Text = "网络质量：";
            // 
            // lbl_voiceReport
            // 
            this.lbl_voiceReport.AutoSize = true;
            this.lbl_voiceReport.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_voiceReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_voiceReport.Location = new System.Drawing.Point(20, 9);
            this.lbl_voiceReport.Name = "lbl_voiceReport";
            this.lbl_voiceReport.Size = new System.Drawing.Size(44, 17);
            this.lbl_voiceReport.TabIndex = 77;
            this.lbl_voiceReport.Text = "声音：";
            // 
            // panel_timing
            // 
            this.panel_timing.Controls.Add(this.circleTiming);
            this.panel_timing.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_timing.Location = new System.Drawing.Point(0, 15);
            this.panel_timing.Name = "panel_timing";
            this.panel_timing.Size = new System.Drawing.Size(320, 120);
            this.panel_timing.TabIndex = 7;
            // 
            // circleTiming
            // 
            this.circleTiming.BackColor = System.Drawing.Color.White;
            this.circleTiming.Location = new System.Drawing.Point(110, 10);
            this.circleTiming.Margin = new System.Windows.Forms.Padding(2);
            this.circleTiming.Name = "circleTiming";
            this.circleTiming.Size = new System.Drawing.Size(100, 100);
            this.circleTiming.TabIndex = 0;
            // 
            // panel_voice
            // 
            this.panel_voice.Controls.Add(this.volumeProgressBar);
            this.panel_voice.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_voice.Location = new System.Drawing.Point(0, 0);
            this.panel_voice.Name = "panel_voice";
            this.panel_voice.Size = new System.Drawing.Size(320, 15);
            this.panel_voice.TabIndex = 45;
            // 
            // volumeProgressBar
            // 
            this.volumeProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.volumeProgressBar.Location = new System.Drawing.Point(0, 0);
            this.volumeProgressBar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.volumeProgressBar.Name = "volumeProgressBar";
            this.volumeProgressBar.Size = new System.Drawing.Size(320, 8);
            this.volumeProgressBar.TabIndex = 0;
            // 
            // panel_detecting
            // 
            this.panel_detecting.Controls.Add(this.btn_detecting);
            this.panel_detecting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_detecting.Location = new System.Drawing.Point(0, 273);
            this.panel_detecting.Name = "panel_detecting";
            this.panel_detecting.Size = new System.Drawing.Size(320, 53);
            this.panel_detecting.TabIndex = 6;
            // 
            // btn_detecting
            // 
            this.btn_detecting.BackColor = System.Drawing.Color.White;
            this.btn_detecting.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_detecting.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_detecting.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_detecting.DownBack = null;
            this.btn_detecting.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_detecting.FadeGlow = false;
            this.btn_detecting.ForeColor = System.Drawing.Color.White;
            this.btn_detecting.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_detecting.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_detecting.IsDrawGlass = false;
            this.btn_detecting.Location = new System.Drawing.Point(20, 13);
            this.btn_detecting.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_detecting.MouseBack = null;
            this.btn_detecting.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_detecting.Name = "btn_detecting";
            this.btn_detecting.NormlBack = null;
            this.btn_detecting.Radius = 4;
            this.btn_detecting.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_detecting.Size = new System.Drawing.Size(280, 30);
            this.btn_detecting.TabIndex = 42;
            this.btn_detecting.Text = "设备检测中";
            this.btn_detecting.UseVisualStyleBackColor = false;
            // 
            // panel_start
            // 
            this.panel_start.Controls.Add(this.btn_exitDetect);
            this.panel_start.Controls.Add(this.btn_startDetect);
            this.panel_start.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_start.Location = new System.Drawing.Point(0, 326);
            this.panel_start.Name = "panel_start";
            this.panel_start.Size = new System.Drawing.Size(320, 53);
            this.panel_start.TabIndex = 4;
            // 
            // btn_exitDetect
            // 
            this.btn_exitDetect.BackColor = System.Drawing.Color.White;
            this.btn_exitDetect.BaseColor = System.Drawing.Color.White;
            this.btn_exitDetect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_exitDetect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_exitDetect.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_exitDetect.DownBack = null;
            this.btn_exitDetect.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_exitDetect.FadeGlow = false;
            this.btn_exitDetect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_exitDetect.GlowColor = System.Drawing.Color.Transparent;
            this.btn_exitDetect.InnerBorderColor = System.Drawing.Color.White;
            this.btn_exitDetect.IsDrawGlass = false;
            this.btn_exitDetect.Location = new System.Drawing.Point(20, 12);
            this.btn_exitDetect.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_exitDetect.MouseBack = null;
            this.btn_exitDetect.MouseBaseColor = System.Drawing.Color.White;
            this.btn_exitDetect.Name = "btn_exitDetect";
            this.btn_exitDetect.NormlBack = null;
            this.btn_exitDetect.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_exitDetect.Size = new System.Drawing.Size(115, 30);
            this.btn_exitDetect.TabIndex = 41;
            this.btn_exitDetect.Text = "退出";
            this.btn_exitDetect.UseVisualStyleBackColor = false;
            this.btn_exitDetect.Click += new System.EventHandler(this.btn_exitDetect_Click);
            // 
            // btn_startDetect
            // 
            this.btn_startDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_startDetect.BackColor = System.Drawing.Color.Transparent;
            this.btn_startDetect.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_startDetect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_startDetect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_startDetect.DownBack = null;
            this.btn_startDetect.FadeGlow = false;
            this.btn_startDetect.ForeColor = System.Drawing.Color.White;
            this.btn_startDetect.GlowColor = System.Drawing.Color.Transparent;
            this.btn_startDetect.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_startDetect.IsDrawGlass = false;
            this.btn_startDetect.Location = new System.Drawing.Point(180, 12);
            this.btn_startDetect.MouseBack = null;
            this.btn_startDetect.Name = "btn_startDetect";
            this.btn_startDetect.NormlBack = null;
            this.btn_startDetect.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_startDetect.Size = new System.Drawing.Size(115, 30);
            this.btn_startDetect.TabIndex = 40;
            this.btn_startDetect.Text = "开始检测";
            this.btn_startDetect.UseVisualStyleBackColor = false;
            this.btn_startDetect.Click += new System.EventHandler(this.btn_startDetect_Click);
            // 
            // panel_middle
            // 
            this.panel_middle.Controls.Add(this.btn_cannotHear);
            this.panel_middle.Controls.Add(this.btn_canHear);
            this.panel_middle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_middle.Location = new System.Drawing.Point(0, 379);
            this.panel_middle.Name = "panel_middle";
            this.panel_middle.Size = new System.Drawing.Size(320, 53);
            this.panel_middle.TabIndex = 3;
            // 
            // btn_cannotHear
            // 
            this.btn_cannotHear.BackColor = System.Drawing.Color.White;
            this.btn_cannotHear.BaseColor = System.Drawing.Color.White;
            this.btn_cannotHear.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_cannotHear.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cannotHear.DownBack = null;
            this.btn_cannotHear.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_cannotHear.FadeGlow = false;
            this.btn_cannotHear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_cannotHear.GlowColor = System.Drawing.Color.Transparent;
            this.btn_cannotHear.InnerBorderColor = System.Drawing.Color.White;
            this.btn_cannotHear.IsDrawGlass = false;
            this.btn_cannotHear.Location = new System.Drawing.Point(20, 12);
            this.btn_cannotHear.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_cannotHear.MouseBack = null;
            this.btn_cannotHear.MouseBaseColor = System.Drawing.Color.White;
            this.btn_cannotHear.Name = "btn_cannotHear";
            this.btn_cannotHear.NormlBack = null;
            this.btn_cannotHear.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_cannotHear.Size = new System.Drawing.Size(115, 30);
            this.btn_cannotHear.TabIndex = 41;
            this.btn_cannotHear.Text = "不能";
            this.btn_cannotHear.UseVisualStyleBackColor = false;
            this.btn_cannotHear.Click += new System.EventHandler(this.cbt_cannotHear_Click);
            // 
            // btn_canHear
            // 
            this.btn_canHear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_canHear.BackColor = System.Drawing.Color.Transparent;
            this.btn_canHear.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_canHear.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_canHear.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_canHear.DownBack = null;
            this.btn_canHear.FadeGlow = false;
            this.btn_canHear.ForeColor = System.Drawing.Color.White;
            this.btn_canHear.GlowColor = System.Drawing.Color.Transparent;
            this.btn_canHear.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_canHear.IsDrawGlass = false;
            this.btn_canHear.Location = new System.Drawing.Point(180, 12);
            this.btn_canHear.MouseBack = null;
            this.btn_canHear.Name = "btn_canHear";
            this.btn_canHear.NormlBack = null;
            this.btn_canHear.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_canHear.Size = new System.Drawing.Size(115, 30);
            this.btn_canHear.TabIndex = 40;
            this.btn_canHear.Text = "能听到";
            this.btn_canHear.UseVisualStyleBackColor = false;
            this.btn_canHear.Click += new System.EventHandler(this.btn_canHear_Click);
            // 
            // panel_end
            // 
            this.panel_end.BackColor = System.Drawing.Color.White;
            this.panel_end.Controls.Add(this.btn_sure);
            this.panel_end.Controls.Add(this.btn_reDetect);
            this.panel_end.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_end.Location = new System.Drawing.Point(0, 432);
            this.panel_end.Name = "panel_end";
            this.panel_end.Size = new System.Drawing.Size(320, 53);
            this.panel_end.TabIndex = 2;
            // 
            // btn_sure
            // 
            this.btn_sure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_sure.BackColor = System.Drawing.Color.Transparent;
            this.btn_sure.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_sure.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_sure.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_sure.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_sure.DownBack = null;
            this.btn_sure.FadeGlow = false;
            this.btn_sure.ForeColor = System.Drawing.Color.White;
            this.btn_sure.GlowColor = System.Drawing.Color.Transparent;
            this.btn_sure.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_sure.IsDrawGlass = false;
            this.btn_sure.Location = new System.Drawing.Point(180, 12);
            this.btn_sure.MouseBack = null;
            this.btn_sure.Name = "btn_sure";
            this.btn_sure.NormlBack = null;
            this.btn_sure.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_sure.Size = new System.Drawing.Size(115, 30);
            this.btn_sure.TabIndex = 43;
            this.btn_sure.Text = "退出检测";
            this.btn_sure.UseVisualStyleBackColor = false;
            this.btn_sure.Click += new System.EventHandler(this.btn_sure_Click);
            // 
            // btn_reDetect
            // 
            this.btn_reDetect.BackColor = System.Drawing.Color.White;
            this.btn_reDetect.BaseColor = System.Drawing.Color.White;
            this.btn_reDetect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_reDetect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_reDetect.DownBack = null;
            this.btn_reDetect.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_reDetect.FadeGlow = false;
            this.btn_reDetect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_reDetect.GlowColor = System.Drawing.Color.Transparent;
            this.btn_reDetect.InnerBorderColor = System.Drawing.Color.White;
            this.btn_reDetect.IsDrawGlass = false;
            this.btn_reDetect.Location = new System.Drawing.Point(20, 12);
            this.btn_reDetect.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_reDetect.MouseBack = null;
            this.btn_reDetect.MouseBaseColor = System.Drawing.Color.White;
            this.btn_reDetect.Name = "btn_reDetect";
            this.btn_reDetect.NormlBack = null;
            this.btn_reDetect.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_reDetect.Size = new System.Drawing.Size(115, 30);
            this.btn_reDetect.TabIndex = 42;
            this.btn_reDetect.Text = "重新检测";
            this.btn_reDetect.UseVisualStyleBackColor = false;
            this.btn_reDetect.Click += new System.EventHandler(this.btn_startDetect_Click);
            // 
            // panel_Error
            // 
            this.panel_Error.BackColor = System.Drawing.Color.White;
            this.panel_Error.Controls.Add(this.btn_Exit);
            this.panel_Error.Controls.Add(this.btn_KeepOn);
            this.panel_Error.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Error.Location = new System.Drawing.Point(0, 485);
            this.panel_Error.Name = "panel_Error";
            this.panel_Error.Size = new System.Drawing.Size(320, 53);
            this.panel_Error.TabIndex = 44;
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Exit.BackColor = System.Drawing.Color.Transparent;
            this.btn_Exit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Exit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Exit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Exit.DownBack = null;
            this.btn_Exit.FadeGlow = false;
            this.btn_Exit.ForeColor = System.Drawing.Color.White;
            this.btn_Exit.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Exit.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Exit.IsDrawGlass = false;
            this.btn_Exit.Location = new System.Drawing.Point(180, 12);
            this.btn_Exit.MouseBack = null;
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.NormlBack = null;
            this.btn_Exit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Exit.Size = new System.Drawing.Size(115, 30);
            this.btn_Exit.TabIndex = 43;
            this.btn_Exit.Text = "退出检测";
            this.btn_Exit.UseVisualStyleBackColor = false;
            this.btn_Exit.Click += new System.EventHandler(this.btn_exitDetect_Click);
            // 
            // btn_KeepOn
            // 
            this.btn_KeepOn.BackColor = System.Drawing.Color.White;
            this.btn_KeepOn.BaseColor = System.Drawing.Color.White;
            this.btn_KeepOn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_KeepOn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_KeepOn.DownBack = null;
            this.btn_KeepOn.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_KeepOn.FadeGlow = false;
            this.btn_KeepOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_KeepOn.GlowColor = System.Drawing.Color.Transparent;
            this.btn_KeepOn.InnerBorderColor = System.Drawing.Color.White;
            this.btn_KeepOn.IsDrawGlass = false;
            this.btn_KeepOn.Location = new System.Drawing.Point(20, 12);
            this.btn_KeepOn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_KeepOn.MouseBack = null;
            this.btn_KeepOn.MouseBaseColor = System.Drawing.Color.White;
            this.btn_KeepOn.Name = "btn_KeepOn";
            this.btn_KeepOn.NormlBack = null;
            this.btn_KeepOn.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_KeepOn.Size = new System.Drawing.Size(115, 30);
            this.btn_KeepOn.TabIndex = 42;
            this.btn_KeepOn.Text = "继续上课";
            this.btn_KeepOn.UseVisualStyleBackColor = false;
            this.btn_KeepOn.Click += new System.EventHandler(this.btn_sure_Click);
            // 
            // panel_networkAbnormal
            // 
            this.panel_networkAbnormal.Controls.Add(this.btn_naReturn);
            this.panel_networkAbnormal.Controls.Add(this.lbl_na4);
            this.panel_networkAbnormal.Controls.Add(this.lbl_na3);
            this.panel_networkAbnormal.Controls.Add(this.lbl_na2);
            this.panel_networkAbnormal.Controls.Add(this.lbl_na1);
            this.panel_networkAbnormal.Location = new System.Drawing.Point(0, 40);
            this.panel_networkAbnormal.Name = "panel_networkAbnormal";
            this.panel_networkAbnormal.Size = new System.Drawing.Size(320, 200);
            this.panel_networkAbnormal.TabIndex = 72;
            // 
            // btn_naReturn
            // 
            this.btn_naReturn.BackColor = System.Drawing.Color.White;
            this.btn_naReturn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_naReturn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_naReturn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_naReturn.DownBack = null;
            this.btn_naReturn.FadeGlow = false;
            this.btn_naReturn.ForeColor = System.Drawing.Color.White;
            this.btn_naReturn.GlowColor = System.Drawing.Color.Transparent;
            this.btn_naReturn.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_naReturn.IsDrawGlass = false;
            this.btn_naReturn.Location = new System.Drawing.Point(20, 152);
            this.btn_naReturn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_naReturn.MouseBack = null;
            this.btn_naReturn.Name = "btn_naReturn";
            this.btn_naReturn.NormlBack = null;
            this.btn_naReturn.Radius = 4;
            this.btn_naReturn.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_naReturn.Size = new System.Drawing.Size(280, 30);
            this.btn_naReturn.TabIndex = 78;
            this.btn_naReturn.Text = "返回";
            this.btn_naReturn.UseVisualStyleBackColor = false;
            this.btn_naReturn.Click += new System.EventHandler(this.btn_return);
            // 
            // lbl_na4
            // 
            this.lbl_na4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na4.Location = new System.Drawing.Point(23, 98);
            this.lbl_na4.Name = "lbl_na4";
            this.lbl_na4.Size = new System.Drawing.Size(270, 39);
            this.lbl_na4.TabIndex = 77;
            this.lbl_na4.Text = "4. 查看身边家人朋友网络状况，更换他人设备重新进入课堂";
            // 
            // lbl_na3
            // 
            this.lbl_na3.AutoSize = true;
            this.lbl_na3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na3.Location = new System.Drawing.Point(23, 78);
            this.lbl_na3.Name = "lbl_na3";
            this.lbl_na3.Size = new System.Drawing.Size(82, 17);
            this.lbl_na3.TabIndex = 76;
            this.lbl_na3.Text = "3. 重启路由器";
            // 
            // lbl_na2
            // 
            this.lbl_na2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na2.Location = new System.Drawing.Point(23, 39);
            this.lbl_na2.Name = "lbl_na2";
            this.lbl_na2.Size = new System.Drawing.Size(270, 43);
            this.lbl_na2.TabIndex = 75;
            this.lbl_na2.Text = "2. 确认自己或家人没有下载、看视频等占网速行为";
            // 
            // lbl_na1
            // 
            this.lbl_na1.AutoSize = true;
            this.lbl_na1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na1.Location = new System.Drawing.Point(23, 19);
            this.lbl_na1.Name = "lbl_na1";
            this.lbl_na1.Size = new System.Drawing.Size(142, 17);
            this.lbl_na1.TabIndex = 74;
            this.lbl_na1.Text = "1. 选择离路由器近的区域";
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.panel_top.Controls.Add(this.btn_close);
            this.panel_top.Controls.Add(this.lbl_title);
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(320, 40);
            this.panel_top.TabIndex = 73;
            this.panel_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseUp);
            // 
            // lbl_title
            // 
            this.lbl_title.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title.ForeColor = System.Drawing.Color.White;
            this.lbl_title.Location = new System.Drawing.Point(12, 10);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(150, 20);
            this.lbl_title.TabIndex = 42;
            this.lbl_title.Text = "设备检测";
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.BackgroundImage = global::BralaRio.Properties.Resources.close;
            this.btn_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Location = new System.Drawing.Point(280, 0);
            this.btn_close.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(40, 40);
            this.btn_close.TabIndex = 44;
            this.btn_close.TabStop = false;
            this.btn_close.UseVisualStyleBackColor = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // DeviceDetection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 585);
            this.ControlBox = false;
            this.Controls.Add(this.panel_deviceDetect);
            this.Controls.Add(this.panel_audioAbnormal);
            this.Controls.Add(this.panel_networkAbnormal);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceDetection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.panel_audioAbnormal.ResumeLayout(false);
            this.panel_audioAbnormal.PerformLayout();
            this.panel_deviceDetect.ResumeLayout(false);
            this.panel_result.ResumeLayout(false);
            this.panel_result.PerformLayout();
            this.panel_timing.ResumeLayout(false);
            this.panel_voice.ResumeLayout(false);
            this.panel_detecting.ResumeLayout(false);
            this.panel_start.ResumeLayout(false);
            this.panel_middle.ResumeLayout(false);
            this.panel_end.ResumeLayout(false);
            this.panel_Error.ResumeLayout(false);
            this.panel_networkAbnormal.ResumeLayout(false);
            this.panel_networkAbnormal.PerformLayout();
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_userHint;
        private System.Windows.Forms.Panel panel_audioAbnormal;
        private System.Windows.Forms.Label lbl_aa4;
        private System.Windows.Forms.Label lbl_aa3;
        private System.Windows.Forms.Label lbl_aa2;
        private System.Windows.Forms.Label lbl_aa1;
        private System.Windows.Forms.Panel panel_deviceDetect;
        private System.Windows.Forms.Panel panel_middle;
        private System.Windows.Forms.Panel panel_end;
        private System.Windows.Forms.Panel panel_networkAbnormal;
        private System.Windows.Forms.Label lbl_na4;
        private System.Windows.Forms.Label lbl_na3;
        private System.Windows.Forms.Label lbl_na2;
        private System.Windows.Forms.Label lbl_na1;
        private System.Windows.Forms.Panel panel_result;
        private System.Windows.Forms.Label lbl_netReport;
        private System.Windows.Forms.Label lbl_voiceReport;
        private System.Windows.Forms.Panel panel_start;
        private CCWin.SkinControl.SkinButton btn_exitDetect;
        private CCWin.SkinControl.SkinButton btn_startDetect;
        private CCWin.SkinControl.SkinButton btn_cannotHear;
        private CCWin.SkinControl.SkinButton btn_canHear;
        private CCWin.SkinControl.SkinButton btn_sure;
        private CCWin.SkinControl.SkinButton btn_reDetect;
        private CCWin.SkinControl.SkinButton btn_naReturn;
        private CCWin.SkinControl.SkinButton btn_aaReturn;
        private System.Windows.Forms.Panel panel_detecting;
        private CCWin.SkinControl.SkinButton btn_detecting;
        private System.Windows.Forms.LinkLabel linkLabel_netAdvise;
        private System.Windows.Forms.LinkLabel linkLabel_voiceAdvise;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Panel panel_timing;
        private BralaRio.Component.CircleTiming circleTiming;
        private System.Windows.Forms.Panel panel_Error;
        private CCWin.SkinControl.SkinButton btn_Exit;
        private CCWin.SkinControl.SkinButton btn_KeepOn;
        private System.Windows.Forms.Panel panel_voice;
        private BralaRio.Component.voiceProgressBar volumeProgressBar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_close;
    }
}
