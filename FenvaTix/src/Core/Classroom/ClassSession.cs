/*
 * Declares the contracts of a live class, none of them implemented here. ClassSession is what a
 * screen holds: it opens and closes the class, controls board sync, sends client status and hands
 * out the board, rich media, video and audio parts, while ClassSessionListener declares its
 * events. ClassTransport, ClassCache and ClassHeartbeatListener declare the board sends, the op-id
 * and cover cache, and the heartbeat events. Sync start, progress, completion and error are named
 * in parallel on the transport and session listeners.
 */
using System.Collections.Generic;
using System.Drawing;
using BralaRio.UtilityHelper;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTC;
using FenvaTix.Core.RTM;
using WhiteBoardDll;

namespace FenvaTix.Core.Classroom
{
    /// <summary>
    /// One class: opened once, closed once. Built by YxFudao.NewClassSesssion.
    /// </summary>
    public interface ClassSession
    {
        void Open();
        void Close();
        void ReAuth();
        void RetrySync();
        void StopSync();
        void SendClientStatus(Liveroom.ClientStatus status);
        Whiteboard Whiteborad();
        RichMedia RichMedia();
        Video Video();
        Audio Audio();
        /// <summary>
        /// Takes a FrontCoverProvider, declared below, whose two methods give a cover image and
        /// then a URL for that image.
        /// </summary>
        void SetFrontCoverProvider(FrontCoverProvider provider);
    }

    /// <summary>
    /// What the classroom reports to its screen; every call comes on the UI thread.
    /// </summary>
    public interface ClassSessionListener
    {
        void OnClassSessionError(ClassSessionErrorCode errorCode, int reason);
        void OnClassSessionWarning(ClassSessionWarningCode warningCode, int reason);
        void OnClassSessionRefreshRoomState(RoomStatusResult roomState);
        void OnClassSessionClassFinished();
        void OnClassSessionOtherJoinRoom(bool first);
        void OnClassSessionOtherLeaveRoom();
        void OnClassSessionReconnected();
        void OnClassSessionDisconnected();
        void OnClassSessionOtherEnableVideo(bool enabled);
        void OnClassSessionOtherEnableCamera(bool enabled);
        void OnClassSessionLocalAudioQuality(AudioQuality quality);
        void OnClassSessionRemoteAudioQuality(AudioQuality quality);
        void OnClassSessionWillExpire();
        void OnClassSessionSyncStart();
        void OnClassSessionSyncProgress(int curr, int total);
        void OnClassSessionSyncCompleted();
        void OnClassSessionSyncError();
        void OnClassSessionReceiveQuestion(SyncSendQuestion question);
        void OnClassSessionReceiveGif(SyncSendReward gif);
        void OnClassSessionOtherStateChanged(Liveroom.ClientStatus status);
    }

    public interface ClassTransport : OnRTMSendChannelMessageListener
    {
        void StartSyncBoard();
        void RetrySyncbord();
        void StopSyncBoard();
        Dictionary<string, Parser> GetParsers();
        void SendDockAction(SyncDockViewCmd cmd);
        /// <summary>
        /// The board sends take topY and bottomY as float, while Whiteboard.CheckSendable takes an
        /// int bottom, so passing one into the other needs a conversion.
        /// </summary>
        void SendLine(DrawMeta meta, float topY, float bottomY);
        void SendImage(SyncCompressImage localImage, float topY, float bottomY);
        void SendImageURL(SyncCompressImage localImage, string url, float topY, float bottomY);
        void SendRotate(SyncRotateCmd rotate, float topY, float bottomY);
        void SendQuestion(SyncSendQuestion question);
        void SendGif(SyncSendReward gif);
        void SendClientStatus(Liveroom.ClientStatus status);
        void SendJoinRoomNotify(string uid);
        void SendOtherAudioLost(int lost);
    }

    public interface ClassTransportListener
    {
        void OnClassTransportSyncStart();
        void OnClassTransportSyncProgress(int curr, int total);
        void OnClassTransportSyncCompleted();
        void OnClassTransportSyncError();
        void OnClassTransportRecvBoardOps(WhiteboardData data);
        void OnClassTransportReceiveQuestion(SyncSendQuestion question);
        void OnClassTransportReceiveGif(SyncSendReward gifInfo);
        /// <summary>
        /// Takes the same Liveroom.ClientStatus type that SendClientStatus sends on both the
        /// session and the transport.
        /// </summary>
        void OnClassTransportRecvOtherStateChanged(Liveroom.ClientStatus status);
        void OnClassTransportRecvServerQos(int lost);
        void OnClassTransportRecvJoinRoomNotify(string uid);
    }

    /// <summary>
    /// Extending OnRTMTransportListener means an implementation must also supply that interface's
    /// members besides the op-id, cover-flag and recording methods here.
    /// </summary>
    public interface ClassCache : OnRTMTransportListener
    {
        int GetLastOpsId();
        void SetLstOpsId(int opsId);
        bool IsDrewFrontCover();
        void SetDrewFrontCover(bool drew);
        void StartRecordData();
        void StopRecordData();
        void Clear();
    }

