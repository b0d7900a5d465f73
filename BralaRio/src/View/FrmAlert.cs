/*
 * A borderless alert built in code. The constructor sets the title, the message and the button
 * texts (falling back to 确定 and 取消), picks which buttons show from AlertType, then lays them out.
 * Each button click sets DialogResult; yes and no also raise their handler, and the form then
 * closes itself when shown modeless. A Toast has no close button and starts a two-second timer in
 * OnShown that closes it; the timer is disposed on close. UpdateMessgage and InvokeClose marshal
 * to the UI thread, and dragging the title moves the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;

namespace BralaRio.View
{
    /// <summary>
    /// The program's alert: a title, a message and, by AlertType, a yes button, a no button or both.
    /// Yes closes it with DialogResult.OK and raises YesHandler; no closes it with Cancel and raises
    /// NoHandler; the close button closes it with Cancel. A Toast has no buttons and closes itself.
    /// </summary>
    public class FrmAlert : Form
    {
        /// <summary>How long a toast stays up.</summary>
        private const int ToastMilliseconds = 2000;

        private readonly AlertType alertType;
        private readonly Label lbl_Title = new Label();
        private readonly Label lbl_Message = new Label();
        private readonly Button bt_Close = new Button();
        private readonly SkinButton bt_Yes = new SkinButton();
        private readonly SkinButton bt_No = new SkinButton();
        private Timer toastTimer;
        private Point dragStart;

        public event EventHandler YesHandler;
        public event EventHandler NoHandler;

        public FrmAlert(AlertType type, string title, string message, string sureInfo = "", string cancelInfo = "")
        {
            alertType = type;
            // Must run before LayoutButtons: it sets ClientSize to 360x200 and the 110x34 button
            // size that the layout reads.
            InitializeComponent();
            lbl_Title.Text = title;
            lbl_Message.Text = message;
            bt_Yes.Text = string.IsNullOrEmpty(sureInfo) ? "确定" : sureInfo;
            bt_No.Text = string.IsNullOrEmpty(cancelInfo) ? "取消" : cancelInfo;
            bt_Yes.Visible = type == AlertType.Yes || type == AlertType.YesOrNo;
            bt_No.Visible = type == AlertType.No || type == AlertType.YesOrNo;
            bt_Close.Visible = type != AlertType.Toast;
            // Buttons are positioned from alertType, not from Visible (see the comment in
            // LayoutButtons).
            LayoutButtons();
        }

        public void bt_Close_Visible(bool visible)
        {
            bt_Close.Visible = visible;
        }

        public void SetBtnYesText(string text)
        {
            bt_Yes.Text = text;
        }

        /// <summary>Changes the message; callable from any thread.</summary>
        public void UpdateMessgage(string message)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call to the form's thread and returns without waiting for
                // it.
                BeginInvoke(new MethodInvoker(() => UpdateMessgage(message)));
                return;
            }
            lbl_Message.Text = message;
        }

        /// <summary>Closes the alert on its own thread; callable from any thread.</summary>
        public void InvokeClose()
        {
            // A call that arrives after the alert has closed does nothing.
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(InvokeClose));
                return;
            }
            Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (alertType != AlertType.Toast)
                return;
            // The timer is made on show, so the two seconds count from when the toast appears; a
            // WinForms Timer ticks on the UI thread, so Close can be called directly.
            toastTimer = new Timer { Interval = ToastMilliseconds };
            toastTimer.Tick += (s, args) =>
            {
                // Stopping first keeps a later tick from calling Close a second time.
                toastTimer.Stop();
                Close();
            };
            toastTimer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            toastTimer?.Dispose();
            base.OnFormClosed(e);
        }

        private void bt_Yes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            YesHandler?.Invoke(this, EventArgs.Empty);
            // A modal dialog closes as soon as DialogResult is set, so Close is needed only for a
            // modeless Show; the IsDisposed check covers a handler that has already disposed the
            // form.
            if (!Modal && !IsDisposed)
                Close();
        }

        private void bt_No_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            NoHandler?.Invoke(this, EventArgs.Empty);
            if (!Modal && !IsDisposed)
                Close();
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            if (!Modal && !IsDisposed)
                Close();
        }

        private void LayoutButtons()
        {
            const int gap = 20;
            int top = ClientSize.Height - bt_Yes.Height - 20;
            // By the type: the buttons' Visible reads false until the alert itself is shown.
            if (alertType == AlertType.YesOrNo)
            {
                // With the 360x200 client area and 110x34 buttons: top = 200 - 34 - 20 = 146, yes
                // x = 180 - 10 - 110 = 60, and no x = 180 + 10 = 190.
                bt_Yes.Location = new Point(ClientSize.Width / 2 - gap / 2 - bt_Yes.Width, top);
                bt_No.Location = new Point(ClientSize.Width / 2 + gap / 2, top);
            }
            else
            {
                // Both buttons get the centre x, (360 - 110) / 2 = 125, since only one of them
                // shows.
                bt_Yes.Location = bt_No.Location = new Point((ClientSize.Width - bt_Yes.Width) / 2, top);
            }
        }

        private void Title_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores where the press landed inside the title label.
            dragStart = e.Location;
        }

        private void Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(Color.FromArgb(220, 220, 220)))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            lbl_Title.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            lbl_Title.ForeColor = Color.FromArgb(51, 51, 51);
            lbl_Title.Location = new Point(16, 10);
            lbl_Title.Size = new Size(300, 24);
            lbl_Title.TextAlign = ContentAlignment.MiddleLeft;
            lbl_Title.MouseDown += Title_MouseDown;
            lbl_Title.MouseMove += Title_MouseMove;
            bt_Close.FlatStyle = FlatStyle.Flat;
            bt_Close.FlatAppearance.BorderSize = 0;
            bt_Close.Text = "×";
            bt_Close.Location = new Point(326, 8);
            bt_Close.Size = new Size(26, 26);
            bt_Close.TabStop = false;
            bt_Close.Cursor = Cursors.Hand;
            bt_Close.Click += bt_Close_Click;
            lbl_Message.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lbl_Message.ForeColor = Color.FromArgb(102, 102, 102);
            lbl_Message.Location = new Point(20, 44);
            lbl_Message.Size = new Size(320, 90);
            lbl_Message.TextAlign = ContentAlignment.MiddleCenter;
            bt_Yes.Name = "bt_Yes";
            bt_Yes.BaseColor = Color.FromArgb(29, 173, 246);
            bt_Yes.ForeColor = Color.White;
            bt_Yes.Radius = 4;
            bt_Yes.Size = new Size(110, 34);
            bt_Yes.Cursor = Cursors.Hand;
            bt_Yes.Click += bt_Yes_Click;
            bt_No.Name = "bt_No";
            bt_No.BaseColor = Color.White;
            bt_No.BorderColor = Color.FromArgb(200, 200, 200);
            bt_No.ForeColor = Color.FromArgb(102, 102, 102);
            bt_No.Radius = 4;
            bt_No.Size = new Size(110, 34);
            bt_No.Cursor = Cursors.Hand;
            bt_No.Click += bt_No_Click;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(360, 200);
            Controls.Add(lbl_Title);
            Controls.Add(bt_Close);
            Controls.Add(lbl_Message);
            Controls.Add(bt_Yes);
            Controls.Add(bt_No);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmAlert";
            ResumeLayout(false);
        }
    }
}
