/*
 * A borderless, semi-transparent panel with rounded corners that forwards mouse wheel and click
 * events to subscribers only when they land inside two fixed client areas. The constructor routes
 * MouseWheel and MouseClick into the transfer methods, which filter by coordinates before raising
 * the public events. Each resize rebuilds the window region.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BralaRio.Properties;

namespace BralaRio.ChatRoom
{
    public class ChatRoomShadow : System.Windows.Forms.Form
    {
        public delegate void transferMouseWheelEventHandler(MouseEventArgs e);
        public delegate void transferMouseClickEventHandler(MouseEventArgs e);
        public event transferMouseWheelEventHandler transferMouseWheelEventCallback;
        public event transferMouseClickEventHandler transferMouseClickEventCallback;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt_close;

        public ChatRoomShadow()
        {
            InitializeComponent();
            this.Opacity = 0.7;

            this.MouseWheel += new MouseEventHandler(transferMouseWheelEvent);
            this.MouseClick += new MouseEventHandler(transferMouseClickEvent);
        }

        public void transferMouseWheelEvent(object sender, MouseEventArgs e)
        {
            // Forwards only when X is 6 to 273 and Y is 37 to 196, because the bounds are
            // exclusive; a wheel at Y = 36 or Y = 197 is dropped.
            if (5 >= e.X || e.X >= 274 || 36 >= e.Y || e.Y >= 197)
            {
                return;
            }

            // The event is null while nobody subscribes, so raising it without this check would
            // throw.
            if (null != transferMouseWheelEventCallback)
            {
                transferMouseWheelEventCallback(e);
            }
        }

        public void transferMouseClickEvent(object sender, MouseEventArgs e)
        {
            // Clicks use the band below the wheel area: X 6 to 273 and Y 211 to 291, which stops
            // just short of the 292-pixel client height.
            if (5 >= e.X || e.X >= 274 || 210 >= e.Y || e.Y >= 292)
            {
                return;
            }

            if (null != transferMouseClickEventCallback)
            {
                transferMouseClickEventCallback(e);
            }
        }

        private void ChatRoomShadow_Resize(object sender, EventArgs e)
        {
            SetWindowRegion();
        }

        /// <summary>
        /// Rebuilds the region from the current Width and Height, so the rounded clipping follows
        /// every resize.
        /// </summary>
        public void SetWindowRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(rect, 12);
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// Traces the outline clockwise from the top-left. Each corner is a 90-degree arc inside a
        /// square of side 2 × cornerRadius, and CloseFigure joins the end back to the start. At
        /// width 290 and radius 12, the top-right arc spans X 266 to 290.
        /// </summary>
        public System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(RectangleF rect, int cornerRadius)
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            gp.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            gp.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            gp.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            gp.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            gp.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            gp.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            gp.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// Only hides the form, so it can be shown again with its subscribers intact.
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Visible = false;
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
            this.bt_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(19, 19, 19);
            this.bt_close.BackgroundImage = Resources.closeDefault;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(258, 8);
            this.bt_close.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(20, 20);
            this.bt_close.TabIndex = 20;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // ChatRoomShadow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(19, 19, 19);
            this.ClientSize = new System.Drawing.Size(290, 292);
            this.ControlBox = false;
            this.Controls.Add(this.bt_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "ChatRoomShadow";
            this.Opacity = 0.7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.Resize += new System.EventHandler(this.ChatRoomShadow_Resize);
            this.ResumeLayout(false);
        }
    }
}
