namespace BralaRio.View
{
    partial class PlayItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pic_simple = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_simple)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_simple
            // 
            this.pic_simple.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pic_simple.BackgroundImage = global::BralaRio.Properties.Resources.playback_img_picture;
            this.pic_simple.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_simple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_simple.Location = new System.Drawing.Point(0, 0);
            this.pic_simple.Name = "pic_simple";
            this.pic_simple.Size = new System.Drawing.Size(212, 150);
            this.pic_simple.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_simple.TabIndex = 0;
            this.pic_simple.TabStop = false;
            this.pic_simple.Click += new System.EventHandler(this.pic_simple_Click);
            this.pic_simple.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_simple_Paint);
            // 
            // PlayItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pic_simple);
            this.Margin = new System.Windows.Forms.Padding(13, 10, 0, 0);
            this.Name = "PlayItem";
            this.Size = new System.Drawing.Size(212, 150);
            this.Load += new System.EventHandler(this.playItem_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.playItem_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pic_simple)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pic_simple;
    }
}
