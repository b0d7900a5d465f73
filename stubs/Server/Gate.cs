// Replaces the TCP gate of the backends (the Gate and IM services that SelteToCmd talks to).
// Frames: [0] service, [1] group, [2..3] type (u16 BE), [4..7] body length (u32 BE), then a protobuf-net
// body of a Scheduling class. Gate auth takes the login token; a second gate login of the same user
// kicks the older connection out. IM messages are stored in State.messages and delivered to the
// receiver's connection when it is online, else as a MsgList when it next authenticates.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;

namespace Server
{
    /// <summary>An IM message as the gate stored it (sender and receiver are user names).</summary>
    public class ImMessage
    {
        public string serverMsgID, clientMsgID, sender, receiver, content;
        public int type, serverTimestamp;
        public bool delivered, isRead;
        public Im.MsgItem ToItem()
        {
            return new Im.MsgItem { Sender = sender, Receiver = receiver, Content = content, Type = (Im.MsgItem.ContentType)type, serverTimestamp = serverTimestamp, serverMsgID = serverMsgID, clientMsgID = clientMsgID, isRead = isRead };
        }
    }

    public partial class State
    {
        /// <summary>IM messages in the order the gate received them.</summary>
        public List<ImMessage> messages = new List<ImMessage>();
        [Newtonsoft.Json.JsonIgnore] public TcpGate gate;
        [Newtonsoft.Json.JsonIgnore] public RtmHub rtm;
        /// <summary>A teacher's TeacherOnlineStatus as the gate and the RTM hub know it: 0 without a gate connection
        /// (not logged in), 3 while in a class's RTM channel, else 2 (online and free).</summary>
        public int OnlineStatus(User t) { return gate == null || !gate.Online(t) ? 0 : rtm != null && rtm.InChannel(t.username) ? 3 : 2; }
    }

    public class TcpGate
    {
        // Wire values of Scheduling: Gen.Service, Gate.Type (group Behavior = 1), Im.Group and Im.Type.
        const byte IM = 3, GATE = 4, BEHAVIOR = 1, CONTROL = 1, MESSAGE = 2;
        const int BHAuth = 101, BHAuthAck = 102, BHHeartbeat = 103, BHHeartbeatAck = 104, BHLogout = 105, BHException = 106, BHKickout = 107;
        const int CTRAuth = 100, CTRAuthAck = 101, CTRCancelAuth = 102, CTRCancelAuthAck = 103;
        const int MsgItem = 1, MsgResp = 2, MsgDelivered = 3, MsgDeliveredResp = 4, MsgRead = 5, MsgReadResp = 6, MsgList = 7;

        class Conn { public TcpClient Tcp; public Stream S; public User GateUser, ImUser; public string Token; }

        readonly State state;
        readonly TcpListener listener;
        readonly List<Conn> conns = new List<Conn>();

