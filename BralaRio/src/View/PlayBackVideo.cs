/*
 * Each part is loaded through PlayCurrent, which sets the title, URL, position and volume and then
 * calls SetPlaying, so isPlaying, the timer and the button image change together. The timer only
 * refreshes the time label. The media-ended event moves playIndex on to the next part. The
 * full-screen round trip passes its returned position, play state and volume back into
 * PlayCurrent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxWMPLib;
using BralaRio.Properties;
using BralaRio.SynerelApi;

namespace BralaRio.View
{
    /// <summary>
    /// 回放列表中嵌入的播放器：播放所点课程的回放（同一课程有多段时依次播放），可暂停、返回列表，
    /// 全屏时交给 PlayBackVideoFrm，退出全屏后按其进度和音量继续
    /// </summary>
    public partial class PlayBackVideo : UserControl
    {
        private PlayBackFrm ownerFrm;
        /// <summary>
        /// Never null after the constructor; an empty list means nothing is loaded, and the button
        /// handlers check Count before indexing it.
        /// </summary>
        private List<PlayBackResultData> playList;
        private int playIndex;
        /// <summary>
        /// When the user opened the replay (PlayItem.playStartTime).
        /// </summary>
        public DateTime playStartTime;
        private bool isPlaying = true;

        public PlayBackVideo(PlayBackFrm owner, List<PlayBackResultData> list, int index, DateTime startTime)
        {
            InitializeComponent();
            ownerFrm = owner;
            playList = list ?? new List<PlayBackResultData>();
            // An out-of-range index falls back to the first part, e.g. index 3 with two parts
            // starts at part 1.
            playIndex = index >= 0 && index < playList.Count ? index : 0;
            playStartTime = startTime;
            if (playList.Count > 0)
            {
                // Only a non-empty list starts playback, from the beginning of the chosen part at
                // the player's current volume.
                PlayCurrent(0, true, axWindowsMediaPlayer.settings.volume);
            }
        }

        private void PlayCurrent(double position, bool play, int volume)
        {
            PlayBackResultData data = playList[playIndex];
            // The counter appears only for multi-part lessons, e.g. playIndex 1 of 3 parts shows
            // "(2/3)".
            lbl_title.Text = string.Format("{0}  {1}  {2}", data.lessonName, data.TeacherShowName,
                playList.Count > 1 ? string.Format("({0}/{1})", playIndex + 1, playList.Count) : "");
            axWindowsMediaPlayer.URL = data.url;
            // The seek comes after the URL assignment, so it applies to the newly loaded media
            // rather than the previous one.
            axWindowsMediaPlayer.Ctlcontrols.currentPosition = position;
            axWindowsMediaPlayer.settings.volume = volume;
            SetPlaying(play);
        }

        private void SetPlaying(bool play)
        {
            // The play/pause toggle reads this flag, so it must stay in step with the player's
            // real state.
            isPlaying = play;
            if (play)
            {
                axWindowsMediaPlayer.Ctlcontrols.play();
                timer_Play.Start();
                bt_PlayPause.Image = Resources.VideoPause;
            }
            else
            {
                axWindowsMediaPlayer.Ctlcontrols.pause();
                timer_Play.Stop();
                bt_PlayPause.Image = Resources.VideoPlay;
            }
        }

        private void bt_PlayPause_Click(object sender, EventArgs e)
        {
            if (playList.Count > 0)
            {
                SetPlaying(!isPlaying);
            }
        }

        private void timer_Play_Tick(object sender, EventArgs e)
        {
            // Before media has loaded, both strings can be empty and are shown as 00:00.
            string now = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
            string all = axWindowsMediaPlayer.currentMedia.durationString == "" ? "00:00" : axWindowsMediaPlayer.currentMedia.durationString;
            lb_PlayTime.Text = now + "/" + all;
        }

        /// <summary>
        /// State 8 is MediaEnded: the next part of the lesson plays, the last one stops.
        /// </summary>
        private void axWindowsMediaPlayer_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (e.newState == 8)
            {
                if (playIndex + 1 < playList.Count)
                {
                    playIndex++;
                    PlayCurrent(0, true, axWindowsMediaPlayer.settings.volume);
                }
                else
                {
                    // After the last part ends, the flag, timer and button image are reset by
                    // hand, and playIndex stays on the last part.
                    isPlaying = false;
                    timer_Play.Stop();
                    bt_PlayPause.Image = Resources.VideoPlay;
                }
            }
        }

        private void bt_Max_Click(object sender, EventArgs e)
        {
            if (playList.Count == 0)
            {
                return;
            }
            VideoPlayerDtata data = new VideoPlayerDtata();
            data.videoUrl = playList[playIndex].url;
            data.NowPlayerStatus = isPlaying;
            data.NowProgress = axWindowsMediaPlayer.Ctlcontrols.currentPosition;
            data.Volume = axWindowsMediaPlayer.settings.volume;
            // The embedded player pauses while the full-screen one plays.
            axWindowsMediaPlayer.Ctlcontrols.pause();
            timer_Play.Stop();
            PlayBackVideoFrm frm = new PlayBackVideoFrm(data);
            // The full-screen form's result reloads the current part's URL and seeks to the
            // returned position with the returned volume and play state.
            frm.AllSizeVPS += (VideoPlayerDtata back) => { PlayCurrent(back.NowProgress, back.NowPlayerStatus, back.Volume); };
            frm.Show();
        }

        private void bt_Back_Click(object sender, EventArgs e)
        {
            // The timer and player stop before the control is removed and disposed, so no tick
            // reads a disposed player.
            timer_Play.Stop();
            axWindowsMediaPlayer.Ctlcontrols.stop();
            if (ownerFrm != null)
            {
                ownerFrm.Controls.Remove(this);
            }
            this.Dispose();
        }
    }
}
