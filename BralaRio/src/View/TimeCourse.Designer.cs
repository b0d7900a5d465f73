namespace BralaRio.View
{
    partial class TimeCourse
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
            this.pic_icon = new System.Windows.Forms.PictureBox();
            this.lbl_course = new System.Windows.Forms.Label();
            this.pic_delete = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_delete)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_icon
            // 
            this.pic_icon.Image = global::BralaRio.Properties.Resources.yueKe;
            this.pic_icon.Location = new System.Drawing.Point(0, 5);
            this.pic_icon.Name = "pic_icon";
            this.pic_icon.Size = new System.Drawing.Size(20, 20);
            this.pic_icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_icon.TabIndex = 0;
            this.pic_icon.TabStop = false;
            // 
            // lbl_course
            // 
            this.lbl_course.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_course.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_course.Location = new System.Drawing.Point(24, 0);
            this.lbl_course.Name = "lbl_course";
            this.lbl_course.Size = new System.Drawing.Size(206, 30);
            this.lbl_course.TabIndex = 1;
            this.lbl_course.Text = "01月01日 周一 10:00-10:45";
            this.lbl_course.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pic_delete
            // 
            this.pic_delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_delete.Image = global::BralaRio.Properties.Resources.yueKeDelete;
            this.pic_delete.Location = new System.Drawing.Point(234, 7);
            this.pic_delete.Name = "pic_delete";
            this.pic_delete.Size = new System.Drawing.Size(16, 16);
            this.pic_delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_delete.TabIndex = 2;
            this.pic_delete.TabStop = false;
            this.pic_delete.Click += new System.EventHandler(this.pic_delete_Click);
            // 
            // TimeCourse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pic_delete);
            this.Controls.Add(this.lbl_course);
            this.Controls.Add(this.pic_icon);
            this.Name = "TimeCourse";
            this.Size = new System.Drawing.Size(254, 30);
            ((System.ComponentModel.ISupportInitialize)(this.pic_icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_delete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_icon;
        private System.Windows.Forms.Label lbl_course;
        private System.Windows.Forms.PictureBox pic_delete;
    }
}
