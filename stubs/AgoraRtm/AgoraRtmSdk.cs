// Replaces the Agora RTM native SDK (namespaces agora.rtm and agora.base) that rtmDll.AgoraRtm
// (rtmDll) calls, with only the types and members it uses. The SDK's objects are small blocks of
// unmanaged memory reached by pointer, as in the native SDK; the callbacks are the function pointers of
// the handler structs. The work goes through the RTM hub of the local server (stubs/Server/RtmHub.cs):
// TCP, one JSON object a line (the protocol is described there). The hub's address is the environment
// variable RTM_HUB ("host:port"), by default 127.0.0.1:18702 (rtmPort of stubs/Server/seed.json).
// Callbacks run on one reader thread per service, in the order the hub sends them. Calls return 0 on
// success; the invitation calls return -1 when the invitation or the login is missing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using agora.rtm;

namespace agora.@base
{
    public unsafe struct AgoraServiceContext
    {
        public sbyte* appId;
    }

    public unsafe struct IAgoraService
    {
        private int id;
        public static IAgoraService* createAgoraService() { return (IAgoraService*)new NativeObject().Ptr; }
        /// <summary>
        /// The context and its app id are never read and 0 is returned, so any app id is accepted,
        /// unlike the SDK, which needs a valid one to reach its service.
        /// </summary>
        public int initialize(AgoraServiceContext* context) { return 0; }
        public IRtmService* createRtmService() { return (IRtmService*)new RtmService().Ptr; }
        public void release() { NativeObject.Of<NativeObject>(id)?.Free(); }
    }
}

namespace agora.rtm
{
    public enum CONNECTION_STATE
    {
        CONNECTION_STATE_DISCONNECTED = 1,
        CONNECTION_STATE_CONNECTING = 2,
        CONNECTION_STATE_CONNECTED = 3,
        CONNECTION_STATE_ABORTED = 5
    }

    public enum CONNECTION_CHANGE_REASON
    {
        CONNECTION_CHANGE_REASON_LOGIN = 1,
        CONNECTION_CHANGE_REASON_LOGIN_SUCCESS = 2,
        CONNECTION_CHANGE_REASON_LOGIN_FAILURE = 3,
        CONNECTION_CHANGE_REASON_INTERRUPTED = 5,
        CONNECTION_CHANGE_REASON_LOGOUT = 6,
        CONNECTION_CHANGE_REASON_REMOTE_LOGIN = 8
    }

    public enum LOGIN_ERR_CODE { LOGIN_ERR_OK = 0, LOGIN_ERR_UNKNOWN = 1, LOGIN_ERR_REJECTED = 2, LOGIN_ERR_ALREADY_LOGIN = 3 }
    public enum LOGOUT_ERR_CODE { LOGOUT_ERR_OK = 0, LOGOUT_ERR_USER_NOT_LOGGED_IN = 100 + 2 }
    public enum JOIN_CHANNEL_ERR { JOIN_CHANNEL_ERR_OK = 0, JOIN_CHANNEL_ERR_USER_NOT_LOGGED_IN = 100 + 2 }
    public enum LEAVE_CHANNEL_ERR { LEAVE_CHANNEL_ERR_OK = 0, LEAVE_CHANNEL_ERR_USER_NOT_LOGGED_IN = 100 + 2 }
    public enum GET_MEMBERS_ERR { GET_MEMBERS_ERR_OK = 0, GET_MEMBERS_ERR_FAILURE = 1, GET_MEMBERS_ERR_USER_NOT_LOGGED_IN = 100 + 2 }
    public enum CHANNEL_MESSAGE_ERR_CODE { CHANNEL_MESSAGE_ERR_OK = 0, CHANNEL_MESSAGE_ERR_FAILURE = 1, CHANNEL_MESSAGE_ERR_USER_NOT_LOGGED_IN = 100 + 2 }
    public enum LOCAL_INVITATION_ERR_CODE { LOCAL_INVITATION_ERR_OK = 0, LOCAL_INVITATION_ERR_PEER_OFFLINE = 1, LOCAL_INVITATION_ERR_INVITATION_EXPIRE = 3 }
    public enum REMOTE_INVITATION_ERR_CODE { REMOTE_INVITATION_ERR_OK = 0, REMOTE_INVITATION_ERR_INVITATION_EXPIRE = 3 }

