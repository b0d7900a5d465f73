namespace BralaRio.View
{
    partial class UserHelp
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
            this.panel_question = new System.Windows.Forms.Panel();
            this.picture_question = new System.Windows.Forms.PictureBox();
            this.panel_answer = new System.Windows.Forms.Panel();
            this.panel_line = new System.Windows.Forms.Panel();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.panel_question.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_question)).BeginInit();
            this.panel_line.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_question
            // 
            this.panel_question.BackColor = System.Drawing.Color.White;
            this.panel_question.Controls.Add(this.picture_question);
            this.panel_question.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_question.Location = new System.Drawing.Point(0, 0);
            this.panel_question.Name = "panel_question";
            this.panel_question.Size = new System.Drawing.Size(333, 35);
            this.panel_question.TabIndex = 0;
            this.panel_question.Click += new System.EventHandler(this.btn_question_Click);
            this.panel_question.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_question_Paint);
            // 
            // picture_question
            // 
            this.picture_question.BackgroundImage = global::BralaRio.Properties.Resources.answerClose;
            this.picture_question.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picture_question.Dock = System.Windows.Forms.DockStyle.Right;
            this.picture_question.Location = new System.Drawing.Point(300, 0);
            this.picture_question.Name = "picture_question";
            this.picture_question.Size = new System.Drawing.Size(33, 35);
            this.picture_question.TabIndex = 1;
            this.picture_question.TabStop = false;
            this.picture_question.Click += new System.EventHandler(this.btn_question_Click);
            // 
            // panel_answer
            // 
            this.panel_answer.BackColor = System.Drawing.Color.White;
            this.panel_answer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_answer.Location = new System.Drawing.Point(0, 35);
            this.panel_answer.Margin = new System.Windows.Forms.Padding(0);
            this.panel_answer.Name = "panel_answer";
            this.panel_answer.Size = new System.Drawing.Size(333, 35);
            this.panel_answer.TabIndex = 1;
            this.panel_answer.Visible = false;
            this.panel_answer.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_answer_Paint);
            // 
            // panel_line
            // 
            this.panel_line.Controls.Add(this.skinLine1);
            this.panel_line.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_line.Location = new System.Drawing.Point(0, 70);
            this.panel_line.Margin = new System.Windows.Forms.Padding(0);
            this.panel_line.Name = "panel_line";
            this.panel_line.Size = new System.Drawing.Size(333, 10);
            this.panel_line.TabIndex = 2;
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(17, 0);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.skinLine1.Size = new System.Drawing.Size(305, 10);
            this.skinLine1.TabIndex = 3;
            this.skinLine1.Text = "skinLine1";
            // 
            // UserHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_line);
            this.Controls.Add(this.panel_answer);
            this.Controls.Add(this.panel_question);
            this.Name = "UserHelp";
            this.Size = new System.Drawing.Size(333, 131);
            this.Load += new System.EventHandler(this.UseHelp_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_answer_Paint);
            this.panel_question.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_question)).EndInit();
            this.panel_line.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_question;
        private System.Windows.Forms.Panel panel_answer;
        private System.Windows.Forms.Panel panel_line;
        private System.Windows.Forms.PictureBox picture_question;
        private CCWin.SkinControl.SkinLine skinLine1;
    }
}
