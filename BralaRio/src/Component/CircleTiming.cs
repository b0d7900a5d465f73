/*
 * Shows a countdown ring: a front image spun 30 degrees every 100 ms over a static back image,
 * with a label in the middle counting whole seconds. A System.Timers.Timer raises TWork on a pool
 * thread. TWork marshals the rotation onto the UI thread and, on every tenth tick, decrements
 * TimingSecond and updates the label through TimeUIChange. SetStaus must be called before Start,
 * because reset reads isWaitStatus to choose a 20 or 25 second count. At zero the timer stops and
 * FinishTickEvent fires in normal mode, WaitTimeOutEvent in wait mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BralaRio.Component
{
    public class CircleTiming : UserControl
    {
        public delegate void FinishTickHandler();
        public event FinishTickHandler FinishTickEvent;
        public delegate void WaitTimeOutHandler();
        public event WaitTimeOutHandler WaitTimeOutEvent;
        /// <summary>
        /// Seconds counted down in wait mode; FINISH_TICK_TIME is the count for normal mode.
        /// </summary>
        private const int WAIT_TIME_OUT = 20;
        private const int FINISH_TICK_TIME = 25;
        private System.Timers.Timer rotateTimer;
        private Graphics g;
        /// <summary>
        /// Number of 100 ms ticks since the last whole second, from 0 to 9.
        /// </summary>
        private int TimingInterval;
        private int TimingSecond = 20;
        private bool isWaitStatus;
        private Object lockObj = new Object();
        public CircleTiming()
        {
            InitializeComponent();
        }

        private void CircleTiming_Load(object sender, EventArgs e)
        {
            // Teacher users get a different ring, spinner and label colour; other user types keep
            // the designer images.
            if (Global.utype == SynerelApi.UserType.teacher)
            {
                this.panel_backImg.BackgroundImage = Properties.Resources.mine_img_result_ring_teacher;
                this.panel_frontImg.BackgroundImage = Properties.Resources.mine_icon_circle_teacher;
                this.lbl_secondNums.ForeColor = Color.FromArgb(29, 174, 248);
            }
            this.TimingInterval = 0;
            lbl_secondNums.Text = "连接中...";
            this.lbl_secondNums.Location = new Point((this.Width - lbl_secondNums.Width) / 2, (this.Height - lbl_secondNums.Height) / 2);
        }

        public void SetStaus(Boolean iswait)
        {
            isWaitStatus = iswait;
        }

        /// <summary>
        /// 开始动画
        /// </summary>
        public void Start()
        {
            // Start always calls reset before running the timer, so a restart begins from a full
            // count with the tick counter at zero.
            reset();
            // The timer is created once and reused by later calls; Stop only pauses it.
            if (rotateTimer == null)
            {
                rotateTimer = new System.Timers.Timer(100);
                rotateTimer.Elapsed += new System.Timers.ElapsedEventHandler(TWork);
                //设置是执行一次（false）还是一直执行(true)    
                rotateTimer.AutoReset = true;
                rotateTimer.Enabled = true;
                rotateTimer.Start();
            }
            else
            {
                rotateTimer.Start();
            }
        }
        /// <summary>
        /// 结束转动
        /// </summary>
        public void Stop()
        {
            if (rotateTimer != null)
            {
                rotateTimer.Stop();
            }
            this.lbl_secondNums.Text = "检测完成";
        }
        public void Error()
        {
            Stop();
            this.lbl_secondNums.Text = "检测失败";
        }
        public void CloseAll()
        {
            if (rotateTimer != null)
            {
                rotateTimer.Stop();
                rotateTimer.Dispose();
            }
            this.Dispose();
        }

        /// <summary>
        /// 转动处理以及时间记时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWork(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Any exception, such as one from Invoke once the control's handle is gone, is
            // swallowed and the tick ends silently.
            try
            {
                lock (lockObj)
                {
                    // Invoke blocks this pool thread until the UI thread has swapped in the
                    // rotated bitmap; the lock keeps overlapping Elapsed calls from rotating at
                    // the same time.
                    this.Invoke((MethodInvoker)delegate
                    {
                        // Each tick rotates the previous result by a further 30 degrees, so 12
                        // ticks (1.2 seconds) make a full turn; the replaced bitmap is disposed
                        // only after the panel holds the new one.
                        Image temp = this.panel_frontImg.BackgroundImage;
                        this.panel_frontImg.BackgroundImage = Rotate(temp, 30);
                        temp.Dispose();
                    });
                }
                TimingInterval++;
                // Ten 100 ms ticks make one second: with the normal count of 25, zero is reached
                // after 250 ticks, about 25 seconds.
                if (TimingInterval == 10)
                {
                    TimingInterval = 0;
                    TimingSecond--;
                    TimeUIChange();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 时间改变：1、时间归0情况  2、时间未达到情况
        /// </summary>

        private void TimeUIChange()
        {
            // Called from the timer thread, so it re-enters itself on the UI thread before
            // touching the label; the events it raises therefore run on the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate
                {
                    this.TimeUIChange();
                };
                this.Invoke(mi);
                return;
            }
            if (TimingSecond == 0)
            {
                if (rotateTimer != null)
                {
                    rotateTimer.Stop();
                }
                if (!isWaitStatus)
                {
                    // In normal mode the final 0s text is written only when a FinishTickEvent
                    // handler is attached.
                    if (FinishTickEvent != null)
                    {
                        this.lbl_secondNums.Text = TimingSecond.ToString() + "s";
                        FinishTickEvent();
                    }
                }
                else
                {
                    this.lbl_secondNums.Text = "检测失败";
                    WaitTimeOutEvent();
                }
            }
            else
            {
                // Wait mode keeps the connecting text instead of showing the remaining seconds.
                if (!isWaitStatus)
                {
                    this.lbl_secondNums.Text = TimingSecond.ToString() + "s";
                }
                else
                {
                    this.lbl_secondNums.Text = "连接中...";
                }
            }
        }
        #region 转动计算
        /// <summary>
        /// 图片旋转
        /// </summary>
        /// <param name="b"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        private Image Rotate(Image b, float angle)
        {
            // Returns a new bitmap of the same size that the caller owns; translating to the
            // centre, rotating and translating back turns the image about its centre, and corners
            // that swing outside the canvas are clipped.
            Image returnBitmap = new Bitmap(b.Width, b.Height);
            g = Graphics.FromImage(returnBitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            //Move rotation point to center of Image   
            g.TranslateTransform((float)b.Width / 2, (float)b.Height / 2);
            g.RotateTransform(angle);
            //Move image back   
            g.TranslateTransform(-(float)b.Width / 2, -(float)b.Height / 2);
            //Draw passed in Image onto graphics object   
            g.DrawImage(b, new Point(0, 0));
            g.Dispose();

            return returnBitmap;
        }

        private void reset()
        {
            // Wait mode counts 20 seconds and shows the connecting text; normal mode counts 25 and
            // shows 25s.
            TimingSecond = isWaitStatus ? WAIT_TIME_OUT : FINISH_TICK_TIME;
            TimingInterval = 0;
            lbl_secondNums.Text = isWaitStatus ? "连接中..." : FINISH_TICK_TIME.ToString() + "s";
        }

        #endregion
        #region 释放资源
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CircleTiming));
            this.panel_backImg = new System.Windows.Forms.Panel();
            this.panel_frontImg = new System.Windows.Forms.Panel();
            this.lbl_secondNums = new System.Windows.Forms.Label();
            this.panel_backImg.SuspendLayout();
            this.panel_frontImg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_backImg
            // 
            this.panel_backImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_backImg.BackgroundImage")));
            this.panel_backImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_backImg.Controls.Add(this.panel_frontImg);
            this.panel_backImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_backImg.Location = new System.Drawing.Point(0, 0);
            this.panel_backImg.Margin = new System.Windows.Forms.Padding(2);
            this.panel_backImg.Name = "panel_backImg";
            this.panel_backImg.Size = new System.Drawing.Size(112, 120);
            this.panel_backImg.TabIndex = 2;
            // 
            // panel_frontImg
            // 
            this.panel_frontImg.BackColor = System.Drawing.Color.Transparent;
            this.panel_frontImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_frontImg.BackgroundImage")));
            this.panel_frontImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_frontImg.Controls.Add(this.lbl_secondNums);
            this.panel_frontImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_frontImg.Location = new System.Drawing.Point(0, 0);
            this.panel_frontImg.Margin = new System.Windows.Forms.Padding(2);
            this.panel_frontImg.Name = "panel_frontImg";
            this.panel_frontImg.Size = new System.Drawing.Size(112, 120);
            this.panel_frontImg.TabIndex = 0;
            // 
            // lbl_secondNums
            // 
            this.lbl_secondNums.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_secondNums.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.lbl_secondNums.Location = new System.Drawing.Point(18, 37);
            this.lbl_secondNums.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_secondNums.Name = "lbl_secondNums";
            this.lbl_secondNums.Size = new System.Drawing.Size(75, 47);
            this.lbl_secondNums.TabIndex = 0;
            this.lbl_secondNums.Text = "20s";
            this.lbl_secondNums.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CircleTiming
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_backImg);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CircleTiming";
            this.Size = new System.Drawing.Size(112, 120);
            this.Load += new System.EventHandler(this.CircleTiming_Load);
            this.panel_backImg.ResumeLayout(false);
            this.panel_frontImg.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel_backImg;
        /// <summary>
        /// Its BackgroundImage is replaced by a freshly rotated copy on every tick.
        /// </summary>
        private System.Windows.Forms.Panel panel_frontImg;
        private System.Windows.Forms.Label lbl_secondNums;
    }
}
