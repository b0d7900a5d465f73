/*
 * Channel join outcome, either a success callback or a failure with an integer code.
 */
namespace FenvaTix.Core.RTM
{
    public interface OnRTMJoinChannelListener
    {
        void OnRTMJoinChannelSuccess();

        void OnRTMJoinChannelFail(int code);
    }
}
