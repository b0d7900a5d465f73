namespace BralaRio.UserCtrl
{
    partial class RoleItemControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        private System.Windows.Forms.PictureBox itemPicBox;
        private System.Windows.Forms.Label itemName;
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.components = new System.ComponentModel.Container();
            this.itemPicBox = new System.Windows.Forms.PictureBox();
            this.itemName = new System.Windows.Forms.Label();
            // 
            // pictureBoxItem
            // 
            this.itemPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.itemPicBox.Image = this.itemImage;
            this.itemPicBox.Location = this.PicboxItemLocation;
            this.itemPicBox.Name = "pictureBoxItem";
            this.itemPicBox.Click += new System.EventHandler(this.itemPicBox_Click);
            this.itemPicBox.MouseEnter += new System.EventHandler(this.itemPicBox_MouseEnter);
            this.itemPicBox.MouseLeave += new System.EventHandler(this.itemPicBox_MouseLeave);
            this.itemPicBox.Size = new System.Drawing.Size(36, 32);
            this.itemPicBox.TabIndex = 12;
            this.itemPicBox.TabStop = false;
            // 
            // label1
            // 
            this.itemName.BackColor = System.Drawing.Color.Transparent;
            this.itemName.Font = this.TextFont;
            this.itemName.ForeColor = this.TextForeColor;
            this.itemName.Location = this.LblNameLocation;
            this.itemName.Name = "label1";
            this.itemName.Click += new System.EventHandler(this.itemName_Click);
            this.itemName.MouseEnter += new System.EventHandler(this.itemName_MouseEnter);
            this.itemName.MouseLeave += new System.EventHandler(this.itemName_MouseLeave);
            this.itemName.Size = new System.Drawing.Size(135, 20);
            this.itemName.TabIndex = 0;
            this.itemName.Text = "联系教务";
            // 
            // roleItem
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.itemPicBox);
            this.Controls.Add(this.itemName);
            this.Name = "roleItem";
            this.Size = new System.Drawing.Size(66, 66);
            this.Click += new System.EventHandler(this.RoleItemControl_Click);
            this.MouseEnter += new System.EventHandler(this.RoleItemControl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.RoleItemControl_MouseLeave);

        }

        #endregion

        #endregion
    }
}
