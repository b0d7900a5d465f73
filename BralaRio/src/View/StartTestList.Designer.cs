namespace BralaRio.View
{
    partial class StartTestList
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

        private void InitializeComponent()
        {
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_tip = new System.Windows.Forms.Label();
            this.btn_start = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_title.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_title.Location = new System.Drawing.Point(30, 20);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Text = "教学能力测试";
            // 
            // lbl_tip
            // 
            this.lbl_tip.AutoSize = true;
            this.lbl_tip.BackColor = System.Drawing.Color.Transparent;
            this.lbl_tip.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_tip.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lbl_tip.Location = new System.Drawing.Point(30, 54);
            this.lbl_tip.Name = "lbl_tip";
            this.lbl_tip.Text = "共20道选择题，正确率达到80%即通过测试";
            // 
            // btn_start
            // 
            this.btn_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_start.BaseColor = System.Drawing.Color.FromArgb(29, 134, 248);
            this.btn_start.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_start.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_start.ForeColor = System.Drawing.Color.White;
            this.btn_start.Location = new System.Drawing.Point(742, 26);
            this.btn_start.Name = "btn_start";
            this.btn_start.Radius = 18;
            this.btn_start.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_start.Size = new System.Drawing.Size(120, 38);
            this.btn_start.TabIndex = 0;
            this.btn_start.Text = "开始测试";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // StartTestList
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.lbl_tip);
            this.Controls.Add(this.lbl_title);
            this.Name = "StartTestList";
            this.Size = new System.Drawing.Size(892, 91);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_tip;
        private CCWin.SkinControl.SkinButton btn_start;
    }
}
