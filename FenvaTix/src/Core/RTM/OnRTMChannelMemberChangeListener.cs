/*
 * Callbacks carrying the string uid of a channel member who joined or left.
 */
namespace FenvaTix.Core.RTM
{
    public interface OnRTMChannelMemberChangeListener
    {
        void OnRTMChannelMemberJoined(string uid);

        void OnRTMChennelMemberLeft(string uid);
    }
}
