/*
 * Contract for logging in and out, checking login status through HasLogged, and registering
 * separate login and logout listeners. Login and Logout take no arguments and return nothing.
 */
namespace FenvaTix.Core.RTM
{
    public interface RTMLoginManager
    {
        void Login();

        void Logout();

        bool HasLogged();

        void AddOnRTMLoginListener(OnRTMLoginListener listener);

        void RemoveOnRTMLoginListener(OnRTMLoginListener listener);

        void AddOnRTMLogoutListener(OnRTMLogoutListener listener);

        void RemoveOnRTMLogoutListener(OnRTMLogoutListener listener);
    }
}
