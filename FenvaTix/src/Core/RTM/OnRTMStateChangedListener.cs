/*
 * State callbacks, one per state: login success, failure or timeout, disconnection, ban, and
 * kickout.
 */
namespace FenvaTix.Core.RTM
{
    public interface OnRTMStateChangedListener
    {
        void OnRTMStateLoginSuccess();

        void OnRTMStateLoginFailure();

        void OnRTMStateLoginTimeout();

        void OnRTMStateDisconnectd();

        void OnRTMStateBanned();

        void OnRTMStateKickout();
    }
}
