/*
 * A user control hosts a custom-painted progress bar with a range of 0 to 255 and can drain that
 * bar toward zero in the background. SetValue sets the bar at once, going through Invoke when
 * called off the UI thread. When a reduction is requested for a positive value, it stores the
 * value in a shared field and starts a BackgroundWorker, but only if the worker is not already
 * running. The worker lowers that field by 2 every 50 ms and pushes each step to the bar until it
 * reaches zero.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BralaRio.Component
{
    /// <summary>
    /// 语音播放中的进度条，实现一个音量慢慢减低的效果。
    /// </summary>
    public class voiceProgressBar : UserControl
    {
        public Color BgColor = Color.FromArgb(224, 224, 224);
        public Color FrColor = Color.FromArgb(255, 204, 86);

        private BaseProgressBar baseProgressBar; 

        private BackgroundWorker reduceVolumeWorker;
        private int value;

        private IContainer components = null;

        public voiceProgressBar()
        {
            InitializeComponent();
            this.FrColor = Color.FromArgb(255, 204, 86);
            this.baseProgressBar = new BaseProgressBar(FrColor, BgColor);
            this.baseProgressBar.Parent = this;
            this.baseProgressBar.Minimum = 0;
            this.baseProgressBar.Maximum = 255;
            // The size is copied once here, from the 374x21 set by InitializeComponent.
            this.baseProgressBar.Width = this.Width;
            this.baseProgressBar.Height = this.Height;
            this.baseProgressBar.BackColor = BgColor;
            reduceVolumeWorker = new BackgroundWorker();
            reduceVolumeWorker.DoWork += reduceVolumeWorker_DoWork;
        }


        /// <summary>
        /// val must lie within the bar's 0–255 range, because the ProgressBar Value setter rejects
        /// values outside Minimum and Maximum.
        /// </summary>
        public void SetValue(uint val, bool isNeedReduce = false)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.baseProgressBar.Value = (int)val;
                }));
            }
            else
            {
                this.baseProgressBar.Value = (int)val;
            }
            // If the worker is already busy, only the shared value is replaced, so the running
            // loop carries on from the new value.
            if (isNeedReduce && val > 0)
            {
                lock (this.lockobj)
                {
                    this.value = (int)val;
                }

                if (reduceVolumeWorker != null && !reduceVolumeWorker.IsBusy)
                {
                    reduceVolumeWorker.RunWorkerAsync();
                }
            }
        }


        object lockobj = new object();
        private void reduceVolumeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starting from 10, this takes five steps, about 250 ms.
            while (value > 0)
            {
                // An odd value such as 5 goes 3, 1 and then 0 rather than below zero.
                if (value >= 2)
                {
                    value -= 2;
                }
                else
                {
                    value = 0;
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        this.baseProgressBar.Value = value;
                    }));
                }
                else
                {
                    this.baseProgressBar.Value = value;
                }
                System.Threading.Thread.Sleep(50);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.Name = "voiceProgress";
            this.Size = new Size(374, 21);
            this.ResumeLayout(false);
        }
    }

    public class BaseProgressBar : ProgressBar
    {
        public BaseProgressBar(Color frColor, Color bgColor)
        {
            this.FrColor = frColor;
            this.BackColor = bgColor;
            // UserPaint makes the control draw itself through OnPaint below.
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        public Color FrColor = Color.FromArgb(29, 174, 248);
        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush brush = null;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            rect.Height = rect.Height - 4;
            // With Width 374, Value 128 and Maximum 255, 374 × 0.502 truncates to 187, and
            // subtracting 4 gives a fill width of 183.
            rect.Width = (int)((rect.Width * ((double)Value / (double)Maximum))) - 4;
            brush = new SolidBrush(FrColor);
            e.Graphics.FillRectangle(brush, 2, 2, rect.Width, rect.Height);
        }
    }
}
