/*
 * Outcomes for RTMAcceptCallManager listeners: remote accepted, remote canceled, or failure with
 * code.
 */
namespace FenvaTix.Core.RTM
{
    public interface RTMAcceptCallListener
    {
        void OnRTMAcceptCallRemoteAccepted();

        void OnRTMAcceptCallRemoteCanceled();

        void OnRTMAcceptCallFailure(int code);
    }
}
