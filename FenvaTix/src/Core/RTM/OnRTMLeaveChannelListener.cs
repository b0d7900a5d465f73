/*
 * Callback reporting a channel leave with an integer result code.
 */
namespace FenvaTix.Core.RTM
{
    public interface OnRTMLeaveChannelListener
    {
        void OnRTMLeaveChannel(int code);
    }
}
