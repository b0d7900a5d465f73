/*
 * Wraps an RTM client's login and logout, and turns its callbacks into notifications for
 * registered listeners. Login and Logout return at once and do their work on a thread-pool task.
 * Login fetches a token and then calls the client, and the outcome comes back through the client's
 * success and failure events. hadLogged is shared by those tasks and the client callbacks. Each
 * notification goes only to the most recently added listener of its kind.
 */
using rtmDll;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;
using static FenvaTix.Core.FenvaTixLogger;

namespace FenvaTix.Core
{

    public class RTMLoginManagerImpl : RTMLoginManager
    {

        private AgoraRtm agoraRtm;
        private UserInfo userInfo;

        /// <summary>
        /// Written from thread-pool tasks and client callbacks and read by HasLogged, so it is
        /// volatile to keep reads current.
        /// </summary>
        private volatile bool hadLogged;

        private LinkedList<OnRTMLoginListener> onLoginListeners = new LinkedList<OnRTMLoginListener>();
        private LinkedList<OnRTMLogoutListener> onLogoutListeners = new LinkedList<OnRTMLogoutListener>();
        private LinkedList<OnRTMStateChangedListener> onRTMStateChangedListeners = new LinkedList<OnRTMStateChangedListener>();

        /// <summary>
        /// The state-change list is the caller's own instance and replaces the empty one built by
        /// the field initializer, so the caller can still add or remove listeners in it later.
        /// </summary>
        public RTMLoginManagerImpl(AgoraRtm agoraRtm, UserInfo userInfo, LinkedList<OnRTMStateChangedListener> listeners)
        {
            this.agoraRtm = agoraRtm;
            this.userInfo = userInfo;
            this.onRTMStateChangedListeners = listeners;

            agoraRtm.onLoginSuccess += doOnRTMLoginSuccess;
            // The client's error enum is cast to int so it arrives as the reason, paired with
            // RTM_LOGIN_ERROR.
            agoraRtm.onLoginFailure += (rtmDll.T_LOGIN_ERR_CODE code) =>
            {
                doOnRTMLoginFail(LoginErrorCode.RTM_LOGIN_ERROR, (int)code);
            };
            agoraRtm.onConnectionStateChanged += doOnConnectionStateChanged;
        }

        public void Login()
        {
            Task.Run(() =>
            {
                // When already logged in, success is reported again without a new token or login
                // call.
                if (hadLogged)
                {
                    doOnRTMLoginSuccess();
                    return;
                }

                var result = SynerelRtcApi.GetAgoraRtmToken();
                // A null finaleObj means the token request failed, and result.code is converted
                // into the failure reason.
                if (result.finaleObj != null)
                {
                    string rtmToken = ((AgoraTokenResult)result.finaleObj).rtmToken;
                    Info($"【获取声网 RTM Token】成功...");
                    // The returned code is only logged, because success or failure is reported
                    // later through the client events wired in the constructor.
                    var code = agoraRtm.login(rtmToken, userInfo.GetUsername());
                    Info($"agoraRtm.login...{code}");
                }
                else
                {
                    Info($"【获取声网 RTM Token】失败...");
                    doOnRTMLoginFail(LoginErrorCode.RTM_TOKEN_ERROR,
                        ErrorCodeConverter.GetLoginNetErrorReason(LoginErrorCode.RTM_TOKEN_ERROR, result.code));
                }
            });
        }

        public void Logout()
        {
            // Cleared before the background logout starts, so HasLogged is false as soon as Logout
            // returns.
            hadLogged = false;
            Task.Run(() =>
            {
                var code = agoraRtm.logout();
                // The listener gets the logout call's return code whether or not the logout
                // worked.
                doOnRTMLogout(code);
            });
        }

        public bool HasLogged()
        {
            return hadLogged;
        }

#region private method

        private void doOnRTMLoginSuccess()
        {
            Info($"登录 agora rtm 成功...");
            hadLogged = true;
            // Only the last listener added is called, and the others get nothing.
            var listener = onLoginListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMLoginSuccess();
            }
        }

