using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    /// <summary>
    /// A dark, see-through layer over the screen's working area that dims what lies behind a popup
    /// while it shows. It takes neither the focus nor a taskbar button.
    /// </summary>
    public class BackgroundShadow : Form
    {
        public BackgroundShadow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            Opacity = 0.3;
            Bounds = Screen.PrimaryScreen.WorkingArea;
        }

        protected override bool ShowWithoutActivation { get { return true; } }
    }
}
