namespace BralaRio.View
{
    partial class ImgPreviewItemCtrl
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
            if (disposing)
            {
                ClearImg();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pic_img = new System.Windows.Forms.PictureBox();
            this.lbl_title = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_img)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_img
            // 
            this.pic_img.BackColor = System.Drawing.Color.White;
            this.pic_img.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_img.Name = "pic_img";
            this.pic_img.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_img.Click += new System.EventHandler(this.Item_Click);
            // 
            // lbl_title
            // 
            this.lbl_title.BackColor = System.Drawing.Color.White;
            this.lbl_title.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_title.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(112, 22);
            this.lbl_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_title.Click += new System.EventHandler(this.Item_Click);
            // 
            // ImgPreviewItemCtrl
            // 
            this.Controls.Add(this.pic_img);
            this.Controls.Add(this.lbl_title);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.Name = "ImgPreviewItemCtrl";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(112, 100);
            ((System.ComponentModel.ISupportInitialize)(this.pic_img)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pic_img;
        private System.Windows.Forms.Label lbl_title;
    }
}
