namespace BralaRio.View
{
    partial class MultiInfoList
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
            this.panel_list = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_list
            // 
            this.panel_list.AutoScroll = true;
            this.panel_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_list.Location = new System.Drawing.Point(0, 0);
            this.panel_list.Name = "panel_list";
            this.panel_list.Size = new System.Drawing.Size(654, 280);
            // 
            // MultiInfoList
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_list);
            this.Name = "MultiInfoList";
            this.Size = new System.Drawing.Size(654, 280);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_list;
    }
}
