/*
 * Runs a timed audio and network self-test on the Agora engine and reports its progress to one
 * listener. Start arms a timer, registers this object for RTC, volume and first-frame callbacks on
 * the YxRTC wrapper, and puts the engine into broadcaster mode with the echo test and last-mile
 * probing on; Stop undoes these steps. Engine callbacks are turned into RTCTestListener calls,
 * each sent only to the most recently added listener. The test ends when the timer first elapses
 * or when an engine error arrives, and both paths call Stop.
 */
using AgoraClrLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace FenvaTix.Core.RTC
{
    class RTCTestManager : RTCTest, RTCListener, OnRTCAudioVolumeListener, OnRTCFirstRemoteAudioFrameListener, OnRTCFirstLocalAudioFrameListener
    {
        /// <summary>
        /// Non-null exactly while a test is running. Start and Stop both check it under lock(this),
        /// so a second Start or a second Stop does nothing.
        /// </summary>
        private Timer timer;
        private YxRTC rtc;
        private AgoraClr agoraRTC;
        /// <summary>
        /// Listeners are kept in the order they were added, and callbacks go only to the last one.
        /// If A then B are added, only B hears events until B is removed, after which A does.
        /// Access is guarded by locking the list itself.
        /// </summary>
        private LinkedList<RTCTestListener> rtcTestListeners = new LinkedList<RTCTestListener>();

        public RTCTestManager(YxRTC rtc,AgoraClr agoraRtc)
        {
            this.rtc = rtc;
            this.agoraRTC = agoraRtc;
        }

        /// <summary>
        /// timeout is the System.Timers.Timer interval in milliseconds, so Start(5000) leads to
        /// onTimeout ending the test about five seconds later.
        /// </summary>
        public void Start(int timeout)
        {
            lock (this)
            {
                if (timer!=null)
                {
                    return;
                }
                FenvaTixLogger.Debug("【RTCTest】 Start");
                this.timer = new Timer(timeout);
                // AutoReset is true, but the first Elapsed handler calls Stop, which closes the
                // timer and clears the field, so the test ends after one interval.
                this.timer.AutoReset = true;
                this.timer.Enabled = true;
                this.timer.Elapsed += new ElapsedEventHandler(onTimeout);
                this.timer.Start();
                // Listeners are registered before the engine calls below, so any events those
                // calls trigger are raised after this object is subscribed.
                rtc.AddRTCListener(this);
                rtc.AddOnRTCAudioVolumeListener(this, 200);
                rtc.AddOnRTCFirstLocalAudioFrameListener(this);
                rtc.AddOnRTCFirstRemoteAudioFrameListener(this);
                // Stop later turns off audio, the echo test and last-mile probing, but it leaves
                // dual-stream mode, the channel profile and the client role as they are set here.
                agoraRTC.enableDualStreamMode(true);
                agoraRTC.setChannelProfile(ChannelProfile.CHANNEL_PROFILE_LIVE_BROADCASTING);
                agoraRTC.setClientRole(ClientRoleType.CLIENT_ROLE_BROADCASTER);
                agoraRTC.enableAudio();
                agoraRTC.startEchoTest();
                agoraRTC.enableLastmileTest();
            }
        }

        public void Stop()
        {
            lock (this)
            {
                if (timer == null)
                {
                    return;
                }
                FenvaTixLogger.Debug("【RTCTest】 Stop");
                // The timer is stopped and closed before the field is cleared. The RTC listeners
                // are then removed in the reverse order of their registration in Start.
                timer.Stop();
                timer.Close();
                timer = null;
                rtc.RemoveOnRTCFirstRemoteAudioFrameListener(this);
                rtc.RemoveOnRTCFirstLocalAudioFrameListener(this);
                rtc.RemoveOnRTCAudioVolumeListener(this);
                rtc.RemoveRTCListener(this);
                agoraRTC.disableAudio();
                agoraRTC.stopEchoTest();
                agoraRTC.disableLastmileTest();
            }
        }

        /// <summary>
        /// Raised on a thread-pool thread by the timer. Stop runs first, so the listener learns the
        /// test has completed only after the engine callbacks are unregistered and the echo and
        /// last-mile tests are stopped.
        /// </summary>
        private void onTimeout(Object source, ElapsedEventArgs e)
        {
            FenvaTixLogger.Debug("【RTCTest】TestCompalted");
            Stop();
            lock (rtcTestListeners)
            {
                // The listener callback runs while the list lock is held, so another thread adding
                // or removing a listener waits until it returns.
                var listener = rtcTestListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCTestTestCompalted();
                }
            }
        }

        //RTCFisrtRemoteAudioFrameListener ................
        public void OnRTCFirstRemoteAudioFrame(int uid)
        {
            FenvaTixLogger.Debug(string.Format("【RTCTest】OnRTCFirstRemoteAudioFrame:uid={0}",uid));
            lock (rtcTestListeners)
            {
                var listener = rtcTestListeners.LastOrDefault();
                if (listener!=null)
                {
                    listener.OnRTCTestStartPlay();
                }
            }
        }

        //RTCFirstLocalAudioFrameListener................
        public void OnRTCFirstLocalAudioFrame()
        {
            lock (rtcTestListeners)
            {
                var listener = rtcTestListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCTestStartRecord();
                }
            }
        }

        //RTCAudioVolumeListener.............
        public void OnRTCAudioLocalVolume(uint volume)
        {
            var listener = rtcTestListeners.LastOrDefault();
            if (listener!=null)
            {
                listener.OnRTCTestRecordingVolume(volume);
            }
        }

        public void OnRTCAudioRemoteVolume(uint volume)
        {
            var listener = rtcTestListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTCTestPlayingVolume(volume);
            }
        }

        //RTCListener ........
        public void OnRTCJoinChannelFailure(int code)
        {
            
        }

        /// <summary>
        /// quality is passed on unchanged from the engine's last-mile callback.
        /// </summary>
        public void OnRTCLastmileQuality(int quality)
        {
            FenvaTixLogger.Debug(string.Format("【RTCTest】OnRTCLastmileQuality:{0}",quality));
            lock (rtcTestListeners)
            {
                var listener = rtcTestListeners.LastOrDefault();
                if (listener!=null)
                {
                    listener.OnRTCTestLastmileQuality(quality);
                }
            }
        }

        /// <summary>
        /// The listener is told about the error before Stop runs, so it hears of it while the test
        /// is still active. Stop then unregisters every callback and stops the engine tests.
        /// </summary>
        public void OnRTCError(int reason)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCError");
            lock (rtcTestListeners)
            {
                var listener = rtcTestListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCTestTestError(reason);
                }
            }
            Stop();
        }

        /// <summary>
        /// This and the remaining RTCListener callbacks only write a debug log and never reach the
        /// test listener.
        /// </summary>
        public void OnRTCConnectionStateChanged(ConnectionStateType state, ConnectionChangedReasonType reason)
        {
            FenvaTixLogger.Debug(string.Format("【RTCTest】OnRTCConnectionStateChanged:state={0},reason={1}", state, reason));
        }
        public void OnRTCCameraReady()
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCCameraReady");
        }

        public void OnRTCConnectionInterrupted()
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCConnectionInterrupted");
        }

        public void OnRTCJoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCJoinChannelSuccess");
        }

        public void OnRTCLeaveChannel(RtcStats stat)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCLeaveChannel");
        }

        public void OnRTCNetworkQuality(int uid, int txQuality, int rxQuality)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCNetworkQuality");
        }

        public void OnRTCRejoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRejoinChannelSuccess");
        }

        public void OnRTCTokenWillExpire()
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCTokenWillExpire");
        }

        public void OnRTCUserJoined(int uid)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCUserJoined");
        }

        public void OnRTCRtcStats(RtcStats stat)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRtcStats");
        }

        public void OnRTCRemoteUserEnableVideo(int uid, bool enabled)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRemoteUserVideoEnginChanged");
        }

        public void OnRTCRemoteUserEnableCamera(int uid, bool enabled)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRemoteUserEnableCamera");
        }

        public void OnRTCRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRemoteAudioTransportStats");
        }

        public void OnRTCRemoteAudioStats(ClrRemoteAudioStats stats)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRemoteAudioStats");
        }

        public void OnRTCRefreshTokenFailure(int reason)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRefreshTokenFailure");
        }

        public void OnRTCNotInited()
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCNotInited");
        }

        public void OnRTCWarning(int reason)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCVideoError");
        }

        /// <summary>
        /// The added listener becomes the only receiver of callbacks until it is removed or another
        /// listener is added.
        /// </summary>
        public void AddRTCTestListener(RTCTestListener listener)
        {
            lock (rtcTestListeners)
            {
                rtcTestListeners.AddLast(listener);
            }
        }
        /// <summary>
        /// LinkedList.Remove drops only the first matching node. Removing a listener that is not in
        /// the list does nothing.
        /// </summary>
        public void RemoveRTCTestListener(RTCTestListener listener)
        {
            lock (rtcTestListeners)
            {
                rtcTestListeners.Remove(listener);
            }
        }
    }
}
