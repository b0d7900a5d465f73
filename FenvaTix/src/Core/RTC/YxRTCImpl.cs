/*
 * Wraps an AgoraClr voice and video engine behind the YxRTC interface and relays the engine's
 * events to registered listeners. The constructor creates the engine and its Audio, Video and test
 * helpers, attaches a handler to each engine event, then initializes the engine with the app id
 * and records whether that succeeded. Join, Leave and RefresToekn drive the engine, and their
 * results mostly arrive later through the engine callbacks. Each callback takes a lock on its
 * listener list and notifies only the most recently added listener, and the join, rejoin, leave
 * and state-change callbacks also update the shared isInChannel flag. Audio volume reporting is
 * switched on when the first volume listener is added and off when the last is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AgoraClrLibrary;
using FenvaTix.Core.CoreApi;

namespace FenvaTix.Core.RTC
{
    /// <summary>
    /// Each instance owns one engine for its whole lifetime, and the Audio, Video and RTCTest
    /// objects handed out by this class all act on that same engine.
    /// </summary>
    public class YxRTCImpl : YxRTC
    {
        /// <summary>
        /// Filled once by the static constructor and shared by every instance; onWarning logs
        /// warnings without looking them up here.
        /// </summary>
        private static HashSet<int> WARNING_CODES;
        /// <summary>
        /// Whitelist consulted by onError: an engine error whose code is not in this set is only
        /// logged and never reaches a listener.
        /// </summary>
        private static HashSet<int> ERROR_CODES;

        /// <summary>
        /// Runs once before the type is first used, so both sets are complete before any engine
        /// callback can check them; a duplicate Add would just return false and leave the set
        /// unchanged.
        /// </summary>
        static YxRTCImpl()
        {
            WARNING_CODES = new HashSet<int>();
            ERROR_CODES = new HashSet<int>();

            WARNING_CODES.Add(8);
            WARNING_CODES.Add(16);
            WARNING_CODES.Add(1003);
            WARNING_CODES.Add(1004);
            WARNING_CODES.Add(1501);
            WARNING_CODES.Add(17);
            WARNING_CODES.Add(18);
            WARNING_CODES.Add(1012);
            WARNING_CODES.Add(1015);

            // Only the codes added below are passed on through OnRTCError; any other engine error
            // is logged and dropped.
            ERROR_CODES.Add(1);
            ERROR_CODES.Add(2);
            ERROR_CODES.Add(3);
            ERROR_CODES.Add(4);
            ERROR_CODES.Add(6);
            ERROR_CODES.Add(7);
            ERROR_CODES.Add(10);
            ERROR_CODES.Add(101);
            ERROR_CODES.Add(102);
            ERROR_CODES.Add(110);
            ERROR_CODES.Add(123);
            ERROR_CODES.Add(109);
            ERROR_CODES.Add(1001);
            ERROR_CODES.Add(1002);
            ERROR_CODES.Add(1005);
            ERROR_CODES.Add(1006);
            ERROR_CODES.Add(1007);
            ERROR_CODES.Add(1008);
            ERROR_CODES.Add(1009);
            ERROR_CODES.Add(1010);
            ERROR_CODES.Add(1011);
            ERROR_CODES.Add(1013);
            ERROR_CODES.Add(1017);
            ERROR_CODES.Add(1018);
            ERROR_CODES.Add(1022);
            ERROR_CODES.Add(1023);
        }

        /// <summary>
        /// The single engine instance, also handed to the audio, video and test helpers so they all
        /// act on the same session.
        /// </summary>
        private AgoraClr agoraRTC;
        /// <summary>
        /// Marked volatile so that a value written by an engine callback is seen by IsOnline on any
        /// thread without taking a lock.
        /// </summary>
        private volatile bool isInChannel = false;
        private Audio audio;
        private Video video;
        private RTCTest test;
        /// <summary>
        /// Stays false when initialize returns non-zero, and in that case Join refuses to touch the
        /// engine.
        /// </summary>
        private bool isInited = false;

        /// <summary>
        /// Passed to VideoImpl as well, so both classes share this list; every access locks the
        /// list object itself, and callbacks notify only its last element.
        /// </summary>
        private LinkedList<RTCListener> onRTCListeners = new LinkedList<RTCListener>();

        /// <summary>
        /// Whether this list is empty decides when volume indication is enabled or disabled on the
        /// engine.
        /// </summary>
        private LinkedList<OnRTCAudioVolumeListener> onRTCAudioVolumeChangedListeners = new LinkedList<OnRTCAudioVolumeListener>();
        private LinkedList<OnRTCFirstRemoteAudioFrameListener> onRTCFirstRemoteAudioFrameListeners = new LinkedList<OnRTCFirstRemoteAudioFrameListener>();
        private LinkedList<OnRTCFirstLocalAudioFrameListener> onRTCFirstLocalAudioFrameListeners = new LinkedList<OnRTCFirstLocalAudioFrameListener>();

        /// <summary>
        /// Handlers are attached before initialize, so any event the engine raises after that point
        /// reaches this class; a failed initialize is logged rather than thrown.
        /// </summary>
        public YxRTCImpl(String appId)
        {
            agoraRTC = new AgoraClr();
            audio = new AudioImpl(agoraRTC);
            video = new VideoImpl(agoraRTC, onRTCListeners);
            test = new RTCTestManager(this, agoraRTC);

            //注册agorartc回调
            agoraRTC.onConnectionInterrupted += onConnectionInterrupted;
            agoraRTC.onConnectionStateChanged += onConnectionStateChanged;
            agoraRTC.onJoinChannelSuccess += onJoinChannelSuccess;
            agoraRTC.onLeaveChannel += onLeaveChannel;
            agoraRTC.onNetworkQuality += onNetworkQuality;
            agoraRTC.onRejoinChannelSuccess += onRejoinChannelSuccess;
            agoraRTC.onTokenPrivilegeWillExpire += onTokenPrivilegeWillExpire;
            agoraRTC.onUserJoined += onUserJoined;
            agoraRTC.onRtcStats += onRtcStats;
            agoraRTC.onError += onError;
            agoraRTC.onWarning += onWarning;
            agoraRTC.onReceiveVideoPacket += onReceiveVideoPacket;
            agoraRTC.onLastmileQuality += onLastmileQuality;
            agoraRTC.onRemoteAudioTransportStats += onRemoteAudioTransportStats;
            agoraRTC.onRemoteAudioStats += onRemoteAudioStats;
            agoraRTC.onAudioVolumeIndication += onAudioVolumeIndication;
            agoraRTC.onFirstRemoteAudioFrame += onFirstRemoteAudioFrame;
            agoraRTC.onFirstLocalAudioFrame += onFirstLocalAudioFrame;
            agoraRTC.onUserMuteAudio += onUserMuteAudio;
            agoraRTC.onApiCallExecuted += onApiCallExecuted;

            // Zero means success; any other value leaves isInited false.
            int r = agoraRTC.initialize(appId);
            isInited = r == 0;
            if (r != 0)
            {
                FenvaTixLogger.Info("【RTC】agoraRTC.initialize fail");
            }

            //获取RTC版本号
            int versionBuild = 0;
            FenvaTixLogger.Info($"版本号是{agoraRTC.getVersion(ref versionBuild)},时间是:{DateTime.Now}");
        }

        /// <summary>
        /// Returns at once: the token request runs on a thread-pool task, so its outcome is seen
        /// only in the log or, on failure, through OnRTCRefreshTokenFailure.
        /// </summary>
        public void RefresToekn(string lessonToken, int sessionId)
        {
            FenvaTixLogger.Debug("【RTC】RefresToekn");
            Task.Run(() =>
            {
                SynerelHttpResult ret = SynerelRtcApi.GetAgoraRtCToken(lessonToken, sessionId);
                // A non-null finaleObj is taken as a successful request and cast to
                // AgoraTokenResult; a renewToken failure is only logged and is not reported to any
                // listener.
                if (ret.finaleObj != null)
                {
                    AgoraTokenResult token = (AgoraTokenResult)ret.finaleObj;
                    //刷新rtctoken
                    int n = agoraRTC.renewToken(token.rtcToken);
                    if (n != 0)
                    {
                        FenvaTixStaticLog.Log("rtc token refresh failed");
                    }
                    else
                    {
                        FenvaTixStaticLog.Log("rtc token refresh success");
                    }
                }
                else
                {
                    FenvaTixStaticLog.Log(string.Format("rtc token refresh error,reason={0}", ret.code));

                    //刷新信令token失败
                    lock (onRTCListeners)
                    {
                        RTCListener _listener = onRTCListeners.LastOrDefault();
                        if (_listener != null)
                        {
                            _listener.OnRTCRefreshTokenFailure(ret.code);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Only releases the engine; the event handlers stay attached and isInited keeps its value.
        /// </summary>
        public void Release()
        {
            agoraRTC.release();
        }

        /// <summary>
        /// Reports the flag kept by the join, rejoin, leave and state-change callbacks, so right
        /// after Join returns it may still be false until the engine confirms the join.
        /// </summary>
        public bool IsOnline()
        {
            return isInChannel;
        }

        /// <summary>
        /// Order matters: channel profile and client role are set, local audio is opened and
        /// preview started before joinChannel, so the session starts with these settings in place.
        /// </summary>
        public void Join(string token, string channelName, ClientRoleType role, int uid)
        {
            // An uninitialized engine is never called; the last RTCListener receives
            // OnRTCNotInited and the method returns without joining.
            if (!isInited)
            {
                FenvaTixLogger.Info("【RTC】YxRTC.Join,未初始化成功");
                lock (onRTCListeners)
                {
                    RTCListener _listener = onRTCListeners.LastOrDefault();
                    if (_listener != null)
                    {
                        _listener.OnRTCNotInited();
                    }
                }
                return;
            }
            agoraRTC.setChannelProfile(ChannelProfile.CHANNEL_PROFILE_LIVE_BROADCASTING);
            agoraRTC.setClientRole(role);
            audio.Open();
            agoraRTC.startPreview();
            // Passes an empty optional-info string; a zero result only means the request was
            // accepted, and success is reported later through onJoinChannelSuccess.
            int result = agoraRTC.joinChannel(token, channelName, "", uid);
            if (result != 0)
            {
                FenvaTixStaticLog.Log(string.Format("rtc join channel fail,reason = {0}", result));

                lock (onRTCListeners)
                {
                    RTCListener _listener = onRTCListeners.LastOrDefault();
                    if (_listener != null)
                    {
                        // For example, a return of -5 reaches the listener as 5.
                        _listener.OnRTCJoinChannelFailure(Math.Abs(result));//取绝对值是为了把错误信息统一
                    }
                }
            }
        }

        /// <summary>
        /// isInChannel is not cleared here; that happens only when the engine raises onLeaveChannel
        /// or a state change.
        /// </summary>
        public void Leave()
        {
            if (agoraRTC != null)
            {
                FenvaTixLogger.Info("【RTC】YxRTC.Leave");
                int n = agoraRTC.leaveChannel();
                if (n != 0)
                {
                    FenvaTixStaticLog.Log(string.Format("rtc leave channel fail,reason = {0}", n));
                }
            }
        }

        /// <summary>
        /// Returns the engine's result code unchanged, so zero means the path was accepted.
        /// </summary>
        public int SetSDKLogPath(String sdkLogPath)
        {
            return agoraRTC.setLogFile(sdkLogPath);
        }

        public Audio Audio()
        {
            return audio;
        }

        public Video Video()
        {
            return video;
        }

        public RTCTest Test()
        {
            return test;
        }

        //rtc回调
        #region rtc回调

        /** 收到视频数据包。
@param packet 数据包，类型见 ClrPacket。
@return
- true: 接受
- false: 拒绝
 */
        private bool onReceiveVideoPacket(ClrPacket packet)
        {
            FenvaTixLogger.Debug("【RTC】onReceiveVideoPacket");
		    // Every packet is accepted; nothing is filtered here.
		    return true;
        }

        /** 回调是否收到指定远端用户的音频数据。
@param uid ID of the user whose audio state changes.
@param muted  - true: 该用户的音频流被禁用。 - false: 该用户的音频流被启用。

 */
        private void onUserMuteAudio(int uid, bool muted)
        {
            // Only the muted flag is logged, without the uid, and no listener is notified.
            FenvaTixStaticLog.Log(string.Format("rtc audio remote mute={0}", muted));
        }

        /// <summary>
        /// 调用安全接口后，首次听到自己的声音时触发此调用。
        /// </summary>
        /// <param name="elapsed"></param>
        private void onFirstLocalAudioFrame(int elapsed)
        {
            FenvaTixStaticLog.Log("rtc audio local first frame");

            // Locks its own list, not onRTCListeners, and passes no elapsed time to the listener.
            lock (onRTCFirstLocalAudioFrameListeners)
            {
                OnRTCFirstLocalAudioFrameListener _listener = onRTCFirstLocalAudioFrameListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCFirstLocalAudioFrame();
                }
            }
        }

        /// <summary>
        /// 返回接收到第一帧远端音频的回调,a suitable time to hide the loading progress circle
        /// </summary>
        /// <param name="uid">ID of the remote user.</param>
        /// <param name="elapsed"></param>
        private void onFirstRemoteAudioFrame(int uid, int elapsed)
        {
            FenvaTixStaticLog.Log("rtc audio remote first frame");

            lock (onRTCFirstRemoteAudioFrameListeners)
            {
                OnRTCFirstRemoteAudioFrameListener _listener = onRTCFirstRemoteAudioFrameListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCFirstRemoteAudioFrame(uid);
                }
            }
        }

        /**
         * 本地音频音量，范围从0到255的整型，触发间隔为2000毫秒
         * @param totalVolume volume of the speaker.
         *                         - The value ranges  between 0 and 255. * - 255:最大. * - 0:最小.
         */
        private void onAudioVolumeIndication(List<AudioVolumeInfo> speakers, int totalVolume)
        {

            FenvaTixLogger.Debug("【RTC】onAudioVolumeIndication");
		    
		    lock (onRTCAudioVolumeChangedListeners)
		    {
			    OnRTCAudioVolumeListener _listener = onRTCAudioVolumeChangedListeners.LastOrDefault();
			    if (_listener != null)
			    {
				    // Exactly one entry whose uid is 0 counts as local volume. For example, [{uid
				    // 0}] goes to OnRTCAudioLocalVolume, while [{uid 0},{uid 7}] or an empty list
				    // goes to OnRTCAudioRemoteVolume; the total volume is cast to uint unchanged.
				    if(speakers.Count == 1 && speakers[0].uid == 0)
					    _listener.OnRTCAudioLocalVolume((uint)totalVolume);
				    else
					    _listener.OnRTCAudioRemoteVolume((uint)totalVolume);
			    }
            }
        }

        /** 最后一公里网络质量回调
 @param quality {@link http://wiki.agoralab.co/pages/viewpage.action?pageId=7668772#id-Android视频质量FAQ-TXQualityType}
 */
        private void onLastmileQuality(int quality)
        {
            FenvaTixLogger.Debug("【RTC】onLastmileQuality");
            // The quality value is forwarded as the engine reports it, with no mapping.
            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCLastmileQuality(quality);
                }
            }
        }

        /** 远端音频回传统计指标 */
        private void onRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate)
        {
            FenvaTixLogger.Debug("【RTC】onRemoteAudioTransportStats");
            // Delay, loss and bitrate keep the engine's short values and are passed through
            // unchanged.
            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCRemoteAudioTransportStats(uid, delay, lost, rxKBitRate);
                }
            }
        }

        /** 远端音频统计指标 */
        private void onRemoteAudioStats(ClrRemoteAudioStats stats)
        {
            FenvaTixLogger.Debug("【RTC】onRemoteAudioStats");
            lock (onRTCListeners)
            {
                // The stats object is handed over as received; this class keeps no copy of it.
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCRemoteAudioStats(stats);
                }
            }
        }

        /// <summary>
        /// Reports the interruption without touching isInChannel; only the state-change, join,
        /// rejoin and leave callbacks change that flag.
        /// </summary>
        private void onConnectionInterrupted()
        {

            FenvaTixLogger.Debug("【RTC】onRemoteAudioStats");
            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCConnectionInterrupted();
                }
            }
        }

        private void onConnectionStateChanged(ConnectionStateType state, ConnectionChangedReasonType reason)
        {
            FenvaTixStaticLog.Log(string.Format("rtc state changed,state={0},reason={1}", state, reason));

            // True only when the reason is join success; any other reason sets it false until a
            // join or rejoin callback sets it true again.
            isInChannel = reason == ConnectionChangedReasonType.CONNECTION_CHANGED_JOIN_SUCCESS;

            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCConnectionStateChanged(state, reason);
                }
            }
        }

        private void onJoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixStaticLog.Log("rtc join channel success");

            // Set here as well as in onConnectionStateChanged, so IsOnline turns true whichever of
            // the two callbacks arrives first.
            isInChannel = true;

            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCJoinChannelSuccess(channel, uid, elapsed);
                }
            }
        }

        private void onLeaveChannel(RtcStats stat)
        {
            FenvaTixStaticLog.Log("rtc leave channel success");

            // Cleared on leave confirmation, so IsOnline reports false from now on.
            isInChannel = false;

            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCLeaveChannel(stat);
                }
            }
        }

        private void onNetworkQuality(int uid, int txQuality, int rxQuality)
        {
            FenvaTixLogger.Debug("【RTC】onNetworkQuality");
            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    // Forwards uplink and downlink quality for the given uid without interpreting
                    // them.
                    _listener.OnRTCNetworkQuality(uid, txQuality, rxQuality);
                }
            }
        }

        private void onRejoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixStaticLog.Log("rtc rejoin channel success");

            // A rejoin after a drop restores the flag that a state change may have cleared.
            isInChannel = true;

            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCRejoinChannelSuccess(channel, uid, elapsed);
                }
            }
        }

        /**
     * token即将过期（30秒后过期）回调通知
     */
        private void onTokenPrivilegeWillExpire(string token)
        {
            // The expiring token is not passed on; the listener gets only a signal and can respond
            // with RefresToekn.
            FenvaTixStaticLog.Log("rtc token will expire");

            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCTokenWillExpire();
                }
            }
        }

        private void onUserJoined(int uid, int elapsed)
        {
            FenvaTixStaticLog.Log("rtc onUserJoined");

            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    // Only the uid is forwarded; the elapsed time is dropped.
                    _listener.OnRTCUserJoined(uid);
                }
            }
        }

        private void onRtcStats(RtcStats stat)
        {
            // Logged at Info level on every stats callback, unlike the other periodic callbacks,
            // which log at Debug.
            FenvaTixLogger.Info($"【RTC】onRtcStats,RtcStats={stat}");
            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCRtcStats(stat);
                }
            }
        }

        private void onError(int code, String msg)
        {
            FenvaTixStaticLog.Log(string.Format("rtc error,reason={0}", code));

            // Codes outside ERROR_CODES end here; only whitelisted codes reach OnRTCError, and the
            // message text is never forwarded.
            if (!ERROR_CODES.Contains(code))
            {
                FenvaTixLogger.Debug($"【RTC】onError:code={code},msg={msg} igonre");
                return;
            }

            lock (onRTCListeners)
            {
                RTCListener _listener = onRTCListeners.LastOrDefault();
                if (_listener != null)
                {
                    _listener.OnRTCError(code);
                }
            }
        }

        private void onWarning(int warn, String msg)
        {
            // Warnings are only logged at debug level; no listener is notified.
            FenvaTixLogger.Debug("rtc onWarning,warn={0},msg={1}", warn, msg);
        }
        /** onApiCallExecuted 是 API 方法执行后的回调。你可以通过该回调获取 API 方法的调用结果，包括方法名和结果码。该回调适用于 Native SDK 的所有 API 方法。
 * 该回调方法表示某个引擎 API 方法的执行结果。通过这个回调，你可以在 API 执行返回时获取该方法的执行错误码及方法名。如果你想要另一种方式确定 API 的执行状态，可以参照下面的方式：
 * 调用任意 API 方法时，检查返回值是否 <0。如果 ret < 0，表示该 API 调用有问题。
 * 开启一个线程调用任意 API 方法时，可以加入定时器检查该 API 执行后的状态有没有被修改。
 * 
 * @param api 触发回调的 API 名称
 * @param result API 方法执行后的错误码。1:方法调用成功，负值:方法调用失败。
 */
        private void onApiCallExecuted(String api, int error)
        {
            // Zero is treated as success and not logged; every other result is written to the
            // static log with the API name.
            if (error != 0)
            {
                FenvaTixStaticLog.Log(String.Format("rtc api executed error,api = {0},result = {1}", api, error));
            }
        }
        #endregion
        //end of callback

        //listener
        public void AddRTCListener(RTCListener listener)
        {
            // A listener already present is not added again, so re-adding it does not move it to
            // the end and does not make it the one that callbacks notify.
            lock (onRTCListeners)
            {
                if (!onRTCListeners.Contains(listener))
                    onRTCListeners.AddLast(listener);
            }
        }

        public void RemoveRTCListener(RTCListener listener)
        {
            lock (onRTCListeners)
            {
                // Removing a listener that is not present does nothing; removing the last one
                // makes the one added before it the target of later callbacks.
                onRTCListeners.Remove(listener);
            }
        }

        /// <summary>
        /// 音量大小监听
        /// </summary>
        /// <param name="listener"></param>
        /// <param name="interval">返回音量大小的频率。小于等于0 表示关闭该功能, 理想的触发间隔大于等于 200 ms</param>
        public void AddOnRTCAudioVolumeListener(OnRTCAudioVolumeListener listener, int interval)
        {
            // Only the first listener's interval reaches the engine; intervals passed by later
            // listeners are ignored while the list is non-empty.
            lock (onRTCAudioVolumeChangedListeners)
            {
                if (onRTCAudioVolumeChangedListeners.Count == 0)
                {
                    agoraRTC.enableAudioVolumeIndication(interval, 3);
                }

                onRTCAudioVolumeChangedListeners.AddLast(listener);
            }
        }

        public void RemoveOnRTCAudioVolumeListener(OnRTCAudioVolumeListener listener)
        {
            lock (onRTCAudioVolumeChangedListeners)
            {
                onRTCAudioVolumeChangedListeners.Remove(listener);

                // When the last listener leaves, indication is turned off with -1. This also runs
                // again if Remove is called on an already empty list.
                if (onRTCAudioVolumeChangedListeners.Count == 0)
                {
                    agoraRTC.enableAudioVolumeIndication(-1, 3);
                }
            }
        }

        public void AddOnRTCFirstRemoteAudioFrameListener(OnRTCFirstRemoteAudioFrameListener listener)
        {
            lock (onRTCFirstRemoteAudioFrameListeners)
            {
                // Unlike AddRTCListener, duplicates are allowed here; only the last entry is
                // notified, and Remove takes out one occurrence per call.
                onRTCFirstRemoteAudioFrameListeners.AddLast(listener);
            }
        }

        public void RemoveOnRTCFirstRemoteAudioFrameListener(OnRTCFirstRemoteAudioFrameListener listener)
        {
            lock (onRTCFirstRemoteAudioFrameListeners)
            {
                onRTCFirstRemoteAudioFrameListeners.Remove(listener);
            }

        }

        /// <summary>
        /// 添加当第一本地音频帧有背景噪音时进行回调的监听
        /// </summary>
        /// <param name="listener"></param>
        public void AddOnRTCFirstLocalAudioFrameListener(OnRTCFirstLocalAudioFrameListener listener)
        {
            lock (onRTCFirstLocalAudioFrameListeners)
            {
                // Duplicates are allowed, as in the remote-frame list; onFirstLocalAudioFrame
                // notifies only the last entry.
                onRTCFirstLocalAudioFrameListeners.AddLast(listener);
            }
        }

        public void RemoveOnRTCFirstLocalAudioFrameListener(OnRTCFirstLocalAudioFrameListener listener)
        {
            lock (onRTCFirstLocalAudioFrameListeners)
            {
                // Removes the first matching entry, if any; when the list is empty,
                // onFirstLocalAudioFrame only logs.
                onRTCFirstLocalAudioFrameListeners.Remove(listener);
            }
        }

    }
}
