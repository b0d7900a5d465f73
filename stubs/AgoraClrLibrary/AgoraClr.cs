// Stand-in for the Agora RTC engine wrapper (AgoraClrLibrary.AgoraClr): no audio or video.
// It keeps the engine state the classroom sets, and raises the callbacks the code waits for:
// join success and connection state, user joined, enable video and microphone mute for the other
// engines of this process in the same channel, network quality (own and theirs) while in a channel, and for the echo
// test the first local audio frame, the played-back one after its interval, volumes and the lastmile quality. Callbacks come from pool threads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace AgoraClrLibrary
{
    public delegate void onJoinChannelSuccess(string channel, int uid, int elapsed);
    public delegate void onRejoinChannelSuccess(string channel, int uid, int elapsed);
    public delegate void onLeaveChannel(RtcStats stat);
    public delegate void onUserJoined(int uid, int elapsed);
    public delegate void onConnectionInterrupted();
    public delegate void onConnectionStateChanged(ConnectionStateType state, ConnectionChangedReasonType reason);
    public delegate void onTokenPrivilegeWillExpire(string token);
    public delegate void onNetworkQuality(int uid, int txQuality, int rxQuality);
    public delegate void onLastmileQuality(int quality);
    public delegate void onRtcStats(RtcStats stat);
    public delegate void onRemoteAudioStats(ClrRemoteAudioStats stats);
    public delegate void onRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate);
    public delegate void onAudioVolumeIndication(List<AudioVolumeInfo> speakers, int totalVolume);
    public delegate void onFirstLocalAudioFrame(int elapsed);
    public delegate void onFirstRemoteAudioFrame(int uid, int elapsed);
    public delegate void onUserMuteAudio(int uid, bool muted);
    public delegate void onUserEnableVideo(int uid, bool enabled);
    public delegate void onUserEnableLocalVideo(int uid, bool enabled);
    public delegate void onCameraReady();
    public delegate void onError(int code, string msg);
    public delegate void onWarning(int warn, string msg);
    public delegate void onApiCallExecuted(string api, int error);
    public delegate bool onReceiveVideoPacket(ClrPacket packet);

    public enum ChannelProfile { CHANNEL_PROFILE_COMMUNICATION = 0, CHANNEL_PROFILE_LIVE_BROADCASTING = 1 }
    public enum ClientRoleType { ROLE_BROADCASTER = 1, CLIENT_ROLE_BROADCASTER = 1, ROLE_AUDIENCE = 2 }
    public enum ConnectionStateType { CONNECTION_STATE_DISCONNECTED = 1, CONNECTION_STATE_CONNECTING = 2, CONNECTION_STATE_CONNECTED = 3 }
    public enum ConnectionChangedReasonType { CONNECTION_CHANGED_CONNECTING = 0, CONNECTION_CHANGED_JOIN_SUCCESS = 1, CONNECTION_CHANGED_LEAVE_CHANNEL = 5 }
    public enum AudioProfileType { DEFAULT = 0, SPEECH_STANDARD = 1 }
    public enum AudioScenarioType { DEFAULT = 0, EDUCATION = 3 }
    public enum FrameRate { FRAME_RATE_FPS_15 = 15 }
    public enum OrientationMode { ORIENTATION_MODE_ADAPTIVE = 0 }

    public class RtcStats
    {
        public uint duration, txBytes, rxBytes, userCount;
        public int txKBitRate, rxKBitRate, txAudioKBitRate, rxAudioKBitRate, txVideoKBitRate, rxVideoKBitRate, lastmileDelay;
        public double cpuAppUsage, cpuTotalUsage;
    }

    public class ClrRemoteAudioStats
    {
        public int uid, quality, networkTransportDelay, jitterBufferDelay, audioLossRate;
    }

    public class AudioVolumeInfo
    {
        public int uid;
        public int volume;
    }

    public class ClrPacket { }

    public class ClrVideoEncoderConfiguration
    {
        public int width, height, bitrate;
        public FrameRate frameRate;
        public OrientationMode orientationMode;

        public ClrVideoEncoderConfiguration(int width, int height, FrameRate frameRate, int bitrate, OrientationMode orientationMode)
        {
            this.width = width; this.height = height; this.frameRate = frameRate; this.bitrate = bitrate; this.orientationMode = orientationMode;
        }
    }

    public class AgoraClr
    {
        // The engines of this process by channel, so two sessions in one process see each other.
        private static readonly Dictionary<string, List<AgoraClr>> channels = new Dictionary<string, List<AgoraClr>>();

        public onJoinChannelSuccess onJoinChannelSuccess;
        public onRejoinChannelSuccess onRejoinChannelSuccess;
        public onLeaveChannel onLeaveChannel;
        public onUserJoined onUserJoined;
        public onConnectionInterrupted onConnectionInterrupted;
        public onConnectionStateChanged onConnectionStateChanged;
        public onTokenPrivilegeWillExpire onTokenPrivilegeWillExpire;
        public onNetworkQuality onNetworkQuality;
        public onLastmileQuality onLastmileQuality;
        public onRtcStats onRtcStats;
        public onRemoteAudioStats onRemoteAudioStats;
        public onRemoteAudioTransportStats onRemoteAudioTransportStats;
        public onAudioVolumeIndication onAudioVolumeIndication;
        public onFirstLocalAudioFrame onFirstLocalAudioFrame;
        public onFirstRemoteAudioFrame onFirstRemoteAudioFrame;
        public onUserMuteAudio onUserMuteAudio;
        public onUserEnableVideo onUserEnableVideo;
        public onUserEnableLocalVideo onUserEnableLocalVideo;
        public onCameraReady onCameraReady;
        public onError onError;
        public onWarning onWarning;
        public onApiCallExecuted onApiCallExecuted;
        public onReceiveVideoPacket onReceiveVideoPacket;

        private bool inited, audioEnabled, videoEnabled, echoTest, lastmileTest;
        private string channel;
        private int uid;
        private int volumeInterval = -1;
        private Timer ticker, echoPlayback;

        public int initialize(string appId) { inited = true; return 0; }
        /// <summary>
        /// Gives a fixed text and build 0, unlike the SDK, which reports its own version string and
        /// build number.
        /// </summary>
        public string getVersion(ref int build) { build = 0; return "stand-in"; }
        public void release() { leaveChannel(); inited = false; }
        /// <summary>
        /// Nothing is logged and the path is not used, unlike the SDK, which writes its log to that
        /// file.
        /// </summary>
        public int setLogFile(string path) { return 0; }
        public int renewToken(string token) { return inited ? 0 : -7; }
        public int setChannelProfile(ChannelProfile profile) { return 0; }
        public int setClientRole(ClientRoleType role) { return 0; }
        public int setAudioProfile(AudioProfileType profile, AudioScenarioType scenario) { return 0; }
        public int enableAudio() { audioEnabled = true; return 0; }
        public int disableAudio() { audioEnabled = false; return 0; }
        public int muteLocalAudioStream(bool mute) { relay(o => o.onUserMuteAudio?.Invoke(uid, mute)); return 0; }
        /// <summary>
        /// Both volume settings are ignored here, since no audio is played or recorded; the SDK
        /// scales its playback and recording signals by them.
        /// </summary>
        public int adjustPlaybackSignalVolume(int volume) { return 0; }
        public int adjustRecordingSignalVolumne(int volume) { return 0; }
        public int startPreview() { return 0; }
        public int muteLocalVideoStream(bool mute) { return 0; }
        public int enableDualStreamMode(bool enabled) { return 0; }
        public int setVideoEncoderConfiguration(ClrVideoEncoderConfiguration config) { return 0; }
        /// <summary>
        /// Neither setup draws into the given window handle, unlike the SDK, which renders the
        /// local or remote video there.
        /// </summary>
        public int setupLocalVideo(IntPtr view, int renderMode, int uid) { return 0; }
        public int setupRemoteVideo(IntPtr view, int renderMode, int uid) { return 0; }

        public int enableAudioVolumeIndication(int interval, int smooth)
        {
            volumeInterval = interval;
            restartTicker();
            return 0;
        }

        public int joinChannel(string token, string channelId, string info, int uid)
        {
            if (!inited) return -7;
            if (channel != null) return -17;
            channel = channelId;
            this.uid = uid;
            List<AgoraClr> others;
            lock (channels)
            {
                if (!channels.TryGetValue(channelId, out var list)) channels[channelId] = list = new List<AgoraClr>();
                others = list.ToList();
                list.Add(this);
            }
            raise(() =>
            {
                onConnectionStateChanged?.Invoke(ConnectionStateType.CONNECTION_STATE_CONNECTED, ConnectionChangedReasonType.CONNECTION_CHANGED_JOIN_SUCCESS);
                onJoinChannelSuccess?.Invoke(channelId, uid, 0);
                foreach (var o in others)
                {
                    onUserJoined?.Invoke(o.uid, 0);
                    o.onUserJoined?.Invoke(uid, 0);
                    if (o.videoEnabled) onUserEnableVideo?.Invoke(o.uid, true);
                }
            });
            restartTicker();
            return 0;
        }

        public int leaveChannel()
        {
            if (channel == null) return 0;
            lock (channels)
            {
                channels[channel].Remove(this);
            }
            channel = null;
            restartTicker();
            raise(() =>
            {
                onConnectionStateChanged?.Invoke(ConnectionStateType.CONNECTION_STATE_DISCONNECTED, ConnectionChangedReasonType.CONNECTION_CHANGED_LEAVE_CHANNEL);
                // The stats passed here are all zero, unlike the SDK, which reports the totals of
                // the session just left.
                onLeaveChannel?.Invoke(new RtcStats());
            });
            return 0;
        }

        public int enableVideo() { videoEnabled = true; relay(o => o.onUserEnableVideo?.Invoke(uid, true)); return 0; }
        public int disableVideo() { videoEnabled = false; relay(o => o.onUserEnableVideo?.Invoke(uid, false)); return 0; }

        public int enableLocalVideo(bool enabled)
        {
            if (enabled) raise(() => onCameraReady?.Invoke());
            relay(o => o.onUserEnableLocalVideo?.Invoke(uid, enabled));
            return 0;
        }

        // The echo test records the local voice, then plays it back after its interval (10 s): first
        // the local frame, then, after the interval, the "remote" frame of the playback.
        public int startEchoTest()
        {
            echoTest = true;
            raise(() => onFirstLocalAudioFrame?.Invoke(100));
            echoPlayback = new Timer(_ => onFirstRemoteAudioFrame?.Invoke(0, 10000), null, 10000, Timeout.Infinite);
            restartTicker();
            return 0;
        }

        public int stopEchoTest() { echoTest = false; echoPlayback?.Dispose(); restartTicker(); return 0; }
        /// <summary>
        /// The lastmile result is always 1 (excellent on the SDK's scale), not measured as in the
        /// SDK.
        /// </summary>
        public int enableLastmileTest() { lastmileTest = true; raise(() => onLastmileQuality?.Invoke(1)); restartTicker(); return 0; }
        public int disableLastmileTest() { lastmileTest = false; restartTicker(); return 0; }

        private void relay(Action<AgoraClr> action)
        {
            if (channel == null) return;
            List<AgoraClr> others;
            lock (channels) others = channels[channel].Where(o => o != this).ToList();
            raise(() => others.ForEach(action));
        }

        private static void raise(Action action)
        {
            ThreadPool.QueueUserWorkItem(_ => action());
        }

        // While in a channel, an echo test or a lastmile test: network quality (in a channel) and
        // lastmile quality (in the test) every 2 s, volumes at the asked interval (quiet, no device is read).
        private void restartTicker()
        {
            lock (this)
            {
                ticker?.Dispose();
                ticker = null;
                if (channel == null && !echoTest && !lastmileTest) return;
                int period = volumeInterval > 0 ? volumeInterval : 2000;
                ticker = new Timer(_ => tick(), null, period, period);
            }
        }

        private int elapsed;

        private void tick()
        {
            int period = volumeInterval > 0 ? volumeInterval : 2000;
            elapsed += period;
            if (volumeInterval > 0 && audioEnabled)
            {
                // Volumes are made up, not read from a device: 0 outside the echo test, and during
                // it 30 to 70 in steps of 10. With a 200 ms interval the first tick has elapsed
                // 200, so 200 / 200 % 5 = 1 gives 40.
                int level = echoTest ? 30 + elapsed / period % 5 * 10 : 0;
                onAudioVolumeIndication?.Invoke(new List<AudioVolumeInfo> { new AudioVolumeInfo { uid = 0, volume = level } }, level);
                onAudioVolumeIndication?.Invoke(new List<AudioVolumeInfo>(), level);
            }
            if (lastmileTest && elapsed % 2000 < period) onLastmileQuality?.Invoke(1);
            if (channel != null && elapsed % 2000 < period)
            {
                // Qualities are always 1, for this engine and for each other one in the channel,
                // unlike the measured values of the SDK.
                onNetworkQuality?.Invoke(0, 1, 1);
                relay(o => onNetworkQuality?.Invoke(o.uid, 1, 1));
            }
        }
    }
}
