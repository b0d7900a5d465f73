using System;
using System.Drawing;
using System.Windows.Forms;

namespace WhiteBoardDll
{
    /// <summary>
    /// A locked region of the board: a picture of the region that stays in view while the board
    /// scrolls, with buttons to minimise, restore and remove it.
    /// </summary>
    public class DrawDock : UserControl
    {
        /// <summary>The user asks to minimise (PageTurning), restore (CreateAndShow) or remove the dock.</summary>
        public event Action<DockCmdStatus> StatusRequested;

        private readonly Panel bar = new Panel();
        private readonly PictureBox picture = new PictureBox();

        public ulong Id { get; private set; }

        public DrawDock(ulong id, Image image)
        {
            Id = id;
            BorderStyle = BorderStyle.FixedSingle;
            bar.Dock = DockStyle.Top;
            bar.Height = 24;
            bar.BackColor = Color.FromArgb(60, 60, 60);
            AddButton("×", DockCmdStatus.Remove);
            AddButton("□", DockCmdStatus.CreateAndShow);
            AddButton("—", DockCmdStatus.PageTurning);
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Normal;
            picture.Image = image;
            Controls.Add(picture);
            Controls.Add(bar);
            Size = new Size(image.Width + 2, image.Height + bar.Height + 2);
        }

        private void AddButton(string text, DockCmdStatus status)
        {
            var button = new Label { Text = text, Dock = DockStyle.Right, Width = 24, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            button.Click += (s, e) => StatusRequested?.Invoke(status);
            bar.Controls.Add(button);
        }

        public void SetMinimized(bool minimized)
        {
            picture.Visible = !minimized;
            Height = minimized ? bar.Height + 2 : picture.Image.Height + bar.Height + 2;
            BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && picture.Image != null)
                picture.Image.Dispose();
            base.Dispose(disposing);
        }
    }
}
