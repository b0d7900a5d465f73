/*
 * Shows a picture with a caption, either as a clickable tile or as a popup that closes itself
 * after a delay. In tile use, the constructor taking a role and type stores that data in public
 * fields, and a click on the picture raises eventGifItmeModeClick with the tile itself. In display
 * use, the constructor taking fonts and sizes also shows a BackgroundShadow form and arms a
 * one-shot timer. StartShow then wraps the control in a PopupTool.Popup. When the timer fires,
 * CloseAll hides and disposes that popup, and the popup's VisibleChanged handler closes the
 * shadow. CloseShowImmediately runs the same teardown at once and then disposes the control.
 */
namespace BralaRio.View
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using WhiteBoardDll;
    using BralaRio.UtilityHelper;

    /// <summary>
    /// 点赞感谢组件
    /// </summary>
    public class GifItemMode : UserControl
    {
        /// <summary>
        /// Image and caption passed to the tile constructor; click subscribers read them back,
        /// together with sendFrom and rewardType, to know which item was chosen.
        /// </summary>
        public Image gifModeImg;
        public string discripition;

        private IContainer components;
        private PictureBox picBox_Gif;
        private Label lbl_gifName;
        private Panel panel_itemMode;

       
        /// <summary>
        /// Raised from the picture's click with this tile as the argument; nothing is raised when
        /// no handler is attached.
        /// </summary>
        public event GifItemModeClickHandle eventGifItmeModeClick;

        public RewardSendRole sendFrom;

        /// <summary>
        /// Holds an enum value cast to int by the caller, so which enum it belongs to follows
        /// sendFrom.
        /// </summary>
        public int rewardType;

        // Timers
        private System.Timers.Timer itemShowTimer;

        // Popups
        private PopupTool.Popup curPopup = null;

        // Target show
        private Control targetShowContrl = null;

        /// <summary>
        /// Separate form owned by the main form and shown by the display constructor; it is closed
        /// when the popup hides or in CloseShowImmediately.
        /// </summary>
        private BackgroundShadow background_shadow;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GifItemMode()
        {
            this.InitializeComponent();

            // Replaces the designer's 12-point font with a 26-pixel one and narrows the label to
            // 78 wide, so the text size is set in pixels rather than points.
            lbl_gifName.Size = new Size(78, 37);
            lbl_gifName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            lbl_gifName.Font = new System.Drawing.Font("Microsoft YaHei UI", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

            // Enlarges the picture from the designer's 121 by 101, while the label keeps its
            // designer location at y 114.
            picBox_Gif.Size = new Size(150, 120);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="img">动态显示图片</param>
        /// <param name="name">文字描述</param>
        public GifItemMode(Image img, string name, RewardSendRole role, int type)
        {
            this.InitializeComponent();

            // With a null image or name the tile keeps the designer's empty picture and label, and
            // sendFrom, rewardType and the public image and caption fields stay at their defaults.
            if (img == null || name == null)
            {
                return;
            }


            this.picBox_Gif.Image = img;
            this.lbl_gifName.Text = name;

            this.rewardType = type;
            this.sendFrom = role;
            this.gifModeImg = img;
            this.discripition = name;
        }
        #region Events
        /// <summary>
        /// 动图点击事件
        /// </summary>
        /// <param name="sender">失事件源</param>
        /// <param name="e">失事件</param>
        private void picBox_Gif_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            // Guards against raising the event with no subscribers attached.
            if (eventGifItmeModeClick != null)
            {
                this.eventGifItmeModeClick(this);
            }
            Console.WriteLine("点击回调。。。");
        }
        #endregion

        /// <summary>
        /// 表情展示构造函数
        /// </summary>
        /// <param name="img"></param>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="color"></param>
        /// <param name="bkColor"></param>
        /// <param name="sz"></param>
        /// <param name="gifSz"></param>
        /// <param name="nameSz"></param>
        /// <param name="showtime"></param>
        public GifItemMode(Image img, string str, Font font, Color color, Color bkColor, Size sz, Size gifSz, Size nameSz, int showtime = 2)
        {
            this.InitializeComponent();

            this.picBox_Gif.Image = img;
            this.lbl_gifName.Text = str;
            this.lbl_gifName.Font = font;
            this.lbl_gifName.ForeColor = color;
            // Places the caption 220 pixels down instead of the designer's 114; the caller's sizes
            // then override the control, picture and label dimensions.
            this.lbl_gifName.Location = new Point(0, 220);
            this.Width = sz.Width;
            this.Height = sz.Height;
            this.picBox_Gif.Width = gifSz.Width;
            this.picBox_Gif.Height = gifSz.Height;
            this.lbl_gifName.Width = nameSz.Width;
            this.lbl_gifName.Height = nameSz.Height;
            this.BackColor = bkColor;
            // The panel becomes transparent so the control's bkColor, or a background image set
            // later through SetBackgroundImg, shows through.
            this.panel_itemMode.BackColor = Color.Transparent;

            // Durations outside 1 to 10 seconds fall back to 3: showtime 0 or 15 both give a 3000
            // ms timer, while the default 2 gives 2000 ms.
            if (showtime < 1 || showtime > 10)
            {
                showtime = 3;
            }

            // The shadow is shown here at construction, not in StartShow; making the main form its
            // Owner keeps it above that window and minimized with it.
            this.background_shadow = new BackgroundShadow();
            this.background_shadow.ShowInTaskbar = false;
            this.background_shadow.BringToFront();
            this.background_shadow.Visible = true;
            this.background_shadow.Owner = Global.g_frmMain;

            // With AutoReset false the timer fires once, and because it is enabled here, counting
            // already starts at construction.
            itemShowTimer = new System.Timers.Timer(showtime * 1000);
            itemShowTimer.AutoReset = false;
            itemShowTimer.Enabled = true;
            // Elapsed runs on a thread-pool thread, so CloseAll marshals to the UI thread; a tick
            // that comes before any popup is shown does nothing.
            itemShowTimer.Elapsed += (sender, args) =>
            {
                if (curPopup != null)
                {
                    this.CloseAll();
                }
            };
        }

        /// <summary>
        /// 表情展示构造函数
        /// </summary>
        /// <param name="img"></param>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="color"></param>
        /// <param name="bkColor"></param>
        /// <param name="sz"></param>
        /// <param name="gifSz"></param>
        /// <param name="nameSz"></param>
        public static GifItemMode ShowItemMode(Image img, string str, Font font, Color color, Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz, ShowLocation showlocate = ShowLocation.CenterParent, int showtime = 2)
        {
            GifItemMode gfitem = new GifItemMode(img, str, font, color, pageBackGroundColor, sz, gifSz, nameSz, showtime);
            // Copies the screen area of size sz at the centered point and uses it as the panel
            // background, so the popup looks laid over what is already on screen.
            Point  tempcfg = FrmManangerHelper.GetCenterPoint(sz, null);
            Bitmap b = new Bitmap(sz.Width, sz.Height);
            Graphics g = Graphics.FromImage(b);
            g.CopyFromScreen(tempcfg, new Point(0, 0), b.Size);
            
            // The bitmap is set before StartShow so the first paint already shows it; only the
            // Graphics is disposed, and the bitmap stays with the panel.
            gfitem.SetBackgroundImg(b);
            g.Dispose();
            gfitem.StartShow(ShowLocation.CenterScreen);
            return gfitem;
        }



        /// <summary>
        /// 表情展示构造函数
        /// </summary>
        /// <param name="img"></param>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="color"></param>
        /// <param name="bkColor"></param>
        /// <param name="sz"></param>
        /// <param name="gifSz"></param>
        /// <param name="nameSz"></param>
        public static void ShowItemMode(Image img, string str, Font font, Color color, Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz)
        {
            // Same display without the screen capture, with a fixed two-second timer; no reference
            // is returned, so the caller cannot close it early.
            GifItemMode gfitem = new GifItemMode(img, str, font, color, pageBackGroundColor, sz, gifSz, nameSz, 2);
            gfitem.StartShow(ShowLocation.CenterScreen);
        }

        /// <summary>
        /// 主动关闭
        /// 
        /// </summary>
        public void CloseAll()
        {
            // Also reached from the timer thread; Invoke runs the same method on the UI thread and
            // blocks until it returns. Requires curPopup to be set.
            if (this.InvokeRequired)
            {
                MethodInvoker d = () => this.CloseAll();

                this.Invoke(d);
                return;
            }

            // Hiding before disposing raises the popup's VisibleChanged, which closes the shadow
            // form.
            curPopup.Visible = false;
            curPopup.Dispose();
            curPopup = null;
        }

        /// <summary>
        /// 设置一下显示区域的背景
        /// </summary>
        /// <param name="img"></param>
        public void SetBackgroundImg(Image img)
        {
            // ShowItemMode passes the captured screen image here.
            panel_itemMode.BackgroundImage = img;
        }

        /// <summary>
        /// 展示弹出层
        /// </summary>
        public void StartShow(ShowLocation showlocate = ShowLocation.CenterParent)
        {
            // Each call builds a new popup around this control and stores it in curPopup for
            // CloseAll.
            curPopup = new PopupTool.Popup(this);
            curPopup.DropShadowEnabled = false;

            curPopup.VisibleChanged += new EventHandler(curPopup_VisibleChanged);

            // Centers on screen when there is no target control or CenterScreen is asked for;
            // ShowEqualWithParent shows at the target itself, and any other value centers on the
            // target.
            if (targetShowContrl == null
               || showlocate == ShowLocation.CenterScreen)
            {
                curPopup.Show(FrmManangerHelper.GetCenterPoint(this.Size, null));
            }
            else if (showlocate == ShowLocation.ShowEqualWithParent)
            {
                this.curPopup.Show(this.targetShowContrl);
            }
            else
            {
                curPopup.Show(FrmManangerHelper.GetCenterPoint(this.Size, targetShowContrl));
            }

            // itemShowTimer exists only on instances built by the display constructor, so
            // StartShow applies to those.
            this.itemShowTimer.Start();
        }

        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            // Only the hide transition matters: it closes the shadow whether CloseAll or the popup
            // itself hid it.
            if (curPopup.Visible)
            { }
            else
            {
                if (this.background_shadow != null)
                {
                    this.background_shadow.Visible = false;
                    this.background_shadow.Close();
                }
            }
        }

        public void CloseShowImmediately()
        {
            // Stopping the timer first keeps a later tick from calling CloseAll on a popup cleared
            // here.
            this.itemShowTimer.Stop();

            if (this.curPopup != null)
            {
                this.CloseAll();
            }

            // The shadow is closed here as well, because VisibleChanged never ran if no popup was
            // shown.
            if (this.background_shadow != null)
            {
                this.background_shadow.Visible = false;
                this.background_shadow.Close();
            }

            if (this != null)
            {
                // Disposal comes last, so the control cannot be shown again afterwards.
                this.Dispose();
            }
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_gifName = new System.Windows.Forms.Label();
            this.picBox_Gif = new System.Windows.Forms.PictureBox();
            this.panel_itemMode = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Gif)).BeginInit();
            this.panel_itemMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_gifName
            // 
            this.lbl_gifName.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_gifName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_gifName.Location = new System.Drawing.Point(0, 114);
            this.lbl_gifName.Name = "lbl_gifName";
            this.lbl_gifName.Size = new System.Drawing.Size(150, 37);
            this.lbl_gifName.TabIndex = 1;
            this.lbl_gifName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBox_Gif
            // 
            this.picBox_Gif.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picBox_Gif.Location = new System.Drawing.Point(16, 11);
            this.picBox_Gif.Name = "picBox_Gif";
            this.picBox_Gif.Size = new System.Drawing.Size(121, 101);
            this.picBox_Gif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_Gif.TabIndex = 0;
            this.picBox_Gif.TabStop = false;
            this.picBox_Gif.Click += new System.EventHandler(this.picBox_Gif_Click);
            // 
            // panel_itemMode
            // 
            this.panel_itemMode.Controls.Add(this.picBox_Gif);
            this.panel_itemMode.Controls.Add(this.lbl_gifName);
            this.panel_itemMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_itemMode.Location = new System.Drawing.Point(0, 0);
            this.panel_itemMode.Name = "panel_itemMode";
            this.panel_itemMode.Size = new System.Drawing.Size(150, 165);
            this.panel_itemMode.TabIndex = 2;
            // 
            // GifItemMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_itemMode);
            this.Name = "GifItemMode";
            this.Size = new System.Drawing.Size(150, 165);
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Gif)).EndInit();
            this.panel_itemMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// 动图点击委托
        /// </summary>
        /// <param name="gifitem"></param>
        public delegate void GifItemModeClickHandle(GifItemMode gifitem);
    }
}
