using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BralaRio;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;
using FenvaTix.Core;
using FenvaTix.Core.ClassCall;
using FenvaTix.Core.CoreApi;
using WhiteBoardDll;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The classroom through the program's DrawBoardMainForm: the student's board is the program's,
    /// entered as the class tab enters it; the teacher is a classroom core session in the same lesson.
    /// </summary>
    public partial class ClassroomTests
    {
        static readonly Server.Host host = Server.Host.Shared;

        static ClassroomTests() { log4net.Config.XmlConfigurator.Configure(); }

        // A stroke drawn before the student enters reaches the student's board by /whiteboard/sync;
        // one drawn afterwards arrives live over the RTM channel.
        [Fact]
        public void StrokesReachTheStudentBySyncAndLive()
        {
            var teacher = new Teacher(NewRoom());
            teacher.Draw(20);
            var student = EnterBoard(teacher.Room);
            DrawBoard lines = FindAll<DrawBoard>(student).Single();
            Assert.True(Until(() => Ink(lines, 0, 150) > 0, 15000));
            Assert.Equal(0, Ink(lines, 200, 400));
            Assert.True(Until(() => teacher.Events.Contains("OtherJoinRoom"), 10000));
            teacher.Draw(100);
            Assert.True(Until(() => Ink(lines, 200, 400) > 0, 10000));
            Leave(student, teacher);
        }

        // A student who leaves and enters again finds the board: the pages kept on leaving come back
        // (the sync only brings the ops since the last one seen).
        [Fact]
        public void StudentWhoEntersAgainFindsTheBoard()
        {
            var student = StudentBeside(out var teacher);
            teacher.Draw(20);
            Assert.True(Until(() => Ink(FindAll<DrawBoard>(student).Single(), 0, 150) > 0, 10000));
            Form window = student.ParentForm;
            student.CloseClassShow();
            window.Close();

            JoinRoomResult back = null;
            IClassCall call = YxFudao.Join(teacher.Room.lessonToken);
            call.SetOnStartSuccess(room => back = room);
            call.Start(60000);
            Assert.True(Until(() => back != null, 20000));
            var again = EnterBoard(back);
            Assert.True(Until(() => teacher.Events.Count(e => e == "OtherJoinRoom") == 2, 15000));
            using (InsertImageMeta meta = FindAll<DrawBoard>(again).Single().GetCurVisibleBoardImageMeta(CaptureCanvasLevel.ImageLevel))
            {
                var bmp = (Bitmap)meta.srcImg;
                int y = 20 * bmp.Width / 400;
                Func<int, Color> at = i => bmp.GetPixel(i % bmp.Width, y - 3 + i / bmp.Width);
                Assert.Contains(Enumerable.Range(0, bmp.Width * 7), i => at(i).A > 0 && at(i).G < 100);
            }
            Leave(again, teacher);
        }

        // The teacher's praise reaches the student's side, which posts its credit task (2001) and
        // shows the animation; a question's answer chosen by the student goes back to the teacher.
        [Fact]
        public void PraiseAndAnswerReachTheOtherSide()
        {
            var student = StudentBeside(out var teacher);
            int before = TaskCount("2001");
            teacher.Session.RichMedia().SendGif(new SyncSendReward { sendFrom = RewardSendRole.teacher, rewardType = 2, text = "666" });
            Assert.True(Until(() => TaskCount("2001") == before + 1, 10000));
            DateTime shown = DateTime.Now;
            Until(() => DateTime.Now > shown.AddSeconds(2.5), 3000);   // the animation closes itself after 2 s

            teacher.Session.RichMedia().SendQuestion(new SyncSendQuestion { questionId = "q1", options = "A,B,C,D", answers = "B" });
            AnswerSelectedComponent answer = null;
            Assert.True(Until(() => (answer = Application.OpenForms.OfType<AnswerSelectedComponent>().FirstOrDefault(a => a.Visible)) != null, 10000));
            Raise(FindAll<Control>(answer).First(c => c.Name == "btnOption_B"), "OnClick", EventArgs.Empty);
            var press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Control submit = FindAll<Control>(answer).First(c => c.Name == "btn_Submit");
            Raise(submit, "OnMouseDown", press);
            Raise(submit, "OnMouseUp", press);
            Assert.True(Until(() => teacher.Answers.Any(q => q.questionId == "q1" && q.stuanswers == "B"), 10000));
            Leave(student, teacher);
        }

        // "下课" (DELETE classroom) ends the lesson: the student's heartbeat gets 2003 and the board says the
        // class is over; leaving then closes the board through the host's handler.
        [Fact]
        public void EndedClassTellsTheStudentAndLeaves()
        {
            var teacher = new Teacher(NewRoom());
            bool closed = false;
            var board = EnterBoard(teacher.Room);
            board.CloseNewDrwaBoardMainFormHandler = () => closed = true;
            Assert.True(Until(() => teacher.Events.Contains("OtherJoinRoom"), 15000));
            TeacherFlatApi.DeleteClassroom(teacher.Room.lessonToken);
            string over = EnumHelper.GetDescription(StudentToastText.TextClassOver);
            Assert.True(Until(() => board.classToastFrm.Controls.Find("lb_Toast", true)[0].Text == over, 20000));
            Form window = board.ParentForm;
            board.CloseClassShow();
            Assert.True(closed);
            window.Close();
            teacher.Session.Close();
        }

        // From the calendar: FrmMain.EnterClass opens the lesson's board in the class tab, and the board, current
        // as it loads, shows the waiting toast over its shadow, at the toast's width and place.
        [Fact]
        public void EnteringFromTheMainWindowShowsTheWaitingToastOverItsShadow()
        {
            JoinRoomResult room = NewRoom();
            var main = new FrmMain();
            main.Show();
            main.EnterClass(room.lessonToken);
            DrawBoardMainForm board = null;
            Assert.True(Until(() => (board = Global.g_CurDrawBoard) != null && board.classToastFrm.Visible, 20000));
            Assert.True(board.classToastShadow.Visible);
            Assert.Equal(board.classToastFrm.Width, board.classToastShadow.Width);
            Assert.Equal(board.classToastFrm.Location, board.classToastShadow.Location);
            WaitUntilSynced(board);
            board.CloseClassShow();
            main.Close();
        }

        static JoinRoomResult NewRoom(UserType role = UserType.student)
        {
            FenvaTix.LorroRo.rtcUrl = host.Url("rtc");
            Environment.SetEnvironmentVariable("RTM_HUB", "127.0.0.1:" + host.RtmPort);
            var lesson = new Server.Lesson { key = Guid.NewGuid().ToString("N"), teacherId = "1001", studentId = "2001", lessonType = 2 };
            lock (host.State) host.State.lessons.Add(lesson);
            // The user logs in as the program does: the session, the client config, then the core.
            bool teacher = role == UserType.teacher;
            Global.utype = role;
            var data = teacher ? new UserLoginSessionData { username = "teacher", password = "teacher123", userType = 2 }
                : new UserLoginSessionData { username = "student", password = "student123", userType = 1 };
            Global.g_oLoginSessionData = data;
            var resp = new LoginSessionResponseData();
            Assert.True(teacher ? TeacherFlatApi.SetTeacherFlatSession(data, ref resp) : FudaoBeApi.SetSession(data, ref resp));
            Global.g_oLoginResponseData = resp;
            Global.g_BpConfig = teacher ? TeacherFlatApi.GetTeacherClientConfig() : FudaoBeApi.GetBeClientServerConfig();
            Global.g_lessonType = SchedulingLessonType.NORMALLESSON;
            string dir = Path.Combine(Path.GetTempPath(), "classroom-" + Guid.NewGuid().ToString("N"));
            var user = new UserInfo(teacher ? UserTypeCore.Teacher : UserTypeCore.Student, data.username, Global.g_token, teacher ? "T" : "S");
            YxFudao.Init(user, new FudaoConfig(dir, dir), new IFileUploaderImpl());
            Assert.NotNull(SynerelRtcApi.PostUserOnline(Global.g_token).finaleObj);
            var join = (JoinRoomResult)SynerelRtcApi.PostJoinRoom(lesson.key).finaleObj;
            Assert.Equal("student", join.lessonInfo.studentUsername);
            return join;
        }

        /// <summary>A teacher's session in a new room and the student's board beside it, once the teacher hears the student join.</summary>
        static DrawBoardMainForm StudentBeside(out Teacher teacher)
        {
            var session = teacher = new Teacher(NewRoom());
            var student = EnterBoard(session.Room);
            Assert.True(Until(() => session.Events.Contains("OtherJoinRoom"), 15000));
            return student;
        }

        /// <summary>The class tab's board, entered with the room as FrmMain enters it, shown in a window.</summary>
        static DrawBoardMainForm EnterBoard(JoinRoomResult room, UserType role = UserType.student)
        {
            var window = new Form { Size = new Size(1280, 900) };
            var board = new DrawBoardMainForm(role, Path.Combine(Path.GetTempPath(), "agora.log")) { Dock = DockStyle.Fill };
            window.Controls.Add(board);
            Global.g_CurDrawBoard = board;
            window.Show();
            board.SetServerinfo(room);
            WaitUntilSynced(board);
            return board;
        }

        /// <summary>
        /// Until the board's history is synced (its left tool bar is enabled then): ops that come while it
        /// syncs are dropped, as the class core does. The bar's close button, not the teacher's rotate
        /// toolbar's, which is always enabled.
        /// </summary>
        static void WaitUntilSynced(DrawBoardMainForm board)
        {
            Control close = FindAll<Control>(board).First(c => c.Name == "btnClose" && c.Parent.Name == "flp_LeftDown");
            Assert.True(Until(() => close.Enabled, 15000));
        }

        /// <summary>Both leave: the student's board as its leave confirms it, then the teacher's session.</summary>
        static void Leave(DrawBoardMainForm student, Teacher teacher)
        {
            Form window = student.ParentForm;
            student.CloseClassShow();
            window.Close();
            teacher.Session.Close();
        }

        static int TaskCount(string op)
        {
            lock (host.State) return host.State.taskLog.Count(x => x[0] == "2001" && x[1] == op);
        }

        /// <summary>Raises a control's event as the user's mouse would.</summary>
        static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        static IEnumerable<T> FindAll<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t) yield return t;
                foreach (T d in FindAll<T>(c)) yield return d;
            }
        }

        /// <summary>Inked pixels of the board's visible lines between two heights.</summary>
        static int Ink(DrawBoard board, int top, int bottom)
        {
            using (InsertImageMeta meta = board.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.LineLevel))
            {
                var bmp = (Bitmap)meta.srcImg;
                int n = 0;
                for (int y = top; y < Math.Min(bottom, bmp.Height); y++)
                    for (int x = 0; x < bmp.Width; x += 2)
                        if (bmp.GetPixel(x, y).A > 0) n++;
                return n;
            }
        }

        /// <summary>The teacher's side: a core session on its own board and RTM login, and what it was told.</summary>
        class Teacher : CoreTests.Client
        {
            public readonly JoinRoomResult Room;

            public Teacher(JoinRoomResult room, UserTypeCore role = UserTypeCore.Teacher)
                : base(role, role == UserTypeCore.Teacher ? "teacher" : "student", room, CoreTests.UiControl(), new IFileUploaderImpl())
            {
                Room = room;
                Assert.True(Until(() => Events.Contains("SyncCompleted"), 15000));
            }

            public void Draw(int y)
            {
                Board.SwitchToDrawLineState(Color.Red, 3f);
                Board.Drag(new Point(10, y), new Point(100, y), new Point(200, y));
            }
        }
    }
}
