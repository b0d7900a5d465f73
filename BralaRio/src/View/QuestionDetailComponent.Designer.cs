using CCWin.SkinControl;
namespace BralaRio.View
{

    partial class QuestionDetailComponent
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
            this.components = new System.ComponentModel.Container();
            this.lbl_curShowIndex = new System.Windows.Forms.Label();
            this.btn_detail = new CCWin.SkinControl.SkinButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_curShowIndex
            // 
            this.lbl_curShowIndex.BackColor = System.Drawing.Color.White;
            this.lbl_curShowIndex.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_curShowIndex.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_curShowIndex.Location = new System.Drawing.Point(3, 4);
            this.lbl_curShowIndex.Name = "lbl_curShowIndex";
            this.lbl_curShowIndex.Size = new System.Drawing.Size(74, 32);
            this.lbl_curShowIndex.TabIndex = 0;
            this.lbl_curShowIndex.Text = "第6张";
            this.lbl_curShowIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_detail
            // 
            this.btn_detail.BackColor = System.Drawing.Color.Transparent;
            this.btn_detail.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_detail.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_detail.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_detail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_detail.DownBack = null;
            this.btn_detail.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_detail.FadeGlow = false;
            this.btn_detail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_detail.GlowColor = System.Drawing.Color.DodgerBlue;
            this.btn_detail.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_detail.IsDrawGlass = false;
            this.btn_detail.Location = new System.Drawing.Point(81, 7);
            this.btn_detail.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_detail.MouseBack = null;
            this.btn_detail.MouseBaseColor = System.Drawing.Color.White;
            this.btn_detail.Name = "btn_detail";
            this.btn_detail.NormlBack = null;
            this.btn_detail.Radius = 26;
            this.btn_detail.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_detail.Size = new System.Drawing.Size(64, 26);
            this.btn_detail.TabIndex = 62;
            this.btn_detail.Text = "查看解答";
            this.btn_detail.UseVisualStyleBackColor = false;
            this.btn_detail.Visible = false;
            this.btn_detail.Click += new System.EventHandler(this.QuestionDetailComponent_Click);
            this.btn_detail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_detail_MouseDown);
            this.btn_detail.MouseEnter += new System.EventHandler(this.btn_detail_MouseEnter);
            this.btn_detail.MouseLeave += new System.EventHandler(this.btn_detail_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_detail);
            this.panel1.Controls.Add(this.lbl_curShowIndex);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(163, 40);
            this.panel1.TabIndex = 63;
            // 
            // QuestionDetailComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "QuestionDetailComponent";
            this.Size = new System.Drawing.Size(163, 40);
            this.Click += new System.EventHandler(this.QuestionDetailComponent_Click);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lbl_curShowIndex;
        private SkinButton btn_detail;
        private System.Windows.Forms.Panel panel1;
    }
}
