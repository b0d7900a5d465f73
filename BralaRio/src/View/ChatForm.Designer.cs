namespace BralaRio.View
{
    partial class ChatForm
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            CCWin.SkinControl.ChatListItem chatListItem1 = new CCWin.SkinControl.ChatListItem();
            this.chatShow = new CCWin.SkinControl.ChatListBox();
            this.panel_chatbody = new System.Windows.Forms.Panel();
            this.panel_Body = new System.Windows.Forms.Panel();
            this.ssc_main = new CCWin.SkinControl.SkinSplitContainer();
            this.panel_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssc_main)).BeginInit();
            this.ssc_main.Panel1.SuspendLayout();
            this.ssc_main.Panel2.SuspendLayout();
            this.ssc_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // chatShow
            // 
            this.chatShow.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.chatShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chatShow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chatShow.ForeColor = System.Drawing.Color.Black;
            this.chatShow.FriendsMobile = false;
            this.chatShow.ItemMouseOnColor = System.Drawing.Color.FromArgb(226, 230, 238);
            chatListItem1.Bounds = new System.Drawing.Rectangle(0, 1, 250, 25);
            chatListItem1.IsOpen = true;
            chatListItem1.IsTwinkleHide = true;
            chatListItem1.OwnerChatListBox = this.chatShow;
            chatListItem1.Tag = null;
            chatListItem1.Text = "联系人";
            chatListItem1.TwinkleSubItemNumber = 0;
            this.chatShow.Items.AddRange(new CCWin.SkinControl.ChatListItem[] {
            chatListItem1});
            this.chatShow.ListSubItemMenu = null;
            this.chatShow.Location = new System.Drawing.Point(0, 0);
            this.chatShow.Name = "chatShow";
            this.chatShow.SelectSubItem = null;
            this.chatShow.Size = new System.Drawing.Size(250, 665);
            this.chatShow.SubItemColor = System.Drawing.Color.White;
            this.chatShow.SubItemMenu = null;
            this.chatShow.SubItemMouseOnColor = System.Drawing.Color.FromArgb(226, 230, 238);
            this.chatShow.SubItemSelectColor = System.Drawing.Color.FromArgb(226, 230, 238);
            this.chatShow.TabIndex = 1;
            this.chatShow.ClickSubItem += new CCWin.SkinControl.ChatListBox.ChatListClickEventHandler(this.chatShow_ClickSubItem);
            // 
            // panel_chatbody
            // 
            this.panel_chatbody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_chatbody.Location = new System.Drawing.Point(0, 0);
            this.panel_chatbody.Name = "panel_chatbody";
            this.panel_chatbody.Size = new System.Drawing.Size(683, 665);
            this.panel_chatbody.TabIndex = 2;
            // 
            // panel_Body
            // 
            this.panel_Body.Controls.Add(this.ssc_main);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(0, 0);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(937, 665);
            this.panel_Body.TabIndex = 3;
            // 
            // ssc_main
            // 
            this.ssc_main.Cursor = System.Windows.Forms.Cursors.Default;
            this.ssc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ssc_main.LineBack = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ssc_main.LineBack2 = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ssc_main.Location = new System.Drawing.Point(0, 0);
            this.ssc_main.Name = "ssc_main";
            // 
            // ssc_main.Panel1
            // 
            this.ssc_main.Panel1.Controls.Add(this.chatShow);
            this.ssc_main.Panel1MinSize = 100;
            // 
            // ssc_main.Panel2
            // 
            this.ssc_main.Panel2.Controls.Add(this.panel_chatbody);
            this.ssc_main.Size = new System.Drawing.Size(937, 665);
            this.ssc_main.SplitterDistance = 250;
            this.ssc_main.SplitterWidth = 2;
            this.ssc_main.TabIndex = 3;
            // 
            // ChatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Body);
            this.Name = "ChatForm";
            this.Size = new System.Drawing.Size(937, 665);
            this.Load += new System.EventHandler(this.ChatForm_Load);
            this.panel_Body.ResumeLayout(false);
            this.ssc_main.Panel1.ResumeLayout(false);
            this.ssc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ssc_main)).EndInit();
            this.ssc_main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.ChatListBox chatShow;
        private System.Windows.Forms.Panel panel_chatbody;
        private System.Windows.Forms.Panel panel_Body;
        private CCWin.SkinControl.SkinSplitContainer ssc_main;
    }
}
