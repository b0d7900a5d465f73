/*
 * Displays one number beside a caption on a zoomed background image, with the credit background by
 * default. SetAccountNum, SetTipInfo and SetBackGroundImage each replace one piece directly. The
 * labels have fixed sizes and nothing is laid out again after a change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    /*我的学分*/
    public class AccountInformationCredit : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_StartTestList;
        private System.Windows.Forms.Label lbl_NameTitle;
        private System.Windows.Forms.Label lbl_Num;

        public AccountInformationCredit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's default background, so one control can serve different account
        /// items.
        /// </summary>
        public void SetBackGroundImage(Image img) {
            this.BackgroundImage = img;
        }

        public void SetAccountNum(string num)
        {
            // Formatting a string through {0} returns it unchanged, and a null num becomes empty
            // text.
            this.lbl_Num.Text = String.Format("{0}",num);
        }

        /// <summary>
        /// tips is used as a format string, so any brace in it must be doubled or String.Format
        /// throws.
        /// </summary>
        public void SetTipInfo(string tips) {
            this.lbl_NameTitle.Text = String.Format(tips);
        }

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
            this.panel_StartTestList = new System.Windows.Forms.Panel();
            this.lbl_Num = new System.Windows.Forms.Label();
            this.lbl_NameTitle = new System.Windows.Forms.Label();
            this.panel_StartTestList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_StartTestList
            // 
            this.panel_StartTestList.Controls.Add(this.lbl_Num);
            this.panel_StartTestList.Controls.Add(this.lbl_NameTitle);
            this.panel_StartTestList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_StartTestList.Location = new System.Drawing.Point(0, 0);
            this.panel_StartTestList.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StartTestList.Name = "panel_StartTestList";
            this.panel_StartTestList.Size = new System.Drawing.Size(1040, 162);
            this.panel_StartTestList.TabIndex = 0;
            // 
            // lbl_Num
            // 
            this.lbl_Num.Font = new System.Drawing.Font("Microsoft YaHei UI", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Num.ForeColor = System.Drawing.Color.White;
            this.lbl_Num.Location = new System.Drawing.Point(156, 46);
            this.lbl_Num.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Num.Name = "lbl_Num";
            this.lbl_Num.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_Num.Size = new System.Drawing.Size(863, 61);
            this.lbl_Num.TabIndex = 2;
            this.lbl_Num.Text = "110";
            this.lbl_Num.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_NameTitle
            // 
            this.lbl_NameTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_NameTitle.ForeColor = System.Drawing.Color.White;
            this.lbl_NameTitle.Location = new System.Drawing.Point(35, 60);
            this.lbl_NameTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_NameTitle.Name = "lbl_NameTitle";
            this.lbl_NameTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_NameTitle.Size = new System.Drawing.Size(140, 42);
            this.lbl_NameTitle.TabIndex = 0;
            this.lbl_NameTitle.Text = "我的学分";
            this.lbl_NameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AccountInformationCredit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::BralaRio.Properties.Resources.我的学分;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Controls.Add(this.panel_StartTestList);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AccountInformationCredit";
            this.Size = new System.Drawing.Size(1040, 162);
            this.panel_StartTestList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