        private void doOnRTMLoginFail(LoginErrorCode errorCode, int reason)
        {
            Info($"登录 agora rtm 失败:errorCode={errorCode},reason={reason}");
            var listener = onLoginListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMLoginFail(errorCode, reason);
            }
        }

        private void doOnRTMLogout(int code)
        {
            Info($"登出 agora rtm:{code}");
            var listener = onLogoutListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMLogout(code);
            }
        }

        private void doOnConnectionStateChanged(T_CONNECTION_STATE state, T_CONNECTION_CHANGE_REASON reason)
        {
            FenvaTixStaticLog.Log($"rtm state changed,state={state},reason={reason}");
            // Any reason other than login success clears the flag, even when the state change is
            // not a disconnect. This happens before the listener check.
            hadLogged = reason == T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGED_LOGIN_SUCCESS;

            var listener = onRTMStateChangedListeners.LastOrDefault();
            // With no state listener, the method returns early and the abort logout below is
            // skipped too.
            if (listener == null)
            {
                return;
            }
            if (state == T_CONNECTION_STATE.CONNECTION_STATE_ABORT)
            {
                FenvaTixLogger.Debug($"doOnConnectionStateChanged abort, agoraRtm.logout()");
                // Runs on an abort state before the reason is dispatched, so a timeout with abort
                // logs out and then notifies.
                agoraRtm.logout();
            }
            switch (reason)
            {
                case T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGED_LOGIN_SUCCESS:
                    listener.OnRTMStateLoginSuccess();
                    break;
                case T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGED_LOGIN_FAILURE:
                    listener.OnRTMStateLoginFailure();
                    break;
                case T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGED_LOGIN_TIMEOUT:
                    // A login timeout is reported only once the state is abort. A timeout in any
                    // other state is silent.
                    if (state == T_CONNECTION_STATE.CONNECTION_STATE_ABORT)
                    {
                        listener.OnRTMStateLoginTimeout();
                    }
                    break;
                case T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGED_INTERRUPTED:
                    listener.OnRTMStateDisconnectd();
                    break;
                case T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGED_BANNED_BY_SERVER:
                    listener.OnRTMStateBanned();
                    break;
                case T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGED_REMOTE_LOGIN:
                    listener.OnRTMStateKickout();
                    // Reasons not listed here change only hadLogged and notify no one.
                    break;
            }
        }

#endregion

        /// <summary>
        /// 添加登录监听器
        /// <para>
        /// <see cref="OnRTMLoginListener"/>
        /// </para>
        /// </summary>
        /// <param name="listener"></param>
        public void AddOnRTMLoginListener(OnRTMLoginListener listener)
        {
            // Contains stops the same listener from being added twice, so a repeat add keeps its
            // position and does not become the one notified.
            if (!onLoginListeners.Contains(listener))
            {
                onLoginListeners.AddLast(listener);
            }
        }

        /// <summary>
        /// 删除登录监听器
        /// <para>
        /// <see cref="OnRTMLoginListener"/>
        /// </para>
        /// </summary>
        /// <param name="listener"></param>
        public void RemoveOnRTMLoginListener(OnRTMLoginListener listener)
        {
            // Removes the first match and does nothing if the listener is absent. The listener
            // added before it then becomes the one notified.
            onLoginListeners.Remove(listener);
        }

        /// <summary>
        /// 添加登出监听器
        /// <para>
        /// <see cref="OnRTMLogoutListener"/>
        /// </para>
        /// </summary>
        /// <param name="listener"></param>
        public void AddOnRTMLogoutListener(OnRTMLogoutListener listener)
        {
            // Same duplicate rule as for login listeners, and only the last one added receives
            // logout codes.
            if (!onLogoutListeners.Contains(listener))
            {
                onLogoutListeners.AddLast(listener);
            }
        }

        /// <summary>
        /// 删除登出监听器
        /// <para>
        /// <see cref="OnRTMLogoutListener"/>
        /// </para>
        /// </summary>
        /// <param name="listener"></param>
        public void RemoveOnRTMLogoutListener(OnRTMLogoutListener listener)
        {
            onLogoutListeners.Remove(listener);
        }

    }
}
