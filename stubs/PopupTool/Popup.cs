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
        private readonly ToolStripControlHost host;
        private static Popup open;

        public Popup(Control content)
        {
            this.content = content ?? throw new ArgumentNullException(nameof(content));
            if (content is Form form)
                form.TopLevel = false;
            AutoSize = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            host = new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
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
            // Callers may have placed the content at a screen point: it sits where its host item is.
            content.Location = host.Bounds.Location;
            content.Visible = true;
            base.OnOpened(e);
            // A hosted form is scaled to its font once it is in the host, and the popup shown at its first size.
            Size = content.Size;
            // Another popup still open closes, as a drop-down does when the focus leaves it: the new one
            // takes Mono's capture, and the old would no longer close on a click outside.
            if (open != null && open != this && open.Visible)
                open.Close();
            open = this;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Hidden by code, the popup still holds the application's keyboard capture (Mono's loop
            // reads it at the next click, and throws once the popup is disposed); Escape dismisses it.
            if (!Visible && !Disposing && !IsDisposed)
                ProcessDialogKey(Keys.Escape);
        }
    }
}
