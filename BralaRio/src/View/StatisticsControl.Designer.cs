namespace BralaRio.View
{
    partial class StatisticsControl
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
            this.lbl_totalNum = new System.Windows.Forms.Label();
            this.lbl_totalTip = new System.Windows.Forms.Label();
            this.lbl_rightNum = new System.Windows.Forms.Label();
            this.lbl_rightTip = new System.Windows.Forms.Label();
            this.lbl_accuracyNum = new System.Windows.Forms.Label();
            this.lbl_accuracyTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_totalNum
            // 
            this.lbl_totalNum.Font = new System.Drawing.Font("Microsoft YaHei UI", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_totalNum.ForeColor = System.Drawing.Color.White;
            this.lbl_totalNum.Location = new System.Drawing.Point(40, 50);
            this.lbl_totalNum.Name = "lbl_totalNum";
            this.lbl_totalNum.Size = new System.Drawing.Size(140, 56);
            this.lbl_totalNum.Text = "0";
            this.lbl_totalNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_totalTip
            // 
            this.lbl_totalTip.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_totalTip.ForeColor = System.Drawing.Color.White;
            this.lbl_totalTip.Location = new System.Drawing.Point(40, 120);
            this.lbl_totalTip.Name = "lbl_totalTip";
            this.lbl_totalTip.Size = new System.Drawing.Size(140, 30);
            this.lbl_totalTip.Text = "题目总数";
            this.lbl_totalTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_rightNum
            // 
            this.lbl_rightNum.Font = new System.Drawing.Font("Microsoft YaHei UI", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_rightNum.ForeColor = System.Drawing.Color.White;
            this.lbl_rightNum.Location = new System.Drawing.Point(220, 50);
            this.lbl_rightNum.Name = "lbl_rightNum";
            this.lbl_rightNum.Size = new System.Drawing.Size(140, 56);
            this.lbl_rightNum.Text = "0";
            this.lbl_rightNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_rightTip
            // 
            this.lbl_rightTip.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_rightTip.ForeColor = System.Drawing.Color.White;
            this.lbl_rightTip.Location = new System.Drawing.Point(220, 120);
            this.lbl_rightTip.Name = "lbl_rightTip";
            this.lbl_rightTip.Size = new System.Drawing.Size(140, 30);
            this.lbl_rightTip.Text = "答对题数";
            this.lbl_rightTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_accuracyNum
            // 
            this.lbl_accuracyNum.Font = new System.Drawing.Font("Microsoft YaHei UI", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_accuracyNum.ForeColor = System.Drawing.Color.White;
            this.lbl_accuracyNum.Location = new System.Drawing.Point(400, 50);
            this.lbl_accuracyNum.Name = "lbl_accuracyNum";
            this.lbl_accuracyNum.Size = new System.Drawing.Size(140, 56);
            this.lbl_accuracyNum.Text = "0";
            this.lbl_accuracyNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_accuracyTip
            // 
            this.lbl_accuracyTip.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_accuracyTip.ForeColor = System.Drawing.Color.White;
            this.lbl_accuracyTip.Location = new System.Drawing.Point(400, 120);
            this.lbl_accuracyTip.Name = "lbl_accuracyTip";
            this.lbl_accuracyTip.Size = new System.Drawing.Size(140, 30);
            this.lbl_accuracyTip.Text = "正确率";
            this.lbl_accuracyTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StatisticsControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(29, 134, 248);
            this.Controls.Add(this.lbl_totalNum);
            this.Controls.Add(this.lbl_totalTip);
            this.Controls.Add(this.lbl_rightNum);
            this.Controls.Add(this.lbl_rightTip);
            this.Controls.Add(this.lbl_accuracyNum);
            this.Controls.Add(this.lbl_accuracyTip);
            this.Name = "StatisticsControl";
            this.Size = new System.Drawing.Size(580, 208);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbl_totalNum;
        private System.Windows.Forms.Label lbl_totalTip;
        private System.Windows.Forms.Label lbl_rightNum;
        private System.Windows.Forms.Label lbl_rightTip;
        private System.Windows.Forms.Label lbl_accuracyNum;
        private System.Windows.Forms.Label lbl_accuracyTip;
    }
}
