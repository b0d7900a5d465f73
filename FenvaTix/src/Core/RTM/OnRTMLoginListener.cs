/*
 * Login outcome callbacks, where a failure carries a LoginErrorCode and an integer reason.
 */
namespace FenvaTix.Core.RTM
{
    public interface OnRTMLoginListener
    {
        void OnRTMLoginSuccess();

        void OnRTMLoginFail(LoginErrorCode errorCode, int reason);
    }
}
