/*
 * Draws a small rounded-corner tile holding a picture box and a text label, and turns clicks
 * anywhere on it into a parameterless callback. The public properties only store values and call
 * Invalidate; OnPaint then copies the stored image, text and positions into the two child
 * controls, so a change reaches the children only after a repaint. Clicks on either child are
 * forwarded to the tile's own Click, whose handler raises OnClickedHandle, while OnSizeChanged
 * keeps the tile square.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using BralaRio.UtilityHelper;
using BralaRio.Properties;
using System.Drawing.Drawing2D;

namespace BralaRio.UserCtrl
{
    /// <summary>
    /// 反馈界面的条目控件
    /// </summary>
    partial class RoleItemControl : System.Windows.Forms.Control
    {
        #region 属性成员
        /// <summary>
        /// DefaultValue here and on the other auto-properties only tells the designer which value
        /// to skip when serializing; the property itself starts at the type default, such as
        /// Color.Empty or 0.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Orange")]
        public Color FocusColor
        {
            get;
            set;
        }

        [Browsable(true)]
        [DefaultValue(typeof(Color), "White")]
        [Category("Appearance")]
        public new Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }


        [Description("按钮边框大小")]
        [DefaultValue(4)]
        [Category("Appearance")]
        [Browsable(true)]
        public int BorderWidth
        {
            get;
            set;
        }

        [DefaultValue(typeof(Color), "Black")]
        [Category("Appearance")]
        [Browsable(true)]
        [Description("按钮边框颜色")]
        public System.Drawing.Color BorderColor
        {
            get;
            set;
        }

        [Description("设置边框透明度：0-255")]
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(200)]
        public int BorderTransparent
        {
            get;
            set;
        }
        /// <summary>
        /// Corner radius in pixels; OnPaint builds each corner arc inside a square of side 2 *
        /// cRadius, so the default 6 gives 12x12 arc boxes.
        /// </summary>
        private int cRadius = 6;
        public int Radius//控制角的弧度
        {
            get
            {
                return this.cRadius;
            }
            set
            {
                this.cRadius = value;
                base.Invalidate();
            }
        }

        public Size ctlSize = new Size(66, 66); //小的尺寸主要用于欢迎界面
        public System.Drawing.Size ControlSize //小的尺寸主要用于欢迎界面
        {
            get
            {
                return this.ctlSize;
            }
            set
            {
                this.ctlSize = value;
                base.Invalidate();
            }
        }

        public Point picboxItemLocation = new Point(21, 10); //控件相对父控件的位置
        public System.Drawing.Point PicboxItemLocation //控件相对父控件的位置
        {
            get
            {
                return this.picboxItemLocation;
            }
            set
            {
                this.picboxItemLocation = value;
                base.Invalidate();
            }
        }

        public Point lblNameLocation = new Point(8, 55); //控件相对父控件的位置

        public System.Drawing.Point LblNameLocation //控件相对父控件的位置
        {
            get
            {
                return this.lblNameLocation;
            }
            set
            {
                this.lblNameLocation = value;
                base.Invalidate();
            }
        }


        public Color txtForeColor = Color.FromArgb(255, 163, 174, 185); //控件文字颜色
        public System.Drawing.Color TextForeColor //控件文字颜色
        {
            get
            {
                return this.txtForeColor;
            }
            set
            {
                this.txtForeColor = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// InitializeComponent reads this for the label font; field initializers run before the
        /// constructor body, so this and the other initialized fields already hold their values
        /// when the designer code reads them.
        /// </summary>
        public Font txtFont = new Font("Microsoft YaHei UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
        public Font TextFont
        {
            get
            {
                return this.txtFont;
            }
            set
            {
                this.txtFont = value;
                base.Invalidate();
            }
        }

        private Image itemImage = Properties.Resources.联系班主任; //状态图片
        public System.Drawing.Image ItemImage
        {
            get
            {
                return this.itemImage;
            }
            set
            {
                this.itemImage = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Starts empty, and OnPaint copies it over the label's designer text, so the first paint
        /// replaces that text with an empty string unless ItemName has been set.
        /// </summary>
        public string lblName = ""; //控件文本
        [Description("控件文本")]
        [Category("Appearance")]
        public System.String ItemName
        {
            get
            {
                return this.lblName;
            }
            set
            {
                this.lblName = value;
                base.Invalidate();
            }
        }
        #endregion

        #region UI
        private Point lastLocation = Point.Empty;
        public delegate void ItemOnClickedHandle();//委托
        private event ItemOnClickedHandle itemClicked;
        public event ItemOnClickedHandle OnClickedHandle
        {
            add
            {
                itemClicked += value;
            }
            remove
            {
                itemClicked -= value;
            }
        }

        /// <summary>
        /// Chooses the border colour in OnPaint; nothing here calls Invalidate when it changes, so
        /// the new colour shows only at the next repaint.
        /// </summary>
        public bool bMouseIn;
        public bool bMouseDown;
        /// <summary>
        /// Re-entry guard for OnSizeChanged: setting Width or Height there raises OnSizeChanged
        /// again, and while the flag is false those nested calls do nothing.
        /// </summary>
        bool isSizeChangeAble = true;

        public RoleItemControl()
        {
            this.InitializeComponent();

            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes all drawing
            // happen in OnPaint into an off-screen buffer, avoiding flicker; ResizeRedraw repaints
            // the whole tile after each resize.
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);////记不清了，反正协助绘图与双缓冲等
            SetStyle(ControlStyles.Opaque, false);
            UpdateStyles(); //刷新式样 - 显示保存用户定义状态：指示是否将 Opaque、ResizeRedraw 和 UserPaint 位设置为 true。
        }

        private int lastWidth;
        private int lastHeight;
        protected override void OnHandleCreated(EventArgs e)
        {
            // Baseline for OnSizeChanged. Before a handle exists both values are 0, so an earlier
            // resize such as the designer's 66x66 counts as growth and is squared with Math.Max.
            lastWidth = Width;
            lastHeight = Height;
            lastLocation = Location;
            base.OnHandleCreated(e);
        }//保存最后的大小
        protected override void OnSizeChanged(EventArgs e)
        {
            if (isSizeChangeAble)
            {
                isSizeChangeAble = false;
                // Shrinking in either direction squares to the smaller side: from 66x66 to 50x66,
                // Width becomes min(50,66)=50, then Height min(50,66)=50.
                if (Width < lastWidth || Height < lastHeight)
                {
                    Width = Math.Min(Width, Height);
                    Height = Math.Min(Width, Height);
                }
                // Growing squares to the larger side: from 66x66 to 80x66, Width becomes
                // max(80,66)=80, then Height, using the new Width, max(80,66)=80. A size already
                // shrunk above no longer exceeds the baseline.
                if (Width > lastWidth || Height > lastHeight)
                {
                    Width = Math.Max(Width, Height);
                    Height = Math.Max(Width, Height);
                }
                lastWidth = Width;
                lastHeight = Height;
                // Only the outer call reaches base.OnSizeChanged, which raises SizeChanged once
                // the square size is final.
                base.OnSizeChanged(e);
                isSizeChangeAble = true;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The rectangle is one pixel short of the client size so the right and bottom lines
            // stay inside the drawable area: a 66x66 tile gives corners at 0,0 and 65,65.
            int borderWidth = 1;

            //绘制边框
            Rectangle rect = new Rectangle(0, 0, this.Width - borderWidth, this.Height - borderWidth);

            // Four quarter arcs, starting top-left at 180 degrees and going clockwise, joined by
            // straight edges that start cRadius in from each corner, where the previous arc ends.
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(new Rectangle(new Point(rect.X, rect.Y), new Size(2 * this.cRadius, 2 * this.cRadius)), 180, 90);
            path.AddLine(new Point(rect.X + this.cRadius, rect.Y), new Point(rect.Right - this.cRadius, rect.Y));
            path.AddArc(new Rectangle(new Point(rect.Right - 2 * this.cRadius, rect.Y), new Size(2 * this.cRadius, 2 * this.cRadius)), 270, 90);
            path.AddLine(new Point(rect.Right, rect.Y + this.cRadius), new Point(rect.Right, rect.Bottom - this.cRadius));
            path.AddArc(new Rectangle(new Point(rect.Right - 2 * this.cRadius, rect.Bottom - 2 * this.cRadius), new Size(2 * this.cRadius, 2 * this.cRadius)), 0, 90);
            path.AddLine(new Point(rect.Right - this.cRadius, rect.Bottom), new Point(rect.X + this.cRadius, rect.Bottom));
            path.AddArc(new Rectangle(new Point(rect.X, rect.Bottom - 2 * this.cRadius), new Size(2 * this.cRadius, 2 * this.cRadius)), 90, 90);
            path.AddLine(new Point(rect.X, rect.Bottom - this.cRadius), new Point(rect.X, rect.Y + this.cRadius));
            path.CloseFigure();

            // Hover draws the border in the theme colour, otherwise a fixed light grey.
            if (bMouseIn)
            {
                g.DrawPath(new Pen(UIThemeColor.MainUIColor, 1), path);
            }
            else
            {
                g.DrawPath(new Pen(Color.FromArgb(255, 218, 221, 229), 1), path);
            }

            this.itemPicBox.Image = this.ItemImage;
            this.itemPicBox.Location = this.PicboxItemLocation;
            this.itemName.Text = this.ItemName;
            this.itemName.Location = this.LblNameLocation;
        }
        #endregion

        #region 事件
        /// <summary>
        /// Calls the tile's own OnClick, which raises Click; InitializeComponent wires that to
        /// RoleItemControl_Click, so a click on the picture notifies subscribers just like a click
        /// on the tile.
        /// </summary>
        private void itemPicBox_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void itemPicBox_MouseEnter(object sender, EventArgs e)
        {
            this.OnEnter(e);
        }

        private void itemPicBox_MouseLeave(object sender, EventArgs e)
        {
            this.OnLeave(e);
        }

        private void RoleItemControl_MouseUp(object sender, MouseEventArgs e)
        {
            this.bMouseDown = false;
        }

        private void RoleItemControl_MouseDown(object sender, MouseEventArgs e)
        {
            this.bMouseDown = true;
        }

        private void itemName_Click(object sender, System.EventArgs e)
        {
            this.OnClick(e);
        }

        private void itemName_MouseEnter(object sender, EventArgs e)
        {
            this.OnEnter(e);
        }

        private void itemName_MouseLeave(object sender, EventArgs e)
        {
            this.OnLeave(e);
        }

        private void RoleItemControl_MouseHover(object sender, EventArgs e)
        {
            this.bMouseIn = true;
        }

        private void RoleItemControl_MouseLeave(object sender, EventArgs e)
        {
            this.bMouseIn = false;
        }

        private void RoleItemControl_MouseEnter(object sender, EventArgs e)
        {
            this.bMouseIn = true;
        }

        private void RoleItemControl_Click(object sender, EventArgs e)
        {
            // Click always passes this control as sender, so only a direct call with null is
            // ignored.
            if (sender == null)
                return;

            if (itemClicked != null)
                itemClicked();

            // Set after the callbacks have run, without a repaint; the highlighted border appears
            // at the next paint.
            this.bMouseIn = true;
        }
        #endregion

        #region 接口
        public void SetMouseStatus(bool bDown)
        {
            this.bMouseDown = bDown;
        }

        /// <summary>
        /// Sets the hover state that picks the border colour; it does not repaint, so call
        /// Invalidate afterwards for the change to show.
        /// </summary>
        public void SetMouseEnterStatus(bool bIn)
        {
            this.bMouseIn = bIn;
        }
        #endregion
    }
}
