/*
 * Tests the local server's HTTP login and its TCP gate, with a new Server.Host for each test,
 * started in a field initializer and stopped in Dispose. Login posts JSON credentials to a
 * per-role base URL. Connect then uses the returned token to authenticate with the gate service
 * and then with IM over one socket. Send and Read build and parse the gate frame: an 8-byte header
 * of service, group, a 16-bit big-endian type and a 32-bit big-endian body length, followed by a
 * protobuf body. StartJobsTests reuses them.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using ProtoBuf;
using Xunit;

namespace Tests
{
    /// <summary>The local server (stubs/Server): login over HTTP and IM through the TCP gate.</summary>
    public class ServerTests : IDisposable
    {
        readonly Server.Host host = Server.Host.Start(null, true);
        public void Dispose() { host.Stop(); }

        JObject Login(string api, string user, string pwd)
        {
            using (var wc = new WebClient())
                return JObject.Parse(wc.UploadString(host.Url(api) + "/v1/users/sessions", "{\"username\":\"" + user + "\",\"password\":\"" + pwd + "\"}"));
        }

        [Fact]
        public void LoginChecksUserAndPassword()
        {
            var ok = Login("teacher", "teacher", "teacher123");
            Assert.Equal(0, (int)ok["code"]);
            Assert.Equal("王", (string)ok["data"]["teacherBasic"]["familyName"]);
            // Each role has its own API: a wrong password gives code 1007, and teacher credentials
            // sent to the "be" API give 1006.
            Assert.Equal(1007, (int)Login("teacher", "teacher", "wrong")["code"]);
            Assert.Equal(1006, (int)Login("be", "teacher", "teacher123")["code"]);
        }

        /// <summary>
        /// Set by each Connect, so a test can keep an earlier token before the next Connect
        /// replaces it.
        /// </summary>
        string token;   // of the last Connect

        NetworkStream Connect(string user, string pwd)
        {
            // The teacher logs in through the teacher API and any other user through "be".
            token = (string)Login(user == "teacher" ? "teacher" : "be", user, pwd)["data"]["token"];
            var s = new TcpClient("127.0.0.1", host.GatePort).GetStream();
            // Gate auth (service 4, type 101) must be answered with type 102 before IM auth
            // (service 3, type 100) is sent on the same stream.
            Send(s, 4, 1, 101, new Gate.Auth { Token = token });
            Assert.Equal(102, Read(s).Item1);
            Send(s, 3, 1, 100, new Im.Auth { Token = token, Version = 1 });
            Assert.Equal(Im.AuthAck.Result.Succ, Serializer.Deserialize<Im.AuthAck>(new MemoryStream(Read(s).Item2)).result);
            return s;
        }

        [Fact]
        public void GateDeliversImMessageAndKicksOutSecondLogin()
        {
            var teacher = Connect("teacher", "teacher123");
            string superseded = token;
            var student = Connect("student", "student123");
            // An IM message (type 1) from teacher to student: the sender gets an ack of type 2
            // whose MsgResp carries the server message id, and the student gets type 1 with the
            // sender filled in and the same id.
            Send(teacher, 3, 2, 1, new Im.MsgItem { Receiver = "student", Content = "hello", clientMsgID = "c1" });
            var ack = Read(teacher);
            Assert.Equal(2, ack.Item1);
            var got = Read(student);
            Assert.Equal(1, got.Item1);
            var item = Serializer.Deserialize<Im.MsgItem>(new MemoryStream(got.Item2));
            Assert.Equal("teacher", item.Sender);
            Assert.Equal("hello", item.Content);
            Assert.Equal(Serializer.Deserialize<Im.MsgResp>(new MemoryStream(ack.Item2)).serverMsgID, item.serverMsgID);

            // A third Connect with the teacher's credentials makes the gate send type 107 on the
            // older teacher socket.
            var newer = Connect("teacher", "teacher123");
            Assert.Equal(107, Read(teacher).Item1);
            // The kicked-out login, reconnecting with its token, is refused and kicks out nobody.
            var again = new TcpClient("127.0.0.1", host.GatePort).GetStream();
            Send(again, 4, 1, 101, new Gate.Auth { Token = superseded });
            // The superseded token is answered with 106; the heartbeat afterwards (103 answered by
            // 104) shows the newer connection is still served.
            Assert.Equal(106, Read(again).Item1);
            Send(newer, 4, 1, 103, new Gate.Heartbeat());
            Assert.Equal(104, Read(newer).Item1);
        }

        internal static void Send(Stream s, byte service, byte group, int type, object body)
        {
            var ms = new MemoryStream();
            Serializer.NonGeneric.Serialize(ms, body);
            int n = (int)ms.Length;
            // Example: type 101 with a 10-byte body gives the header service, group, 0x00, 0x65,
            // 0x00, 0x00, 0x00, 0x0A.
            s.Write(new byte[] { service, group, (byte)(type >> 8), (byte)type, (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n }, 0, 8);
            s.Write(ms.ToArray(), 0, n);
        }

        /// <summary>Reads one frame: its type and body.</summary>
        internal static Tuple<int, byte[]> Read(Stream s)
        {
            var h = new byte[8];
            Fill(s, h);
            // The body length is rebuilt big-endian from bytes 4–7 and the type from bytes 2–3;
            // the service and group bytes are not returned.
            var body = new byte[h[4] << 24 | h[5] << 16 | h[6] << 8 | h[7]];
            Fill(s, body);
            return Tuple.Create(h[2] << 8 | h[3], body);
        }

        static void Fill(Stream s, byte[] b)
        {
            // Read may return fewer bytes than asked, so the loop continues until the buffer is
            // full; a return of 0 means the peer closed and becomes EndOfStreamException.
            s.ReadTimeout = 5000;
            for (int n = 0, r; n < b.Length; n += r)
                if ((r = s.Read(b, n, b.Length - n)) <= 0) throw new EndOfStreamException();
        }
    }
}
