namespace BralaRio.View
{
    partial class SubscribeHomePageHint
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
            this.pic_hint = new System.Windows.Forms.PictureBox();
            this.lbl_hint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_hint)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_hint
            // 
            this.pic_hint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pic_hint.Location = new System.Drawing.Point(412, 150);
            this.pic_hint.Name = "pic_hint";
            this.pic_hint.Size = new System.Drawing.Size(160, 160);
            this.pic_hint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_hint.TabIndex = 0;
            this.pic_hint.TabStop = false;
            // 
            // lbl_hint
            // 
            this.lbl_hint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_hint.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_hint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbl_hint.Location = new System.Drawing.Point(242, 320);
            this.lbl_hint.Name = "lbl_hint";
            this.lbl_hint.Size = new System.Drawing.Size(500, 60);
            this.lbl_hint.TabIndex = 1;
            this.lbl_hint.Text = "";
            this.lbl_hint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SubscribeHomePageHint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_hint);
            this.Controls.Add(this.pic_hint);
            this.Name = "SubscribeHomePageHint";
            this.Size = new System.Drawing.Size(984, 560);
            ((System.ComponentModel.ISupportInitialize)(this.pic_hint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_hint;
        private System.Windows.Forms.Label lbl_hint;
    }
}
