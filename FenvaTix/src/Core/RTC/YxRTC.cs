using AgoraClrLibrary;

namespace FenvaTix.Core.RTC
{
    /// <summary>
    /// YxRTC interface.
    /// </summary>
    public interface YxRTC
    {
        /// <summary>
        /// The role and uid are passed through as given, so the caller picks both.
        /// </summary>
        void Join(string token, string channelName, ClientRoleType role, int uid);

        void Leave();

        /// <summary>
        /// Release is a separate step from Leave, which only exits the current room.
        /// </summary>
        void Release();

        /// <summary>
        /// Takes a lesson token and a session id; failures are reported through
        /// OnRTCRefreshTokenFailure.
        /// </summary>
        void RefresToekn(string lessonToken, int sessionId);

        bool IsOnline();

        /// <summary>
        /// Sets the Sdk log path.
        /// </summary>
        /// <param name="sdkLogPath">Sdk log path.</param>
        int SetSDKLogPath(string sdkLogPath);

        /// <summary>
        /// Returns an instance of Audio.
        /// </summary>
        Audio Audio();

        /// <summary>
        /// Returns an instance of Video.
        /// </summary>
        Video Video();

        /// <summary>
        /// Returns an instance of RTCTest
        /// </summary>
        RTCTest Test();

        /// <summary>
        /// Adds the RTC lister.
        /// </summary>
        /// <param name="listener">Listener.</param>
        void AddRTCListener(RTCListener listener);

        /// <summary>
        /// Removes the RTC listener.
        /// </summary>
        /// <param name="listener">Listener.</param>
        void RemoveRTCListener(RTCListener listener);

        /// <summary>
        /// The interval sets how often volume reports are delivered to this listener.
        /// </summary>
        void AddOnRTCAudioVolumeListener(OnRTCAudioVolumeListener listener, int interval);

        void RemoveOnRTCAudioVolumeListener(OnRTCAudioVolumeListener listener);

        void AddOnRTCFirstLocalAudioFrameListener(OnRTCFirstLocalAudioFrameListener listener);

        void RemoveOnRTCFirstLocalAudioFrameListener(OnRTCFirstLocalAudioFrameListener listener);

        void AddOnRTCFirstRemoteAudioFrameListener(OnRTCFirstRemoteAudioFrameListener listener);

        void RemoveOnRTCFirstRemoteAudioFrameListener(OnRTCFirstRemoteAudioFrameListener listener);
    }
}