    /// <summary>
    /// Two of its three events, room state refresh and class finished, share parameter types with
    /// their ClassSessionListener counterparts.
    /// </summary>
    public interface ClassHeartbeatListener
    {
        void OnClassHeartbeatRefreshRoomState(RoomStatusResult roomState);
        void OnClassHeartbeatClassFinished();
        void OnClassHeartbeatException();
    }

    /// <summary>
    /// Extending IDisposable means a holder can release an implementation with Dispose or a using
    /// block.
    /// </summary>
    public interface Whiteboard : System.IDisposable
    {
        void Draw(WhiteboardData data);
        bool CheckSendable(int bottom);
        void DrawImage(InsertImageMeta imageMeta);
        void DrawImage(InsertImageMeta imageMeta, ImageDrawType drawType);
        void DrawImageURL(InsertImageMeta imageMeta, string url, ImageDrawType drawType);
        void DrawImage(SyncCompressImage image, ImageDrawType drawType);
        void DrawImageURL(SyncCompressImage image, string url, ImageDrawType drawType);
        void DrawRotate(DrawMeta meta, ImageRotateType rotateType);
    }

    public interface RichMedia
    {
        void SendQuestion(SyncSendQuestion question);
        void SendGif(SyncSendReward gif);
    }

    /// <summary>
    /// Gives the cover drawn on a board entered for the first time, and uploads it.
    /// </summary>
    public interface FrontCoverProvider
    {
        /// <summary>
        /// The Image returned here is the argument OnClassSessionGetFrontCoverURL takes, so a
        /// caller needs it first.
        /// </summary>
        Image OnClassSessionGetFrontCover();
        string OnClassSessionGetFrontCoverURL(Image image);
    }

    /// <summary>
    /// Reported by both the local and remote audio quality callbacks; Unconnected is a third state
    /// beside Good and Bad.
    /// </summary>
    public enum AudioQuality
    {
        Good,
        Bad,
        Unconnected
    }

    /// <summary>
    /// LOCAL draws on this board only; BOTH draws here and sends to the other side. The screens'
    /// names (lesson picture, own picture, chart) all mean BOTH.
    /// </summary>
    public enum ImageDrawType
    {
        LOCAL = 0,
        BOTH = 1,
        /// <summary>
        /// PicCourse, WhatDrawSelf and showChart equal BOTH, so a switch can hold only one of these
        /// four as a case label, and ToString on the value 1 may return any of their names.
        /// </summary>
        PicCourse = BOTH,
        WhatDrawSelf = BOTH,
        showChart = BOTH
    }

    public enum CloseReason
    {
        /// <summary>
        /// Normal is 0, so default(CloseReason) and an unset field read as Normal.
        /// </summary>
        Normal = 0,
        RtmError = 1,
        RtcError = 2,
        KickOut = 3
    }

    /// <summary>
    /// Takes a WhiteboardData, the same type Whiteboard.Draw and OnClassTransportRecvBoardOps use.
    /// </summary>
    public delegate void Placeholder(WhiteboardData placeholder);
}

namespace FenvaTix.Core.Classroom.Helper
{
    /// <summary>
    /// Receives each strip of a split image; returning true stops the split.
    /// </summary>
    public delegate bool OnSplitImage(System.Drawing.Image image, System.Drawing.Rectangle rect);
}

namespace FenvaTix.Core.Classroom.QosReport
{
    /// <summary>
    /// Besides Open and Close, each Save method records one quantity; volumes arrive as uint and
    /// the transport stats as short, so values above 32767 cannot be passed there.
    /// </summary>
    public interface QosReport
    {
        void Open();
        void Close();
        void SaveAudioVolume(uint volume);
        void SaveRemoteAudioVolume(uint volume);
        void SaveNetworkQuality(int uid, int txQuality, int rxQuality);
        void SaveRtcStats(AgoraClrLibrary.RtcStats stats);
        void SaveLastmileQuality(int quality);
        void SaveRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate);
        void SaveRemoteAudioStats(AgoraClrLibrary.ClrRemoteAudioStats stats);
    }

    /// <summary>
    /// Seven members, one per Save method of QosReport by name, with SaveAudioVolume matching
    /// LocalAudioVolume.
    /// </summary>
    public enum Qostype
    {
        RemoteAudioStats,
        NetworkQuality,
        RtcStats,
        LastmileQuality,
        RemoteAudioTransportStats,
        LocalAudioVolume,
        RemoteAudioVolume
    }
}

namespace FenvaTix.Core.RTC
{
    /// <summary>
    /// Volumes are plain int here, with no range declared, unlike QosReport's uint volumes.
    /// </summary>
    public interface Audio
    {
        void Mute(bool mute);
        void SetPlayingVolume(int value);
        void SetRecordingVolume(int value);
        void Open();
        void Close();
    }
}
