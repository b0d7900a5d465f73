/*
 * Drives a user's sign-in and sign-out against a web API and, optionally, a real-time messaging
 * connection, and tells the most recently added state listener on the UI thread. Login walks a
 * state field from Login through UpdateOnline and, when requested, LoginRtm, ending in
 * LoginSuccess or LoginFailure; each step checks the state it expects and returns otherwise, so
 * late or out-of-order callbacks are ignored. After a successful online post, a 20-second
 * heartbeat reports the messaging connection's status, and stored board files older than a day are
 * uploaded. Disconnect, ban and kickout events move LoginSuccess to RtmClosed, and a later
 * messaging login success moves it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core
{
    /// <summary>
    /// Holds the sign-in state and notifies listeners; receives messaging login results through
    /// OnRTMLoginListener and connection changes through the overridden state callbacks.
    /// </summary>
    public class RTLoginImpl : DefaultOnRTMStateChangedListenerImpl, RTLogin, OnRTMLoginListener
    {
        private const string TAG = "ClassCache";
        /// <summary>
        /// Guarded by locking the list itself; only its last element is ever notified.
        /// </summary>
        private LinkedList<OnRTStateChangedListener> onRTStateChangedListeners = new LinkedList<OnRTStateChangedListener>();
        private YxRTM rtm;
        /// <summary>
        /// Volatile because Login, the background tasks, the timer and the messaging callbacks all
        /// read these on different threads.
        /// </summary>
        private volatile bool hasLoginRtm;
        private UserInfo userInfo;
        private UIThread uiThread;
        private volatile State state;
        private System.Timers.Timer heartbeatTimer;
        private IFileUploader fileUploader;
        private CacheConfig cacheConfig;
        /// <summary>
        /// One day in milliseconds, 86,400,000; stored files whose last write is further than this
        /// from now are uploaded.
        /// </summary>
        private double MS24Hour = 86400 * 1000;

        /// <summary>
        /// Subscribes to login results and connection-state changes at once, but the heartbeat
        /// timer is only created here; updateOnline starts it.
        /// </summary>
        public RTLoginImpl(UserInfo userInfo, YxRTM rtm, UIThread uiThread, CacheConfig cacheConfig, IFileUploader fileUploader)
        {
            this.userInfo = userInfo;
            this.rtm = rtm;
            this.uiThread = uiThread;
            this.cacheConfig = cacheConfig;
            this.fileUploader = fileUploader;
            rtm.LoginManager().AddOnRTMLoginListener(this);
            rtm.AddOnRTMStateChangedListener(this);
            // Fires every 20,000 ms and keeps repeating until Logout stops it.
            heartbeatTimer = new System.Timers.Timer(1000*20)
            {
                AutoReset = true
            };
            heartbeatTimer.Elapsed += beat;
        }
        /// <summary>
        /// Returns at once; the network check and the online post run on a pool thread.
        /// </summary>
        public void Login(bool loginRtm)
        {
            hasLoginRtm = loginRtm;
            state = State.Login;
            Task.Run(() =>
            {
                // This starts its own task, so updateOnline does not wait for the network status
                // to be set.
                refreshCurNetwork();
                updateOnline();
            });
        }

        /// <summary>
        /// Runs only straight after Login; a Logout in between changes the state, so this returns
        /// without posting.
        /// </summary>
        private void updateOnline()
        {
            if (state != State.Login)
                return;
            state = State.UpdateOnline;
            FenvaTixLogger.Info("updateOnline");
            var result = SynerelRtcApi.PostUserOnline(userInfo.GetUserToken());
            // A non-null finaleObj is taken as success and cast to FudaoTokenResult.
            if (result.finaleObj != null)
            {
                heartbeatTimer.Start();
                FenvaTixStaticLog.Log("online heartbeart start");
                var post_online = (FudaoTokenResult)result.finaleObj;
                FenvaTixLogger.Info(string.Format("updateOnline success:uid={0}", post_online.uid));
                // Without the messaging login, success is reported straight from the UpdateOnline
                // state, which doOnLoginSuccess accepts.
                if (hasLoginRtm)
                {
                    loginRtm();
                }
                else
                {
                    doOnLoginSuccess();
                }
                // The backup upload runs on its own task so a slow upload cannot delay the login
                // result.
                Task.Run(() =>
                {
                    // 开启服务器备份，理论可以放置Login()方法里面
                    CheckBackUpWihteBoardData();
                });
            }
            else
            {
                FenvaTixLogger.Error("updateOnline fail");
                doOnLoginFail(LoginErrorCode.ONLINE_ERROR, ErrorCodeConverter.GetLoginNetErrorReason(LoginErrorCode.ONLINE_ERROR, result.code));
            }
        }

        // 检查备份数据
        private void CheckBackUpWihteBoardData()
        {
            // The emptiness check counts files in subdirectories too, yet only top-level *.ops
            // files are processed below.
            if (cacheConfig.classDataCachePath != null && Directory.GetFiles(cacheConfig.classDataCachePath, "*.*", SearchOption.AllDirectories).Length > 0)
            {
                //构造DirectorInfo类
                DirectoryInfo dyInfo = new DirectoryInfo(cacheConfig.classDataCachePath);
                foreach (FileInfo myfile in dyInfo.GetFiles("*.ops"))
                {
                    String pathStr = string.Format("{0}", myfile);
                    // The text before the first '-' in the file's string form is used as the
                    // session id.
                    String[] arr = pathStr.Split('-');
                    // The difference is absolute, so a last-write time more than a day in the
                    // future also qualifies.
                    double int_Day = GetTwoTimeDiffMS(myfile.LastWriteTime, DateTime.Now);
                    if (int_Day > MS24Hour)
                    {
                        PostBackUpWihiteBoardData(arr[0], myfile);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the absolute gap in milliseconds, so argument order does not matter.
        /// </summary>
        private double GetTwoTimeDiffMS(DateTime start, DateTime end)
        {
            return Math.Abs(end.Subtract(start).TotalMilliseconds);
        }

        /// <summary>
        /// Uploads one board file and registers its address for the session; Int32.Parse throws
        /// FormatException if the session id is not a decimal integer.
        /// </summary>
        private void PostBackUpWihiteBoardData(string sessionId, FileInfo file)
        {
            DateTime dt = DateTime.Now;
            String dt_str = dt.ToString("yyyyMMdd");
            // The key reads sessionId-yyyyMMdd-username, with today's date.
            String file_key = sessionId + "-" + dt_str + "-" + userInfo.GetUsername();
            String board_data_url = fileUploader.Upload(file.FullName, file_key);
            SynerelHttpResult result = SynerelRtcApi.PostBoardChannel(Int32.Parse(sessionId), board_data_url);
            if (result.Success() == true)
            {
                FenvaTixLogger.Info(string.Format("{0} post board data success", TAG));
                FenvaTixStaticLog.Log("draw board data upload success");
                // The local file is deleted only after the server accepts it, so failed files are
                // retried at the next login.
                File.Delete(file.FullName);
            }
            else
            {
                FenvaTixLogger.Error(string.Format("{0} post board data failure:reason={1}", TAG, result.code));
                FenvaTixStaticLog.Log(string.Format("draw board data upload failure,reason={0}", result.code));
            }
        }

        /// <summary>
        /// Only reachable from updateOnline; the result arrives later through OnRTMLoginSuccess or
        /// OnRTMLoginFail.
        /// </summary>
        private void loginRtm()
        {
            if (state != State.UpdateOnline)
                return;
            state = State.LoginRtm;
            FenvaTixLogger.Info("login rtm");
            rtm.LoginManager().Login();
        }

        /// <summary>
        /// Sets the state first so pending login steps and connection callbacks stop acting, then
        /// posts offline on a pool thread.
        /// </summary>
        public void Logout()
        {
            state = State.Logout;
            heartbeatTimer.Stop();
            FenvaTixStaticLog.Log("online heartbeart stop");
            Task.Run(() =>
            {
                var result = SynerelRtcApi.PostUserOFFline();
                // Both branches act the same way; the offline result only changes what is logged.
                if (result.Success())
                {
                    FenvaTixLogger.Info("PostUserOFFline success");
                    if (hasLoginRtm)
                    {
                        FenvaTixLogger.Info("logout rtm");
                        rtm.LoginManager().Logout();
                    }
                    else
                    {
                        doOnLogout(ErrorCodeConverter.GetLoginNetErrorReason(LoginErrorCode.OFFLINE_ERROR, result.code));
                    }
                }
                else
                {
                    var reason = ErrorCodeConverter.GetLoginNetErrorReason(LoginErrorCode.OFFLINE_ERROR, result.code);
                    FenvaTixLogger.Error(string.Format("PostUserOFFline fail:reason={0}", reason));
                    if (hasLoginRtm)
                    {
                        FenvaTixLogger.Error("logout rtm");
                        rtm.LoginManager().Logout();
                    }
                    else
                    {
                        doOnLogout(ErrorCodeConverter.GetLoginNetErrorReason(LoginErrorCode.OFFLINE_ERROR, result.code));
                    }
                }
            });
        }
        /// <summary>
        /// Runs on a timer thread; the post is pushed to another task so a slow request does not
        /// hold the timer callback.
        /// </summary>
        public void beat(Object source, System.Timers.ElapsedEventArgs e)
        {
            FenvaTixLogger.Info(string.Format("RT heartbeat"));
            Task.Run(() =>
            {
                SynerelRtcApi.PostUpdateOnlineStatus(rtm.IsOnline());
            });
        }
        /// <summary>
        /// Called by the messaging login manager after loginRtm.
        /// </summary>
        public void OnRTMLoginSuccess()
        {
            FenvaTixLogger.Info(string.Format("login rtm success"));
            doOnLoginSuccess();
        }

        public void OnRTMLoginFail(LoginErrorCode errorCode, int reason)
        {
            FenvaTixLogger.Error(string.Format("login rtm fail"));
            doOnLoginFail(errorCode, reason);
        }

        /// <summary>
        /// Called after the messaging logout that Logout requests.
        /// </summary>
        public void OnRTMLogout(int code)
        {
            FenvaTixLogger.Info("rtm logout");
            doOnLogout(code);
        }

        /// <summary>
        /// Accepts UpdateOnline for the online-only path and LoginRtm for the messaging path; any
        /// other state, such as after Logout, makes this a logged no-op.
        /// </summary>
        private void doOnLoginSuccess()
        {
            if (state != State.UpdateOnline && state != State.LoginRtm)
            {
                FenvaTixLogger.Info(string.Format("RTLogin doOnLoginSuccess,before state is not OK,state={0}", state));
                return;
            }
            state = State.LoginSuccess;
            FenvaTixLogger.Info("RTLogin doOnLoginSuccess");
            lock (onRTStateChangedListeners)
            {
                var listener = onRTStateChangedListeners.LastOrDefault();
                if (listener != null)
                {
                    uiThread.Invoke(() => listener.OnRTLoginSuccess());
                }
                FenvaTixStaticLog.Log("login success");
            }
        }

        /// <summary>
        /// Same state check as success, so a failure arriving after Logout is ignored.
        /// </summary>
        private void doOnLoginFail(LoginErrorCode errorCode, int reason)
        {
            if (state != State.UpdateOnline && state != State.LoginRtm)
            {
                FenvaTixLogger.Info(string.Format("login fail:errorCode={0},reason={1},before state is not OK,state={2}", errorCode, reason, state));
                return;
            }
            state = State.LoginFailure;
            FenvaTixLogger.Info(string.Format("login fail:errorCode={0},reason={1}", errorCode, reason));
            lock (onRTStateChangedListeners)
            {
                var listener = onRTStateChangedListeners.LastOrDefault();
                if (listener != null)
                {
                    // info is only for the log: if the error code's digits already end with the
                    // reason's digits the code alone is logged, otherwise their sum is; for
                    // example code 1002 with reason 2 logs 1002, with reason 5 it logs 1007.
                    var checkError = (int)errorCode;
                    long info = checkError;
                    if (!checkError.ToString().EndsWith(reason.ToString()))
                    {
                        info = (int)errorCode + reason;
                    }
                    // The listener receives the original code and reason, not the combined value.
                    uiThread.Invoke(() => listener.OnRTLoginFail(errorCode, reason));
                    FenvaTixStaticLog.Log(string.Format("login failure,reason={0}", info));
                }
            }
        }

        /// <summary>
        /// Only logs the code; no listener is notified of logout.
        /// </summary>
        private void doOnLogout(int code)
        {
            FenvaTixLogger.Info(string.Format("doOnLogout :code{0}", code));
        }

        /// <summary>
        /// Moves LoginSuccess to RtmClosed; any other state is left unchanged.
        /// </summary>
        private void doOnClose(LoginErrorCode errorCode, int reason)
        {
            if (state != State.LoginSuccess)
                return;
            state = State.RtmClosed;
        }

        /// <summary>
        /// Sets the shared network flag to Wifi when the status text equals the fixed text, and to
        /// Wired for any other text.
        /// </summary>
        private void refreshCurNetwork()
        {
            Task.Run(() =>
            {
                FenvaTixLogger.Debug("检查网络状态");
                if (ValvadorUtility.GetCurNetStatus() == "使用无线网络")
                {
                    FudaoGlobal.g_curNetWorkStatus = Network.Wifi;
                }
                else
                {
                    FudaoGlobal.g_curNetWorkStatus = Network.Wired;
                }
                FenvaTixLogger.Info(string.Format("RTLogin refreshCurNetwork:{0}", FudaoGlobal.g_curNetWorkStatus));
            });
        }

        /// <summary>
        /// Treated as a reconnection only when coming from RtmClosed; during the first login the
        /// state is LoginRtm, so this returns.
        /// </summary>
        public override void OnRTMStateLoginSuccess()
        {
            if (state != State.RtmClosed)
            {
                FenvaTixLogger.Error(string.Format("RTLogin OnRTMStateLoginSuccess,before state is not OK,state={0}", state));
                return;
            }
            FenvaTixLogger.Info("RTLogin OnRTMStateLoginSuccess");
            state = State.LoginSuccess;
            refreshCurNetwork();
            lock (onRTStateChangedListeners)
            {
                var listener = onRTStateChangedListeners.LastOrDefault();
                if (listener != null)
                {
                    uiThread.Invoke(() => listener.OnRTReconnected());
                }
            }
        }

        /// <summary>
        /// The base handler runs before the state check, so it runs even when this class ignores
        /// the event.
        /// </summary>
        public override void OnRTMStateDisconnectd()
        {
            base.OnRTMStateDisconnectd();
            if (state != State.LoginSuccess)
            {
                FenvaTixLogger.Error("RTLogin OnRTMStateDisconnectd,before State is not OK");
                return;
            }
            state = State.RtmClosed;
            FenvaTixLogger.Info("RTLogin OnRTMStateDisconnectd");
            lock (onRTStateChangedListeners)
            {
                var listener = onRTStateChangedListeners.LastOrDefault();
                if (listener != null)
                {
                    uiThread.Invoke(() => listener.OnRTDisconnected());
                }
            }
        }

        /// <summary>
        /// Like a disconnect, but reported to the listener as a ban.
        /// </summary>
        public override void OnRTMStateBanned()
        {
            base.OnRTMStateBanned();
            if (state != State.LoginSuccess)
                return;
            state = State.RtmClosed;
            FenvaTixLogger.Info("RTLogin OnRTMStateBanned");
            lock (onRTStateChangedListeners)
            {
                var listener = onRTStateChangedListeners.LastOrDefault();
                if (listener != null)
                {
                    uiThread.Invoke(() => listener.OnRTBanned());
                }
            }
        }

        /// <summary>
        /// Like a disconnect, but reported to the listener as a kickout.
        /// </summary>
        public override void OnRTMStateKickout()
        {
            base.OnRTMStateKickout();
            if (state != State.LoginSuccess)
                return;
            state = State.RtmClosed;
            FenvaTixLogger.Info("RTLogin OnRTMStateKickout");
            lock (onRTStateChangedListeners)
            {
                var listener = onRTStateChangedListeners.LastOrDefault();
                if (listener != null)
                {
                    uiThread.Invoke(() => listener.OnRTKickout());
                }
            }
        }

        /// <summary>
        /// A listener added later replaces earlier ones as the one that is notified, until it is
        /// removed.
        /// </summary>
        public void AddOnRTLoginListener(OnRTStateChangedListener listener)
        {
            lock (onRTStateChangedListeners)
            {
                onRTStateChangedListeners.AddLast(listener);
            }
        }

        /// <summary>
        /// Removing the last listener makes the previous one current again.
        /// </summary>
        public void RemoveOnRTLoginListener(OnRTStateChangedListener listener)
        {
            lock (onRTStateChangedListeners)
            {
                onRTStateChangedListeners.Remove(listener);
            }
        }
    }
}