    /// <summary>Function pointers of the service callbacks.</summary>
    public struct rtmServiceEventHandler
    {
        public IntPtr onLoginSuccess_, onLoginFailure_, onConnectionStateChanged_;
    }

    /// <summary>Function pointers of the channel callbacks.</summary>
    public struct rtmChnnelEventHandler
    {
        public IntPtr onJoinSuccess_, onJoinFailure_, onLeave_, onMessageReceived_, onSendMessageResult_, onGetMembers_, onMemberJoined_, onMemberLeft_;
    }

    /// <summary>Function pointers of the call-invitation callbacks.</summary>
    public struct rtmCallEventManager
    {
        public IntPtr onLocalInvitationReceivedByPeer_, onLocalInvitationAccepted_, onLocalInvitationRefused_, onLocalInvitationCanceled_, onLocalInvitationFailure_;
        public IntPtr onRemoteInvitationReceived_, onRemoteInvitationAccepted_, onRemoteInvitationRefused_, onRemoteInvitationCanceled_, onRemoteInvitationFailure_;
    }

    public unsafe struct IRtmService
    {
        private int id;
        private static readonly sbyte* version = new NativeObject().Str("1.0-hub");
        /// <summary>
        /// Gives a fixed text, not the version of the native SDK.
        /// </summary>
        public static sbyte* getRtmSdkVersion() { return version; }
        private RtmService S { get { return NativeObject.Of<RtmService>(id); } }
        /// <summary>
        /// The app id is ignored here too; only the handler pointer is kept. Login then goes to the
        /// local hub, not to the Agora service.
        /// </summary>
        public int initialize(sbyte* appId, rtmServiceEventHandler* handler) { S.Handler = handler; return 0; }
        public int login(sbyte* token, sbyte* userId) { return S.Login(NativeObject.Text(token), NativeObject.Text(userId)); }
        public int logout() { return S.Logout(); }
        public IChannel* createChannel(sbyte* channelId, rtmChnnelEventHandler* handler) { return (IChannel*)S.CreateChannel(NativeObject.Text(channelId), handler).Ptr; }
        public IMessage* createMessage() { return (IMessage*)new Message(null).Ptr; }
        public IRtmCallManager* getRtmCallManager(rtmCallEventManager* handler) { S.CallHandler = handler; return (IRtmCallManager*)new CallManager(S).Ptr; }
        public void release() { S?.Free(); }
    }

    public unsafe struct IChannel
    {
        private int id;
        private Channel C { get { return NativeObject.Of<Channel>(id); } }
        public int join() { return C.Request("join"); }
        public int leave() { return C.Request("leave"); }
        public GET_MEMBERS_ERR getMembers() { return (GET_MEMBERS_ERR)C.Request("members"); }
        public CHANNEL_MESSAGE_ERR_CODE sendMessage(IMessage* message)
        {
            var m = NativeObject.Of<Message>(*(int*)message);
            return (CHANNEL_MESSAGE_ERR_CODE)C.Request("msg", new JObject { ["id"] = m.Id, ["text"] = m.Text });
        }
        public void release() { C?.Free(); }
    }

    public unsafe struct IChannelMember
    {
        private int id;
        private Member M { get { return NativeObject.Of<Member>(id); } }
        public sbyte* getUserId() { return M.Str(M.UserId); }
        public sbyte* getChannelId() { return M.Str(M.ChannelId); }
    }

    public unsafe struct IMessage
    {
        private int id;
        private Message M { get { return NativeObject.Of<Message>(id); } }
        public long getMessageId() { return M.Id; }
        public void setText(sbyte* text) { M.Text = NativeObject.Text(text); }
        public sbyte* getText() { return M.Str(M.Text); }
        public void release() { M?.Free(); }
    }

