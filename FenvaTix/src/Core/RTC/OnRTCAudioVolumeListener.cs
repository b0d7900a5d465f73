/*
 * Callback contract receiving local and remote audio volume levels as unsigned integers.
 */
namespace FenvaTix.Core.RTC
{
    public interface OnRTCAudioVolumeListener
    {
        void OnRTCAudioLocalVolume(uint volume);

        void OnRTCAudioRemoteVolume(uint volume);
    }
}
