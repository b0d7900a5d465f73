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
            this.pic_Head = new BralaRio.Component.EllipsePicBox();
            this.lbl_name = new System.Windows.Forms.Label();
            this.lbl_online = new System.Windows.Forms.Label();
            this.lbl_subject = new System.Windows.Forms.Label();
            this.lbl_level = new System.Windows.Forms.Label();
            this.lbl_score = new System.Windows.Forms.Label();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Head)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Head
            // 
            this.pic_Head.Image = global::BralaRio.Properties.Resources.老师;
            this.pic_Head.Location = new System.Drawing.Point(31, 12);
            this.pic_Head.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Head.Name = "pic_Head";
            this.pic_Head.ShowText = "";
            this.pic_Head.Size = new System.Drawing.Size(56, 56);
            this.pic_Head.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Head.TabIndex = 0;
            this.pic_Head.TabStop = false;
            this.pic_Head.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbl_name
            // 
            this.lbl_name.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_name.Location = new System.Drawing.Point(102, 12);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(160, 26);
            this.lbl_name.TabIndex = 1;
            this.lbl_name.Text = "王老师";
            this.lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_online
            // 
            this.lbl_online.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_online.Location = new System.Drawing.Point(268, 12);
            this.lbl_online.Name = "lbl_online";
            this.lbl_online.Size = new System.Drawing.Size(60, 26);
            this.lbl_online.TabIndex = 2;
            this.lbl_online.Text = "离线";
            this.lbl_online.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_subject
            // 
            this.lbl_subject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_subject.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_subject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbl_subject.Location = new System.Drawing.Point(102, 42);
            this.lbl_subject.Name = "lbl_subject";
            this.lbl_subject.Size = new System.Drawing.Size(226, 23);
            this.lbl_subject.TabIndex = 3;
            this.lbl_subject.Text = "数学  初中";
            this.lbl_subject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_level
            // 
            this.lbl_level.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_level.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_level.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbl_level.Location = new System.Drawing.Point(334, 42);
            this.lbl_level.Name = "lbl_level";
            this.lbl_level.Size = new System.Drawing.Size(180, 23);
            this.lbl_level.TabIndex = 4;
            this.lbl_level.Text = "高级  教龄5年";
            this.lbl_level.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_score
            // 
            this.lbl_score.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_score.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_score.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.lbl_score.Location = new System.Drawing.Point(520, 22);
            this.lbl_score.Name = "lbl_score";
            this.lbl_score.Size = new System.Drawing.Size(108, 36);
            this.lbl_score.TabIndex = 5;
            this.lbl_score.Text = "评分 5.0";
            this.lbl_score.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 78);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(644, 2);
            this.skinLine1.TabIndex = 6;
            // 
            // TeacherRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.lbl_score);
            this.Controls.Add(this.lbl_level);
            this.Controls.Add(this.lbl_subject);
            this.Controls.Add(this.lbl_online);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.pic_Head);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TeacherRow";
            this.Size = new System.Drawing.Size(643, 80);
            this.ParentChanged += new System.EventHandler(this.TeacherRow_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Head)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BralaRio.Component.EllipsePicBox pic_Head;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Label lbl_online;
        private System.Windows.Forms.Label lbl_subject;
        private System.Windows.Forms.Label lbl_level;
        private System.Windows.Forms.Label lbl_score;
        private CCWin.SkinControl.SkinLine skinLine1;
    }
}