        public TcpGate(State state, int port) { this.state = state; listener = new TcpListener(IPAddress.Loopback, port); }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient c;
                    try { c = listener.AcceptTcpClient(); } catch { return; }
                    var conn = new Conn { Tcp = c, S = c.GetStream() };
                    lock (state) conns.Add(conn);
                    new Thread(() => Serve(conn)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Whether the user has a gate connection (called under lock(state), as the connections change).</summary>
        public bool Online(User u) { return conns.Any(c => c.GateUser == u); }

        public void Stop()
        {
            listener.Stop();
            lock (state) foreach (var c in conns.ToList()) Close(c);
        }

        void Serve(Conn c)
        {
            try
            {
                var head = new byte[8];
                while (ReadFull(c.S, head))
                {
                    int len = head[4] << 24 | head[5] << 16 | head[6] << 8 | head[7];
                    var body = new byte[len];
                    if (!ReadFull(c.S, body)) break;
                    lock (state) Handle(c, head[0], head[2] << 8 | head[3], body);
                }
            }
            catch (Exception e) { if (!(e is IOException || e is ObjectDisposedException)) Console.Error.WriteLine(e); }
            lock (state) Close(c);
        }

        static bool ReadFull(Stream s, byte[] buf)
        {
            for (int n = 0, r; n < buf.Length; n += r)
                if ((r = s.Read(buf, n, buf.Length - n)) <= 0) return false;
            return true;
        }

        void Close(Conn c)
        {
            conns.Remove(c);
            try { c.Tcp.Close(); } catch { }
        }

        static T Body<T>(byte[] b) { return Serializer.Deserialize<T>(new MemoryStream(b)); }

        static void Send(Conn c, byte service, byte group, int type, object body)
        {
            var ms = new MemoryStream();
            ms.Write(new byte[8], 0, 8);
            Serializer.NonGeneric.Serialize(ms, body);
            var f = ms.ToArray();
            int len = f.Length - 8;
            f[0] = service; f[1] = group; f[2] = (byte)(type >> 8); f[3] = (byte)type;
            f[4] = (byte)(len >> 24); f[5] = (byte)(len >> 16); f[6] = (byte)(len >> 8); f[7] = (byte)len;
            try { c.S.Write(f, 0, f.Length); } catch (Exception e) { Console.Error.WriteLine("gate send: " + e.Message); }
        }

        void Handle(Conn c, byte service, int type, byte[] body)
        {
            if (service == GATE) HandleGate(c, type, body);
            else if (service == IM && c.GateUser != null) HandleIm(c, type, body);
            else Send(c, GATE, BEHAVIOR, BHException, new Gate.Exception { Service = (Gen.Service)service, code = Gate.Exception.Code.UnAuth, Msg = "gate auth first" });
        }

        void HandleGate(Conn c, int type, byte[] body)
        {
            switch (type)
            {
                case BHAuth:
                    User u;
                    string token = Body<Gate.Auth>(body).Token ?? "";
                    // A superseded login (kicked out by a newer one of its user) no longer authenticates.
                    if (!state.tokens.TryGetValue(token, out u) || u.latestToken != token)
                    {
                        Send(c, GATE, BEHAVIOR, BHException, new Gate.Exception { Service = Gen.Service.Gate, code = Gate.Exception.Code.UnAuth, Msg = "invalid token" });
                        Close(c);
                        return;
                    }
                    // A connection of another login (token) of this user is kicked out; a reconnect of the same login is not.
                    foreach (var old in conns.Where(o => o != c && o.GateUser == u && o.Token != token).ToList())
                    {
                        Send(old, GATE, BEHAVIOR, BHKickout, new Gate.Kickout());
                        Close(old);
                    }
                    c.GateUser = u; c.Token = token;
                    Send(c, GATE, BEHAVIOR, BHAuthAck, new Gate.AuthAck { Result = Gate.AuthAck.AuthResult.Succ });
                    break;
                case BHHeartbeat:
                    Send(c, GATE, BEHAVIOR, BHHeartbeatAck, new Gate.HeartbeatAck());
                    break;
                case BHLogout:
                    Close(c);
                    break;
            }
        }

        void HandleIm(Conn c, int type, byte[] body)
        {
            switch (type)
            {
                case CTRAuth:
                    User u;
                    state.tokens.TryGetValue(Body<Im.Auth>(body).Token ?? "", out u);
                    if (u == null || u != c.GateUser)
                    {
                        Send(c, IM, CONTROL, CTRAuthAck, new Im.AuthAck { result = Im.AuthAck.Result.Fail, Text = "invalid token" });
                        return;
                    }
                    c.ImUser = u;
                    Send(c, IM, CONTROL, CTRAuthAck, new Im.AuthAck { result = Im.AuthAck.Result.Succ, Username = u.username });
                    var pending = state.messages.Where(m => m.receiver == u.username && !m.delivered).Select(m => m.ToItem()).ToList();
                    if (pending.Count > 0)
                    {
                        var list = new Im.MsgList();
                        list.Items.AddRange(pending);
                        Send(c, IM, MESSAGE, MsgList, list);
                    }
                    break;
                case CTRCancelAuth:
                    c.ImUser = null;
                    Send(c, IM, CONTROL, CTRCancelAuthAck, new Im.CancelAuthAck { Res = Ok() });
                    break;
                case MsgItem:
                    if (c.ImUser == null) return;
                    var item = Body<Im.MsgItem>(body);
                    var msg = new ImMessage
                    {
                        serverMsgID = State.NewId(), clientMsgID = item.clientMsgID, sender = c.ImUser.username, receiver = item.Receiver,
                        content = item.Content, type = (int)item.Type, serverTimestamp = (int)(State.Now() / 1000)
                    };
                    state.messages.Add(msg);
                    Send(c, IM, MESSAGE, MsgResp, new Im.MsgResp { Res = Ok(), serverMsgID = msg.serverMsgID, clientMsgID = msg.clientMsgID, serverTimestamp = msg.serverTimestamp });
                    foreach (var r in ImConns(msg.receiver)) Send(r, IM, MESSAGE, MsgItem, msg.ToItem());
                    break;
                case MsgDelivered:
                case MsgRead:
                    var ids = type == MsgRead ? Body<Im.MsgRead>(body).serverMsgIDs : Body<Im.MsgDelivered>(body).serverMsgIDs;
                    var mine = state.messages.Where(m => ids.Contains(m.serverMsgID) && m.receiver == c.ImUser?.username).ToList();
                    foreach (var m in mine) { m.delivered = true; if (type == MsgRead) m.isRead = true; }
                    if (type == MsgRead)
                    {
                        var resp = new Im.MsgReadResp { Res = Ok() };
                        resp.serverMsgIDs.AddRange(mine.Select(m => m.serverMsgID));
                        Send(c, IM, MESSAGE, MsgReadResp, resp);
                    }
                    else
                    {
                        var resp = new Im.MsgDeliveredResp { Res = Ok() };
                        resp.serverMsgIDs.AddRange(mine.Select(m => m.serverMsgID));
                        Send(c, IM, MESSAGE, MsgDeliveredResp, resp);
                    }
                    // The receipt goes on to the sender of each message.
                    foreach (var g in mine.GroupBy(m => m.sender))
                        foreach (var s in ImConns(g.Key))
                        {
                            if (type == MsgRead)
                            {
                                var read = new Im.MsgRead { serverTimestamp = (int)(State.Now() / 1000), msgItemSender = g.Key, msgItemReceiver = c.ImUser.username };
                                read.serverMsgIDs.AddRange(g.Select(m => m.serverMsgID));
                                Send(s, IM, MESSAGE, MsgRead, read);
                            }
                            else
                            {
                                var d = new Im.MsgDelivered();
                                d.serverMsgIDs.AddRange(g.Select(m => m.serverMsgID));
                                Send(s, IM, MESSAGE, MsgDelivered, d);
                            }
                        }
                    break;
            }
        }

        static Im.ResultResp Ok() { return new Im.ResultResp { result = Im.ResultResp.Result.Succ }; }

        IEnumerable<Conn> ImConns(string username) { return conns.Where(o => o.ImUser != null && o.ImUser.username == username).ToList(); }
    }
}
