namespace BralaRio.View
{
    partial class TimeTableDayItemControl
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
            this.pB_Info = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pB_Info
            // 
            this.pB_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pB_Info.Location = new System.Drawing.Point(0, 0);
            this.pB_Info.Name = "pB_Info";
            this.pB_Info.Size = new System.Drawing.Size(138, 88);
            this.pB_Info.TabIndex = 1;
            this.pB_Info.Click += new System.EventHandler(this.pB_Info_Click);
            this.pB_Info.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_Info_Paint);
            this.pB_Info.MouseEnter += new System.EventHandler(this.pB_Info_MouseEnter);
            this.pB_Info.MouseLeave += new System.EventHandler(this.pB_Info_MouseLeave);
            // 
            // TimeTableDayItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pB_Info);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TimeTableDayItemControl";
            this.Size = new System.Drawing.Size(138, 88);
            this.SizeChanged += new System.EventHandler(this.TimeTableDayItemControl_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pB_Info;

    }
}
