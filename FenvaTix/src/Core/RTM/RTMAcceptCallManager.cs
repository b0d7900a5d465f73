/*
 * Contract to accept or refuse a call with a response string, reporting outcomes to registered
 * RTMAcceptCallListener instances.
 */
namespace FenvaTix.Core.RTM
{
    public interface RTMAcceptCallManager
    {
        void Accept(string response);

        void Refuse(string response);

        void AddRTMAcceptCallListener(RTMAcceptCallListener listener);

        void RemoveRTMAcceptCallListener(RTMAcceptCallListener listener);
    }
}
