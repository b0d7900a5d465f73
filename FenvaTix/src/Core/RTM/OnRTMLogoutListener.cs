/*
 * Callback reporting a logout with an integer result code, nothing more.
 */
namespace FenvaTix.Core.RTM
{
    public interface OnRTMLogoutListener
    {
        void OnRTMLogout(int code);
    }
}
