/*
 * Shows a maximized, topmost, borderless overlay over the screen. On Windows NT it also becomes
 * click-through, so mouse input reaches the windows underneath. ShowFrmShieldEyeMode picks one of
 * three background colors and sets Opacity, while SetFrmShieldEyeTransparent changes only Opacity.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BralaRio.View
{
    public class FrmShieldEye : Form
    {
        #region
        /// <summary>
        /// 设置窗口可被鼠标穿透
        /// </summary>
        private const Int32 GWL_EXSTYLE = -20;

        /// <summary>
        /// This extended-style bit lets mouse input pass through the window. FrmShieldEye_Load
        /// applies it together with WS_EX_LAYERED.
        /// </summary>
        private const Int32 WS_EX_TRANSPARENT = 0x00000020;

        private const Int32 WS_EX_LAYERED = 0x00080000;

        private const Int32 LWA_ALPHA = 0x00000002; 
        #endregion

        private System.ComponentModel.IContainer components = null;

#region

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", CallingConvention = CallingConvention.Winapi)]
        private static extern Int32 GetWindowLong32(
            IntPtr hwnd,
            Int32 nIndex);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CallingConvention = CallingConvention.Winapi)]
        private static extern Int32 SetWindowLong32(
            IntPtr hwnd,
            Int32 nIndex,
            Int32 dwNewLong);
        /// <summary>
        /// Widens the 32-bit result to long. A negative style is sign-extended, and SetWindowLong's
        /// unchecked cast restores the same 32 bits.
        /// </summary>
        public static long GetWindowLong(
            IntPtr hwnd,
            Int32 nIndex)
        {
            return GetWindowLong32(hwnd, nIndex);
        }
        public static long SetWindowLong(
            IntPtr hwnd,
            Int32 nIndex,
            long dwNewLong)
        {
            // unchecked keeps only the low 32 bits instead of throwing on values outside Int32's
            // range.
            return SetWindowLong32(hwnd, nIndex, unchecked((Int32)dwNewLong));
        }
        [DllImport("user32", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 SetLayeredWindowAttributes(
            IntPtr Handle,
            Int32 crKey,
            byte bAlpha,
            Int32 dwFlags);
#endregion
        public FrmShieldEye()
        {
            InitializeComponent();
        }

        private void FrmShieldEye_Load(object sender, EventArgs e)
        {
            this.Opacity = 0.60;
            this.BackColor = Color.White;
            // With TransparencyKey equal to the white BackColor, white areas become see-through,
            // while the beige and green colors set later stay visible.
            this.TransparencyKey = Color.White;
            this.TopMost = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Read the current extended style first, so the OR only adds the two bits and keeps
            // the styles WinForms already set. These are user32 calls: elsewhere (Mono) the tint stays
            // without the click-through.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            long val = GetWindowLong(this.Handle, GWL_EXSTYLE);
            SetWindowLong(this.Handle, GWL_EXSTYLE, val | WS_EX_TRANSPARENT | WS_EX_LAYERED);
            // Alpha 128 of 255 is about half opacity, and LWA_ALPHA tells Windows to use this
            // alpha value.
            SetLayeredWindowAttributes(this.Handle, 0, 128, LWA_ALPHA);
        }

        /// <param name="frmShieldMode"></param>
        /// <param name="val">透明度0-1</param>
        public void ShowFrmShieldEyeMode(BralaRio.View.ShieldEyeMode frmShieldMode, float val)
        {
            // Unlisted enum values fall to default and use white, the same as White.
            switch (frmShieldMode)
            {
                case ShieldEyeMode.White:
                    this.BackColor = Color.White;
                    break;
                case ShieldEyeMode.Beige:
                    this.BackColor = Color.FromArgb(215, 186, 124);
                    break;
                case ShieldEyeMode.BeanGeen:
                    this.BackColor = Color.FromArgb(118, 180, 122);
                    break;
                default:
                    this.BackColor = Color.White;
                    break;
            }
            // val is the 0–1 opacity. WinForms clamps values outside that range, so 1.5 acts as 1.
            this.Opacity = val;
        }

        public void SetFrmShieldEyeTransparent(float value)
        {
            this.Opacity = value;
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
            this.SuspendLayout();
            // 
            // FrmShieldEye
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = BralaRio.Properties.Resources.透明图片;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmShieldEye";
            this.Opacity = 0.6D;
            this.Text = "FrmShieldEye";
            this.Load += new System.EventHandler(this.FrmShieldEye_Load);
            this.ResumeLayout(false);

        }
    }
}
