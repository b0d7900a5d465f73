/*
 * A drop-down selector: a rounded panel shows the current item's text beside an arrow picture, and
 * clicking the arrow opens a popup that hosts an ItemSelectedFrm list. PlayBackList_Load builds
 * and styles the list form. One of the two Add methods must run after it, because they fill the
 * list and create the popup that the arrow click and the selection handler use. Picking an item
 * updates the label, raises ItemSelectedCallBack and hides the popup. The popup's visibility also
 * switches the arrow image and the list's skin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.Properties;

namespace BralaRio.View
{
    public class PlayBackList : UserControl
    {
        private List<string> itemlist = new List<string>();

        public delegate void ItemSelectedDelegate(object item);

        /// <summary>
        /// Raised with the chosen item object. It is also raised for items[0] each time an Add
        /// method runs.
        /// </summary>
        public event ItemSelectedDelegate ItemSelectedCallBack;

        public PlayBackList()
        {
            InitializeComponent();
        }

        private void PlayBackList_Load(object sender, EventArgs e)
        {
            CwSelectedFrm = new ItemSelectedFrm();
            CwSelectedFrm.StartPosition = FormStartPosition.Manual;
            // Places the list in screen coordinates directly under the panel. For example, with
            // the panel's origin at screen (100,200) and a height of 39, the list opens at
            // (100,239).
            Point p = this.PointToScreen(panel_cb.Location);
            CwSelectedFrm.Location = new Point(p.X, p.Y + panel_cb.Height);
            CwSelectedFrm.ItemForeColor = Color.FromArgb(39, 36, 35);
            CwSelectedFrm.ItemOverForeColor = Color.FromArgb(244, 102, 75);
            CwSelectedFrm.ItemHeight = 30;
            CwSelectedFrm.Size = new Size(panel_cb.Width - 10, 50);
            CwSelectedFrm.HideAfterClickItem = false;
            CwSelectedFrm.IsKeepSelectedBackColor = false;
            CwSelectedFrm.ItemOverColor = Color.FromArgb(25, 244, 102, 75);
            CwSelectedFrm.LeftPadding = 0;
            CwSelectedFrm.TxtAlign = ContentAlignment.MiddleLeft;
            CwSelectedFrm.ItemFont = new System.Drawing.Font("Microsoft YaHei UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            CwSelectedFrm.TopLevel = false;
            CwSelectedFrm.ClearItems();
            CwSelectedFrm.BringToFront();
            // HideAfterClickItem is false, so the popup is closed by this handler's finally block
            // instead.
            CwSelectedFrm.ItemClickHandler += new EventHandler(CwSelectedFrm_SelectedItem);
            CwSelectedFrm.Visible = false;
            CwSelectedFrm.IsSkinCanAddToMainParent = false;
            CwSelectedFrm.IsUseScreenPoint = true;
            CwSelectedFrm.IsShowSkin = false;
        }

        /// <summary>
        /// CwSelectedFrm is created in Load, and curPopup is created by the Add methods.
        /// </summary>
        ItemSelectedFrm CwSelectedFrm;
        PopupTool.Popup curPopup;

        /// <summary>
        /// The sender is the clicked item itself, and its ToString text becomes the label.
        /// Exceptions from the callback are swallowed, and the finally block hides the popup in
        /// every case.
        /// </summary>
        private void CwSelectedFrm_SelectedItem(object sender, EventArgs e)
        {
            try
            {
                object o = sender;
                if (o == null) return;
                lbl_SeletedItemName.Text = o.ToString();
                ItemSelectedCallBack?.Invoke(o);
            }
            catch { }
            finally
            {
                curPopup.Hide();
            }
        }

        /// <summary>
        /// 设置播放列表项
        /// </summary>
        /// <param name="items"></param>
        public void AddPlayBackTypeToList(List<object> items)
        {
            // Each call builds a new popup and wires its VisibleChanged event. The call then
            // selects items[0] and runs the selection handler, so the label and subscribers match
            // the first item. An empty list throws on items[0].
            CwSelectedFrm.AddItems(items, false);
            curPopup = new PopupTool.Popup(CwSelectedFrm);
            curPopup.VisibleChanged += curPopup_VisibleChanged;
            curPopup.DropShadowEnabled = false;
            CwSelectedFrm.SetSelectedItem(items[0]);
            CwSelectedFrm_SelectedItem(items[0], null);
            Application.DoEvents();
        }

        /// <summary>
        /// 设置视频列表项
        /// </summary>
        /// <param name="items"></param>
        public void AddItemTypeToList(List<object> items)
        {
            // Works the same way as AddPlayBackTypeToList for the video item list.
            CwSelectedFrm.AddItems(items, false);
            curPopup = new PopupTool.Popup(CwSelectedFrm);
            curPopup.VisibleChanged += curPopup_VisibleChanged;
            curPopup.DropShadowEnabled = false;
            CwSelectedFrm.SetSelectedItem(items[0]);
            CwSelectedFrm_SelectedItem(items[0], null);
            Application.DoEvents();
        }

        /// <summary>
        /// Showing the popup turns on the list's skin, positions it as topmost and flips the arrow
        /// up. Hiding it hides the skin and flips the arrow down.
        /// </summary>
        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (curPopup.Visible)
            {
                CwSelectedFrm.IsShowSkin = true;
                CwSelectedFrm.StartPosition = FormStartPosition.Manual;
                CwSelectedFrm.skin.SetLocation();
                CwSelectedFrm.skin.TopMost = true;
                pic_arrow.Image = Resources.向上;
            }
            else
            {
                CwSelectedFrm.skin.Visible = false;
                pic_arrow.Image = Resources.向下;
            }
        }
        private void pic_arrow_Click(object sender, EventArgs e)
        {
            curPopup.Show(this);
        }
        private void pic_arrow_MouseUp(object sender, MouseEventArgs e)
        {
            System.Threading.Thread.Sleep(200);
        }

        /// <summary>
        /// This handler and the next one are the ones wired to pic_arrow in InitializeComponent.
        /// </summary>
        private void pic_arrow_Click_1(object sender, EventArgs e)
        {
            curPopup.Show(this);
        }

        /// <summary>
        /// Blocks the UI thread for 200 ms after each mouse release on the arrow.
        /// </summary>
        private void pic_arrow_MouseUp_1(object sender, MouseEventArgs e)
        {
            System.Threading.Thread.Sleep(200);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // The region is rebuilt on every paint, so the rounded shape follows the current size.
            Round(this.Region);
        }
        public void Round(Region region)
        {
            // The shape comes from this.Width and this.Height; the region argument is not read.
            // Four 40 px arcs, starting at the top-left and going clockwise, are joined by
            // CloseAllFigures into a rounded rectangle.
            GraphicsPath clientPath = new GraphicsPath();
            int x = 0, y = 0, nWidth = this.Width, nHeight = this.Height, arcsize = 40;
            if (arcsize <= 0)
            {
                return;
            }

            clientPath.AddArc(x, y, arcsize, arcsize, 180, 90);
            clientPath.AddArc(nWidth - arcsize, y, arcsize, arcsize, 270, 90);
            clientPath.AddArc(nWidth - arcsize, nHeight - arcsize, arcsize, arcsize, 0, 90);
            clientPath.AddArc(x, nHeight - arcsize, arcsize, arcsize, 90, 90);
            clientPath.CloseAllFigures();
            this.Region = new Region(clientPath);
            clientPath.Dispose();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel fills the control, the label sits on the left with the default text, and the
        /// arrow is anchored top-right.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_cb = new BralaRio.Component.PanelEx();
            this.pic_arrow = new System.Windows.Forms.PictureBox();
            this.lbl_SeletedItemName = new System.Windows.Forms.Label();
            this.panel_cb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_cb
            // 
            this.panel_cb.BorderColor = System.Drawing.Color.FromArgb(38, 191, 178, 176);
            this.panel_cb.BorderNoneColor = System.Drawing.Color.FromArgb(38, 191, 178, 176);
            this.panel_cb.BorderSideVisual = 15;
            this.panel_cb.BorderWidth = 1;
            this.panel_cb.Controls.Add(this.pic_arrow);
            this.panel_cb.Controls.Add(this.lbl_SeletedItemName);
            this.panel_cb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cb.IsRedrawBorder = true;
            this.panel_cb.Location = new System.Drawing.Point(0, 0);
            this.panel_cb.Margin = new System.Windows.Forms.Padding(4);
            this.panel_cb.Name = "panel_cb";
            this.panel_cb.Size = new System.Drawing.Size(98, 39);
            this.panel_cb.TabIndex = 6;
            // 
            // pic_arrow
            // 
            this.pic_arrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_arrow.BackColor = System.Drawing.Color.Transparent;
            this.pic_arrow.Image = Resources.向下;
            this.pic_arrow.Location = new System.Drawing.Point(61, 0);
            this.pic_arrow.Margin = new System.Windows.Forms.Padding(4);
            this.pic_arrow.Name = "pic_arrow";
            this.pic_arrow.Size = new System.Drawing.Size(31, 39);
            this.pic_arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_arrow.TabIndex = 1;
            this.pic_arrow.TabStop = false;
            this.pic_arrow.Click += new System.EventHandler(this.pic_arrow_Click_1);
            this.pic_arrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_arrow_MouseUp_1);
            // 
            // lbl_SeletedItemName
            // 
            this.lbl_SeletedItemName.AutoSize = true;
            this.lbl_SeletedItemName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SeletedItemName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SeletedItemName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_SeletedItemName.ForeColor = System.Drawing.Color.FromArgb(39, 36, 35);
            this.lbl_SeletedItemName.Location = new System.Drawing.Point(13, 10);
            this.lbl_SeletedItemName.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.lbl_SeletedItemName.Name = "lbl_SeletedItemName";
            this.lbl_SeletedItemName.Size = new System.Drawing.Size(37, 20);
            this.lbl_SeletedItemName.TabIndex = 2;
            this.lbl_SeletedItemName.Text = "全部";
            this.lbl_SeletedItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PlayBackList
            // 
            this.Controls.Add(this.panel_cb);
            this.Name = "PlayBackList";
            this.Size = new System.Drawing.Size(98, 39);
            this.Load += new System.EventHandler(this.PlayBackList_Load);
            this.panel_cb.ResumeLayout(false);
            this.panel_cb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbl_SeletedItemName;
        private System.Windows.Forms.PictureBox pic_arrow;
        private BralaRio.Component.PanelEx panel_cb;
    }

}