    public unsafe struct IRtmCallManager
    {
        private int id;
        private CallManager M { get { return NativeObject.Of<CallManager>(id); } }
        public ILocalCallInvitation* createLocalCallInvitation(sbyte* calleeId)
        {
            return (ILocalCallInvitation*)new Invitation(M.Service, Guid.NewGuid().ToString("N"), NativeObject.Text(calleeId), true).Ptr;
        }
        public int sendLocalInvitation(ILocalCallInvitation* invitation) { return M.Send("invite", invitation); }
        public int cancelLocalInvitation(ILocalCallInvitation* invitation) { return M.Send("cancel", invitation); }
        public int acceptRemoteInvitation(IRemoteCallInvitation* invitation) { return M.Send("accept", invitation); }
        public int refuseRemoteInvitation(IRemoteCallInvitation* invitation) { return M.Send("refuse", invitation); }
        public void release() { M?.Free(); }
    }

    public unsafe struct ILocalCallInvitation
    {
        private int id;
        private Invitation I { get { return NativeObject.Of<Invitation>(id); } }
        public sbyte* getCalleeId() { return I.Str(I.PeerId); }
        public void setChannelId(sbyte* channelId) { I.ChannelId = NativeObject.Text(channelId); }
        public sbyte* getChannelId() { return I.Str(I.ChannelId); }
        public void setContent(sbyte* content) { I.Content = NativeObject.Text(content); }
        public void release() { I?.Free(); }
    }

    public unsafe struct IRemoteCallInvitation
    {
        private int id;
        private Invitation I { get { return NativeObject.Of<Invitation>(id); } }
        public sbyte* getCallerId() { return I.Str(I.PeerId); }
        public sbyte* getChannelId() { return I.Str(I.ChannelId); }
        public sbyte* getContent() { return I.Str(I.Content); }
        public void setResponse(sbyte* response) { I.Response = NativeObject.Text(response); }
        public sbyte* getResponse() { return I.Str(I.Response); }
        public void release() { I?.Free(); }
    }

    /// <summary>The managed side of one SDK object: its pointer holds the object's id, and the strings it
    /// hands out stay valid until it is released.</summary>
    internal unsafe class NativeObject
    {
        private static readonly Dictionary<int, NativeObject> live = new Dictionary<int, NativeObject>();
        private static int last;
        private readonly List<IntPtr> strings = new List<IntPtr>();
        private readonly int id;
        internal readonly IntPtr Ptr;

        internal NativeObject()
        {
            id = Interlocked.Increment(ref last);
            Ptr = Marshal.AllocHGlobal(sizeof(int));
            *(int*)Ptr = id;
            lock (live) live[id] = this;
        }

        internal static T Of<T>(int id) where T : NativeObject
        {
            lock (live) return live.TryGetValue(id, out var o) ? o as T : null;
        }

        internal sbyte* Str(string s)
        {
            if (s == null) return null;
            byte[] b = Encoding.UTF8.GetBytes(s + "\0");
            IntPtr p = Marshal.AllocHGlobal(b.Length);
            Marshal.Copy(b, 0, p, b.Length);
            lock (strings) strings.Add(p);
            return (sbyte*)p;
        }

        internal static string Text(sbyte* s)
        {
            if (s == null) return null;
            int n = 0;
            while (s[n] != 0) n++;
            return new string(s, 0, n, Encoding.UTF8);
        }

        internal virtual void Free()
        {
            lock (live) live.Remove(id);
            lock (strings) strings.ForEach(Marshal.FreeHGlobal);
            Marshal.FreeHGlobal(Ptr);
        }
    }

    internal class Member : NativeObject
    {
        internal string UserId, ChannelId;
    }

    internal class Message : NativeObject
    {
        private static long lastId;
        internal readonly long Id = Interlocked.Increment(ref lastId);
        internal string Text;
        internal Message(string text) { Text = text; }
    }

    internal unsafe class Channel : NativeObject
    {
        internal RtmService Service;
        internal string Name;
        internal rtmChnnelEventHandler* Handler;

        /// <summary>Sends one channel request to the hub, whose answer comes as a callback; 102 (USER_NOT_LOGGED_IN in
        /// each error enum) without a session.</summary>
        internal int Request(string type, JObject m = null)
        {
            m = m ?? new JObject();
            m["t"] = type;
            m["ch"] = Name;
            return Service.Send(m) ? 0 : (int)JOIN_CHANNEL_ERR.JOIN_CHANNEL_ERR_USER_NOT_LOGGED_IN;
        }

