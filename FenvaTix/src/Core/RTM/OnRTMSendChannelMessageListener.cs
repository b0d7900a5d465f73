/*
 * Callback handed the Packet after a channel message send succeeds.
 */
namespace FenvaTix.Core.RTM
{
    public interface OnRTMSendChannelMessageListener
    {
        void OnRTMSendChannelMessageSuccess(Packet packet);
    }
}
