/*
 * Shows a borderless, screen-sized video player that resumes a clip from a VideoPlayerDtata (URL,
 * play state, position, volume). When the minimise button is clicked, it hands the current
 * position and volume back through AllSizeVPS and closes. The constructor copies the passed data
 * and calls VideoReady, which loads the URL, seeks, sets the volume and plays or pauses.
 * PlayStateChange events are counted in VideoMark so the saved play state is reapplied once and
 * the progress slider's range is set once. timer_Play refreshes the time label and the slider, and
 * hides the control panel while the mouse stays out of the bottom strip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.Properties;
using AxWMPLib;

namespace BralaRio.View
{
    /// <summary>
    /// 视频数据类
    /// </summary>
    public class VideoPlayerDtata
    {
        /// <summary>
        /// 视频地址
        /// </summary>
        public string videoUrl;
        /// <summary>
        /// 当前播放状态
        /// true:播放 false：暂定
        /// </summary>
        public bool NowPlayerStatus;
        /// <summary>
        /// 当前播放进度
        /// </summary>
        public double NowProgress;
        /// <summary>
        /// 设置初始音量
        /// </summary>
        public int Volume =100;
    }
    public partial class PlayBackVideoFrm : Form
    {
        //视频播放全屏
        public delegate void MaxVideoPlayerStatu(VideoPlayerDtata VideoData);
        /// <summary>
        /// Raised by bt_Min_Click with the form's own data copy, whose NowProgress and Volume have
        /// just been refreshed from the player.
        /// </summary>
        public event MaxVideoPlayerStatu AllSizeVPS;

        /// <summary>
        /// True while the mouse is in the bottom tenth of the player; while it is true, each timer
        /// tick keeps the control panel shown.
        /// </summary>
        bool visibletimeBool = true;
        /// <summary>
        /// Timer ticks since the mouse last entered the bottom strip or playback was started; the
        /// panel hides once this passes 80 with the mouse elsewhere.
        /// </summary>
        int visibletimeInt = 0;
        /// <summary>
        /// Becomes true on the third PlayStateChange event; until then the play/pause button does
        /// nothing.
        /// </summary>
        bool NomalFristPlayer;
        /// <summary>
        /// True while playback runs after a play action; the seek handlers only move the position
        /// while it is true, and the media-ended state clears it.
        /// </summary>
        bool NomalPlayer;
        /// <summary>
        /// Volume saved by the mute click so that the second click can restore it.
        /// </summary>
        int vulomevalue = 100;
        /// <summary>
        /// True while the volume icon shows the muted image.
        /// </summary>
        bool vulomezero = false;
        /// <summary>
        /// Counts the early PlayStateChange events: at 2 the saved state is reapplied, at 3 the
        /// slider range is set, and from 4 the timer moves the slider.
        /// </summary>
        int VideoMark = 0;
        /// <summary>
        /// Form-owned copy of the playback state, filled field by field in the constructor so the
        /// caller's object is not changed by this form.
        /// </summary>
        VideoPlayerDtata videoPlayerDtata = new VideoPlayerDtata();
        public PlayBackVideoFrm(VideoPlayerDtata VideoData)
        {
            InitializeComponent();
            videoPlayerDtata.NowPlayerStatus = VideoData.NowPlayerStatus;
            videoPlayerDtata.NowProgress = VideoData.NowProgress;
            videoPlayerDtata.videoUrl = VideoData.videoUrl;
            videoPlayerDtata.Volume = VideoData.Volume;
            this.colorSlider_video.Value = 0;
            this.lb_PlayTime.Text = "00:00/00:00";
            // The form and player are sized to the primary screen's bounds at the origin, so the
            // form runs full-screen even though the designer sizes it 856 by 520.
            Rectangle rc = System.Windows.Forms.Screen.PrimaryScreen.Bounds;

            this.Location = new Point(0, 0);
            this.Size = new Size(rc.Width, rc.Height);
            this.axWindowsMediaPlayer.Location = new Point(0, 0);
            this.axWindowsMediaPlayer.Size = new Size(rc.Width, rc.Height);
            this.VideoReady();
        }

        /// <summary>
        /// 准备视频
        /// </summary>
        public void VideoReady()
        {
            // Position and volume are set right after the URL is assigned; the PlayStateChange
            // handler applies play or pause again later, once the control has raised enough
            // events.
            this.axWindowsMediaPlayer.URL = videoPlayerDtata.videoUrl;
            this.NomalFristPlayer = false;
            this.axWindowsMediaPlayer.Ctlcontrols.currentPosition = videoPlayerDtata.NowProgress;
            this.axWindowsMediaPlayer.settings.volume = videoPlayerDtata.Volume;
            this.visibletimeInt = 0;
            this.tkb_volume.Value = videoPlayerDtata.Volume;
            // False pauses at the restored position and stops the timer; true plays, starts the
            // timer and enables seeking through NomalPlayer.
            if (!videoPlayerDtata.NowPlayerStatus)
            {
                this.timer_Play.Stop();
                this.axWindowsMediaPlayer.Ctlcontrols.pause();
                this.bt_PlayPause.Image = Resources.VideoPlay;
            }
            else if (videoPlayerDtata.NowPlayerStatus)
            {
                this.axWindowsMediaPlayer.Ctlcontrols.play();
                this.timer_Play.Start();
                this.visibletimeInt = 0;
                NomalPlayer = true;
                this.bt_PlayPause.Image = Resources.VideoPause;
            }
        }

        #region 音量设置
        private void tkb_volume_ValueChanged(object sender, EventArgs e)
        {
            // The normal icon is restored first if it was muted, then the muted icon is shown when
            // the value is 0, so any non-zero value clears the muted look.
            if (vulomezero == true)
            {
                this.lb_Volume.Image = Resources.声音悬浮_主题二;
                vulomezero = false;
            }
            if (this.tkb_volume.Value == 0)
            {
                this.lb_Volume.Image = Resources.声音关闭悬浮_主题二;
                vulomezero = true;
            }
            this.axWindowsMediaPlayer.settings.volume = this.tkb_volume.Value;
        }
        #endregion
        #region 视频准备
        /// <summary>
        /// 视频时间设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Player_Tick(object sender, EventArgs e)
        {
            // An empty position string, as before playback begins, is shown as 00:00.
            string nowtimestr = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
            this.lb_PlayTime.Text = nowtimestr + "/" + axWindowsMediaPlayer.currentMedia.durationString;
            // The timer drives the slider only once VideoMark has passed 3, that is after
            // PlayStateChange has set its Maximum to the media duration.
            if (VideoMark > 3) {
                this.colorSlider_video.Value = (int)axWindowsMediaPlayer.Ctlcontrols.currentPosition;
            }
            //鼠标离开控制区一段时间后，设置播放控件的不可见，好提高用户体验
            visibletimeInt++;
            // With the default 100 ms Timer interval, more than 80 ticks means a little over 8
            // seconds outside the bottom strip before the panel hides; the counter then restarts.
            if (visibletimeBool == true)
            {
                panel_VideoButton.Visible = true;
            }
            else if (visibletimeBool == false && visibletimeInt > 80)
            {
                panel_VideoButton.Visible = false;
                visibletimeInt = 0;
            }
        }

        /// <summary>
        /// 视频播放加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axWindowsMediaPlayer_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            //这个控件在视频播放中回执行三次改事件，故只有第二次的时候才能执行
            //只触发一次事件
            if (NomalFristPlayer == false)
            {//判断是否第一次打开，不是则根据正常的播放时间执行。
                // Starting from 0, the first two events only count up. The third finds VideoMark
                // at 2, reapplies the saved play or pause, sets NomalFristPlayer and leaves
                // VideoMark at 3, so the block below runs in the same event.
                if (VideoMark > 1)
                {
                    if (!videoPlayerDtata.NowPlayerStatus)
                    {
                        this.timer_Play.Stop();
                        this.axWindowsMediaPlayer.Ctlcontrols.pause();
                        this.bt_PlayPause.Image = Resources.VideoPlay;
                    }
                    else if (videoPlayerDtata.NowPlayerStatus == true)
                    {
                        this.axWindowsMediaPlayer.Ctlcontrols.play();
                        this.timer_Play.Start();
                        this.visibletimeInt = 0;
                        this.bt_PlayPause.Image = Resources.VideoPause;
                    }
                    NomalFristPlayer = true;
                }
                VideoMark++;
            }
            // Runs once: it puts the duration, truncated to whole seconds, into the slider's
            // Maximum, writes the position/duration text, places the thumb, and moves VideoMark to
            // 4 so neither block runs again.
            if (NomalFristPlayer && VideoMark == 3) {
                this.colorSlider_video.Maximum = (int)axWindowsMediaPlayer.currentMedia.duration;
                string timestr = axWindowsMediaPlayer.currentMedia.durationString == "" ? "00:00" : axWindowsMediaPlayer.currentMedia.durationString;                
                this.lb_PlayTime.Text = "00:00/" + timestr;
                string nowtimestr = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
                this.lb_PlayTime.Text = nowtimestr + "/" + timestr;
                this.colorSlider_video.Value = (int)axWindowsMediaPlayer.Ctlcontrols.currentPosition;
                VideoMark++;
            }

            // State 8 is Windows Media Player's media-ended state. The timer stops, the button
            // returns to play, the panel is forced visible and NomalPlayer turns off, so a later
            // slider release puts the thumb back at 0.
            if (e.newState == 8)
            {
                this.timer_Play.Stop();
                this.videoPlayerDtata.NowPlayerStatus = false;
                this.bt_PlayPause.Image = Resources.VideoPlay;
                this.panel_VideoButton.Visible = true;
                NomalPlayer = false;
                
            }
        }
        #endregion

        /// <summary>
        /// 视频控制控件是否可见
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axWindowsMediaPlayer_MouseMoveEvent(object sender, _WMPOCXEvents_MouseMoveEvent e)
        {
            // fY is compared with 90% of the control's height; on a 1080-pixel-high player, any
            // point below 972 counts as the bottom strip and restarts the hide counter.
            if (e.fY > axWindowsMediaPlayer.Size.Height * 0.9)
            {
                this.visibletimeBool = true;
                this.visibletimeInt = 0;
            }
            else
            {
                this.visibletimeBool = false;
            }
        }
        #region 播放暂定按钮
        /// <summary>
        /// 播放暂定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_PlayPause_Click(object sender, EventArgs e)
        {
            // Clicks are ignored until the third PlayStateChange event; after that,
            // NowPlayerStatus decides which way to toggle and is flipped along with the button
            // image.
            if (NomalFristPlayer)
            {
                if (!videoPlayerDtata.NowPlayerStatus)
                {
                    this.axWindowsMediaPlayer.Ctlcontrols.play();
                    this.timer_Play.Start();
                    this.NomalPlayer = true;
                    this.visibletimeInt = 0;
                    this.videoPlayerDtata.NowPlayerStatus = true;
                    this.bt_PlayPause.Image = Resources.VideoPause;
                }
                else if (videoPlayerDtata.NowPlayerStatus == true)
                {
                    this.timer_Play.Stop();
                    this.axWindowsMediaPlayer.Ctlcontrols.pause();
                    this.videoPlayerDtata.NowPlayerStatus = false;
                    this.bt_PlayPause.Image = Resources.VideoPlay;

                }
            }
        }
        #endregion

        /// <summary>
        /// 返回小窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Min_Click(object sender, EventArgs e)
        {
            // Position and volume are copied into the data before the event fires so the
            // subscriber can resume from here; the player is stopped only afterwards, and then the
            // form closes.
            this.videoPlayerDtata.NowProgress = axWindowsMediaPlayer.Ctlcontrols.currentPosition;
            this.videoPlayerDtata.Volume = axWindowsMediaPlayer.settings.volume;
            this.AllSizeVPS(videoPlayerDtata);
            this.timer_Play.Stop();
            this.axWindowsMediaPlayer.Ctlcontrols.stop();
            this.Close();
        }
        #region 进度控制滑动条
        //进度控制，赋值
        private void colorSlider1_MouseUp(object sender, MouseEventArgs e)
        {
            if (NomalPlayer)
            {
                // Maps the mouse x to seconds, treating 8 pixels at each end as outside the track:
                // with width 856 and Maximum 600, x = 428 gives (428 - 0 - 8) * 600 / 840 = 300.
                double mouselocation = (double)(e.X - this.colorSlider_video.Location.X - 8) * this.colorSlider_video.Maximum / (this.colorSlider_video.Width - 16);
                // Clamped to the slider's Minimum..Maximum, so presses in the end margins seek to
                // the very start or end.
                mouselocation = mouselocation < this.colorSlider_video.Minimum ? this.colorSlider_video.Minimum : mouselocation;
                mouselocation = mouselocation > this.colorSlider_video.Maximum ? this.colorSlider_video.Maximum : mouselocation;
                axWindowsMediaPlayer.Ctlcontrols.currentPosition = mouselocation;
                this.colorSlider_video.Value = (int)mouselocation;
            }
            else {
                // When playback is not running, the thumb goes back to 0 instead of seeking.
                this.colorSlider_video.Value = 0;
            }
        }
        #endregion

        #region 点击使进度条的点移动到该位置
        //点击使进度条的点移动到该位置
        private void colorSlider1_MouseDown(object sender, MouseEventArgs e)
        {
            if (NomalPlayer)
            {
                // Same mapping as on mouse up but with Size.Width: pressing already seeks and
                // moves the thumb, and releasing seeks again to where the mouse is let go.
                double mouselocation = (double)(e.X - this.colorSlider_video.Location.X - 8) * this.colorSlider_video.Maximum / (this.colorSlider_video.Size.Width - 16);
                mouselocation = mouselocation < this.colorSlider_video.Minimum ? this.colorSlider_video.Minimum : mouselocation;
                mouselocation = mouselocation > this.colorSlider_video.Maximum ? this.colorSlider_video.Maximum : mouselocation;
                axWindowsMediaPlayer.Ctlcontrols.currentPosition = mouselocation;
                this.colorSlider_video.Value = (int)mouselocation;
            }

        }
        #endregion

        #region 音量按钮
        /// <summary>
        /// 音量按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_Vulome_Click(object sender, EventArgs e)
        {
           
            // Muting stores the current slider value, zeroes the player volume and the slider and
            // shows the muted icon; unmuting puts the stored value back on the slider and restores
            // the icon.
            if (vulomezero == false)
            {
                this.vulomevalue = this.tkb_volume.Value;
                axWindowsMediaPlayer.settings.volume = 0;
                this.tkb_volume.Value = 0;
                this.lb_Volume.Image = Resources.声音关闭悬浮_主题二;
                vulomezero = true;
            }
            else
            {
                this.tkb_volume.Value = this.vulomevalue;
                this.lb_Volume.Image = Resources.声音悬浮_主题二;
                vulomezero = false;
            }
        }
        #endregion

    }
}
