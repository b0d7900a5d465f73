/*
 * Managed enums carry the SDK's result codes, and AgoraRtm drives the native RTM SDK through raw
 * pointers. init must run before any other call, since the rest dereference the service, channel
 * or call manager it sets up. The class holds one channel, one local and one remote invitation at
 * a time; creating a new channel or local invitation releases the previous one first. Strings go
 * out as zero-terminated UTF-8 through Utf8 and come back through Str, and the Native* handlers
 * turn SDK pointers into strings before calling the public delegates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using agora.rtm;
using agora.@base;
namespace rtmDll
{
    /// <summary>
    /// The managed mirrors of the native enums that AgoraRtm.Interop.cs casts to; their values match the native
    /// ones numerically.
    /// </summary>
    public enum T_CONNECTION_CHANGE_REASON
    {
        /// <summary>
        /// Native codes are turned into these members by a plain cast, so renumbering a member
        /// changes which native code it stands for.
        /// </summary>
        CONNECTION_CHANGED_LOGIN = 1,
        CONNECTION_CHANGED_LOGIN_SUCCESS = 2,
        CONNECTION_CHANGED_LOGIN_FAILURE = 3,
        CONNECTION_CHANGED_LOGIN_TIMEOUT = 4,
        CONNECTION_CHANGED_INTERRUPTED = 5,
        CONNECTION_CHANGED_LOGOUT = 6,
        CONNECTION_CHANGED_BANNED_BY_SERVER = 7,
        CONNECTION_CHANGED_REMOTE_LOGIN = 8
    }
    public enum T_LOGIN_ERR_CODE { LOGIN_ERR_OK = 0, LOGIN_ERR_UNKNOWN = 1, LOGIN_ERR_REJECTED = 2, LOGIN_ERR_ALREADY_LOGIN = 3 }
    /// <summary>
    /// 100 + 2 gives 102, the not-logged-in code that this enum and the two below share.
    /// </summary>
    public enum T_JOIN_CHANNEL_ERR { JOIN_CHANNEL_ERR_OK = 0, JOIN_CHANNEL_ERR_USER_NOT_LOGGED_IN = 100 + 2 }
    public enum T_GET_MEMBERS_ERR { GMER_OK = 0, GMER_FAILURE = 1, GMER_USER_NOT_LOGGED_IN = 100 + 2 }
    public enum T_CHANNEL_MESSAGE_ERR_CODE { CME_OK = 0, CME_FAILURE = 1, CME_USER_NOT_LOGGED_IN = 100 + 2 }

    /// <summary>
    /// The other half of AgoraRtm (AgoraRtm.Interop.cs holds the delegates, the callback registration and
    /// dispose): the calls FenvaTix makes, one service, one current channel, one current local and one
    /// current remote invitation, and the Native* handlers that turn the SDK callbacks into the public
    /// delegates.
    /// </summary>
    public partial class AgoraRtm
    {
        public AgoraRtm()
        {
            gchs = new List<GCHandle>();
        }

        public unsafe void init(string appId)
        {
            // The handler structs are allocated and filled before the service is initialized,
            // since initialize and getRtmCallManager take pointers to them.
            agoraInstance_ = IAgoraService.createAgoraService();
            context_ = Alloc<AgoraServiceContext>();
            rtmServiceEventCallBack_ = Alloc<rtmServiceEventHandler>();
            rtmChannelEventCallBack_ = Alloc<rtmChnnelEventHandler>();
            rtmCallEventCallBack_ = Alloc<rtmCallEventManager>();
            initRtmServiceEventCallBack();
            initRtmChannelEventCallBack();
            initRtmCallEventCallBack();
            // The app id bytes are pinned only inside this block, so appId is cleared before it
            // ends and the context keeps no pointer to bytes that may move once unpinned.
            fixed (byte* id = Utf8(appId))
            {
                context_->appId = (sbyte*)id;
                agoraInstance_->initialize(context_);
                rtmService = agoraInstance_->createRtmService();
                rtmService->initialize((sbyte*)id, rtmServiceEventCallBack_);
                context_->appId = null;
            }
            // The call manager comes from the initialized service and receives the call handler
            // struct allocated above.
            rtmCallManager = rtmService->getRtmCallManager(rtmCallEventCallBack_);
        }

        public unsafe int login(string token, string userId)
        {
            // Both strings stay pinned just for the native login call; its return value is passed
            // back unchanged.
            fixed (byte* t = Utf8(token), u = Utf8(userId))
                return rtmService->login((sbyte*)t, (sbyte*)u);
        }

        public unsafe int logout()
        {
            return rtmService->logout();
        }

        public unsafe void creatChannel(string channelId)
        {
            // Releasing the old channel first keeps a single channel, and join, leave, getMembers
            // and sendMsg all act on the latest one.
            if (rtmChannel != null)
                rtmChannel->release();
            fixed (byte* id = Utf8(channelId))
                rtmChannel = rtmService->createChannel((sbyte*)id, rtmChannelEventCallBack_);
        }

        public unsafe int joinChannel()
        {
            // rtmChannel is used without a null test here, so creatChannel must have run first.
            return rtmChannel->join();
        }

        public unsafe int leaveChannel()
        {
            // With no channel there is no native call; the not-in-channel code comes back instead.
            return rtmChannel == null ? (int)T_LEAVE_CHANNEL_ERR.LEAVE_CHANNEL_ERR_NOT_IN_CHANNEL : rtmChannel->leave();
        }

        public unsafe T_GET_MEMBERS_ERR getMembers()
        {
            // Only the request's immediate result is returned; the member ids arrive later through
            // NativeOnGetMembers.
            return rtmChannel == null ? T_GET_MEMBERS_ERR.GMER_FAILURE : (T_GET_MEMBERS_ERR)rtmChannel->getMembers();
        }

        /// <summary>The id identifies the message in the later send result.</summary>
        public unsafe SendMsgResult sendMsg(string msg)
        {
            // The message is created and its id read whether or not a channel exists, so the
            // caller always gets an id; with no channel the code stays CME_FAILURE. The message is
            // released after the send in every case.
            agora.rtm.IMessage* message = rtmService->createMessage();
            fixed (byte* text = Utf8(msg))
                message->setText((sbyte*)text);
            var result = new SendMsgResult { msgId = message->getMessageId(), msgErrCode = T_CHANNEL_MESSAGE_ERR_CODE.CME_FAILURE };
            if (rtmChannel != null)
                result.msgErrCode = (T_CHANNEL_MESSAGE_ERR_CODE)rtmChannel->sendMessage(message);
            message->release();
            return result;
        }

        public unsafe int sendLocalInvitation(string calleeId, string channelId, string content)
        {
            // Only one local invitation is held: the previous one is released, and
            // cancelLocalInvitation then acts on the new one.
            if (localCall != null)
                localCall->release();
            fixed (byte* callee = Utf8(calleeId), channel = Utf8(channelId), body = Utf8(content))
            {
                localCall = rtmCallManager->createLocalCallInvitation((sbyte*)callee);
                localCall->setChannelId((sbyte*)channel);
                localCall->setContent((sbyte*)body);
            }
            return rtmCallManager->sendLocalInvitation(localCall);
        }

        /// <summary>Cancels the current local invitation (the one sent to calleeId).</summary>
        public unsafe int cancelLocalInvitation(string calleeId)
        {
            return rtmCallManager->cancelLocalInvitation(localCall);
        }

        public unsafe int acceptRemoteInvitation(string response)
        {
            // The response is set only when a remote invitation is held, but the accept call is
            // made in either case with whatever pointer is held.
            if (rtmRemoteCallInvitation_ != null)
                fixed (byte* r = Utf8(response))
                    rtmRemoteCallInvitation_->setResponse((sbyte*)r);
            return rtmCallManager->acceptRemoteInvitation(rtmRemoteCallInvitation_);
        }

        public unsafe int refuseRemoteInvitation(string response)
        {
            if (rtmRemoteCallInvitation_ != null)
                fixed (byte* r = Utf8(response))
                    rtmRemoteCallInvitation_->setResponse((sbyte*)r);
            return rtmCallManager->refuseRemoteInvitation(rtmRemoteCallInvitation_);
        }

        /// <summary>Releases the SDK objects (the service last, which ends its session and callbacks), then
        /// the handler structs.</summary>
        unsafe private void releaseAllSource()
        {
            // The invitations and the channel are released before the call manager and the service
            // that made them, and the service instance goes last.
            if (localCall != null) localCall->release();
            if (rtmRemoteCallInvitation_ != null) rtmRemoteCallInvitation_->release();
            if (rtmChannel != null) rtmChannel->release();
            if (rtmCallManager != null) rtmCallManager->release();
            if (rtmService != null) rtmService->release();
            if (agoraInstance_ != null) agoraInstance_->release();
            Module1.free(rtmServiceEventCallBack_);
            Module1.free(rtmChannelEventCallBack_);
            Module1.free(rtmCallEventCallBack_);
            Module1.free(context_);
            // Every pointer is nulled, so a second call makes no native release again;
            // Module1.free then gets a null pointer.
            localCall = null;
            rtmRemoteCallInvitation_ = null;
            rtmChannel = null;
            rtmCallManager = null;
            rtmService = null;
            agoraInstance_ = null;
            rtmServiceEventCallBack_ = null;
            rtmChannelEventCallBack_ = null;
            rtmCallEventCallBack_ = null;
            context_ = null;
        }

        private static unsafe T* Alloc<T>() where T : unmanaged
        {
            // AllocHGlobal returns memory that is not cleared, so the struct is zeroed before the
            // init*EventCallBack methods fill it; it is freed through Module1.free.
            T* p = (T*)Marshal.AllocHGlobal(sizeof(T));
            *p = default(T);
            return p;
        }

        private static byte[] Utf8(string s)
        {
            // null becomes an empty string, and the appended "\0" makes the bytes a C string: "ab"
            // becomes three bytes, the last one zero.
            return Encoding.UTF8.GetBytes((s ?? "") + "\0");
        }

        private static unsafe string Str(sbyte* s)
        {
            if (s == null) return null;
            // n counts bytes up to the terminator, not characters: a two-byte UTF-8 character
            // gives n = 2 and a one-character string.
            int n = 0;
            while (s[n] != 0) n++;
            return new string(s, 0, n, Encoding.UTF8);
        }

        unsafe void NativeOnMessageReceived(sbyte* userId, agora.rtm.IMessage* message)
        {
            // The delegate is read once into a local, so the null test and the call use the same
            // value even if the field changes in between.
            var onMessageReceived = this.onMessageReceived;
            if (onMessageReceived != null)
                onMessageReceived(Str(userId), Str(message->getText()));
        }

        unsafe void NativeOnGetMembers(IChannelMember** members, int userCount, GET_MEMBERS_ERR errorCode)
        {
            var onGetMembers = this.onGetMembers;
            if (onGetMembers == null)
                return;
            // userCount sizes the array and is passed on with it, so a count of 0 gives an empty
            // array and no pointer is read.
            var uids = new string[userCount];
            for (int i = 0; i < userCount; i++)
                uids[i] = Str(members[i]->getUserId());
            onGetMembers(uids, userCount, (T_GET_MEMBERS_ERR)errorCode);
        }

        unsafe void NativeOnMemberJoined(IChannelMember* member)
        {
            var onMemberJoined = this.onMemberJoined;
            if (onMemberJoined != null)
                onMemberJoined(Str(member->getUserId()));
        }

        unsafe void NativeOnMemberLeft(IChannelMember* member)
        {
            var onMemberLeft = this.onMemberLeft;
            if (onMemberLeft != null)
                onMemberLeft(Str(member->getUserId()));
        }

        unsafe void NativeLocalInvitationReceivedByPeer(ILocalCallInvitation* invitation)
        {
            var onLocalInvitationReceivedByPeer = this.onLocalInvitationReceivedByPeer;
            if (onLocalInvitationReceivedByPeer != null)
                onLocalInvitationReceivedByPeer(Str(invitation->getCalleeId()), Str(invitation->getChannelId()));
        }

        unsafe void NativeLocalInvitationAccepted(ILocalCallInvitation* invitation, sbyte* response)
        {
            var onLocalInvitationAccepted = this.onLocalInvitationAccepted;
            if (onLocalInvitationAccepted != null)
                onLocalInvitationAccepted(Str(invitation->getCalleeId()), Str(invitation->getChannelId()), Str(response));
        }

        unsafe void NativeLocalInvitationRefused(ILocalCallInvitation* invitation, sbyte* response)
        {
            var onLocalInvitationRefused = this.onLocalInvitationRefused;
            if (onLocalInvitationRefused != null)
                onLocalInvitationRefused(Str(invitation->getCalleeId()), Str(invitation->getChannelId()), Str(response));
        }

        unsafe void NativeLocalInvitationCanceled(ILocalCallInvitation* invitation)
        {
            var onLocalInvitationCanceled = this.onLocalInvitationCanceled;
            if (onLocalInvitationCanceled != null)
                onLocalInvitationCanceled(Str(invitation->getCalleeId()), Str(invitation->getChannelId()));
        }

        unsafe void NativeLocalInvitationFailure(ILocalCallInvitation* invitation, LOCAL_INVITATION_ERR_CODE errorCode)
        {
            var onLocalInvitationFailure = this.onLocalInvitationFailure;
            if (onLocalInvitationFailure != null)
                onLocalInvitationFailure(Str(invitation->getCalleeId()), Str(invitation->getChannelId()), (T_LOCAL_INVITATION_ERR_CODE)errorCode);
        }

        /// <summary>The received invitation becomes the current remote one, which accept and refuse answer.</summary>
        unsafe void NativeRemoteInvitationReceived(IRemoteCallInvitation* invitation)
        {
            // The previously held invitation is released unless the SDK passes the same pointer
            // again, so only the latest one is held.
            if (rtmRemoteCallInvitation_ != null && rtmRemoteCallInvitation_ != invitation)
                rtmRemoteCallInvitation_->release();
            rtmRemoteCallInvitation_ = invitation;
            var onRemoteInvitationReceived = this.onRemoteInvitationReceived;
            if (onRemoteInvitationReceived != null)
                onRemoteInvitationReceived(Str(invitation->getCallerId()), Str(invitation->getChannelId()), Str(invitation->getContent()));
        }

        /// <summary>
        /// The accepted, refused and canceled handlers pass the same caller and channel; accepted
        /// and refused add the invitation's response, canceled adds its content.
        /// </summary>
        unsafe void NativeRemoteInvitationAccepted(IRemoteCallInvitation* invitation)
        {
            var onRemoteInvitationAccepted = this.onRemoteInvitationAccepted;
            if (onRemoteInvitationAccepted != null)
                onRemoteInvitationAccepted(Str(invitation->getCallerId()), Str(invitation->getChannelId()), Str(invitation->getResponse()));
        }

        unsafe void NativeRemoteInvitationRefused(IRemoteCallInvitation* invitation)
        {
            var onRemoteInvitationRefused = this.onRemoteInvitationRefused;
            if (onRemoteInvitationRefused != null)
                onRemoteInvitationRefused(Str(invitation->getCallerId()), Str(invitation->getChannelId()), Str(invitation->getResponse()));
        }

        unsafe void NativeRemoteInvitationCanceled(IRemoteCallInvitation* invitation)
        {
            var onRemoteInvitationCanceled = this.onRemoteInvitationCanceled;
            if (onRemoteInvitationCanceled != null)
                onRemoteInvitationCanceled(Str(invitation->getCallerId()), Str(invitation->getChannelId()), Str(invitation->getContent()));
        }

        /// <summary>
        /// The SDK's error code is cast straight to the managed enum, so both must keep the same
        /// numbers.
        /// </summary>
        unsafe void NativeRemoteInvitationFailure(IRemoteCallInvitation* invitation, REMOTE_INVITATION_ERR_CODE errorCode)
        {
            var onRemoteInvitationFailure = this.onRemoteInvitationFailure;
            if (onRemoteInvitationFailure != null)
                onRemoteInvitationFailure(Str(invitation->getCallerId()), Str(invitation->getChannelId()), (T_REMOTE_INVITATION_ERR_CODE)errorCode);
        }
    }
}
