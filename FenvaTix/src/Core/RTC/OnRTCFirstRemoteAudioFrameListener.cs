/*
 * Callback for the first remote audio frame, identifying the sender by integer uid.
 */
namespace FenvaTix.Core.RTC
{
    public interface OnRTCFirstRemoteAudioFrameListener
    {
        void OnRTCFirstRemoteAudioFrame(int uid);
    }
}
