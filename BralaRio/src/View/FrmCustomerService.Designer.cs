using BralaRio.UserCtrl;

namespace BralaRio.View
{
    partial class FrmCustomerService
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_questionTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel_ContactRole = new System.Windows.Forms.Panel();
            this.roleOnlineConsulting = new BralaRio.UserCtrl.RoleItemControl();
            this.roleTeacherCharge = new BralaRio.UserCtrl.RoleItemControl();
            this.panel_help = new System.Windows.Forms.Panel();
            this.lbl_Close = new System.Windows.Forms.Label();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.fly_questionBody = new System.Windows.Forms.FlowLayoutPanel();
            this.onlineConsult = new BralaRio.View.OnlineConsulting();
            this.panel_tipInfo = new System.Windows.Forms.Panel();
            this.lbl_contactInfo = new System.Windows.Forms.Label();
            this.panel_questionTitle.SuspendLayout();
            this.panel_ContactRole.SuspendLayout();
            this.panel_help.SuspendLayout();
            this.panel_tipInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_questionTitle
            // 
            this.panel_questionTitle.BackColor = System.Drawing.Color.White;
            this.panel_questionTitle.Controls.Add(this.lblTitle);
            this.panel_questionTitle.Location = new System.Drawing.Point(0, 146);
            this.panel_questionTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panel_questionTitle.Name = "panel_questionTitle";
            this.panel_questionTitle.Size = new System.Drawing.Size(338, 30);
            this.panel_questionTitle.TabIndex = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(20, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 23);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "常见问题";
            // 
            // panel_ContactRole
            // 
            this.panel_ContactRole.BackColor = System.Drawing.Color.White;
            this.panel_ContactRole.Controls.Add(this.roleOnlineConsulting);
            this.panel_ContactRole.Controls.Add(this.roleTeacherCharge);
            this.panel_ContactRole.Location = new System.Drawing.Point(0, 36);
            this.panel_ContactRole.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ContactRole.Name = "panel_ContactRole";
            this.panel_ContactRole.Size = new System.Drawing.Size(338, 110);
            this.panel_ContactRole.TabIndex = 3;
            // 
            // roleOnlineConsulting
            // 
            this.roleOnlineConsulting.BackColor = System.Drawing.Color.White;
            this.roleOnlineConsulting.BorderColor = System.Drawing.Color.Empty;
            this.roleOnlineConsulting.BorderTransparent = 0;
            this.roleOnlineConsulting.BorderWidth = 1;
            this.roleOnlineConsulting.ControlSize = new System.Drawing.Size(66, 66);
            this.roleOnlineConsulting.FocusColor = System.Drawing.Color.Empty;
            this.roleOnlineConsulting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.roleOnlineConsulting.ItemImage = global::BralaRio.Properties.Resources.在线咨询;
            this.roleOnlineConsulting.ItemName = "在线咨询";
            this.roleOnlineConsulting.LblNameLocation = new System.Drawing.Point(14, 50);
            this.roleOnlineConsulting.Location = new System.Drawing.Point(199, 22);
            this.roleOnlineConsulting.Margin = new System.Windows.Forms.Padding(0);
            this.roleOnlineConsulting.Name = "roleOnlineConsulting";
            this.roleOnlineConsulting.PicboxItemLocation = new System.Drawing.Point(25, 10);
            this.roleOnlineConsulting.Radius = 6;
            this.roleOnlineConsulting.Size = new System.Drawing.Size(80, 80);
            this.roleOnlineConsulting.TabIndex = 1;
            this.roleOnlineConsulting.Text = "在线咨询";
            this.roleOnlineConsulting.TextFont = new System.Drawing.Font("Microsoft YaHei UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.roleOnlineConsulting.TextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(174)))), ((int)(((byte)(185)))));
            this.roleOnlineConsulting.Click += new System.EventHandler(this.role_Click);
            this.roleOnlineConsulting.MouseEnter += new System.EventHandler(this.role_MouseEnter);
            this.roleOnlineConsulting.MouseLeave += new System.EventHandler(this.role_MouseLeave);
            // 
            // roleTeacherCharge
            // 
            this.roleTeacherCharge.BackColor = System.Drawing.Color.White;
            this.roleTeacherCharge.BorderColor = System.Drawing.Color.Empty;
            this.roleTeacherCharge.BorderTransparent = 0;
            this.roleTeacherCharge.BorderWidth = 1;
            this.roleTeacherCharge.ControlSize = new System.Drawing.Size(66, 66);
            this.roleTeacherCharge.FocusColor = System.Drawing.Color.Empty;
            this.roleTeacherCharge.ForeColor = System.Drawing.Color.Black;
            this.roleTeacherCharge.ItemImage = global::BralaRio.Properties.Resources.联系班主任;
            this.roleTeacherCharge.ItemName = "联系教务";
            this.roleTeacherCharge.LblNameLocation = new System.Drawing.Point(14, 50);
            this.roleTeacherCharge.Location = new System.Drawing.Point(53, 22);
            this.roleTeacherCharge.Margin = new System.Windows.Forms.Padding(0);
            this.roleTeacherCharge.Name = "roleTeacherCharge";
            this.roleTeacherCharge.PicboxItemLocation = new System.Drawing.Point(20, 10);
            this.roleTeacherCharge.Radius = 6;
            this.roleTeacherCharge.Size = new System.Drawing.Size(80, 80);
            this.roleTeacherCharge.TabIndex = 0;
            this.roleTeacherCharge.Text = "联系教务";
            this.roleTeacherCharge.TextFont = new System.Drawing.Font("Microsoft YaHei UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.roleTeacherCharge.TextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(174)))), ((int)(((byte)(185)))));
            this.roleTeacherCharge.Click += new System.EventHandler(this.role_Click);
            this.roleTeacherCharge.MouseEnter += new System.EventHandler(this.role_MouseEnter);
            this.roleTeacherCharge.MouseLeave += new System.EventHandler(this.role_MouseLeave);
            // 
            // panel_help
            // 
            this.panel_help.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel_help.Controls.Add(this.lbl_Close);
            this.panel_help.Controls.Add(this.lbl_Title);
            this.panel_help.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_help.Location = new System.Drawing.Point(0, 0);
            this.panel_help.Margin = new System.Windows.Forms.Padding(0);
            this.panel_help.Name = "panel_help";
            this.panel_help.Size = new System.Drawing.Size(333, 36);
            this.panel_help.TabIndex = 2;
            // 
            // lbl_Close
            // 
            this.lbl_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Close.Image = global::BralaRio.Properties.Resources.closeDefault;
            this.lbl_Close.Location = new System.Drawing.Point(295, 0);
            this.lbl_Close.Name = "lbl_Close";
            this.lbl_Close.Size = new System.Drawing.Size(38, 36);
            this.lbl_Close.TabIndex = 1;
            this.lbl_Close.Click += new System.EventHandler(this.lbl_Close_Click);
            this.lbl_Close.MouseEnter += new System.EventHandler(this.lbl_Close_MouseEnter);
            this.lbl_Close.MouseLeave += new System.EventHandler(this.lbl_Close_MouseLeave);
            // 
            // lbl_Title
            // 
            this.lbl_Title.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Title.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Title.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Title.Location = new System.Drawing.Point(104, 7);
            this.lbl_Title.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(120, 20);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "咨询与反馈";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fly_questionBody
            // 
            this.fly_questionBody.AutoSize = true;
            this.fly_questionBody.BackColor = System.Drawing.Color.White;
            this.fly_questionBody.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fly_questionBody.Location = new System.Drawing.Point(0, 176);
            this.fly_questionBody.Margin = new System.Windows.Forms.Padding(0);
            this.fly_questionBody.Name = "fly_questionBody";
            this.fly_questionBody.Size = new System.Drawing.Size(333, 262);
            this.fly_questionBody.TabIndex = 4;
            // 
            // onlineConsult
            // 
            this.onlineConsult.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.onlineConsult.Location = new System.Drawing.Point(0, 0);
            this.onlineConsult.Name = "onlineConsult";
            this.onlineConsult.Size = new System.Drawing.Size(335, 382);
            this.onlineConsult.TabIndex = 0;
            // 
            // panel_tipInfo
            // 
            this.panel_tipInfo.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel_tipInfo.Controls.Add(this.lbl_contactInfo);
            this.panel_tipInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tipInfo.Location = new System.Drawing.Point(0, 36);
            this.panel_tipInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panel_tipInfo.Name = "panel_tipInfo";
            this.panel_tipInfo.Size = new System.Drawing.Size(333, 36);
            this.panel_tipInfo.TabIndex = 3;
            // 
            // lbl_contactInfo
            // 
            this.lbl_contactInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_contactInfo.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbl_contactInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_contactInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_contactInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_contactInfo.Location = new System.Drawing.Point(0, 0);
            this.lbl_contactInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_contactInfo.Name = "lbl_contactInfo";
            this.lbl_contactInfo.Size = new System.Drawing.Size(338, 36);
            this.lbl_contactInfo.TabIndex = 0;
            this.lbl_contactInfo.Text = "咨询与反馈";
            this.lbl_contactInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmCustomerService
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(333, 430);
            this.Controls.Add(this.panel_tipInfo);
            this.Controls.Add(this.fly_questionBody);
            this.Controls.Add(this.panel_questionTitle);
            this.Controls.Add(this.panel_ContactRole);
            this.Controls.Add(this.panel_help);
            this.Controls.Add(this.onlineConsult);
            this.Name = "FrmCustomerService";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmCustomerService";
            this.Load += new System.EventHandler(this.FrmCustomerService_Load);
            this.panel_questionTitle.ResumeLayout(false);
            this.panel_ContactRole.ResumeLayout(false);
            this.panel_help.ResumeLayout(false);
            this.panel_tipInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_help;
        private System.Windows.Forms.Label lbl_Close;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Panel panel_ContactRole;
        private System.Windows.Forms.FlowLayoutPanel fly_questionBody;
        private RoleItemControl roleTeacherCharge;//老师角色选择控件
        private RoleItemControl roleOnlineConsulting;//在线咨询控件
        private System.Windows.Forms.Panel panel_questionTitle;
        private System.Windows.Forms.Label lblTitle;
        private BralaRio.View.OnlineConsulting onlineConsult;
        private System.Windows.Forms.Panel panel_tipInfo;
        private System.Windows.Forms.Label lbl_contactInfo;
    }
}
