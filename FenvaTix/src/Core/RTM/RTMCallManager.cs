/*
 * Contract to call a uid with content or cancel it, with outcomes going to RTMCallListener
 * instances.
 */
namespace FenvaTix.Core.RTM
{
    public interface RTMCallManager
    {
        void Call(string uid, string content);

        void Cancel(string uid);

        void AddRTMCallListener(RTMCallListener listener);

        void RemoveRTMCallListener(RTMCallListener listener);
    }
}
