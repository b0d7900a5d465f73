// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer and the
// WMPLib types it hands out): keeps the URL, play state, position, volume and duration, and raises
// PlayStateChange and MouseMoveEvent like the control; nothing is decoded or shown.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;
        public _WMPOCXEvents_PlayStateChangeEvent(int newState) { this.newState = newState; }
    }

    public class _WMPOCXEvents_MouseMoveEvent
    {
        public short nButton, nShiftState;
        public int fX, fY;
        public _WMPOCXEvents_MouseMoveEvent(short nButton, short nShiftState, int fX, int fY)
        { this.nButton = nButton; this.nShiftState = nShiftState; this.fX = fX; this.fY = fY; }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);
    public delegate void _WMPOCXEvents_MouseMoveEventHandler(object sender, _WMPOCXEvents_MouseMoveEvent e);

    public class AxWindowsMediaPlayer : UserControl, ISupportInitialize
    {
        readonly SynchronizationContext context = SynchronizationContext.Current;
        string url = "";

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new IWMPControls(this);
            settings = new IWMPSettings();
            currentMedia = new IWMPMedia();
            BackColor = System.Drawing.Color.Black;
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_MouseMoveEventHandler MouseMoveEvent;

        [Browsable(false)] public AxHost.State OcxState { get; set; }
        public IWMPControls Ctlcontrols { get; private set; }
        public IWMPSettings settings { get; private set; }
        public IWMPMedia currentMedia { get; private set; }
        public WMPPlayState playState { get; private set; }

        /// <summary>
        /// Opening a URL goes through Transitioning and Ready, then plays (autoStart, or play() called
        /// meanwhile) or stays paused (pause() called meanwhile).
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? "";
                Ctlcontrols.Reset();
                currentMedia = new IWMPMedia { sourceURL = url };
                Opening = url != "";
                WantPlay = settings.autoStart;
                SetState(WMPPlayState.wmppsTransitioning);
                string opened = url;
                Post(() =>
                {
                    if (!Opening || opened != url) return;
                    Opening = false;
                    SetState(WMPPlayState.wmppsReady);
                    if (WantPlay) Ctlcontrols.play(); else Ctlcontrols.pause();
                });
            }
        }

        /// <summary>While a URL opens, play and pause only choose the state it opens into.</summary>
        internal bool Opening, WantPlay;

        internal void SetState(WMPPlayState state)
        {
            if (state == playState) return;
            playState = state;
            var e = new _WMPOCXEvents_PlayStateChangeEvent((int)state);
            Post(() => PlayStateChange?.Invoke(this, e));
        }

        // The control raises its events from the message loop, after the call that caused them.
        void Post(Action a)
        {
            // When no SynchronizationContext existed as the player was built, as on a thread with
            // no message loop, the action runs at once inside the call that caused it rather than
            // afterwards.
            if (context != null) context.Post(_ => { if (!IsDisposed) a(); }, null); else a();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MouseMoveEvent?.Invoke(this, new _WMPOCXEvents_MouseMoveEvent((short)e.Button, (short)ModifierKeys, e.X, e.Y));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0, wmppsStopped = 1, wmppsPaused = 2, wmppsPlaying = 3, wmppsScanForward = 4,
        wmppsScanReverse = 5, wmppsBuffering = 6, wmppsWaiting = 7, wmppsMediaEnded = 8,
        wmppsTransitioning = 9, wmppsReady = 10, wmppsReconnecting = 11
    }

    /// <summary>Play, pause, stop and the position, which runs on the clock while playing.</summary>
    public class IWMPControls
    {
        readonly AxWMPLib.AxWindowsMediaPlayer player;
        readonly Stopwatch clock = new Stopwatch();
        double start;
        internal IWMPControls(AxWMPLib.AxWindowsMediaPlayer player) { this.player = player; }

        internal void Reset() { clock.Reset(); start = 0; }

        public double currentPosition
        {
            get
            {
                double pos = start + clock.Elapsed.TotalSeconds, dur = player.currentMedia.duration;
                // In this stub, MediaEnded comes only when currentPosition is read at or past a
                // set duration, and never while duration is left at 0. The real control reaches
                // MediaEnded by itself when playback ends.
                if (dur > 0 && pos >= dur) { clock.Reset(); start = dur; player.SetState(WMPPlayState.wmppsMediaEnded); return dur; }
                return pos;
            }
            set { start = Math.Max(0, value); if (clock.IsRunning) clock.Restart(); }
        }

        public string currentPositionString { get { return player.URL == "" ? "" : IWMPMedia.Format(currentPosition); } }

        public void play()
        {
            if (player.URL == "") return;
            if (player.Opening) { player.WantPlay = true; return; }
            if (player.playState == WMPPlayState.wmppsMediaEnded) start = 0;
            clock.Start();
            player.SetState(WMPPlayState.wmppsPlaying);
        }

        public void pause()
        {
            start = currentPosition; clock.Reset();
            if (player.Opening) { player.WantPlay = false; return; }
            if (player.URL != "") player.SetState(WMPPlayState.wmppsPaused);
        }

        public void stop()
        {
            clock.Reset(); start = 0;
            player.Opening = false;
            if (player.URL != "") player.SetState(WMPPlayState.wmppsStopped);
        }
    }

    public class IWMPSettings
    {
        int vol = 50;
        public int volume { get { return vol; } set { vol = Math.Max(0, Math.Min(100, value)); } }
        public bool autoStart { get; set; } = true;
        public bool mute { get; set; }
    }

    /// <summary>The open media; with no decoding its duration stays 0 (unknown) unless set.</summary>
    public class IWMPMedia
    {
        public string sourceURL { get; internal set; } = "";
        public double duration { get; set; }
        public string durationString { get { return duration > 0 ? Format(duration) : ""; } }
        internal static string Format(double seconds)
        {
            var t = TimeSpan.FromSeconds(Math.Floor(seconds));
            return t.TotalHours >= 1 ? t.ToString(@"h\:mm\:ss") : t.ToString(@"mm\:ss");
        }
    }
}
