namespace BralaRio.View
{
    partial class RotateToolbar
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
            this.pnlBody = new System.Windows.Forms.Panel();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHorizFlip = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.pnlBody.Controls.Add(this.btnFinish);
            this.pnlBody.Controls.Add(this.btnClose);
            this.pnlBody.Controls.Add(this.btnHorizFlip);
            this.pnlBody.Controls.Add(this.btnRight);
            this.pnlBody.Controls.Add(this.btnLeft);
            this.pnlBody.Location = new System.Drawing.Point(8, 8);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(220, 38);
            this.pnlBody.TabIndex = 5;
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.Transparent;
            this.btnFinish.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFinish.FlatAppearance.BorderSize = 0;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Image = global::BralaRio.Properties.Resources.旋转_发送;
            this.btnFinish.Location = new System.Drawing.Point(176, 0);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(0);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(44, 38);
            this.btnFinish.TabIndex = 4;
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::BralaRio.Properties.Resources.旋转_取消;
            this.btnClose.Location = new System.Drawing.Point(132, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(44, 38);
            this.btnClose.TabIndex = 0;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnHorizFlip
            // 
            this.btnHorizFlip.BackColor = System.Drawing.Color.Transparent;
            this.btnHorizFlip.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHorizFlip.FlatAppearance.BorderSize = 0;
            this.btnHorizFlip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHorizFlip.Image = global::BralaRio.Properties.Resources.旋转_180;
            this.btnHorizFlip.Location = new System.Drawing.Point(88, 0);
            this.btnHorizFlip.Margin = new System.Windows.Forms.Padding(0);
            this.btnHorizFlip.Name = "btnHorizFlip";
            this.btnHorizFlip.Size = new System.Drawing.Size(44, 38);
            this.btnHorizFlip.TabIndex = 3;
            this.btnHorizFlip.UseVisualStyleBackColor = false;
            this.btnHorizFlip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnHorizFlip.Click += new System.EventHandler(this.btnHorizFlip_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRight.FlatAppearance.BorderSize = 0;
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Image = global::BralaRio.Properties.Resources.旋转_90;
            this.btnRight.Location = new System.Drawing.Point(44, 0);
            this.btnRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(44, 38);
            this.btnRight.TabIndex = 1;
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLeft.FlatAppearance.BorderSize = 0;
            this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeft.Image = global::BralaRio.Properties.Resources.旋转_270;
            this.btnLeft.Location = new System.Drawing.Point(0, 0);
            this.btnLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(44, 38);
            this.btnLeft.TabIndex = 2;
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // RotateToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlBody);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RotateToolbar";
            this.Size = new System.Drawing.Size(236, 54);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RotateToolbar_Paint);
            this.MouseHover += new System.EventHandler(this.RotateImgToolbar_MouseHover);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnHorizFlip;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Panel pnlBody;
    }
}