        internal override void Free()
        {
            lock (Service.Channels) if (Service.Channels.TryGetValue(Name, out var c) && c == this) Service.Channels.Remove(Name);
            base.Free();
        }
    }

    internal unsafe class CallManager : NativeObject
    {
        internal readonly RtmService Service;
        internal CallManager(RtmService service) { Service = service; }

        internal int Send(string type, void* invitation)
        {
            var inv = invitation == null ? null : Of<Invitation>(*(int*)invitation);
            if (inv == null) return -1;
            var m = new JObject { ["t"] = type, ["id"] = inv.Id };
            if (type == "invite") { m["to"] = inv.PeerId; m["ch"] = inv.ChannelId; m["content"] = inv.Content; }
            else if (!inv.Local) m["resp"] = inv.Response;
            return Service.Send(m) ? 0 : -1;
        }
    }

    /// <summary>A call invitation: local (sent, PeerId = callee) or remote (received, PeerId = caller).</summary>
    internal class Invitation : NativeObject
    {
        internal readonly RtmService Service;
        internal readonly string Id, PeerId;
        internal readonly bool Local;
        internal string ChannelId, Content, Response;

        internal Invitation(RtmService service, string id, string peerId, bool local)
        {
            Service = service; Id = id; PeerId = peerId; Local = local;
            lock (service.Invitations) service.Invitations[id] = this;
        }

        internal override void Free()
        {
            lock (Service.Invitations) Service.Invitations.Remove(Id);
            base.Free();
        }
    }

    /// <summary>One RTM service: its session with the hub and the dispatch of what the hub sends.</summary>
    internal unsafe class RtmService : NativeObject
    {
        internal rtmServiceEventHandler* Handler;
        internal rtmCallEventManager* CallHandler;
        internal readonly Dictionary<string, Channel> Channels = new Dictionary<string, Channel>();
        internal readonly Dictionary<string, Invitation> Invitations = new Dictionary<string, Invitation>();
        private readonly object sync = new object();
        private TcpClient tcp;
        private StreamWriter writer;
        private Thread reader;

        internal int Login(string token, string userId)
        {
            lock (sync)
            {
                if (tcp != null) return (int)LOGIN_ERR_CODE.LOGIN_ERR_ALREADY_LOGIN;
                var conn = tcp = new TcpClient();
                Thread previous = reader;
                reader = new Thread(() => Run(previous, conn, token, userId)) { IsBackground = true, Name = "rtm " + userId };
                reader.Start();
            }
            return 0;
        }

        /// <summary>Asks the hub to end the session; the hub's answer gives (DISCONNECTED, LOGOUT).</summary>
        internal int Logout()
        {
            lock (sync)
            {
                if (writer == null) return (int)LOGOUT_ERR_CODE.LOGOUT_ERR_USER_NOT_LOGGED_IN;
                Send(new JObject { ["t"] = "logout" });
                tcp = null;
                writer = null;
            }
            return 0;
        }

        internal Channel CreateChannel(string name, rtmChnnelEventHandler* handler)
        {
            var c = new Channel { Service = this, Name = name, Handler = handler };
            lock (Channels) Channels[name] = c;
            return c;
        }

        /// <summary>Writes one line to the hub; false when no session is logged in.</summary>
        internal bool Send(JObject m)
        {
            lock (sync)
            {
                if (writer == null) return false;
                try { writer.WriteLine(m.ToString(Formatting.None)); }
                catch (IOException) { }
                return true;
            }
        }

        private static void Connect(TcpClient conn)
        {
            string hub = Environment.GetEnvironmentVariable("RTM_HUB") ?? "127.0.0.1:18702";
            int colon = hub.LastIndexOf(':');
            conn.Connect(hub.Substring(0, colon), int.Parse(hub.Substring(colon + 1)));
        }

