using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.UtilityHelper
{
    /// <summary>Places forms and controls: centred on the screen or over another control.</summary>
    public static class FrmManangerHelper
    {
        /// <summary>Centres a control in its parent, or on the screen's working area when it has none.</summary>
        public static void SetCenterScreen(Control ctrl)
        {
            if (ctrl == null)
                return;
            Rectangle area = ctrl.Parent != null ? ctrl.Parent.ClientRectangle : Screen.PrimaryScreen.WorkingArea;
            ctrl.Location = new Point(area.X + (area.Width - ctrl.Width) / 2, area.Y + (area.Height - ctrl.Height) / 2);
        }

        /// <summary>The screen point at which something of this size is centred over the target, or over the screen when it is null.</summary>
        public static Point GetCenterPoint(Size size, Control target)
        {
            Rectangle area = target != null
                ? target.RectangleToScreen(target.ClientRectangle)
                : Screen.PrimaryScreen.WorkingArea;
            return new Point(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2);
        }
    }
}
