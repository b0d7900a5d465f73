/*
 * Shows one playback entry as a rounded 212 by 150 tile. The constructor keeps the entry, turns
 * its start and end millisecond times into text, and starts a BackgroundWorker that downloads the
 * preview image. When the worker finishes, the image goes into pic_simple, whose Paint handler
 * overlays a centred play icon, an orange gradient bar with the lesson title, and a faint tint.
 * The tile's own Paint handler clips it to rounded corners, and clicking the picture raises
 * OnClickEvent with the entry and the click time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using BralaRio.Properties;
using BralaRio.Component;
using BralaRio.UtilityHelper;
using Newtonsoft.Json.Linq;

namespace BralaRio.View
{
    public partial class PlayItem : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Receives the entry data and the moment the tile was clicked.
        /// </summary>
        public delegate void EventPlayHandler(BralaRio.SynerelApi.PlayBackResultData videoData, DateTime playStartTime);
        public event EventPlayHandler OnClickEvent;
        /// <summary>
        /// 视频数据
        /// </summary>
        public BralaRio.SynerelApi.PlayBackResultData playInfo;
        /// <summary>
        /// 课程id
        /// </summary>
        public string lessonId;
        private System.ComponentModel.BackgroundWorker loadImageWorker;
        private string year;
        private string dateStart;
        private string dateEnd;
        private string lessonTitle;
        private System.Drawing.Size regionSize;
        /// <summary>
        /// Starts at construction time and is overwritten with the current time on each click, just
        /// before OnClickEvent is raised.
        /// </summary>
        public System.DateTime playStartTime = System.DateTime.Now;
        public PlayItem(BralaRio.SynerelApi.PlayBackResultData data)
        {
            this.InitializeComponent();
            this.playInfo = data;
            this.lessonId = data.lessonId;
            string timeStart;
            // startTime and endTime are divided by 1000 so whole seconds reach the converter,
            // dropping any milliseconds.
            long timmILL = data.startTime / 1000;
            timeStart = Utility.ConvertStringToDateTime(timmILL.ToString(), "");
            string timeEnd;
            timmILL = data.endTime / 1000;
            timeEnd = Utility.ConvertStringToDateTime(timmILL.ToString(), "");
            // The slices need the converted text to be at least 16 characters long; otherwise
            // Substring throws ArgumentOutOfRangeException and the tile is not created.
            this.year = timeStart.Substring(0, 10);
            this.dateStart = timeStart.Substring(11, 5);
            this.dateEnd = timeEnd.Substring(11, 5);
            this.loadImageWorker = new System.ComponentModel.BackgroundWorker();
            this.loadImageWorker.DoWork += new DoWorkEventHandler(this.loadImageWorker_DoWork);
            this.loadImageWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.loadImageWorker_RunWorkerCompleted);
            // The download starts from the constructor, and the URL is passed as the worker
            // argument so DoWork reads it without touching the control.
            this.loadImageWorker.RunWorkerAsync(data.imageUrl);
            this.lessonTitle = data.lessonName;
        }

        //加载图片（课程预览图）
        #region 异步加载图片
        //异步加载图片
        private void loadImageWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string imageUrl=e.Argument as string;
            using (System.IO.MemoryStream stream = Utility.DownLoadFileToMemoryStream(imageUrl, 30000))
            {
                // A null stream leaves e.Result null, so the completed handler sets no image and
                // the designer's background placeholder stays visible.
                if (stream == null)
                {
                    return;
                }
                try
                {
                    System.Drawing.Bitmap img = new System.Drawing.Bitmap(stream);
                    e.Result = img;
                }
                catch
                {
                    // Bytes that cannot be decoded as an image fall back to the bundled
                    // placeholder picture.
                    System.Drawing.Bitmap img = BralaRio.Properties.Resources.playback_img_picture;
                    e.Result = img;
                }
            }
        }
        private void loadImageWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the thread that started the worker, here the UI thread, so the control can
            // be updated directly.
            this.pic_simple.Image = (System.Drawing.Bitmap)e.Result;
            pic_simple.Invalidate();//进一步，防止图片错乱
        }
        #endregion

        private void playItem_Load(object sender, EventArgs e)
        {

        }

        private void pic_simple_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // The click time is stored on the tile as well as passed to the handler.
            this.playStartTime = System.DateTime.Now;
            this.OnClickEvent(this.playInfo, this.playStartTime);
        }

        private void playItem_Paint(object sender, PaintEventArgs e)
        {
            // The region is rebuilt only when there is none or the size has changed since the last
            // build, so ordinary repaints do not recreate it.
            if (this.Region != null && this.regionSize == this.Size)
            {
                return;
            }
            this.regionSize = this.Size;
            System.Drawing.Rectangle oRectangle = new System.Drawing.Rectangle(0, 0, Width, Height);
            using (GraphicsPath oPath = CreateRoundedRectanglePath(oRectangle, 10))
            {
                // The old region is disposed only after the new one is assigned, so the control
                // never refers to a disposed region.
                Region oldRegion = this.Region;
                this.Region = new Region(oPath);
                if (oldRegion != null)
                {
                    oldRegion.Dispose();
                }
            }
        }

        private void pic_simple_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;
            //绘制预览图片
            using (Image img = Resources.playback_icon_video)
            {
                // Integer division centres the icon, and the vertical position is moved 2 pixels
                // down; on a 212-wide picture, a 40-wide icon lands at x = 106 - 20 = 86.
                float imgX = pic_simple.Width / 2 - img.Width / 2;
                float imgY = pic_simple.Height / 2 - img.Height / 2+2;
                g.DrawImage(img, imgX , imgY);
            }

            float startX = 8.0f;
            float startY = 26.0f;

            //绘制渐变颜色框图
            RectangleF rect = new RectangleF(-1, Height - 34, Width, 34);
            // Both colours share the same alpha and shade horizontally across a 34-pixel bar along
            // the bottom, which takes its rounded corners from the same path builder.
            Color color1 = Color.FromArgb(230, 255, 157, 93);
            Color color2 = Color.FromArgb(230, 244, 102, 75);
            using (Brush b = new LinearGradientBrush(rect, color1, color2, LinearGradientMode.Horizontal))
            using (GraphicsPath oPath = CreateRoundedRectanglePath(rect, 10))
            {
                g.FillPath(b, oPath);
            }

            //绘制文字
            using (Brush textB = new SolidBrush(Color.White))
            using (Font font = new Font("PingFangSC-Regular", 16, FontStyle.Regular,GraphicsUnit.Pixel))
            {
                // The text starts 8 pixels from the left and 26 above the bottom, inside the bar:
                // y = 124 on a 150-high picture.
                PointF textPoll = new PointF(startX, pic_simple.Height - startY);
                g.DrawString(lessonTitle , font, textB, textPoll);
            }

            //对预览图进行渐变灰色处理
            using (Brush grayTextB = new SolidBrush(Color.FromArgb(25, 133, 46,46)))
            using (GraphicsPath grayPath = CreateRoundedRectanglePath(new RectangleF(-1,-1,Width,Height), 10))
            {
                // Drawn last, so this mostly transparent reddish-grey covers the whole picture,
                // including the icon, bar and text.
                g.FillPath(grayTextB, grayPath);
            }
        }


        //绘制控件圆角
        public GraphicsPath CreateRoundedRectanglePath(RectangleF rect, int cornerRadius)
        {
            // Builds a closed path of four quarter arcs of diameter 2 × cornerRadius, clockwise
            // from the top-left corner, joined by straight edges; the caller owns the returned
            // path and disposes it.
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();
            return roundedRect;
        }
    }
}