        /// <summary>The reader of one session; it starts once the previous session's reader has told its end.</summary>
        private void Run(Thread previous, TcpClient conn, string token, string userId)
        {
            if (previous != null) previous.Join(2000);
            State(CONNECTION_STATE.CONNECTION_STATE_CONNECTING, CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN);
            StreamReader lines;
            StreamWriter w;
            try
            {
                Connect(conn);
                lines = new StreamReader(conn.GetStream(), new UTF8Encoding(false));
                w = new StreamWriter(conn.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
                w.WriteLine(new JObject { ["t"] = "login", ["uid"] = userId, ["token"] = token }.ToString(Formatting.None));
            }
            catch (Exception e) when (e is SocketException || e is IOException || e is FormatException || e is ArgumentException)
            {
                End(conn);
                LoginFailure(LOGIN_ERR_CODE.LOGIN_ERR_UNKNOWN);
                return;
            }
            try
            {
                string line;
                while ((line = lines.ReadLine()) != null)
                    if (!Dispatch(conn, w, JObject.Parse(line))) return;
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            if (End(conn))
                State(CONNECTION_STATE.CONNECTION_STATE_ABORTED, CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_INTERRUPTED);
        }

        /// <summary>Closes the connection; true when it was still the current session (its end not yet told).</summary>
        private bool End(TcpClient conn)
        {
            lock (sync)
            {
                bool current = tcp == conn;
                if (current) { tcp = null; writer = null; }
                conn.Close();
                return current;
            }
        }

        private void LoginFailure(LOGIN_ERR_CODE code)
        {
            var f = Handler->onLoginFailure_;
            if (f != IntPtr.Zero) ((delegate* unmanaged[Stdcall]<LOGIN_ERR_CODE, void>)f)(code);
            State(CONNECTION_STATE.CONNECTION_STATE_DISCONNECTED, CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN_FAILURE);
        }

        private void State(CONNECTION_STATE state, CONNECTION_CHANGE_REASON reason)
        {
            var f = Handler->onConnectionStateChanged_;
            if (f != IntPtr.Zero) ((delegate* unmanaged[Stdcall]<CONNECTION_STATE, CONNECTION_CHANGE_REASON, void>)f)(state, reason);
        }

        /// <summary>Turns one line of the hub into its callback; false ends the session.</summary>
        private bool Dispatch(TcpClient conn, StreamWriter w, JObject m)
        {
            string type = (string)m["t"];
            switch (type)
            {
                case "login":
                    if ((int)m["code"] != 0)
                    {
                        End(conn);
                        LoginFailure((LOGIN_ERR_CODE)(int)m["code"]);
                        return false;
                    }
                    lock (sync) if (tcp == conn) writer = w;
                    if (Handler->onLoginSuccess_ != IntPtr.Zero) ((delegate* unmanaged[Stdcall]<void>)Handler->onLoginSuccess_)();
                    State(CONNECTION_STATE.CONNECTION_STATE_CONNECTED, CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN_SUCCESS);
                    return true;
                case "kicked":
                    if (End(conn)) State(CONNECTION_STATE.CONNECTION_STATE_ABORTED, CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_REMOTE_LOGIN);
                    return false;
                case "logout":
                    End(conn);
                    State(CONNECTION_STATE.CONNECTION_STATE_DISCONNECTED, CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGOUT);
                    return false;
            }
            if (m["ch"] != null && type != "invite")
            {
                Channel c;
                lock (Channels) Channels.TryGetValue((string)m["ch"], out c);
                if (c != null) DispatchChannel(c, type, m);
            }
            else if (CallHandler != null)
                DispatchCall(type, m);
            return true;
        }

        private void DispatchChannel(Channel c, string type, JObject m)
        {
            rtmChnnelEventHandler* h = c.Handler;
            switch (type)
            {
                case "joined":
                    if (h->onJoinSuccess_ != IntPtr.Zero) ((delegate* unmanaged[Stdcall]<void>)h->onJoinSuccess_)();
                    break;
                case "left":
                    if (h->onLeave_ != IntPtr.Zero) ((delegate* unmanaged[Stdcall]<LEAVE_CHANNEL_ERR, void>)h->onLeave_)(LEAVE_CHANNEL_ERR.LEAVE_CHANNEL_ERR_OK);
                    break;
                case "memberJoined":
                case "memberLeft":
                    var f = type == "memberJoined" ? h->onMemberJoined_ : h->onMemberLeft_;
                    var member = new Member { UserId = (string)m["uid"], ChannelId = c.Name };
                    if (f != IntPtr.Zero) ((delegate* unmanaged[Stdcall]<IChannelMember*, void>)f)((IChannelMember*)member.Ptr);
                    member.Free();
                    break;
                case "members":
                    var uids = m["uids"].ToObject<string[]>();
                    var members = new Member[uids.Length];
                    IChannelMember** list = stackalloc IChannelMember*[uids.Length];
                    for (int i = 0; i < uids.Length; i++)
                    {
                        members[i] = new Member { UserId = uids[i], ChannelId = c.Name };
                        list[i] = (IChannelMember*)members[i].Ptr;
                    }
                    if (h->onGetMembers_ != IntPtr.Zero)
                        ((delegate* unmanaged[Stdcall]<IChannelMember**, int, GET_MEMBERS_ERR, void>)h->onGetMembers_)(list, uids.Length, (GET_MEMBERS_ERR)(int)m["code"]);
                    foreach (var x in members) x.Free();
                    break;
                case "msg":
                    var message = new Message((string)m["text"]);
                    if (h->onMessageReceived_ != IntPtr.Zero)
                        ((delegate* unmanaged[Stdcall]<sbyte*, IMessage*, void>)h->onMessageReceived_)(message.Str((string)m["uid"]), (IMessage*)message.Ptr);
                    message.Free();
                    break;
                case "sent":
                    if (h->onSendMessageResult_ != IntPtr.Zero)
                        ((delegate* unmanaged[Stdcall]<long, CHANNEL_MESSAGE_ERR_CODE, void>)h->onSendMessageResult_)((long)m["id"], (CHANNEL_MESSAGE_ERR_CODE)(int)m["code"]);
                    break;
            }
        }

        private void DispatchCall(string type, JObject m)
        {
            rtmCallEventManager* h = CallHandler;
            Invitation inv;
            if (type == "invite")
                inv = new Invitation(this, (string)m["id"], (string)m["from"], false) { ChannelId = (string)m["ch"], Content = (string)m["content"] };
            else
                lock (Invitations) Invitations.TryGetValue((string)m["id"], out inv);
            if (inv == null) return;
            void* p = (void*)inv.Ptr;
            switch (type)
            {
                case "invReceived": Call(h->onLocalInvitationReceivedByPeer_, p); break;
                case "invCanceled": Call(h->onLocalInvitationCanceled_, p); break;
                case "invite": Call(h->onRemoteInvitationReceived_, p); break;
                case "remoteAccepted": Call(h->onRemoteInvitationAccepted_, p); break;
                case "remoteRefused": Call(h->onRemoteInvitationRefused_, p); break;
                case "remoteCanceled": Call(h->onRemoteInvitationCanceled_, p); break;
                case "invAccepted":
                case "invRefused":
                    inv.Response = (string)m["resp"];
                    var f = type == "invAccepted" ? h->onLocalInvitationAccepted_ : h->onLocalInvitationRefused_;
                    if (f != IntPtr.Zero) ((delegate* unmanaged[Stdcall]<void*, sbyte*, void>)f)(p, inv.Str(inv.Response));
                    break;
                case "invFailure":
                case "remoteFailure":
                    var g = type == "invFailure" ? h->onLocalInvitationFailure_ : h->onRemoteInvitationFailure_;
                    if (g != IntPtr.Zero) ((delegate* unmanaged[Stdcall]<void*, int, void>)g)(p, (int)m["code"]);
                    break;
            }
        }

        private static void Call(IntPtr f, void* invitation)
        {
            if (f != IntPtr.Zero) ((delegate* unmanaged[Stdcall]<void*, void>)f)(invitation);
        }

        /// <summary>Ends the session and waits for the reader, so no callback runs after release.</summary>
        internal override void Free()
        {
            Thread r = reader;
            TcpClient conn = tcp;
            Logout();
            if (conn != null) conn.Close();
            if (r != null && r != Thread.CurrentThread) r.Join(2000);
            base.Free();
        }
    }
}
