// Replaces the RTM (signalling) service of Agora for the client's RTM stand-in (stubs/AgoraRtm): users
// log in by id, meet in channels and send call invitations. TCP on 127.0.0.1, one JSON object a line,
// its kind in "t".
//   client -> hub: login{uid,token} logout join{ch} leave{ch} members{ch} msg{ch,id,text}
//                  invite{id,to,ch,content} cancel{id} accept{id,resp} refuse{id,resp}
//   hub -> client: login{code} (0, or 2 = rejected) kicked (same uid logged in elsewhere) logout
//                  joined{ch} left{ch} memberJoined{ch,uid} memberLeft{ch,uid} members{ch,uids,code}
//                  msg{ch,uid,text} (to the other members) sent{ch,id,code} (code 1 = not in the channel)
//                  to the caller: invReceived invAccepted{resp} invRefused{resp} invCanceled invFailure{code}
//                  to the callee: invite{from,ch,content} remoteAccepted remoteRefused remoteCanceled
//                  remoteFailure{code}, all with the invitation's id; failure 1 = callee offline, 3 = expired.
// A pending invitation expires after 60 s. The token is not checked (no sign-in service here).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public class RtmHub
    {
        class Peer
        {
            public TcpClient Tcp;
            public StreamWriter Out;
            public string Uid;
            public void Send(JObject m)
            {
                try { Out.WriteLine(m.ToString(Formatting.None)); } catch (IOException) { } catch (System.ObjectDisposedException) { }
            }
        }

        class Invitation
        {
            public string Id;
            public Peer Caller, Callee;
            public Timer Expiry;
        }

        const int InvitationTimeoutMs = 60000;
        readonly int port;
        readonly object gate = new object();
        readonly Dictionary<string, Peer> online = new Dictionary<string, Peer>();
        readonly Dictionary<string, List<Peer>> channels = new Dictionary<string, List<Peer>>();
        readonly Dictionary<string, Invitation> invitations = new Dictionary<string, Invitation>();

        public RtmHub(int port) { this.port = port; }

        /// <summary>Whether the user (uid) is a member of a channel (only a class joins one).</summary>
        public bool InChannel(string uid) { lock (gate) return channels.Values.Any(l => l.Any(p => p.Uid == uid)); }

        public void Start()
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var tcp = listener.AcceptTcpClient();
                    new Thread(() => Serve(tcp)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true, Name = "rtm hub" }.Start();
        }

        void Serve(TcpClient tcp)
        {
            var enc = new UTF8Encoding(false);
            var peer = new Peer { Tcp = tcp, Out = new StreamWriter(tcp.GetStream(), enc) { AutoFlush = true } };
            try
            {
                var lines = new StreamReader(tcp.GetStream(), enc);
                string line;
                while ((line = lines.ReadLine()) != null)
                    lock (gate) Handle(peer, JObject.Parse(line));
            }
            catch (IOException) { }
            catch (System.ObjectDisposedException) { }
            catch (JsonException) { }
            lock (gate) Drop(peer);
            tcp.Close();
        }

        static JObject Msg(string type, params object[] fields)
        {
            var m = new JObject { ["t"] = type };
            for (int i = 0; i < fields.Length; i += 2) m[(string)fields[i]] = JToken.FromObject(fields[i + 1] ?? "");
            return m;
        }

        List<Peer> Members(string ch)
        {
            if (!channels.TryGetValue(ch, out var list)) channels[ch] = list = new List<Peer>();
            return list;
        }

        void Handle(Peer peer, JObject m)
        {
            string type = (string)m["t"], ch = (string)m["ch"], id = (string)m["id"];
            if (type == "login")
            {
                string uid = (string)m["uid"];
                if (string.IsNullOrEmpty(uid)) { peer.Send(Msg("login", "code", 2)); return; }
                if (online.TryGetValue(uid, out var old) && old != peer)
                {
                    Drop(old);
                    old.Uid = null;
                    old.Send(Msg("kicked"));
                    old.Tcp.Close();
                }
                peer.Uid = uid;
                online[uid] = peer;
                peer.Send(Msg("login", "code", 0));
                return;
            }
            if (peer.Uid == null) return;
            switch (type)
            {
                case "logout":
                    Drop(peer);
                    peer.Uid = null;
                    peer.Send(Msg("logout"));
                    break;
                case "join":
                    var list = Members(ch);
                    if (!list.Contains(peer))
                    {
                        foreach (var p in list) p.Send(Msg("memberJoined", "ch", ch, "uid", peer.Uid));
                        list.Add(peer);
                    }
                    peer.Send(Msg("joined", "ch", ch));
                    break;
                case "leave":
                    Leave(peer, ch);
                    peer.Send(Msg("left", "ch", ch));
                    break;
                case "members":
                    list = Members(ch);
                    peer.Send(Msg("members", "ch", ch, "uids", list.Select(p => p.Uid).ToArray(), "code", list.Contains(peer) ? 0 : 1));
                    break;
                case "msg":
                    list = Members(ch);
                    if (list.Contains(peer))
                    {
                        foreach (var p in list.Where(p => p != peer)) p.Send(Msg("msg", "ch", ch, "uid", peer.Uid, "text", (string)m["text"]));
                        ClassroomApi.OnChannelMessage(ch, (string)m["text"]);
                    }
                    peer.Send(Msg("sent", "ch", ch, "id", (long)m["id"], "code", list.Contains(peer) ? 0 : 1));
                    break;
                case "invite":
                    if (!online.TryGetValue((string)m["to"] ?? "", out var callee))
                    {
                        peer.Send(Msg("invFailure", "id", id, "code", 1));
                        break;
                    }
                    var inv = invitations[id] = new Invitation { Id = id, Caller = peer, Callee = callee };
                    inv.Expiry = new Timer(_ => Expire(id), null, InvitationTimeoutMs, Timeout.Infinite);
                    peer.Send(Msg("invReceived", "id", id));
                    callee.Send(Msg("invite", "id", id, "from", peer.Uid, "ch", (string)m["ch"], "content", (string)m["content"]));
                    break;
                case "cancel":
                    if ((inv = Take(id, peer, true)) == null) break;
                    inv.Callee.Send(Msg("remoteCanceled", "id", id));
                    peer.Send(Msg("invCanceled", "id", id));
                    break;
                case "accept":
                case "refuse":
                    if ((inv = Take(id, peer, false)) == null) break;
                    bool accept = type == "accept";
                    peer.Send(Msg(accept ? "remoteAccepted" : "remoteRefused", "id", id));
                    inv.Caller.Send(Msg(accept ? "invAccepted" : "invRefused", "id", id, "resp", (string)m["resp"]));
                    break;
            }
        }

        /// <summary>Ends a pending invitation that this peer may answer (the caller cancels, the callee accepts or refuses).</summary>
        Invitation Take(string id, Peer peer, bool caller)
        {
            if (id == null || !invitations.TryGetValue(id, out var inv) || (caller ? inv.Caller : inv.Callee) != peer) return null;
            invitations.Remove(id);
            inv.Expiry.Dispose();
            return inv;
        }

        void Expire(string id)
        {
            lock (gate)
            {
                if (!invitations.TryGetValue(id, out var inv)) return;
                invitations.Remove(id);
                inv.Expiry.Dispose();
                inv.Caller.Send(Msg("invFailure", "id", id, "code", 3));
                inv.Callee.Send(Msg("remoteFailure", "id", id, "code", 3));
            }
        }

        void Leave(Peer peer, string ch)
        {
            var list = Members(ch);
            if (!list.Remove(peer)) return;
            foreach (var p in list) p.Send(Msg("memberLeft", "ch", ch, "uid", peer.Uid));
        }

        /// <summary>Takes a peer offline: out of the online list and of every channel.</summary>
        void Drop(Peer peer)
        {
            if (peer.Uid != null && online.TryGetValue(peer.Uid, out var p) && p == peer) online.Remove(peer.Uid);
            foreach (var ch in channels.Keys.ToList()) Leave(peer, ch);
        }
    }
}
