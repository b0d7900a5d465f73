namespace BralaRio.View
{
    partial class CheckLessonImgDetailForm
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
            this.panel_Body = new System.Windows.Forms.Panel();
            this.flp_Body = new System.Windows.Forms.FlowLayoutPanel();
            this.ldc_Definition = new LessonImgDetailItemControl();
            this.ldc_Question = new LessonImgDetailItemControl();
            this.ldc_knowledgeName = new LessonImgDetailItemControl();
            this.ldc_stuAnalysis = new LessonImgDetailItemControl();
            this.ldc_perfectAnalysis = new LessonImgDetailItemControl();
            this.ldc_Analysis = new LessonImgDetailItemControl();
            this.ldc_teachingTip = new LessonImgDetailItemControl();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Min = new System.Windows.Forms.Button();
            this.Btn_Show = new System.Windows.Forms.Button();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.panel_Body.SuspendLayout();
            this.flp_Body.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Body
            // 
            this.panel_Body.BackColor = System.Drawing.Color.White;
            this.panel_Body.Controls.Add(this.flp_Body);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(0, 40);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(480, 400);
            this.panel_Body.TabIndex = 58;
            // 
            // flp_Body
            // 
            this.flp_Body.AutoScroll = true;
            this.flp_Body.Controls.Add(this.ldc_Definition);
            this.flp_Body.Controls.Add(this.ldc_Question);
            this.flp_Body.Controls.Add(this.ldc_knowledgeName);
            this.flp_Body.Controls.Add(this.ldc_stuAnalysis);
            this.flp_Body.Controls.Add(this.ldc_perfectAnalysis);
            this.flp_Body.Controls.Add(this.ldc_Analysis);
            this.flp_Body.Controls.Add(this.ldc_teachingTip);
            this.flp_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Body.Location = new System.Drawing.Point(0, 0);
            this.flp_Body.Name = "flp_Body";
            this.flp_Body.Size = new System.Drawing.Size(480, 400);
            this.flp_Body.TabIndex = 0;
            // 
            // ldc_Definition
            // 
            this.ldc_Definition.Location = new System.Drawing.Point(3, 3);
            this.ldc_Definition.Name = "ldc_Definition";
            this.ldc_Definition.Size = new System.Drawing.Size(465, 86);
            this.ldc_Definition.TabIndex = 0;
            this.ldc_Definition.Visible = false;
            // 
            // ldc_Question
            // 
            this.ldc_Question.Location = new System.Drawing.Point(3, 95);
            this.ldc_Question.Name = "ldc_Question";
            this.ldc_Question.Size = new System.Drawing.Size(465, 86);
            this.ldc_Question.TabIndex = 1;
            this.ldc_Question.Visible = false;
            // 
            // ldc_knowledgeName
            // 
            this.ldc_knowledgeName.Location = new System.Drawing.Point(3, 187);
            this.ldc_knowledgeName.Name = "ldc_knowledgeName";
            this.ldc_knowledgeName.Size = new System.Drawing.Size(465, 86);
            this.ldc_knowledgeName.TabIndex = 2;
            this.ldc_knowledgeName.Visible = false;
            // 
            // ldc_stuAnalysis
            // 
            this.ldc_stuAnalysis.Location = new System.Drawing.Point(3, 279);
            this.ldc_stuAnalysis.Name = "ldc_stuAnalysis";
            this.ldc_stuAnalysis.Size = new System.Drawing.Size(460, 86);
            this.ldc_stuAnalysis.TabIndex = 5;
            this.ldc_stuAnalysis.Visible = false;
            // 
            // ldc_perfectAnalysis
            // 
            this.ldc_perfectAnalysis.Location = new System.Drawing.Point(3, 371);
            this.ldc_perfectAnalysis.Name = "ldc_perfectAnalysis";
            this.ldc_perfectAnalysis.Size = new System.Drawing.Size(465, 86);
            this.ldc_perfectAnalysis.TabIndex = 6;
            // 
            // ldc_Analysis
            // 
            this.ldc_Analysis.Location = new System.Drawing.Point(3, 463);
            this.ldc_Analysis.Name = "ldc_Analysis";
            this.ldc_Analysis.Size = new System.Drawing.Size(465, 86);
            this.ldc_Analysis.TabIndex = 3;
            this.ldc_Analysis.Visible = false;
            // 
            // ldc_teachingTip
            // 
            this.ldc_teachingTip.Location = new System.Drawing.Point(3, 555);
            this.ldc_teachingTip.Name = "ldc_teachingTip";
            this.ldc_teachingTip.Size = new System.Drawing.Size(465, 86);
            this.ldc_teachingTip.TabIndex = 4;
            this.ldc_teachingTip.Visible = false;
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.flowLayoutPanel1);
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(480, 40);
            this.p_topBar.TabIndex = 57;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btn_Close);
            this.flowLayoutPanel1.Controls.Add(this.btn_Min);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Show);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(388, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(78, 31);
            this.flowLayoutPanel1.TabIndex = 37;
            this.flowLayoutPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_Close.BackgroundImage = global::BralaRio.Properties.Resources.close;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(55, 3);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 11;
            this.btn_Close.TabStop = false;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Min
            // 
            this.btn_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_Min.BackgroundImage = global::BralaRio.Properties.Resources.bt_minApp;
            this.btn_Min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Min.FlatAppearance.BorderSize = 0;
            this.btn_Min.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.btn_Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Min.Location = new System.Drawing.Point(29, 3);
            this.btn_Min.Name = "btn_Min";
            this.btn_Min.Size = new System.Drawing.Size(20, 20);
            this.btn_Min.TabIndex = 10;
            this.btn_Min.TabStop = false;
            this.btn_Min.UseVisualStyleBackColor = false;
            this.btn_Min.Click += new System.EventHandler(this.btn_Min_Click);
            // 
            // Btn_Show
            // 
            this.Btn_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Show.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Btn_Show.BackgroundImage = global::BralaRio.Properties.Resources.最小化;
            this.Btn_Show.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Show.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Show.FlatAppearance.BorderSize = 0;
            this.Btn_Show.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.Btn_Show.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Show.Location = new System.Drawing.Point(3, 3);
            this.Btn_Show.Name = "Btn_Show";
            this.Btn_Show.Size = new System.Drawing.Size(20, 20);
            this.Btn_Show.TabIndex = 37;
            this.Btn_Show.TabStop = false;
            this.Btn_Show.UseVisualStyleBackColor = false;
            this.Btn_Show.Visible = false;
            this.Btn_Show.Click += new System.EventHandler(this.Btn_Show_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.lbl_Title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(10, 8);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(65, 20);
            this.lbl_Title.TabIndex = 35;
            this.lbl_Title.Text = "题目详情";
            this.lbl_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // CheckLessonImgDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 440);
            this.Controls.Add(this.panel_Body);
            this.Controls.Add(this.p_topBar);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "CheckLessonImgDetailForm";
            this.LocationChanged += new System.EventHandler(this.CheckLessonImgDetailForm_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.CheckLessonImgDetailForm_SizeChanged);
            this.panel_Body.ResumeLayout(false);
            this.flp_Body.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Panel panel_Body;
        private System.Windows.Forms.FlowLayoutPanel flp_Body;
        private LessonImgDetailItemControl ldc_Definition;
        private LessonImgDetailItemControl ldc_Question;
        private LessonImgDetailItemControl ldc_knowledgeName;
        private LessonImgDetailItemControl ldc_Analysis;
        private LessonImgDetailItemControl ldc_teachingTip;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btn_Min;
        private System.Windows.Forms.Button Btn_Show;
        private LessonImgDetailItemControl ldc_stuAnalysis;
        private LessonImgDetailItemControl ldc_perfectAnalysis;
    }
}
