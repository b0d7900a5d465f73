namespace BralaRio.View
{
    partial class DateItem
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
            this.lbl_week = new System.Windows.Forms.Label();
            this.lbl_date = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_week
            // 
            this.lbl_week.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_week.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_week.Location = new System.Drawing.Point(0, 0);
            this.lbl_week.Name = "lbl_week";
            this.lbl_week.Size = new System.Drawing.Size(96, 28);
            this.lbl_week.TabIndex = 0;
            this.lbl_week.Text = "周一";
            this.lbl_week.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lbl_week.Click += new System.EventHandler(this.DateItem_Click);
            this.lbl_week.MouseEnter += new System.EventHandler(this.DateItem_MouseEnter);
            this.lbl_week.MouseLeave += new System.EventHandler(this.DateItem_MouseLeave);
            // 
            // lbl_date
            // 
            this.lbl_date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_date.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_date.Location = new System.Drawing.Point(0, 28);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(96, 28);
            this.lbl_date.TabIndex = 1;
            this.lbl_date.Text = "01-01";
            this.lbl_date.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl_date.Click += new System.EventHandler(this.DateItem_Click);
            this.lbl_date.MouseEnter += new System.EventHandler(this.DateItem_MouseEnter);
            this.lbl_date.MouseLeave += new System.EventHandler(this.DateItem_MouseLeave);
            // 
            // DateItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_date);
            this.Controls.Add(this.lbl_week);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DateItem";
            this.Size = new System.Drawing.Size(96, 56);
            this.Click += new System.EventHandler(this.DateItem_Click);
            this.MouseEnter += new System.EventHandler(this.DateItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.DateItem_MouseLeave);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_week;
        private System.Windows.Forms.Label lbl_date;
    }
}
