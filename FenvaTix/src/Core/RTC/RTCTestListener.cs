/*
 * Test-run callbacks for record and play start, recording and playing volumes, last-mile quality,
 * an error code, and completion.
 */
namespace FenvaTix.Core.RTC
{
    public interface RTCTestListener
    {
        void OnRTCTestStartRecord();

        void OnRTCTestStartPlay();

        void OnRTCTestRecordingVolume(uint volume);

        void OnRTCTestPlayingVolume(uint volume);

        void OnRTCTestLastmileQuality(int type);

        void OnRTCTestTestError(int reason);

        void OnRTCTestTestCompalted();
    }
}
