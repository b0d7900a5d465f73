using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    /// <summary>
    /// A short message that shows over a control or the screen without taking the focus, and
    /// closes itself after a few seconds.
    /// </summary>
    public class ToastShowControl : Form
    {
        private readonly Timer closeTimer = new Timer();

        private ToastShowControl(string text, Size size, Color backColor, Color foreColor, int seconds)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            // A form has no see-through back colour: the colour's alpha becomes the opacity.
            BackColor = backColor.A == 0 ? Color.White : Color.FromArgb(255, backColor);
            Opacity = backColor.A == 0 ? 1 : Math.Max(backColor.A / 255.0, 0.7);
            ClientSize = size;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Text = text,
                ForeColor = foreColor,
                Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                TextAlign = ContentAlignment.MiddleCenter
            });
            closeTimer.Interval = Math.Max(seconds, 1) * 1000;
            closeTimer.Tick += (s, e) => Close();
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            closeTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                closeTimer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>A toast of the type's sign and text, dark and see-through, with white text.</summary>
        public static void ShowToast(ToastType type, string text, Control parent = null, ShowLocation location = ShowLocation.CenterParent, int seconds = 2)
        {
            string sign = type == ToastType.Success ? "✔ " : type == ToastType.Error ? "✖ " : type == ToastType.Warning ? "! " : "";
            SizeF size;
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel))
                size = g.MeasureString(sign + text, font);
            ShowToast(type, sign + text, size, Color.FromArgb(125, 0, 0, 0), Color.White, parent, location, seconds);
        }

        /// <summary>A toast of the given text size and colours, over the parent or the screen.</summary>
        public static void ShowToast(ToastType type, string text, SizeF textSize, Color backColor, Color foreColor, Control parent, ShowLocation location, int seconds)
        {
            // Shown on the UI thread: the parent's, or the first open form's when there is no parent.
            Control ui = parent ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
            if (ui != null && ui.InvokeRequired)
            {
                ui.BeginInvoke(new MethodInvoker(() => ShowToast(type, text, textSize, backColor, foreColor, parent, location, seconds)));
                return;
            }
            var size = new Size((int)Math.Ceiling(textSize.Width) + 40, (int)Math.Ceiling(textSize.Height) + 24);
            var toast = new ToastShowControl(text, size, backColor, foreColor, seconds);
            Control over = location == ShowLocation.CenterParent ? parent ?? Form.ActiveForm : null;
            Rectangle area = over != null && over.IsHandleCreated
                ? over.RectangleToScreen(over.ClientRectangle)
                : Screen.PrimaryScreen.WorkingArea;
            toast.Location = new Point(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2);
            toast.Show();
        }
    }
}
