/*
 * Contract to start a test with a timeout, stop it, and register or remove RTCTestListener
 * callbacks.
 */
namespace FenvaTix.Core.RTC
{
    public interface RTCTest
    {
        void Start(int timeout);

        void Stop();

        void AddRTCTestListener(RTCTestListener listener);

        void RemoveRTCTestListener(RTCTestListener listener);
    }
}
