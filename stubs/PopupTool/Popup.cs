// Stand-in for the PopupTool library: Popup, a drop-down that hosts a control (or a form) and closes
// when the user clicks outside it. Own code written from the project's callers; not the vendor's library.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PopupTool
{
    public class Popup : ToolStripDropDown
    {
        private readonly Control content;

        public Popup(Control content)
        {
            this.content = content ?? throw new ArgumentNullException(nameof(content));
            if (content is Form form)
                form.TopLevel = false;
            AutoSize = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            var host = new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            Items.Add(host);
            Size = content.Size;
            host.Size = content.Size;
            content.SizeChanged += (s, e) => { host.Size = content.Size; Size = content.Size; };
            // A popup already disposed (its content finalized later) has nothing left to close.
            content.Disposed += (s, e) => { if (!IsDisposed) Close(); };
        }

        /// <summary>Shows the popup under the control, aligned with its left edge.</summary>
        public void Show(Control control)
        {
            Show(control, new Point(0, control.Height));
        }

        /// <summary>Shows the popup to the left of the target: its right edge offset.X left of the target, its top offset.Y above the target's top.</summary>
        public void ShowAtLeft(Control target, Point offset)
        {
            Show(target, new Point(-content.Width - offset.X, -offset.Y));
        }

        protected override void OnOpened(EventArgs e)
        {
            content.Visible = true;
            base.OnOpened(e);
        }
    }
}
