/*
 * Runs the classroom core end to end. A stroke goes through the whiteboard encoder, base64 and the
 * decoder, and server answer codes map to start errors. Two in-process clients, a teacher and a
 * student, then share one lesson on the local server through its RTM hub. One server host is
 * started for the class and shared by every test. NewLesson must run before any client is built,
 * because it points the API URL and the RTM_HUB variable at that host and logs the teacher in.
 * Each Client logs into RTM, waits until it is online, then opens a session whose callbacks land
 * in a concurrent queue that the tests poll with Until.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BralaRio.UtilityHelper;
using FenvaTix.Core;
using FenvaTix.Core.ClassCall;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTC;
using FenvaTix.Core.RTM;
using WhiteBoardDll;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The classroom core against the local server and its RTM hub.</summary>
    public class CoreTests
    {
        // A stroke encoded by one client decodes on the other as the same stroke, scaled
        // from the sender's page to the receiver's through the server page.
        [Fact]
        public void StrokeSurvivesEncodeAndDecode()
        {
            // The server page and the receiver page are both 1000x1414, twice the sender's
            // 500x707, so every coordinate is expected to double on the way.
            var server = new Size(1000, 1414);
            var meta = new DrawMeta
            {
                drawPen = new Pen(Color.Red, 3f),
                drawType = DrawOpType.DrawLine,
                pointLsit = new List<PointF> { new PointF(10, 20), new PointF(30, 40), new PointF(50, 45) },
            };
            // The values after the meta are passed as they stand; 1000001 is the op id the decoder
            // must hand back unchanged.
            Packet packet = new WhiteboardEncoder(new Size(500, 707), server).EncodeDrawLine(meta, 0, 707, 1000001);
            // Round-trips the packet through its base64 text form before decoding, so the text
            // encoding is part of what is checked.
            Packet received = PacketBase64.Decode(PacketBase64.Encode(packet));
            Assert.Equal("2.2.200", received.Head());
            // Heads of 1,23,4 and 12,3,4 would coincide if the fields were joined without a
            // separator, and the test requires them to differ.
            Assert.NotEqual(new Packet(1, 23, 4, null).Head(), new Packet(12, 3, 4, null).Head());

            var decoder = new WhiteboardDecoder(new Size(1000, 1414), server);
            var ops = decoder.DecodePacket(received);
            Assert.Equal(1000001, ops.opsID);
            WhiteboardData data = decoder.DecodeBoardOps(ops);
            Assert.Equal(SycDrawCmdType.SyncLineCmd, data.type);
            var drawn = (DrawMeta)data.data;
            // Worked trace: (10,20) on the 500-wide sender page becomes (20,40) on the server page
            // and stays (20,40) on the equally sized receiver page; (50,45) likewise becomes
            // (100,90).
            Assert.Equal(new PointF(20, 40), drawn.pointLsit[0]);
            Assert.Equal(new PointF(100, 90), drawn.pointLsit[2]);
            // Colors are compared by ARGB value because Color equality also compares the color's
            // name, which a decoded color need not carry.
            Assert.Equal(Color.Red.ToArgb(), drawn.drawPen.Color.ToArgb());
        }

        // The server's answer codes become the start errors the screens explain; an unknown code
        // keeps the caller's default, and a missing reason is derived from the error.
        [Fact]
        public void ApiCodesBecomeStartErrors()
        {
            // 5001 and 1101 are known codes with their own errors; 4242 below is unknown, so the
            // default passed in comes back unchanged.
            Assert.Equal(ClassCallStartErrorCode.ClassIdError, ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(5001, ClassCallStartErrorCode.JOIN_ROOM_ERROR));
            Assert.Equal(ClassCallStartErrorCode.InvalidCookie, ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(1101, ClassCallStartErrorCode.JOIN_ROOM_ERROR));
            Assert.Equal(ClassCallStartErrorCode.CHECK_CALL_ERROR, ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(4242, ClassCallStartErrorCode.CHECK_CALL_ERROR));
            // A reason of -1 counts as missing, and the derived reason is the error's numeric
            // value plus 9999.
            Assert.Equal((int)ClassCallStartErrorCode.START_TIMEOUT + 9999, ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.START_TIMEOUT, -1));
            // 2003 is checked against the same RTC_TOKEN_ERROR that is passed as default, so this
            // line holds whether 2003 is mapped or falls through.
            Assert.Equal(ClassSessionErrorCode.RTC_TOKEN_ERROR, ErrorCodeConverter.ApiErrorCode2ClassSessionErrorCode(2003, ClassSessionErrorCode.RTC_TOKEN_ERROR));
        }

        // Teacher and student join one lesson; the teacher's stroke is drawn on the
        // student's board through the RTM hub and kept for /whiteboard/sync; once the teacher ends the
        // class the heartbeat gets 2003 and the session finishes.
        [Fact]
        public void StrokeReachesTheOtherBoardAndTheEndedClassFinishes()
        {
            // The host is kept so the test can later end the class by editing the server state
            // directly.
            string lesson = NewLesson(out var host);
            var control = UiControl();
            // Joins over the classroom API once; both clients share this one JoinRoomResult, so
            // they enter the same session.
            var join = (JoinRoomResult)SynerelRtcApi.PostJoinRoom(lesson).finaleObj;
            Assert.Equal("teacher", join.lessonInfo.teacherUsername);

            var teacher = new Client(UserTypeCore.Teacher, "teacher", join, control);
            var student = new Client(UserTypeCore.Student, "student", join, control);
            // Both sessions must report a completed sync, and the teacher must see the student
            // arrive, before any stroke is drawn.
            Assert.True(Until(() => teacher.Events.Contains("SyncCompleted") && student.Events.Contains("SyncCompleted"), 15000));
            Assert.True(Until(() => teacher.Events.Contains("OtherJoinRoom"), 5000));

            teacher.Board.SwitchToDrawLineState(Color.Red, 3f);
            // Draws a horizontal line at y=20 from x=10 to x=90; both boards are 400x300, so the
            // student's pixel at (50,20), the midpoint, is painted once the op arrives.
            teacher.Board.Drag(new Point(10, 20), new Point(50, 20), new Point(90, 20));
            Assert.True(Until(() => student.Board.Pixel(50, 20).A > 0, 5000));
            // The server must hold exactly one op for this session: the single stroke just drawn.
            var synced = (SyncBoardResult)SynerelRtcApi.PostSyncBoard(-1, 100, join.sessionId).finaleObj;
            Assert.Single(synced.ops);

            // Server state is shared with its request threads, so it is edited under its lock; the
            // ended flag is what the heartbeat answer is built from.
            lock (host.State) host.State.classSessions[lesson].ended = true;
            Assert.True(Until(() => teacher.Events.Contains("ClassFinished"), 12000));
            // Only the student's session is closed here.
            student.Session.Close();
        }

        // A lesson token enters its class; an unknown one fails with the screens' error.
        [Fact]
        public void JoinReachesTheRoomOrFailsWithItsError()
        {
            // Only the lesson key is needed; the shared host is discarded.
            string lesson = NewLesson(out _);
            // Initialises the static entry point as the teacher, with a fresh config folder and
            // the no-op uploader; both joins below go through it.
            YxFudao.Init(new UserInfo(UserTypeCore.Teacher, "teacher", "", "T"), Config("yx"), new Uploader());
            JoinRoomResult room = null;
            var call = YxFudao.Join(lesson);
            // The success callback is set before Start, whose argument is a timeout in
            // milliseconds.
            call.SetOnStartSuccess(r => room = r);
            call.Start(20000);
            Assert.True(Until(() => room != null, 20000));
            Assert.Equal("student", room.lessonInfo.studentUsername);

            ClassCallStartErrorCode? error = null;
            // An unknown lesson key, whose server answer maps to ClassIdError.
            call = YxFudao.Join("nope");
            call.SetOnStartFail((code, reason) => error = code);
            call.Start(20000);
            Assert.True(Until(() => error != null, 20000));
            Assert.Equal(ClassCallStartErrorCode.ClassIdError, error);
        }

        // The device check's echo test records, plays back after its interval and completes.
        [Fact]
        public void EchoTestCompletes()
        {
            // A UI control must exist before the echo test starts; the returned control is not
            // kept.
            UiControl();
            var listener = new TestListener();
            YxFudao.Test().AddRTCTestListener(listener);
            YxFudao.Test().Start(12000);
            Assert.True(Until(() => listener.Events.Contains("Completed"), 20000));
            // The whole sequence is compared, so an error event or a repeated event fails the
            // test.
            Assert.Equal(new[] { "StartRecord", "StartPlay", "Completed" }, listener.Events);
            YxFudao.Test().RemoveRTCTestListener(listener);
        }

        /// <summary>
        /// Started once, when the class is first used, and shared by every test in it; the tests
        /// stay apart only through their fresh lesson keys.
        /// </summary>
        static readonly Server.Host server = Server.Host.Start(null, true);

        /// <summary>A server of this test class, logged in as the teacher, with a new lesson of the seed's
        /// teacher and student; the classroom API's URL and the RTM hub point at it.</summary>
        static string NewLesson(out Server.Host host)
        {
            host = server;
            // The API URL and the hub variable are set before any API call or client in the test,
            // so everything that follows talks to this host.
            FenvaTix.LorroRo.rtcUrl = host.Url("rtc");
            Environment.SetEnvironmentVariable("RTM_HUB", "127.0.0.1:" + host.RtmPort);
            // A random hex key keeps each test's lesson separate on the shared host; 1001 and 2001
            // are the ids of the seed's teacher and student.
            var lesson = new Server.Lesson { key = Guid.NewGuid().ToString("N"), teacherId = "1001", studentId = "2001", lessonType = 2 };
            lock (host.State)
            {
                host.State.lessons.Add(lesson);
                // Maps the fixed token to the teacher account; a later call writing the same key
                // simply replaces the entry.
                host.State.tokens["tok"] = host.State.UserByName("teacher");
            }
            // Logs in with that token, and a null result means the server did not accept it.
            Assert.NotNull(SynerelRtcApi.PostUserOnline("tok").finaleObj);
            return lesson.key;
        }

        internal static Control UiControl()
        {
            // Creating the control gives it a handle on the test's thread; the session's UIThread
            // later wraps this control.
            var control = new Control();
            control.CreateControl();
            return control;
        }

        static FudaoConfig Config(string name)
        {
            // A new GUID on every call gives each client its own folder, so the teacher and the
            // student never share cache files; the same path is used for both arguments.
            string dir = Path.Combine(Path.GetTempPath(), "coretests-" + name + "-" + Guid.NewGuid().ToString("N"));
            return new FudaoConfig(dir, dir);
        }

        internal class Board : DrawBoard
        {
            public Board() : base(new Size(400, 300), 0, null)
            {
                Size = new Size(418, 300);
                // With a handle, as on the class window, remote ops are drawn on this (the test's) thread,
                // not on the RTM thread while the test reads the pixels.
                CreateHandle();
            }

            /// <summary>
            /// Presses at the first point, moves through every point including the first, and
            /// releases at the last; an empty array fails on the index.
            /// </summary>
            public void Drag(params Point[] points)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, points[0].X, points[0].Y, 0));
                foreach (Point p in points)
                    OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, points[points.Length - 1].X, points[points.Length - 1].Y, 0));
            }

            public Color Pixel(int x, int y)
            {
                // Captures the line layer of the visible board and reads one pixel from it; the
                // capture is disposed once the pixel has been read.
                using (InsertImageMeta meta = GetCurVisibleBoardImageMeta(CaptureCanvasLevel.LineLevel))
                    return ((Bitmap)meta.srcImg).GetPixel(x, y);
            }
        }

        class Uploader : IFileUploader
        {
            /// <summary>
            /// Uploads nothing and returns null as the remote name.
            /// </summary>
            public string Upload(string localPath, string remoteName) { return null; }
            public void UploadRTCLog(string log) { }
        }

        /// <summary>One side of the class: its board, RTM login and session, and what the session reported.</summary>
        internal class Client : ClassSessionListener
        {
            /// <summary>
            /// The queues are concurrent because session callbacks may arrive on other threads
            /// while the test is reading them.
            /// </summary>
            public readonly ConcurrentQueue<string> Events = new ConcurrentQueue<string>();
            public readonly ConcurrentQueue<SyncSendQuestion> Answers = new ConcurrentQueue<SyncSendQuestion>();
            public readonly Board Board = new Board();
            public readonly ClassSession Session;

            /// <summary>
            /// Steps run in order: the cache folder is created, RTM logs in and is awaited for up
            /// to 10 seconds, then the session is built with this client as its listener and
            /// opened.
            /// </summary>
            public Client(UserTypeCore type, string name, JoinRoomResult room, Control control, IFileUploader uploader = null)
            {
                var user = new UserInfo(type, name, "", name);
                var config = Config(name);
                var cache = new CacheConfig(config.cacheDirPath);
                cache.Init();
                var rtm = new YxRTMImpl("fudao", user);
                rtm.LoginManager().Login();
                Assert.True(Until(() => rtm.IsOnline(), 10000));
                Session = new ClassSessionImpl(Board, room, user, config, new YxBase.Cache.KVCache(Path.Combine(config.cacheDirPath, "kv.json")),
                    rtm, new YxRTCImpl("fudao"), new FenvaTix.Core.UIThread(control), cache, uploader ?? new Uploader(), this);
                Session.Open();
            }

            /// <summary>
            /// Only the callbacks the tests wait on record an event; the rest are left empty.
            /// </summary>
            void Add(string e) { Events.Enqueue(e); }
            public void OnClassSessionError(FenvaTix.Core.ClassSessionErrorCode code, int reason) { Add("Error " + code); }
            public void OnClassSessionWarning(ClassSessionWarningCode code, int reason) { }
            public void OnClassSessionRefreshRoomState(RoomStatusResult state) { Add("RoomState"); }
            public void OnClassSessionClassFinished() { Add("ClassFinished"); }
            public void OnClassSessionOtherJoinRoom(bool first) { Add("OtherJoinRoom"); }
            public void OnClassSessionOtherLeaveRoom() { Add("OtherLeaveRoom"); }
            public void OnClassSessionReconnected() { }
            public void OnClassSessionDisconnected() { }
            public void OnClassSessionOtherEnableVideo(bool enabled) { }
            public void OnClassSessionOtherEnableCamera(bool enabled) { }
            public void OnClassSessionLocalAudioQuality(AudioQuality quality) { }
            public void OnClassSessionRemoteAudioQuality(AudioQuality quality) { }
            public void OnClassSessionWillExpire() { }
            public void OnClassSessionSyncStart() { }
            public void OnClassSessionSyncProgress(int curr, int total) { }
            public void OnClassSessionSyncCompleted() { Add("SyncCompleted"); }
            public void OnClassSessionSyncError() { Add("SyncError"); }
            /// <summary>
            /// Received questions are queued as whole objects rather than as event names.
            /// </summary>
            public void OnClassSessionReceiveQuestion(SyncSendQuestion question) { Answers.Enqueue(question); }
            public void OnClassSessionReceiveGif(SyncSendReward gif) { }
            public void OnClassSessionOtherStateChanged(Liveroom.ClientStatus status) { }
        }

        class TestListener : RTCTestListener
        {
            /// <summary>
            /// Records the start, play, error and completion callbacks as names, in the order they
            /// arrive.
            /// </summary>
            public readonly ConcurrentQueue<string> Events = new ConcurrentQueue<string>();
            public void OnRTCTestStartRecord() { Events.Enqueue("StartRecord"); }
            public void OnRTCTestStartPlay() { Events.Enqueue("StartPlay"); }
            public void OnRTCTestRecordingVolume(uint volume) { }
            public void OnRTCTestPlayingVolume(uint volume) { }
            public void OnRTCTestLastmileQuality(int type) { }
            public void OnRTCTestTestError(int reason) { Events.Enqueue("Error"); }
            public void OnRTCTestTestCompalted() { Events.Enqueue("Completed"); }
        }
    }
}
