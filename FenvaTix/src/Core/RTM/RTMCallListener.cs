/*
 * Outgoing call outcomes, which are remote acceptance with a data string, refusal, or failure
 * code.
 */
namespace FenvaTix.Core.RTM
{
    public interface RTMCallListener
    {
        void OnRemoteAccepted(string data);

        void OnRemoteRefused();

        void OnFailure(int code);
    }
}
