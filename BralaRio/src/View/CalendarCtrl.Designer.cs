namespace BralaRio.View
{
    partial class CalendarCtrl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.p_head = new System.Windows.Forms.Panel();
            this.bt_PrevWeek = new System.Windows.Forms.Button();
            this.lbl_Month = new System.Windows.Forms.Label();
            this.bt_NextWeek = new System.Windows.Forms.Button();
            this.bt_Today = new System.Windows.Forms.Button();
            this.p_week = new System.Windows.Forms.Panel();
            this.lbl_DayLessons = new System.Windows.Forms.Label();
            this.flp_Lessons = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_NoLesson = new System.Windows.Forms.Label();
            this.p_head.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_head
            // 
            this.p_head.Controls.Add(this.bt_PrevWeek);
            this.p_head.Controls.Add(this.lbl_Month);
            this.p_head.Controls.Add(this.bt_NextWeek);
            this.p_head.Controls.Add(this.bt_Today);
            this.p_head.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_head.Location = new System.Drawing.Point(0, 0);
            this.p_head.Name = "p_head";
            this.p_head.Size = new System.Drawing.Size(1080, 50);
            this.p_head.TabIndex = 0;
            // 
            // bt_PrevWeek
            // 
            this.bt_PrevWeek.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_PrevWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_PrevWeek.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_PrevWeek.Location = new System.Drawing.Point(40, 12);
            this.bt_PrevWeek.Name = "bt_PrevWeek";
            this.bt_PrevWeek.Size = new System.Drawing.Size(30, 28);
            this.bt_PrevWeek.TabIndex = 0;
            this.bt_PrevWeek.Text = "<";
            this.bt_PrevWeek.Click += new System.EventHandler(this.bt_PrevWeek_Click);
            // 
            // lbl_Month
            // 
            this.lbl_Month.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Month.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_Month.Location = new System.Drawing.Point(75, 12);
            this.lbl_Month.Name = "lbl_Month";
            this.lbl_Month.Size = new System.Drawing.Size(140, 28);
            this.lbl_Month.TabIndex = 1;
            this.lbl_Month.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_NextWeek
            // 
            this.bt_NextWeek.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_NextWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_NextWeek.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_NextWeek.Location = new System.Drawing.Point(220, 12);
            this.bt_NextWeek.Name = "bt_NextWeek";
            this.bt_NextWeek.Size = new System.Drawing.Size(30, 28);
            this.bt_NextWeek.TabIndex = 2;
            this.bt_NextWeek.Text = ">";
            this.bt_NextWeek.Click += new System.EventHandler(this.bt_NextWeek_Click);
            // 
            // bt_Today
            // 
            this.bt_Today.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Today.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Today.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_Today.Location = new System.Drawing.Point(270, 12);
            this.bt_Today.Name = "bt_Today";
            this.bt_Today.Size = new System.Drawing.Size(60, 28);
            this.bt_Today.TabIndex = 3;
            this.bt_Today.Text = "今天";
            this.bt_Today.Click += new System.EventHandler(this.bt_Today_Click);
            // 
            // p_week
            // 
            this.p_week.Location = new System.Drawing.Point(40, 50);
            this.p_week.Name = "p_week";
            this.p_week.Size = new System.Drawing.Size(966, 112);
            this.p_week.TabIndex = 1;
            // 
            // lbl_DayLessons
            // 
            this.lbl_DayLessons.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_DayLessons.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_DayLessons.Location = new System.Drawing.Point(40, 172);
            this.lbl_DayLessons.Name = "lbl_DayLessons";
            this.lbl_DayLessons.Size = new System.Drawing.Size(400, 26);
            this.lbl_DayLessons.TabIndex = 2;
            // 
            // flp_Lessons
            // 
            this.flp_Lessons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_Lessons.AutoScroll = true;
            this.flp_Lessons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Lessons.Location = new System.Drawing.Point(40, 204);
            this.flp_Lessons.Name = "flp_Lessons";
            this.flp_Lessons.Size = new System.Drawing.Size(966, 500);
            this.flp_Lessons.TabIndex = 3;
            this.flp_Lessons.WrapContents = false;
            // 
            // lbl_NoLesson
            // 
            this.lbl_NoLesson.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_NoLesson.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lbl_NoLesson.Location = new System.Drawing.Point(40, 214);
            this.lbl_NoLesson.Name = "lbl_NoLesson";
            this.lbl_NoLesson.Size = new System.Drawing.Size(400, 24);
            this.lbl_NoLesson.TabIndex = 4;
            this.lbl_NoLesson.Text = "这一天没有课程哦~";
            // 
            // CalendarCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_NoLesson);
            this.Controls.Add(this.flp_Lessons);
            this.Controls.Add(this.lbl_DayLessons);
            this.Controls.Add(this.p_week);
            this.Controls.Add(this.p_head);
            this.Name = "CalendarCtrl";
            this.Size = new System.Drawing.Size(1080, 720);
            this.Load += new System.EventHandler(this.CalendarCtrl_Load);
            this.p_head.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel p_head;
        private System.Windows.Forms.Button bt_PrevWeek;
        private System.Windows.Forms.Label lbl_Month;
        private System.Windows.Forms.Button bt_NextWeek;
        private System.Windows.Forms.Button bt_Today;
        private System.Windows.Forms.Panel p_week;
        private System.Windows.Forms.Label lbl_DayLessons;
        internal System.Windows.Forms.FlowLayoutPanel flp_Lessons;
        internal System.Windows.Forms.Label lbl_NoLesson;
    }
}
