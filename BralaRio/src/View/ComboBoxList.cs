/*
 * Shows a drop-down selector: a bordered panel holding a label with the current item and an arrow
 * picture. Load builds an ItemSelectedFrm list form placed under the panel and copies the item
 * appearance settings into it. AddLessonImgShowItemToList then fills that form, wraps it in a
 * Popup and selects the first item. Clicking the label or arrow shows the popup, and clicking an
 * item updates the label, raises ItemSelectedCallBack and hides the popup, while popup visibility
 * changes swap the arrow image and the form's skin. Calls must come in that order: Load, then
 * AddLessonImgShowItemToList, then clicks.
 */
using PopupTool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.Properties;

namespace BralaRio.View
{
    public partial class ComboBoxList : UserControl
    {
        /// <summary>
        /// Subscribers receive the clicked item object itself, and the label shows its ToString()
        /// text.
        /// </summary>
        public delegate void ItemSelectedDelegate(object item);
        public event ItemSelectedDelegate ItemSelectedCallBack;
        /// <summary>
        /// Created in Load, so it stays null until the control has loaded.
        /// </summary>
        private ItemSelectedFrm CwSelectedFrm;
        /// <summary>
        /// Created only by AddLessonImgShowItemToList, so a click before items are added has no
        /// popup to show.
        /// </summary>
        private Popup curPopup;
        public ComboBoxList()
        {
            InitializeComponent();
            // With buffering off and ResizeRedraw plus UserPaint on, every resize repaints through
            // OnPaint, which redraws the border.
            this.SetStyle(ControlStyles.DoubleBuffer, false);//自动缓冲关闭
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);//双重缓冲关闭
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);//不允许处理windows 消息
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        /// <summary>
        /// The designer wires both the arrow and the label to this handler, so a click on either
        /// opens the list.
        /// </summary>
        private void pic_arrow_Click(object sender, EventArgs e)
        {
            curPopup.Show(this);
        }
        /// <summary>
        /// 组件加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loadListItem_load(object sender, EventArgs e)
        {
            CwSelectedFrm = new ItemSelectedFrm();//初始化下拉框窗体
            CwSelectedFrm.StartPosition = FormStartPosition.Manual;//启动时的位置由当前设置确定
            // panel_cb docks with Fill, so its Location is the control's origin; e.g. a control at
            // screen (300,200) with a 36-pixel panel puts the form at (300,236).
            Point pt = this.PointToScreen(panel_cb.Location); //获取容器在屏幕上的绝对位置
            CwSelectedFrm.Location = new Point(pt.X, pt.Y + panel_cb.Height);
            // Appearance values are copied only here, and the Item* property setters just store
            // their field, so changes after Load do not reach the form.
            CwSelectedFrm.ItemForeColor = this.itemForeColor;
            CwSelectedFrm.ItemOverForeColor = this.itemOverForeColor;
            CwSelectedFrm.ItemHeight = this.itemHeight;
            CwSelectedFrm.Size = new Size(panel_cb.Width, 50);
            // The form does not hide itself after a click; CwSelectedFrm_SelectedItem hides the
            // popup in its finally block instead.
            CwSelectedFrm.HideAfterClickItem = false;
            CwSelectedFrm.IsKeepSelectedBackColor = false;
            CwSelectedFrm.ItemOverColor = this.itemOverColor;
            CwSelectedFrm.LeftPadding = 0;
            CwSelectedFrm.TxtAlign = System.Drawing.ContentAlignment.MiddleLeft;
            CwSelectedFrm.ItemFont = this.itemFont;
            CwSelectedFrm.TopLevel = false;
            CwSelectedFrm.ClearItems();
            CwSelectedFrm.BringToFront();
            CwSelectedFrm.ItemClickHandler += CwSelectedFrm_SelectedItem;
            CwSelectedFrm.Visible = false;
            CwSelectedFrm.IsSkinCanAddToMainParent = false;
            CwSelectedFrm.IsUseScreenPoint = true;
            CwSelectedFrm.IsShowSkin = false;
            // The label and border take the property values here, so ControlBoderColor,
            // ItemForeColor and ItemFont must be set before Load to show.
            this.panel_cb.BorderColor = ControlBoderColor;
            this.lbl_SeletedItemName.ForeColor = this.ItemForeColor;
            this.lbl_SeletedItemName.Font = this.ItemFont;
        }
        /// <summary>
        /// 当下拉组件弹出框状态发生改变时展示skin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            // While the list is open the form's skin is shown and the arrow points up; on closing
            // the skin is hidden and the arrow points down again.
            if (curPopup.Visible)
            {
                CwSelectedFrm.IsShowSkin = true;
                CwSelectedFrm.StartPosition = FormStartPosition.Manual;//启动时的位置由当前设置确定
                // The skin is placed again on every opening rather than once in Load.
                CwSelectedFrm.skin.SetLocation();
                CwSelectedFrm.skin.TopMost = true;
                pic_arrow.Image = Resources.向上;
            }
            else {
                CwSelectedFrm.skin.Visible = false;
                pic_arrow.Image = Resources.向下;
            }
        }
        /// <summary>
        /// 下拉框里的列表项点击时，设置选中项的内容，并调用外部事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CwSelectedFrm_SelectedItem(object sender, EventArgs e)
        {
            // The sender is the chosen item, not a control; AddLessonImgShowItemToList also calls
            // this directly with the first item and null arguments.
            try
            {
                // A null item leaves the label and subscribers untouched, but the finally block
                // still hides the popup.
                if (sender == null) return;
                lbl_SeletedItemName.Text = sender.ToString();
                if (ItemSelectedCallBack != null) ItemSelectedCallBack(sender);
            }
            catch { }
            finally
            {
                // Runs after the early return and after any swallowed exception, so the popup
                // closes in every case; curPopup already exists here even on the first call.
                this.curPopup.Hide(); 
            }
        }

        /// <summary>
        /// 将年级绑定到容器中
        /// </summary>
        /// <param name="items"></param>
        public void AddLessonImgShowItemToList(List<object> items)
        {
            // Needs Load to have run, since CwSelectedFrm is created there, and at least one item,
            // since items[0] is selected below.
            CwSelectedFrm.AddItems(items, false);
            // A new Popup wraps the form on every call, and pic_arrow_Click shows whichever was
            // made last.
            curPopup = new Popup(this.CwSelectedFrm);
            curPopup.VisibleChanged += new EventHandler(this.curPopup_VisibleChanged);
            curPopup.DropShadowEnabled = false;
            // The first item goes through the same path as a click, so the label and
            // ItemSelectedCallBack subscribers see it at once.
            CwSelectedFrm.SetSelectedItem(items[0]);
            CwSelectedFrm_SelectedItem(items[0],null);
            // Pending window messages are processed so the label change is painted before the
            // caller continues.
            Application.DoEvents();
        }

        private void pic_arrow_MouseUp(object sender, MouseEventArgs e)
        {
            Thread.Sleep(200);
        }

        private void pic_arrow_MouseDown(object sender, MouseEventArgs e)
        {
        }

        #region 绘制边框
        //绘制边框颜色--最内层
        protected virtual void DrawBorder(Graphics g)
        {
            // A 5-pixel white pen traces the outline of rect through PaintShape.
            using (Pen p = new Pen(Color.White, 5))
            {
                PaintShape(g, p, rect);
            }
        }

        // 重写此方法实现自己的绘制过程
        protected virtual void PaintShape(Graphics g, Pen p, RectangleF rectangle)
        {
            using (GraphicsPath gp = GetRoundRect(g, rectangle))
            {
                g.DrawPath(p, gp);
            }
        }


        /// <summary>
        /// The path always starts at (0,0) and only rect's Width and Height are read; e.g. rect
        /// (-1,-1,126,38) gives a closed path from (0,0) to (126,38).
        /// </summary>
        public static GraphicsPath GetRoundRect(Graphics g, RectangleF rect)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(0, 0, rect.Width, 0);
            gp.AddLine(rect.Width, 0, rect.Width, rect.Height);
            gp.AddLine(rect.Width, rect.Height, 0, rect.Height);
            gp.AddLine(0, rect.Height, 0, 0);
            gp.CloseFigure();//方法将图形的当前点移回起始点，并通知 示没有其它线条或曲线要添加到当前图形。

            return gp;
        }
        #endregion

        #region 属性设置
        /// <summary>
        /// These fields back the Item* properties and are read in Load; the font and color defaults
        /// match the designer's label.
        /// </summary>
        [DefaultValue(null)]
        [Browsable(true)]
        [Category("Appearance")]
        [Description("下拉列表项宽度")]
        [Localizable(true)]
        private int itemHeight = 50;
        [DefaultValue(null)]
        [Description("下拉列表项字体")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("Appearance")]
        private Font itemFont = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel); 
        [DefaultValue(null)]
        [Category("Appearance")]
        [Localizable(true)]
        [Browsable(true)]
        [Description("下拉列表项字体颜色")]
        Color itemForeColor = Color.FromArgb(110, 115, 121);
        [DefaultValue(null)]
        [Category("Appearance")]
        [Localizable(true)]
        [Browsable(true)]
        [Description("下拉列表项鼠标进入字体颜色")]
        Color itemOverForeColor = Color.FromArgb(110, 115, 121);
        [DefaultValue(null)]
        [Category("Appearance")]
        [Localizable(true)]
        [Browsable(true)]
        [Description("下拉列表项鼠标进入背景颜色")]
        Color itemOverColor = Color.FromArgb(230, 230, 230);
        [DefaultValue(null)]
        [Category("Appearance")]
        [Localizable(true)]
        [Browsable(true)]
        [Description("边框颜色")]
        Color controlBoderColor = Color.FromArgb(231, 231, 231);
        #endregion

        private Color _borderColor = Color.Black; //边框颜色
        private Color _borderNoneColor = Color.Black; //边框颜色
        private int _borderWidth = 1; //边框宽度
        private int _borderSideVisualVal = 15; //显示的边框
        private bool _isRedrawBorder = true;//是否重绘边框
        /// <summary>
        /// Only DrawBorder reads this rectangle, and GetRoundRect uses only its size.
        /// </summary>
        Rectangle rect = new Rectangle(-1, -1, 126, 38);

        /// <summary>
        /// 获取或设置值，是重绘边框。
        /// </summary>
        [Description("是否重绘边框")]
        [Category("Appearance")]
        public bool IsRedrawBorder
        {
            get { return _isRedrawBorder; }
            set
            {
                _isRedrawBorder = value;
                // Each border setter invalidates so the next OnPaint draws the new border.
                Invalidate();
            }
        }
        /// <summary>
        /// 组件的边框颜色。
        /// </summary>
        [Category("Appearance")]
        [Description("组件的边框颜色。")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 未显示的边框的颜色。
        /// </summary>
        public Color BorderNoneColor
        {
            get { return _borderNoneColor; }
            set { _borderNoneColor = value; Invalidate(); }
        }

        /// <summary>
        /// 组件的边框宽度。
        /// </summary>
        [Category("Appearance")]
        [Description("组件的边框宽度。")]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set
            {
                _borderWidth = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 显示上左下右四个方向的边框
        /// </summary>
        public int BorderSideVisual
        {
            // A four-bit mask read in OnPaint: 8 left, 4 top, 2 right, 1 bottom. Values outside 0
            // to 15 fall back to 15, all sides; e.g. 10 is 8|2, left and right.
            set
            {
                if (value < 0 || value > 15)
                {
                    _borderSideVisualVal = 15;
                }
                else
                {
                    _borderSideVisualVal = value;
                }
                Invalidate();
            }
            get
            {
                return _borderSideVisualVal;
            }
        }
       
        /// <summary>
        /// 立即改变组件的边框情况及边框颜色
        /// </summary>
        /// <param name="side">需要显示的边框</param>
        /// <param name="bodercolor">边框颜色</param>
        public void SetValAtOnce(int side, Color bodercolor)
        {
            // With this control's own BorderStyle set to None, OnPaint skips its own border and
            // only panel_cb's border, now in the given color, shows.
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            panel_cb.BorderNoneColor = bodercolor;
            panel_cb.BorderColor = bodercolor;
            panel_cb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
        [DllImport("user32.dll")]
        static extern IntPtr GetWindowDC(IntPtr hwnd);
        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        /// <summary>
        /// 激发 Paint 事件。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)//边框重绘
        {
            // The border is drawn only for FixedSingle style. GetWindowDC returns a DC for the
            // whole window, non-client area included, so the rectangle from (0,0) covers the outer
            // frame.
            if (BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle && this.Handle != IntPtr.Zero)
            {
                try
                {
                    IntPtr hDC = GetWindowDC(this.Handle);  //获得DC
                    Graphics dc = Graphics.FromHdc(hDC); //由DC得到Graphics对象
                    // Sides whose bit is clear in BorderSideVisual get _borderNoneColor instead of
                    // _borderColor.
                    Color cl = (BorderSideVisual & 0x08) == 0x08 ? _borderColor : _borderNoneColor;
                    Color ct = (BorderSideVisual & 0x04) == 0x04 ? _borderColor : _borderNoneColor;
                    Color cr = (BorderSideVisual & 0x02) == 0x02 ? _borderColor : _borderNoneColor;
                    Color cb = (BorderSideVisual & 0x01) == 0x01 ? _borderColor : _borderNoneColor;

                    ControlPaint.DrawBorder(dc,
                        new Rectangle(0, 0, Width, Height),
                        cl, _borderWidth, ButtonBorderStyle.Solid,
                        ct, _borderWidth, ButtonBorderStyle.Solid,
                        cr, _borderWidth, ButtonBorderStyle.Solid,
                        cb, _borderWidth, ButtonBorderStyle.Solid);

                    // The Graphics built on the DC is disposed before the DC is released.
                    dc.Dispose();
                    ReleaseDC(Handle, hDC);
                }
                catch
                {

                }
            }
            // The base call raises the Paint event after the border is drawn.
            base.OnPaint(e);
        }
        #region 属性集合
        /// <summary>
        /// Like the properties below, this only stores the field and does not invalidate; the value
        /// takes effect when Load copies it.
        /// </summary>
        public new int ItemHeight
        {
            set
            {
                itemHeight = value;
            }
            get
            {
                return itemHeight;
            }
        }
        public new Font ItemFont
        {
            set
            {
                itemFont = value;
            }
            get
            {
                return itemFont;
            }
        }
        public new Color ItemForeColor
        {
            set
            {
                itemForeColor = value;
            }
            get
            {
                return itemForeColor;
            }
        }
        public new Color ItemOverForeColor
        {
            set
            {
                itemOverForeColor = value;
            }
            get
            {
                return itemOverForeColor;
            }
        }
        public new Color ItemOverColor
        {
            set
            {
                itemOverColor = value;
            }
            get
            {
                return itemOverColor;
            }
        }
        public new Color ControlBoderColor
        {
            set
            {
                controlBoderColor = value;
            }
            get
            {
                return controlBoderColor;
            }
        }
        #endregion
    }
}
