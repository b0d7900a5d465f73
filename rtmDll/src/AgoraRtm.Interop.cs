/*
 * Connects a native real-time messaging service to .NET. Three native event-handler structs for
 * service, channel and call events get their slots filled with function pointers to managed
 * delegates; each delegate forwards its event to a public delegate field, casting native enums to
 * the public T_ enums. regEvent keeps every delegate alive with a GCHandle held in gchs, so native
 * code can call the pointer until Dispose frees the handles. Support types follow: a stack of
 * handlers run on domain unload or process exit, a marshalling context with string nodes that own
 * unmanaged buffers, and a 24-byte native string struct with copy and destroy helpers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using agora.rtm;
using agora.@base;
namespace rtmDll
{
    /// <summary>
    /// These signatures match the native callback slots. In the code shown, each is created only
    /// inside an init...CallBack method, where its marshalled function pointer is written into one
    /// slot of a handler struct.
    /// </summary>
    internal unsafe delegate void NativeOnChannelJoinFailureDelegate(JOIN_CHANNEL_ERR errorCode);
    internal unsafe delegate void NativeOnChannelJoinSuccessDelegate();
    internal unsafe delegate void NativeOnChannelLeaveDelegate(LEAVE_CHANNEL_ERR errorCode);
    internal unsafe delegate void NativeOnConnectionStateChangedDelegate(CONNECTION_STATE state, CONNECTION_CHANGE_REASON reason);
    /// <summary>
    /// members points to an array of userCount IChannelMember pointers; userCount is the only bound
    /// the callback gets for reading it.
    /// </summary>
    internal unsafe delegate void NativeOnGetMembersDelegate(IChannelMember** members, int userCount, GET_MEMBERS_ERR errorCode);
    /// <summary>
    /// response arrives as a native byte string and must be copied into a managed string before the
    /// callback returns.
    /// </summary>
    internal unsafe delegate void NativeOnLocalInvitationAcceptedDelegate(ILocalCallInvitation* localInvitation, sbyte* response);
    internal unsafe delegate void NativeOnLocalInvitationCanceledDelegate(ILocalCallInvitation* localInvitation);
    internal unsafe delegate void NativeOnLocalInvitationFailureDelegate(ILocalCallInvitation* localInvitation, LOCAL_INVITATION_ERR_CODE errorCode);
    internal unsafe delegate void NativeOnLocalInvitationReceivedByPeerDelegate(ILocalCallInvitation* localInvitation);
    internal unsafe delegate void NativeOnLocalInvitationRefusedDelegate(ILocalCallInvitation* localInvitation, sbyte* response);
    internal unsafe delegate void NativeOnLoginFailureDelegare(LOGIN_ERR_CODE errorCode);
    internal unsafe delegate void NativeOnLoginSuccessDelegate();
    internal unsafe delegate void NativeOnMemberJoinedDelegate(IChannelMember* member);
    internal unsafe delegate void NativeOnMemberLeftDelegate(IChannelMember* member);
    internal unsafe delegate void NativeOnMessageReceivedDelegate(sbyte* userId, agora.rtm.IMessage* message);
    internal unsafe delegate void NativeOnRemoteInvitationAcceptedDelegate(IRemoteCallInvitation* remoteInvitation);
    internal unsafe delegate void NativeOnRemoteInvitationCanceledDelegate(IRemoteCallInvitation* remoteInvitation);
    internal unsafe delegate void NativeOnRemoteInvitationFailureDelegate(IRemoteCallInvitation* remoteInvitation, REMOTE_INVITATION_ERR_CODE errorCode);
    internal unsafe delegate void NativeOnRemoteInvitationReceivedDelegate(IRemoteCallInvitation* remoteInvitation);
    internal unsafe delegate void NativeOnRemoteInvitationRefusedDelegate(IRemoteCallInvitation* remoteInvitation);
    internal unsafe delegate void NativeOnSendMessageResultDelegate(Int64 messageId, CHANNEL_MESSAGE_ERR_CODE state);
    /// <summary>
    /// Pairs a sent message's id with its public result code, the same two values that
    /// onSendMessageResult reports.
    /// </summary>
    public class SendMsgResult
    {
        public Int64 msgId;
        public T_CHANNEL_MESSAGE_ERR_CODE msgErrCode;
    }
    /// <summary>
    /// The public callback types take managed strings and T_ enums, so subscribers never handle
    /// native pointers or native enum types.
    /// </summary>
    public delegate void OnMessageReceived(string useId, string msg);
    public delegate void onWarning(int warn, string msg);
    public delegate void onError(int err, string msg);
    public delegate void onLoginSuccess();
    public delegate void onLoginFailure(T_LOGIN_ERR_CODE errorCode);
    public delegate void onConnectionStateChanged(T_CONNECTION_STATE state, T_CONNECTION_CHANGE_REASON reason);
    public delegate void onChannelJoinSuccess();
    /// <summary>
    /// Values start at 1 and must keep the native numbering, because NativeConnectionStateChanged
    /// converts by a plain numeric cast. CONNECTION_STATE_ABORT is an alias for 5, so testing
    /// against either name matches the same state.
    /// </summary>
    public enum T_CONNECTION_STATE
    {
        CONNECTION_STATE_DISCONNECTED = 1,
        CONNECTION_STATE_CONNECTING = 2,
        CONNECTION_STATE_CONNECTED = 3,
        CONNECTION_STATE_RECONNECTING = 4,
        CONNECTION_STATE_ABORTED = 5,
        CONNECTION_STATE_ABORT = CONNECTION_STATE_ABORTED
    }
    public delegate void onChannelJoinFailure(T_JOIN_CHANNEL_ERR errorCode);
    public delegate void onChannelLeave(T_LEAVE_CHANNEL_ERR errorCode);
    public delegate void onSendMessageResult(Int64 messageId, T_CHANNEL_MESSAGE_ERR_CODE state);
    /// <summary>
    /// CLE_OK is an alias for 0, and the last two codes are 101 and 102. A native leave code is
    /// cast straight to this enum, so for example a native 102 arrives as
    /// LEAVE_CHANNEL_ERR_USER_NOT_LOGGED_IN.
    /// </summary>
    public enum T_LEAVE_CHANNEL_ERR
    {
        LEAVE_CHANNEL_ERR_OK = 0,
        CLE_OK = LEAVE_CHANNEL_ERR_OK,
        LEAVE_CHANNEL_ERR_FAILURE = 1,
        LEAVE_CHANNEL_ERR_REJECTED = 2,
        LEAVE_CHANNEL_ERR_NOT_IN_CHANNEL = 3,
        LEAVE_CHANNEL_ERR_NOT_INITIALIZED = 100 + 1,
        LEAVE_CHANNEL_ERR_USER_NOT_LOGGED_IN = 100 + 2
    }
    public delegate void onLocalInvitationReceivedByPeer(string calleeId, string channelId);
    public delegate void onLocalInvitationCanceled(string calleeId, string channelId);
    public delegate void onLocalInvitationFailure(string calleeId, string channelId, T_LOCAL_INVITATION_ERR_CODE errorCode);
    public enum T_LOCAL_INVITATION_ERR_CODE
    {
        LOCAL_INVITATION_ERR_OK = 0,
        LOCAL_INVITATION_ERR_PEER_OFFLINE = 1,
        LOCAL_INVITATION_ERR_PEER_NO_RESPONSE = 2,
        LOCAL_INVITATION_ERR_INVITATION_EXPIRE = 3,
        LOCAL_INVITATION_ERR_NOT_LOGGEDIN = 4
    }
    public delegate void onLocalInvitationAccepted(string calleeId, string channelId, string response);
    public delegate void onLocalInvitationRefused(string calleeId, string channelId, string response);
    public delegate void onRemoteInvitationRefused(string calleeId, string channelId, string response);
    public delegate void onRemoteInvitationAccepted(string calleeId, string channelId, string response);
    public delegate void onRemoteInvitationReceived(string calleeId, string channelId, string content);
    public delegate void onRemoteInvitationFailure(string calleeId, string channelId, T_REMOTE_INVITATION_ERR_CODE errorCode);
    public enum T_REMOTE_INVITATION_ERR_CODE
    {
        REMOTE_INVITATION_ERR_OK = 0,
        REMOTE_INVITATION_ERR_PEER_OFFLINE = 1,
        REMOTE_INVITATION_ERR_ACCEPT_FAILURE = 2,
        REMOTE_INVITATION_ERR_INVITATION_EXPIRE = 3
    }
    public delegate void onRemoteInvitationCanceled(string callerId, string channelId, string content);
    /// <summary>
    /// membersUid holds userCount entries; errorCode says whether the list is valid.
    /// </summary>
    public delegate void onGetMembers(string[] membersUid, int userCount, T_GET_MEMBERS_ERR errorCode);
    public delegate void onMemberJoined(string memberJoinedUid);
    public delegate void onMemberLeft(string memberLeftUid);
    /// <summary>
    /// Follows the same pattern as the leave codes: 0 means success, and 101 and 102 sit above the
    /// native-specific range.
    /// </summary>
    public enum T_LOGOUT_ERR_CODE
    {
        LOGOUT_ERR_OK = 0,
        LOGOUT_ERR_REJECTED = 1,
        LOGOUT_ERR_NOT_INITIALIZED = 100 + 1,
        LOGOUT_ERR_USER_NOT_LOGGED_IN = 100 + 2
    }
    public partial class AgoraRtm :  IDisposable
    {
        /// <summary>
        /// Callers assign these fields directly. Each Native* forwarder copies its field into a
        /// local before the null check, so the field being set to null between the check and the
        /// call cannot cause a null invocation.
        /// </summary>
        public onLoginSuccess onLoginSuccess;
        public onLoginFailure onLoginFailure;
        public onConnectionStateChanged onConnectionStateChanged;
        public onWarning onWarning;
        public onError onError;
        public onChannelJoinSuccess onChannelJoinSuccess;
        public onChannelJoinFailure onChannelJoinFailure;
        public onChannelLeave onChannelLeave;
        public OnMessageReceived onMessageReceived;
        public onSendMessageResult onSendMessageResult;
        public onLocalInvitationReceivedByPeer onLocalInvitationReceivedByPeer;
        public onLocalInvitationCanceled onLocalInvitationCanceled;
        public onLocalInvitationFailure onLocalInvitationFailure;
        public onLocalInvitationAccepted onLocalInvitationAccepted;
        public onLocalInvitationRefused onLocalInvitationRefused;
        public onRemoteInvitationRefused onRemoteInvitationRefused;
        public onRemoteInvitationAccepted onRemoteInvitationAccepted;
        public onRemoteInvitationReceived onRemoteInvitationReceived;
        public onRemoteInvitationFailure onRemoteInvitationFailure;
        public onRemoteInvitationCanceled onRemoteInvitationCanceled;
        public onGetMembers onGetMembers;
        public onMemberJoined onMemberJoined;
        public onMemberLeft onMemberLeft;
        /// <summary>
        /// Holds one GCHandle for every delegate handed to native code. Without a handle the
        /// garbage collector could collect a delegate whose function pointer native code still
        /// calls. The list must exist before any init...CallBack call or Dispose.
        /// </summary>
        private List<GCHandle> gchs;
        /// <summary>
        /// The remaining fields are raw native pointers that this class stores; the code shown
        /// reads only the three handler structs, in the init methods.
        /// </summary>
        private unsafe ILocalCallInvitation* localCall;
        private unsafe IRtmCallManager* rtmCallManager;
        private unsafe IAgoraService* agoraInstance_;
        private unsafe AgoraServiceContext* context_;
        /// <summary>
        /// The three handler structs have IntPtr slots that the init methods fill. Each struct must
        /// point to valid memory before its init method runs, because the init method writes
        /// through the pointer without checking it.
        /// </summary>
        private unsafe rtmServiceEventHandler* rtmServiceEventCallBack_;
        private unsafe rtmChnnelEventHandler* rtmChannelEventCallBack_;
        private unsafe rtmCallEventManager* rtmCallEventCallBack_;
        private unsafe IRemoteCallInvitation* rtmRemoteCallInvitation_;
        private unsafe IRtmService* rtmService;
        private unsafe IChannel* rtmChannel;
        /// <summary>
        /// releaseAllSource runs first, and the handles are freed only afterwards. This keeps the
        /// delegates alive for as long as that call runs.
        /// </summary>
        private void Dispose_cli()
        {
            releaseAllSource();
            foreach (var gch in gchs)
                gch.Free();
        }
        /// <summary>
        /// The disposing == false path of Dispose arrives here and does nothing, so it does not
        /// free the GCHandles.
        /// </summary>
        unsafe private void Dispose_liquida()
        {
        }
        /// <summary>
        /// Builds a managed string by reading the null-terminated byte string returned by
        /// Module1.getRtmSdkVersion.
        /// </summary>
        public unsafe string getAgoraSdkVersion()
        {
            return new string(Module1.getRtmSdkVersion());
        }
        /// <summary>
        /// Registers a delegate for native use and returns a raw function pointer to it. The handle
        /// is added to gchs before the pointer is taken, so the delegate cannot be collected while
        /// native code holds the pointer.
        /// </summary>
        unsafe private void* regEvent(Delegate obj)
        {
            GCHandle gch = GCHandle.Alloc(obj);
            gchs.Add(gch);
            // The pointer from GetFunctionPointerForDelegate stays valid only while obj is alive,
            // which is why the handle above is needed.
            IntPtr ip = Marshal.GetFunctionPointerForDelegate(obj);
            return ip.ToPointer();
        }
        unsafe private void initRtmServiceEventCallBack()
        {
            // Each line allocates a new delegate and a new GCHandle, so calling an init method
            // twice adds more entries to gchs and overwrites the slots.
            rtmServiceEventCallBack_->onLoginSuccess_ = (IntPtr)regEvent(new NativeOnLoginSuccessDelegate(NativeLoginSuccess));
            rtmServiceEventCallBack_->onLoginFailure_ = (IntPtr)regEvent(new NativeOnLoginFailureDelegare(NativeLoginFiled));
            rtmServiceEventCallBack_->onConnectionStateChanged_ = (IntPtr)regEvent(new NativeOnConnectionStateChangedDelegate(NativeConnectionStateChanged));
        }
        /// <summary>
        /// Fills all eight channel slots. Each one points to a forwarder that turns native ids,
        /// messages or members into the matching public callback.
        /// </summary>
        unsafe private void initRtmChannelEventCallBack()
        {
            rtmChannelEventCallBack_->onJoinFailure_ = (IntPtr)regEvent(new NativeOnChannelJoinFailureDelegate(NativeChannelJoinFailure));
            rtmChannelEventCallBack_->onJoinSuccess_ = (IntPtr)regEvent(new NativeOnChannelJoinSuccessDelegate(NativeChannelJoinSuccess));
            rtmChannelEventCallBack_->onLeave_ = (IntPtr)regEvent(new NativeOnChannelLeaveDelegate(NativeChannelLeave));
            rtmChannelEventCallBack_->onMessageReceived_ = (IntPtr)regEvent(new NativeOnMessageReceivedDelegate(NativeOnMessageReceived));
            rtmChannelEventCallBack_->onSendMessageResult_ = (IntPtr)regEvent(new NativeOnSendMessageResultDelegate(NativeSendMessageResult));
            rtmChannelEventCallBack_->onGetMembers_ = (IntPtr)regEvent(new NativeOnGetMembersDelegate(NativeOnGetMembers));
            rtmChannelEventCallBack_->onMemberJoined_ = (IntPtr)regEvent(new NativeOnMemberJoinedDelegate(NativeOnMemberJoined));
            rtmChannelEventCallBack_->onMemberLeft_ = (IntPtr)regEvent(new NativeOnMemberLeftDelegate(NativeOnMemberLeft));
        }
        /// <summary>
        /// Fills ten call-invitation slots, five for invitations this client sends and five for
        /// invitations it receives.
        /// </summary>
        unsafe private void initRtmCallEventCallBack()
        {
            rtmCallEventCallBack_->onLocalInvitationAccepted_ = (IntPtr)regEvent(new NativeOnLocalInvitationAcceptedDelegate(NativeLocalInvitationAccepted));
            rtmCallEventCallBack_->onLocalInvitationCanceled_ = (IntPtr)regEvent(new NativeOnLocalInvitationCanceledDelegate(NativeLocalInvitationCanceled));
            rtmCallEventCallBack_->onLocalInvitationReceivedByPeer_ = (IntPtr)regEvent(new NativeOnLocalInvitationReceivedByPeerDelegate(NativeLocalInvitationReceivedByPeer));
            rtmCallEventCallBack_->onLocalInvitationFailure_ = (IntPtr)regEvent(new NativeOnLocalInvitationFailureDelegate(NativeLocalInvitationFailure));
            rtmCallEventCallBack_->onLocalInvitationRefused_ = (IntPtr)regEvent(new NativeOnLocalInvitationRefusedDelegate(NativeLocalInvitationRefused));
            rtmCallEventCallBack_->onRemoteInvitationAccepted_ = (IntPtr)regEvent(new NativeOnRemoteInvitationAcceptedDelegate(NativeRemoteInvitationAccepted));
            rtmCallEventCallBack_->onRemoteInvitationFailure_ = (IntPtr)regEvent(new NativeOnRemoteInvitationFailureDelegate(NativeRemoteInvitationFailure));
            rtmCallEventCallBack_->onRemoteInvitationCanceled_ = (IntPtr)regEvent(new NativeOnRemoteInvitationCanceledDelegate(NativeRemoteInvitationCanceled));
            rtmCallEventCallBack_->onRemoteInvitationReceived_ = (IntPtr)regEvent(new NativeOnRemoteInvitationReceivedDelegate(NativeRemoteInvitationReceived));
            rtmCallEventCallBack_->onRemoteInvitationRefused_ = (IntPtr)regEvent(new NativeOnRemoteInvitationRefusedDelegate(NativeRemoteInvitationRefused));
        }
        /// <summary>
        /// Login success carries no data, so the forwarder only checks for a subscriber and calls
        /// it.
        /// </summary>
        void NativeLoginSuccess()
        {
            var onLoginSuccess = this.onLoginSuccess;
            if (onLoginSuccess != null)
                onLoginSuccess();
        }
        void NativeLoginFiled(LOGIN_ERR_CODE errorCode)
        {
            // The cast keeps the number unchanged, so a native code of 2 arrives as the
            // T_LOGIN_ERR_CODE member whose value is 2. Both enums must stay in step.
            var onLoginFailure = this.onLoginFailure;
            if (onLoginFailure != null)
                onLoginFailure((T_LOGIN_ERR_CODE)errorCode);
        }
        void NativeChannelJoinSuccess()
        {
            var onChannelJoinSuccess = this.onChannelJoinSuccess;
            if (onChannelJoinSuccess != null)
                onChannelJoinSuccess();
        }
        /// <summary>
        /// Join failure is forwarded with its code cast numerically to T_JOIN_CHANNEL_ERR.
        /// </summary>
        void NativeChannelJoinFailure(JOIN_CHANNEL_ERR errorCode)
        {
            var onChannelJoinFailure = this.onChannelJoinFailure;
            if (onChannelJoinFailure != null)
                onChannelJoinFailure((T_JOIN_CHANNEL_ERR)errorCode);
        }
        /// <summary>
        /// Leave results, including success (0), go through this one callback, so subscribers must
        /// check errorCode.
        /// </summary>
        void NativeChannelLeave(LEAVE_CHANNEL_ERR errorCode)
        {
            var onChannelLeave = this.onChannelLeave;
            if (onChannelLeave != null)
                onChannelLeave((T_LEAVE_CHANNEL_ERR)errorCode);
        }
        /// <summary>
        /// messageId passes through unchanged, so a subscriber can match this result to the id of
        /// the message it sent.
        /// </summary>
        void NativeSendMessageResult(Int64 messageId, CHANNEL_MESSAGE_ERR_CODE state)
        {
            var onSendMessageResult = this.onSendMessageResult;
            if (onSendMessageResult != null)
                onSendMessageResult(messageId, (T_CHANNEL_MESSAGE_ERR_CODE)state);
        }
        /// <summary>
        /// Both values are cast numerically. For example, a native state of 3 with any reason
        /// arrives as CONNECTION_STATE_CONNECTED, and the reason keeps its raw number.
        /// </summary>
        void NativeConnectionStateChanged(CONNECTION_STATE state, CONNECTION_CHANGE_REASON reason)
        {
            var onConnectionStateChanged = this.onConnectionStateChanged;
            if (onConnectionStateChanged != null)
                onConnectionStateChanged((T_CONNECTION_STATE)state, (T_CONNECTION_CHANGE_REASON)reason);
        }
        /// <summary>
        /// disposing true releases the native side and frees the GCHandles through Dispose_cli;
        /// false goes to Dispose_liquida.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Dispose_cli();
            else
                Dispose_liquida();
        }
        /// <summary>
        /// Does the full cleanup and then tells the runtime to skip finalization for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
namespace CrtSupport
{
    /// <summary>
    /// Keeps a stack of EventHandlers to run when the application domain unloads or the process
    /// exits. AddHandler pushes a handler under the lock, and SingletonDomainUnload runs the whole
    /// stack under the same lock.
    /// </summary>
    internal class ModuleUninitializer : System.Collections.Stack
    {
        /// <summary>
        /// One shared lock guards every push and the final run.
        /// </summary>
        static object @lock;
        /// <summary>
        /// The single instance is created by the static constructor; its private constructor
        /// subscribes it to the two shutdown events.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;
        [System.Security.SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            // Marks the following try as a constrained execution region, so the finally block that
            // releases the lock is prepared in advance and still runs under resource pressure.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // lockTaken becomes true only once the lock is really held, and the finally block
                // checks it so Monitor.Exit never runs for a lock that was not acquired.
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler for constrained execution now, so calling it during
                // shutdown does not have to compile it then.
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            }
            finally
            {
                if (lockTaken) Monitor.Exit(@lock);
            }
        }
        /// <summary>
        /// Creates the lock before the instance, so the lock exists before any AddHandler call can
        /// be made on the instance.
        /// </summary>
        [System.Security.SecurityCritical]
        static ModuleUninitializer()
        {
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }
        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate is subscribed to both DomainUnload and ProcessExit, so the stored
            // handlers run on whichever of the two events is raised.
            EventHandler eventHandler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += eventHandler;
            AppDomain.CurrentDomain.ProcessExit += eventHandler;
        }
        [System.Runtime.ConstrainedExecution.PrePrepareMethod()]
        [System.Security.SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Enumerating a Stack gives the most recent push first. If handler A is added and
                // then handler B, B runs before A.
                foreach (EventHandler H in this)
                {
                    // Each handler receives the sender and event arguments of the shutdown event
                    // that triggered the run.
                    H(source, arguments);
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(@lock);
            }
        }
    }
    /// <summary>
    /// Provides a parameterless constructor and the protected serialization constructor that
    /// [Serializable] exception types need.
    /// </summary>
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
        public OpenMPWithMultipleAppdomainsException() { }
    }
}

namespace msclr.interop
{
    internal class context_node_base
    {
        /// <summary>
        /// A static flag shared by every node that derives from this class.
        /// </summary>
        public static bool _Needs_Context = true;
    }
    /// <summary>
    /// Owns objects placed in _clean_up_list. Disposing the context disposes each item that
    /// implements IDisposable, in list order.
    /// </summary>
    internal class marshal_context : IDisposable
    {
        public class InternalMarshaler
        {

        }
        internal readonly LinkedList<object> _clean_up_list;

        /// <summary>
        /// Walks the list once. An empty list does nothing, and items that do not implement
        /// IDisposable are skipped.
        /// </summary>
        private void DisposeCleanUpList()
        {
            LinkedList<object>.Enumerator enumerator = this._clean_up_list.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    IDisposable iDisposable = enumerator.Current as IDisposable;
                    if (iDisposable != null)
                    {
                        iDisposable.Dispose();
                    }
                }
                while (enumerator.MoveNext());
            }
        }

        /// <summary>
        /// Only the disposing path touches the list; the other path leaves the list untouched.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeCleanUpList();
            }
        }

        public marshal_context()
        {
            this._clean_up_list = new LinkedList<object>();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Owns a native byte-string pointer; both Dispose paths pass _ptr to Module1.free.
    /// </summary>
    internal class AnsiStringContextNode : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void Destroy()
        {
            Module1.free(this._ptr);
        }

        private unsafe void Release()
        {
            Module1.free(this._ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing true frees the pointer directly, and false frees it through Release, which
            // makes the same call.
            if (disposing)
            {
                Module1.free(this._ptr);
                return;
            }

            this.Release();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    internal class WideStringContextNode : context_node_base, IDisposable
    {
        private IntPtr _ip;

        /// <summary>
        /// StringToHGlobalUni allocates a null-terminated UTF-16 copy of _from_object in unmanaged
        /// memory. The pointer is written to the caller's slot, while this node keeps ownership of
        /// the memory. A null string gives IntPtr.Zero, so the caller's slot becomes null and
        /// Release frees nothing.
        /// </summary>
        public unsafe WideStringContextNode(char** _to_object, string _from_object)
        {
            IntPtr iP = Marshal.StringToHGlobalUni(_from_object);
            this._ip = iP;
            *_to_object = (char*)this._ip.ToPointer();
        }

        private void Destroy()
        {
            this.Release();
        }

        /// <summary>
        /// The IntPtr.Zero check skips FreeHGlobal when no buffer was allocated.
        /// </summary>
        private void Release()
        {
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this._ip);
            }
        }

        /// <summary>
        /// Both branches release the unmanaged buffer, so dispose and finalize paths free the same
        /// way.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Release();
                return;
            }

            this.Release();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
namespace std
{
    /// <summary>
    /// The layout is fixed at 24 bytes so that pointers to this struct can be passed to the Module1
    /// helpers.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [UnsafeValueType]
    internal struct native_string
    {
        /// <summary>
        /// Prepares dest as an empty string and then fills it from source. The two ints at offsets
        /// 16 and 20 of dest are zeroed before _Tidy runs, so _Tidy sees those fields as zero
        /// rather than whatever the memory held.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyConstruct(native_string* dest, native_string* source)
        {
            *(int*)((sbyte*)dest + 16) = 0;
            *(int*)((sbyte*)dest + 20) = 0;
            Module1._Tidy(dest, false, 0u);
            // Copies from source beginning at offset 0 with uint.MaxValue as the count, so the whole
            // source is taken.
            Module1.assign(dest, source, 0u, uint.MaxValue);
        }

        /// <summary>
        /// Passes str to Module1._Tidy with true, while the copy-construct path passes false when
        /// it prepares a fresh destination.
        /// </summary>
        [SpecialName]
        public unsafe static void Destroy(native_string* str)
        {
            Module1._Tidy(str, true, 0u);
        }
    }
}
