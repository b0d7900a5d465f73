namespace BralaRio.View
{
    partial class TeacherRow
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
            this.lbl_name = new System.Windows.Forms.Label();
            this.lbl_account = new System.Windows.Forms.Label();
            this.lbl_grade = new System.Windows.Forms.Label();
            this.lbl_subject = new System.Windows.Forms.Label();
            this.bt_call = new System.Windows.Forms.Button();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.SuspendLayout();
            // 
            // lbl_name
            // 
            this.lbl_name.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_name.Location = new System.Drawing.Point(17, 0);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(232, 50);
            this.lbl_name.TabIndex = 1;
            this.lbl_name.Text = "王老师";
            this.lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_account
            // 
            this.lbl_account.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_account.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbl_account.Location = new System.Drawing.Point(257, 0);
            this.lbl_account.Name = "lbl_account";
            this.lbl_account.Size = new System.Drawing.Size(192, 50);
            this.lbl_account.TabIndex = 2;
            this.lbl_account.Text = "teacher";
            this.lbl_account.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_grade
            // 
            this.lbl_grade.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_grade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbl_grade.Location = new System.Drawing.Point(457, 0);
            this.lbl_grade.Name = "lbl_grade";
            this.lbl_grade.Size = new System.Drawing.Size(192, 50);
            this.lbl_grade.TabIndex = 3;
            this.lbl_grade.Text = "初中";
            this.lbl_grade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_subject
            // 
            this.lbl_subject.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_subject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbl_subject.Location = new System.Drawing.Point(657, 0);
            this.lbl_subject.Name = "lbl_subject";
            this.lbl_subject.Size = new System.Drawing.Size(192, 50);
            this.lbl_subject.TabIndex = 4;
            this.lbl_subject.Text = "数学";
            this.lbl_subject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bt_call
            // 
            this.bt_call.BackgroundImage = global::BralaRio.Properties.Resources.SwitchBg;
            this.bt_call.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_call.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_call.FlatAppearance.BorderSize = 0;
            this.bt_call.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_call.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_call.Location = new System.Drawing.Point(853, 10);
            this.bt_call.Margin = new System.Windows.Forms.Padding(0);
            this.bt_call.Name = "bt_call";
            this.bt_call.Size = new System.Drawing.Size(80, 30);
            this.bt_call.TabIndex = 5;
            this.bt_call.TabStop = false;
            this.bt_call.Text = "离线";
            this.bt_call.Click += new System.EventHandler(this.bt_call_Click);
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 50);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(1160, 2);
            this.skinLine1.TabIndex = 6;
            // 
            // TeacherRow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.bt_call);
            this.Controls.Add(this.lbl_subject);
            this.Controls.Add(this.lbl_grade);
            this.Controls.Add(this.lbl_account);
            this.Controls.Add(this.lbl_name);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TeacherRow";
            this.Size = new System.Drawing.Size(1160, 52);
            this.ParentChanged += new System.EventHandler(this.TeacherRow_ParentChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Label lbl_account;
        private System.Windows.Forms.Label lbl_grade;
        private System.Windows.Forms.Label lbl_subject;
        private System.Windows.Forms.Button bt_call;
        private CCWin.SkinControl.SkinLine skinLine1;
    }
}
