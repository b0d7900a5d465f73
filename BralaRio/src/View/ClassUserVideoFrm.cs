/*
 * Shows a borderless video window for a class session, with local video in a small top-right panel
 * and remote video set up on the form itself. Two 40-pixel bars sit on its bottom edge: a
 * translucent shadow form and, above it, a color-keyed console form. Both bars raise the same
 * visibility and close events, which are handled here. Moves and visibility changes of this form
 * are copied onto both bars. bMuteVideo records whether local video is muted and is reset on every
 * show or hide.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenvaTix.Core.Classroom;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
    public class ClassUserVideoFrm : Form
    {
        public delegate void ClassVideoClose(object sender, EventArgs e);

        #region 私有属性
        //窗口可见
        public FrmClassVideoConsole consoleClassVideo = new FrmClassVideoConsole();
        public FrmClassVideoConsoleShadow shadowClassVideo = new FrmClassVideoConsoleShadow();

        //关闭功能
        private ClassVideoClose videoCloseHandler;
        //视频静音
        bool bMuteVideo = true;
        //鼠标按键
        private Point startLocation = new Point(0, 0);
        private Point MouseLocation = new Point(0, 0);
        private bool MouseDownNomal = false;

        private ClassSession classSession;

        //2018-5-18 记录视频的时间,避免了频繁的开关视频
        private DateTime openVideoTime = DateTime.Now;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pannel_miniVideo;
        private System.Windows.Forms.Panel panel_cover;
        #endregion

        /// <summary>
        /// Forwards subscriptions to videoCloseHandler, which is raised only from
        /// picBtn_Close_Click after the form has hidden itself.
        /// </summary>
        public event ClassVideoClose classVideoClose
        {
            add { videoCloseHandler += value; }
            remove { videoCloseHandler -= value; }
        }
        
        //构造函数
        public ClassUserVideoFrm(ClassSession classSession)
        {
            InitializeComponent();
            // SetVideoConsole runs first, so Height is already 225 here and both bars land at
            // Location.Y + 185, the bottom 40 pixels of the form.
            SetVideoConsole();

            consoleClassVideo.Location = new Point(this.Location.X, this.Location.Y + Height - 40);
            shadowClassVideo.Location = new Point(this.Location.X, this.Location.Y + Height - 40);
            this.classSession = classSession;
            // classSession must be assigned before videoInit, which calls Video() on it.
            videoInit();

            // The cover fills the form, yet the local preview stays above it because it was added
            // to Controls first.
            SetRemoteCover(false);
        }

        private void videoInit()
        {
            classSession.Video().SetupLocalVideo(this.pannel_miniVideo);
            classSession.Video().SetupRemoteVideo(this);
        }

        #region 公有方法
        public void SetVideoConsole()
        {
            // Shrinking from the designer's 400x300 moves the top-right-anchored preview panel
            // with the right edge, so its x goes from 297 to 197.
            this.Width = 300;
            this.Height = 225;
            // Owner chain: this form owns the shadow and the shadow owns the console, so the
            // console stays in front of the shadow and both stay in front of the video.
            shadowClassVideo.Owner = this;
            consoleClassVideo.Owner = shadowClassVideo;

            shadowClassVideo.Size = new Size(Width, 40);
            consoleClassVideo.Size = new Size(Width, 40);

            shadowClassVideo.BringToFront();
            consoleClassVideo.BringToFront();

            shadowClassVideo.Visible = false;
            consoleClassVideo.Visible = false;
            
            //相应
            this.consoleClassVideo.classVideoVisible += new FrmClassVideoConsole.ClassVideoVisible(picBtn_IsVisible_Click);
            this.shadowClassVideo.classVideoVisible += new FrmClassVideoConsoleShadow.ClassVideoVisible(picBtn_IsVisible_Click);

            consoleClassVideo.classVideoClose += new FrmClassVideoConsole.ClassVideoClose(picBtn_Close_Click);
            shadowClassVideo.classVideoClose += new FrmClassVideoConsoleShadow.ClassVideoClose(picBtn_Close_Click);
        }

        public void SetRemoteCover(bool isNeedCover)
        {
            panel_cover.Visible = isNeedCover;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// bMuteVideo true means muted. When it is false, a click mutes and shows the alternate
        /// image through ChangeImage(false). When it is true, a click unmutes and restores the
        /// default image. The flag flips last.
        /// </summary>
        private void picBtn_IsVisible_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            //优先检测设置
            if (bMuteVideo == false)//当前可见
            {

                this.classSession.Video().Mute(true);
                StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Action, true), "click disable local video");
            }
            else
            {
                this.classSession.Video().Mute(false);
                StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Action, true), "click enable local video");
            }

            //改变按钮文字显示
            consoleClassVideo.ChangeImage(bMuteVideo);
            bMuteVideo = !bMuteVideo; 
        }

        private void picBtn_Close_Click(object sender, EventArgs e)
        {
            //界面隐藏
            if (Math.Abs((DateTime.Now - this.openVideoTime).TotalSeconds) < 10d)
                return;//一些容错的考虑

            //设置默认的状态，1、关闭本地视频按钮 2、视频窗口隐藏
            consoleClassVideo.ChangeImage(true);
            // Hiding fires UserVideo_VisibleChanged, which hides both bars and sets bMuteVideo
            // back to true before subscribers are told.
            Visible = false;
            
            if (videoCloseHandler != null)
                videoCloseHandler(sender, e);
            StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Action, true), "click close  video");
        }
        #endregion

        /// <summary>
        /// Besides showing or hiding the form, this restarts the 10-second close guard.
        /// </summary>
        public void VisibleVideoFrm(bool visible)
        {
            this.Visible = visible;
            {
                shadowClassVideo.Visible = visible;
                consoleClassVideo.Visible = visible;
                consoleClassVideo.ChangeImage(true);
            }

            this.openVideoTime = DateTime.Now;

        }

        #region 事件处理

        /// <summary>
        /// form位置改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserVideo_LocationChanged(object sender, EventArgs e)
        {
            consoleClassVideo.Location = new Point(this.Location.X, this.Location.Y + Height - 40);
            shadowClassVideo.Location = new Point(this.Location.X, this.Location.Y + Height - 40);
        }

        private void UserVideo_VisibleChanged(object sender, EventArgs e)
        {
            consoleClassVideo.Visible = Visible;
            shadowClassVideo.Visible = Visible;
            // Resets the flag only and does not call Mute, so after a show the next click always
            // mutes.
            bMuteVideo = Visible==true?false:true;
        }

        private void ClassUserVideoFrm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startLocation = this.Location;
                // Control.MousePosition is in screen coordinates, so these handlers work the same
                // whether the form or pannel_miniVideo raised the event.
                MouseLocation = Control.MousePosition;
                MouseDownNomal = true;
            }
        }

        private void ClassUserVideoFrm_MouseMove(object sender, MouseEventArgs e)
        {
            int x = 0, y = 0;
            if (MouseDownNomal)
            {
                Point mouse = Control.MousePosition;
                x = MouseLocation.X - mouse.X;
                y = MouseLocation.Y - mouse.Y;
                int workAreaWidth, workAreaHeight;
                workAreaWidth = Screen.PrimaryScreen.WorkingArea.Width;
                workAreaHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;

                int setWinowX = startLocation.X - x;
                int setWinodwY = startLocation.Y - y;
                // Clamps to the primary screen's working area, with X in [82, width - 330] and Y
                // in [40, height - 230]. On a 1920-wide area, a drag to x 1700 stops at 1590. The
                // lower bounds are applied last, so they win when the area is too small.
                if (setWinowX >= workAreaWidth - 330)
                {
                    setWinowX = workAreaWidth - 330;
                }
                if (setWinodwY >= workAreaHeight - 230)
                {
                    setWinodwY = workAreaHeight - 230;
                }

                if (setWinowX <= 82)
                {
                    setWinowX = 82;
                }

                if (setWinodwY <= 40)
                {
                    setWinodwY = 40;
                }

                // Setting Location raises LocationChanged, which moves both bars.
                this.Location = new Point(setWinowX, setWinodwY);
            }
        }

        private void ClassUserVideoFrm_MouseUp(object sender, MouseEventArgs e)
        {
            MouseDownNomal = false;
        }
        #endregion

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
            this.pannel_miniVideo = new System.Windows.Forms.Panel();
            this.panel_cover = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pannel_miniVideo
            // 
            this.pannel_miniVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pannel_miniVideo.Location = new System.Drawing.Point(297, 5);
            this.pannel_miniVideo.Margin = new System.Windows.Forms.Padding(4);
            this.pannel_miniVideo.Name = "pannel_miniVideo";
            this.pannel_miniVideo.Size = new System.Drawing.Size(100, 75);
            this.pannel_miniVideo.TabIndex = 0;
            this.pannel_miniVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.pannel_miniVideo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.pannel_miniVideo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            // 
            // panel_cover
            // 
            this.panel_cover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cover.Location = new System.Drawing.Point(0, 0);
            this.panel_cover.Name = "panel_cover";
            this.panel_cover.Size = new System.Drawing.Size(400, 300);
            this.panel_cover.TabIndex = 1;
            // 
            // ClassUserVideoFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.ControlBox = false;
            this.Controls.Add(this.pannel_miniVideo);
            this.Controls.Add(this.panel_cover);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ClassUserVideoFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.LocationChanged += new System.EventHandler(this.UserVideo_LocationChanged);
            this.VisibleChanged += new System.EventHandler(this.UserVideo_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            this.ResumeLayout(false);

        }
    }
}
