/*
 * Gets a Screen's native monitor handle by passing user32 MonitorFromPoint a point one pixel
 * inside its top-left corner.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace System.Windows.Forms
{
    static class ScreenExtensions
    {
        private const int MONITOR_DEFAULTTONEAREST = 2;
        [DllImport("User32.dll")]
        public static extern IntPtr MonitorFromPoint([In] POINTSTRUCT pt, [In] UInt32 dwFlags);

        public static IntPtr GetHandle(this Screen screen)
        {
            var pnt = new Point(screen.Bounds.Left + 1, screen.Bounds.Top + 1);
            var ptstruc = new POINTSTRUCT(pnt.X, pnt.Y);
            // Nearest-monitor mode returns a handle even when the point lies on no monitor.
            return MonitorFromPoint(ptstruc, MONITOR_DEFAULTTONEAREST);
        }

    }
}
