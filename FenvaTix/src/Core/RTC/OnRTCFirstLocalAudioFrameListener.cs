/*
 * Callback raised with no arguments for the first local audio frame.
 */
namespace FenvaTix.Core.RTC
{
    public interface OnRTCFirstLocalAudioFrameListener
    {
        void OnRTCFirstLocalAudioFrame();
    }
}
