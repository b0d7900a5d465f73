using System;
using System.Drawing;

namespace BralaRio.UtilityHelper
{
    /// <summary>The scale of the primary screen against 96 dpi (1 at 100 %), for screen captures.</summary>
    public static class PrimaryScreen
    {
        public static float ScaleX
        {
            get { using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) { return g.DpiX / 96f; } }
        }

        public static float ScaleY
        {
            get { using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) { return g.DpiY / 96f; } }
        }
    }
}
