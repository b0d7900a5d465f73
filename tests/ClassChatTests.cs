/*
 * Both tests drive the class chat over the gate connection, with one side being the program's own
 * code and the other a raw TCP socket that speaks the gate and IM frames through ServerTests.Send
 * and ServerTests.Read. In the first test the program logs in as a teacher, pumps the channel
 * until IM auth succeeds, and then clicks send in a ChatRoomFrm. The student socket skips frames
 * until the MsgItem arrives. In the second test the student program's FrmMain holds the
 * connection, and a raw teacher socket sends the text. Both tests share static Global state and
 * the shared host.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BralaRio;
using BralaRio.ChatRoom;
using BralaRio.SelteToCmd;
using BralaRio.SynerelApi;
using Newtonsoft.Json.Linq;
using ProtoBuf;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The class chat room sends over the gate connection (IM), as the board wires it.</summary>
    public class ClassChatTests
    {
        static readonly Server.Host host = Server.Host.Shared;

        [Fact]
        public void ATextTypedInTheClassChatRoomReachesTheStudent()
        {
            // A WinForms synchronization context on the test thread lets posted callbacks be run
            // when Application.DoEvents pumps the loop below.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Global.utype = UserType.teacher;
            var data = new UserLoginSessionData { username = "teacher", password = "teacher123", userType = 2 };
            Global.g_oLoginSessionData = data;
            var resp = new LoginSessionResponseData();
            // The teacher session is filled into resp by ref and stored in Global as the program's
            // login does.
            Assert.True(TeacherFlatApi.SetTeacherFlatSession(data, ref resp));
            Global.g_oLoginResponseData = resp;
            var sw = Stopwatch.StartNew();
            // This polls for up to 20 s. Each pass pushes a connect attempt, pumps messages and
            // sleeps 10 ms.
            while (!Global.g_isImAuthSuccess && sw.ElapsedMilliseconds < 20000) { SocketChannelManager.Instance.SocketChannelSyncConn(); Application.DoEvents(); Thread.Sleep(10); }
            Assert.True(Global.g_isImAuthSuccess);
            string token;
            using (var wc = new System.Net.WebClient())
                token = (string)JObject.Parse(wc.UploadString(host.Url("be") + "/v1/users/sessions", "{\"username\":\"student\",\"password\":\"student123\"}"))["data"]["token"];
            // The 15 s read timeout makes a missing reply fail the read instead of hanging the
            // test.
            var student = new System.Net.Sockets.TcpClient("127.0.0.1", host.GatePort).GetStream();
            student.ReadTimeout = 15000;
            // Gate auth goes first and then IM auth, and each expects a reply with its own first
            // item.
            ServerTests.Send(student, 4, 1, 101, new Gate.Auth { Token = token });
            Assert.Equal(102, ServerTests.Read(student).Item1);
            ServerTests.Send(student, 3, 1, 100, new Im.Auth { Token = token, Version = 1 });
            Assert.Equal(101, ServerTests.Read(student).Item1);

            // As DrawBoardMainForm opens the class chat with the student.
            var room = new ChatRoomFrm("student");
            // The room sends through the channel manager, as the board wires it.
            room.SetSendMsgHandler(SocketChannelManager.Instance.SendMsgDirectly);
            const BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic;
            room.textBoxInput.Text = "上课了";
            // The private click handler is invoked with the room as sender, so the text box
            // content is sent as typed.
            typeof(ChatRoomFrm).GetMethod("bt_send_Click", all).Invoke(room, new object[] { room, EventArgs.Empty });
            Tuple<int, byte[]> frame;
            // Other frames are skipped until one whose first item is 1; the read timeout ends the
            // loop if none comes.
            while ((frame = ServerTests.Read(student)).Item1 != 1) { }
            // The payload is a protobuf MsgItem.
            var got = Serializer.Deserialize<Im.MsgItem>(new MemoryStream(frame.Item2));
            Assert.Equal("teacher", got.Sender);
            Assert.Equal("上课了", got.Content);
            room.Dispose();
            SocketChannelManager.Instance.Dispose();
            // The flag is static, so it is reset for any later test that waits on it.
            Global.g_isImAuthSuccess = false;
        }
    }
}

namespace Tests
{
    public partial class ClassroomTests
    {
        // A text the teacher sends over IM during the class appears in the class chat room of the student's
        // board; the main window, which keeps the gate connection, hands it on.
        [Fact]
        public void ATextFromTheTeacherAppearsInTheClassChatRoom()
        {
            // NewRoom logs the program in as the student by default; Teacher is a separate core
            // session.
            var teacher = new Teacher(NewRoom());
            var main = new FrmMain();
            main.Show();
            Assert.True(Until(() => Global.g_isImAuthSuccess, 20000));
            Global.g_peerUserName = "teacher";   // as the calendar sets it when the lesson is entered
            // peer name set first, since the chat room is for that peer.
            var student = EnterBoard(teacher.Room);
            string token;
            using (var wc = new System.Net.WebClient())
                token = (string)JObject.Parse(wc.UploadString(host.Url("teacher") + "/v1/users/sessions", "{\"username\":\"teacher\",\"password\":\"teacher123\"}"))["data"]["token"];
            // This raw teacher socket authenticates without reading replies and then sends one
            // text addressed to the student.
            var gate = new System.Net.Sockets.TcpClient("127.0.0.1", host.GatePort).GetStream();
            ServerTests.Send(gate, 4, 1, 101, new Gate.Auth { Token = token });
            ServerTests.Send(gate, 3, 1, 100, new Im.Auth { Token = token, Version = 1 });
            ServerTests.Send(gate, 3, 2, 1, new Im.MsgItem { Receiver = "student", Content = "同学们好", clientMsgID = "c1", Type = Im.MsgItem.ContentType.Text });
            // This polls up to 10 s for a control named tb_history under the global chat room form
            // that holds the text.
            Assert.True(Until(() => FindAll<Control>(Global.g_chatRoomFrm).Any(c => c.Name == "tb_history" && c.Text.Contains("同学们好")), 10000));
            Leave(student, teacher);
            main.Close();
            gate.Close();
        }
    }
}
