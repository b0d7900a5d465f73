namespace BralaRio.View.Template
{
    partial class VertifyRecordList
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
            this.pic_expression = new System.Windows.Forms.PictureBox();
            this.lbl_testNumber = new System.Windows.Forms.Label();
            this.lbl_accuracy = new System.Windows.Forms.Label();
            this.lbl_testTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_expression)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_expression
            // 
            this.pic_expression.Location = new System.Drawing.Point(20, 10);
            this.pic_expression.Name = "pic_expression";
            this.pic_expression.Size = new System.Drawing.Size(40, 40);
            this.pic_expression.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lbl_testNumber
            // 
            this.lbl_testNumber.AutoSize = true;
            this.lbl_testNumber.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_testNumber.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_testNumber.Location = new System.Drawing.Point(76, 19);
            this.lbl_testNumber.Name = "lbl_testNumber";
            // 
            // lbl_accuracy
            // 
            this.lbl_accuracy.AutoSize = true;
            this.lbl_accuracy.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_accuracy.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl_accuracy.Location = new System.Drawing.Point(320, 19);
            this.lbl_accuracy.Name = "lbl_accuracy";
            // 
            // lbl_testTip
            // 
            this.lbl_testTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_testTip.AutoSize = true;
            this.lbl_testTip.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_testTip.ForeColor = System.Drawing.Color.FromArgb(29, 134, 248);
            this.lbl_testTip.Location = new System.Drawing.Point(760, 19);
            this.lbl_testTip.Name = "lbl_testTip";
            // 
            // VertifyRecordList
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_testTip);
            this.Controls.Add(this.lbl_accuracy);
            this.Controls.Add(this.lbl_testNumber);
            this.Controls.Add(this.pic_expression);
            this.Name = "VertifyRecordList";
            this.Size = new System.Drawing.Size(866, 60);
            ((System.ComponentModel.ISupportInitialize)(this.pic_expression)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pic_expression;
        private System.Windows.Forms.Label lbl_testNumber;
        private System.Windows.Forms.Label lbl_accuracy;
        private System.Windows.Forms.Label lbl_testTip;
    }
}
