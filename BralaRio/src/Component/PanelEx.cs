/*
 * Replaces the single-line frame of a Panel with a border drawn in code, choosing each side's
 * colour from a four-bit mask. Bit 8 is left, 4 top, 2 right and 1 bottom. A side whose bit is set
 * gets BorderColor, the others get BorderNoneColor, and all sides use BorderWidth. The border is
 * drawn only while BorderStyle is FixedSingle, and every property setter invalidates so the next
 * OnPaint repaints it. SetValAtOnce changes the mask and colour together and switches the style to
 * FixedSingle so the border appears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using CCWin;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BralaRio.Component
{
    public class PanelEx : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Values of BorderSideVisual by side.
        /// </summary>
        public static class BordInfo
        {
            /// <summary>
            /// Matches the bit OnPaint tests for the top side.
            /// </summary>
            public const int Top = 4;
        }

        /// <summary>
        /// The window DC covers the whole window including the frame, unlike the client-area
        /// Graphics in PaintEventArgs, which is how the border can be drawn over the frame.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hwnd);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        #region 属性

        private Color _borderColor = Color.Black;
        private Color _borderNoneColor = Color.Black;
        private int _borderWidth = 1;
        /// <summary>
        /// 15 sets all four bits, so every side starts with _borderColor.
        /// </summary>
        private int _borderSideVisualVal = 15;
        private bool _isRedrawBorder = true;

        #endregion

        #region 公开属性及方法

        /// <summary>
        /// 获取或设置一个值，该值指示是否重画边框
        /// </summary>
        [Category("Appearance"), Description("是否重绘边框")]
        public bool IsRedrawBorder
        {
            get { return _isRedrawBorder; }
            set
            {
                _isRedrawBorder = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置组件的边框颜色。
        /// </summary>
        [Category("Appearance"), Description("组件的边框颜色。")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置组件的边框颜色。
        /// </summary>
        public Color BorderNoneColor
        {
            get
            {
                return _borderNoneColor;
            }
            set
            {
                _borderNoneColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置组件的边框宽度。
        /// </summary>
        [Category("Appearance"), Description("组件的边框宽度。")]
        public int BorderWidth
        {
            get
            {
                return _borderWidth;
            }
            set
            {
                _borderWidth = value;
                this.Invalidate();
            }
        }

        public int BorderSideVisual
        {
            get
            {
                return _borderSideVisualVal;
            }
            set
            {
                // Values outside 0..15 reset to all sides: 16 and -1 both become 15.
                if (value < 0 || value > 15)
                {
                    _borderSideVisualVal = 15;
                }
                else
                {
                    _borderSideVisualVal = value;
                }
                this.Invalidate();
            }
        }

        public void SetValAtOnce(int side, Color bodercolor)
        {
            // There is no range check here, unlike the BorderSideVisual setter; OnPaint tests only
            // the low four bits, so 20 (16 + 4) colours just the top.
            _borderSideVisualVal = side;
            _borderColor = bodercolor;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Invalidate();
        }
        #endregion

        #region 构造方法
        public PanelEx()
            : base()
        {
            // Double buffering is off, so OnPaint draws straight to the window rather than into an
            // off-screen buffer.
            base.SetStyle(ControlStyles.DoubleBuffer, false);
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            // ResizeRedraw repaints the whole control on every resize, so the border follows the
            // new edges.
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        #endregion

        #region 重写方法
        protected override void OnPaint(PaintEventArgs e)
        {
            // The custom border is drawn only for FixedSingle; with None or Fixed3D the panel
            // paints as a plain Panel.
            if (this.BorderStyle == BorderStyle.FixedSingle && this.Handle != IntPtr.Zero)
            {
                try
                {
                    IntPtr hdc = GetWindowDC(this.Handle);
                    Graphics g = Graphics.FromHdc(hdc);
                    // Each side tests its own bit of the mask: with BorderSideVisual 5 (4 + 1),
                    // top and bottom use _borderColor while left and right use _borderNoneColor.
                    Color left = (BorderSideVisual & 8) == 8 ? _borderColor : _borderNoneColor;
                    Color top = (BorderSideVisual & 4) == 4 ? _borderColor : _borderNoneColor;
                    Color right = (BorderSideVisual & 2) == 2 ? _borderColor : _borderNoneColor;
                    Color bottom = (BorderSideVisual & 1) == 1 ? _borderColor : _borderNoneColor;
                    // The rectangle spans the full window size, so each side is drawn from the
                    // outer edge inward, BorderWidth pixels deep, over the frame drawn for
                    // FixedSingle.
                    ControlPaint.DrawBorder(g, new Rectangle(0, 0, this.Width, this.Height),
                        left, _borderWidth, ButtonBorderStyle.Solid,//左边
                        top, _borderWidth, ButtonBorderStyle.Solid,//上边
                        right, _borderWidth, ButtonBorderStyle.Solid,//右边
                        bottom, _borderWidth, ButtonBorderStyle.Solid);//底边
                    // The Graphics wraps the DC, so it is disposed before the DC is returned to
                    // the window with ReleaseDC.
                    g.Dispose();
                    ReleaseDC(this.Handle, hdc);
                }
                catch
                {
                }

            }
            // The base call paints the client area and raises Paint after the border is drawn.
            base.OnPaint(e);
        }
        #endregion
    }
}
