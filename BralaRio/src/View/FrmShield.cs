/*
 * The eye-protection panel: three round tint buttons in a row over a track bar running from 0 to
 * 80, starting at 30. Strength turns the bar value into a fraction. A tint click reports its mode
 * together with the current strength; moving the bar reports only the strength, leaving the caller
 * to keep the last mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;

namespace BralaRio.View
{
    /// <summary>
    /// The eye-protection panel of the classroom board: three tints and a strength slider.
    /// A tint click raises sheildEyeColorCallBack with the tint and the strength; moving the
    /// slider raises shieldTransparentValueCallBack with the strength (0 to 0.8).
    /// </summary>
    public class FrmShield : GuiMain
    {
        public delegate void ShieldEyeColorSelectHandle(ShieldEyeMode mode, float val);
        public delegate void ShieldTransparentValueHandle(float value);

        public event ShieldEyeColorSelectHandle sheildEyeColorCallBack;
        public event ShieldTransparentValueHandle shieldTransparentValueCallBack;

        private readonly SkinTrackBar tb_Transparent = new SkinTrackBar();

        public FrmShield()
        {
            BackColor = Color.White;
            ClientSize = new Size(200, 110);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Controls.Add(new Label { Text = "护眼模式", Location = new Point(10, 8), AutoSize = true, ForeColor = Color.FromArgb(51, 51, 51) });
            // colors and modes are paired by index, so the two arrays must stay the same length
            // and order.
            var colors = new[] { Color.White, Color.FromArgb(215, 186, 124), Color.FromArgb(118, 180, 122) };
            var modes = new[] { ShieldEyeMode.White, ShieldEyeMode.Beige, ShieldEyeMode.BeanGeen };
            for (int i = 0; i < modes.Length; i++)
            {
                // A per-iteration copy: the shared i would otherwise be read as 3 by every lambda
                // after the loop.
                var mode = modes[i];
                var bt = new SkinButton
                {
                    BaseColor = colors[i],
                    BorderColor = Color.FromArgb(200, 200, 200),
                    Radius = 14,
                    Size = new Size(28, 28),
                    Location = new Point(20 + i * 60, 34),
                    Cursor = Cursors.Hand
                };
                // The strength is read at click time, so it reflects the slider's current
                // position.
                bt.Click += (s, e) => sheildEyeColorCallBack?.Invoke(mode, Strength);
                Controls.Add(bt);
            }
            // Maximum 80 caps the strength at 0.8; the starting value of 30 gives 0.3.
            tb_Transparent.Maximum = 80;
            tb_Transparent.Value = 30;
            tb_Transparent.Location = new Point(10, 74);
            tb_Transparent.Size = new Size(180, 24);
            tb_Transparent.Scroll += (s, e) => shieldTransparentValueCallBack?.Invoke(Strength);
            Controls.Add(tb_Transparent);
        }

        /// <summary>
        /// Float division: a bar value of 45 gives 0.45, where integer division would give 0.
        /// </summary>
        private float Strength { get { return tb_Transparent.Value / 100f; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws a one-pixel grey frame inside the form's edge, with the same - 1 as in
            // FrmAlert.
            using (var pen = new Pen(Color.FromArgb(220, 220, 220)))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
