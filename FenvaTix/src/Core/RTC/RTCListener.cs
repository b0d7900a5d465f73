/*
 * Callback contract for real-time channel events: joining, rejoining, leaving, connection state,
 * network quality, statistics, remote user media changes, token expiry, errors and warnings.
 * Connection state, reasons and session statistics use Agora CLR library types, while failures,
 * errors and warnings carry plain integer codes.
 */
using AgoraClrLibrary;

namespace FenvaTix.Core.RTC
{
    public interface RTCListener
    {
        void OnRTCCameraReady();

        void OnRTCConnectionInterrupted();

        void OnRTCConnectionStateChanged(ConnectionStateType state, ConnectionChangedReasonType reason);

        void OnRTCJoinChannelSuccess(string channel, int uid, int elapsed);

        void OnRTCJoinChannelFailure(int code);

        void OnRTCLeaveChannel(RtcStats stat);

        void OnRTCNetworkQuality(int uid, int txQuality, int rxQuality);

        void OnRTCRejoinChannelSuccess(string channel, int uid, int elapsed);

        void OnRTCNotInited();

        void OnRTCTokenWillExpire();

        void OnRTCUserJoined(int uid);

        void OnRTCRtcStats(RtcStats stat);

        void OnRTCRemoteUserEnableVideo(int uid, bool enabled);

        void OnRTCRemoteUserEnableCamera(int uid, bool enabled);

        void OnRTCLastmileQuality(int quality);

        /// <summary>
        /// The delay, lost and rxKBitRate values are short, so they cannot exceed 32767.
        /// </summary>
        void OnRTCRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate);

        void OnRTCRemoteAudioStats(ClrRemoteAudioStats stats);

        void OnRTCRefreshTokenFailure(int reason);

        void OnRTCError(int reason);

        void OnRTCWarning(int reason);
    }
}
