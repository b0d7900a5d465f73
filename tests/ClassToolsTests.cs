using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AgoraClrLibrary;
using BralaRio;
using BralaRio.UtilityHelper;
using BralaRio.View;
using FenvaTix.Core;
using FenvaTix.Core.CoreApi;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public partial class ClassroomTests
    {
        // The course detail (its button) shows the duration of the room heartbeat; its microphone button and the
        // hidden video button (four quick clicks on the detail button) reach the RTC channel; eye protection tints.
        [Fact]
        public void ClassToolsShowTheDurationAndReachTheChannel()
        {
            var board = StudentBeside(out var teacher);
            bool? muted = null, video = null;
            var ear = new AgoraClr();   // a third engine in the lesson's RTC channel hears what the student's does
            ear.onUserMuteAudio += (uid, m) => muted = m;
            ear.onUserEnableVideo += (uid, v) => video = v;
            ear.initialize("");
            ear.joinChannel("", teacher.Room.sessionId.ToString(), "", 1);
            lock (host.State) host.State.classSessions[teacher.Room.lessonToken].startTime -= 7 * 60000;

            Control info = Named(board, "btn_CourseExtenInfo");
            Raise(info, "OnClick", EventArgs.Empty);
            CourseDetailForm detail = FindAll<CourseDetailForm>(board).Single(f => f.Visible);
            Assert.True(Until(() => Named(detail, "lbl_TodayTimeTotal").Text == "7分钟", 12000));
            Raise(Named(detail, "btnMic"), "OnClick", EventArgs.Empty);
            Assert.True(Until(() => muted == true, 5000));
            for (int i = 0; i < 4; i++) Raise(info, "OnClick", EventArgs.Empty);
            Raise(Named(board, "btnVideo"), "OnClick", EventArgs.Empty);
            Assert.True(Until(() => video == true, 5000));
            Assert.True(Application.OpenForms.OfType<ClassUserVideoFrm>().Single().Visible);

            Raise(Named(board, "btnShieldEye"), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            FindAll<Button>(board.frmShield).ElementAt(1).PerformClick();
            Assert.Equal(Color.FromArgb(215, 186, 124), Application.OpenForms.OfType<FrmShieldEye>().Single(f => f.Visible).BackColor);
            ear.leaveChannel();
            Leave(board, teacher);
        }

        // The student leaves a class that ran past 40 minutes: after the confirm the student rates the teacher, the
        // rating reaches the server, today's credits are shown and the board closes.
        [Fact]
        public void StudentLeavesRatesTheTeacherAndSeesTodaysCredits()
        {
            var teacher = new Teacher(NewRoom());
            var board = EnterBoard(teacher.Room);
            Form window = board.ParentForm;
            bool closed = false;
            board.CloseNewDrwaBoardMainFormHandler = () => closed = true;
            lock (host.State) host.State.classSessions[teacher.Room.lessonToken].startTime -= 41 * 60000;
            Assert.True(Until(() => FindAll<Control>(board).Any(c => c.Name == "lbl_TodayTimeTotal" && c.Text == "41分钟"), 12000));
            int rated = TaskCount("2004");
            // The dialogs are modal: each is answered once from the message loop that shows it.
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f is FrmAlert || f is FrmStuEvaluateTeacher) && answered.Add(f)).ToList())
                {
                    if (f is FrmStuEvaluateTeacher)
                        ((Button)Named(f, "btn_1")).PerformClick();
                    f.BeginInvoke(new MethodInvoker(((Button)Named(f, f is FrmAlert ? "bt_Yes" : "btnSubmit")).PerformClick));
                }
            };
            timer.Start();
            Raise(FindAll<Control>(board).First(c => c.Name == "btnClose" && c.Parent.Name == "flp_LeftDown"), "OnClick", EventArgs.Empty);
            timer.Stop();
            Assert.True(closed);
            Assert.Equal(rated + 1, TaskCount("2004"));
            Form credits = Application.OpenForms.OfType<FrmTodayCreditHour>().Single();
            Assert.Contains(string.Format("评价课堂 {0} 次", rated), Named(credits, "lbl_TodayCredit").Text);
            credits.Close();
            Assert.True(Until(() => { lock (host.State) return host.State.playbacks.Any(p => p.sessionId == teacher.Room.sessionId.ToString() && p.studentJudgementScore == 3); }, 5000));
            window.Close();
            teacher.Session.Close();
        }

        // The teacher ends the class through the board's close button once the slot's 45 minutes are up: "下课" and its
        // confirm delete the classroom, the student's session hears the class is over, the teacher rates the student and
        // the board closes.
        [Fact]
        public void TeacherEndsTheClass()
        {
            DrawBoardMainForm board = EnterTeacher(out JoinRoomResult room);
            Global.g_lessonToken = room.lessonToken;   // as FrmMain.EnterClass
            var student = new Teacher(room, UserTypeCore.Student);
            Server.ClassroomApi.Session cs;
            lock (host.State)
            {
                Server.Lesson lesson = host.State.lessons.First(l => l.key == room.lessonToken);
                cs = host.State.classSessions[room.lessonToken];
                lesson.endTime = (lesson.startTime = cs.startTime -= 46 * 60000) + 45 * 60000;
                Global.g_startNormalTime = TimeHelper.ConvertLongToDateTime(lesson.startTime);   // as CalendarCtrl.EnterClass
                Global.g_endNormalTime = TimeHelper.ConvertLongToDateTime(lesson.endTime);
            }
            Form window = board.ParentForm;
            bool closed = false;
            board.CloseNewDrwaBoardMainFormHandler = () => closed = true;
            Assert.True(Until(() => FindAll<Control>(board).Any(c => c.Name == "lbl_TodayTimeTotal" && c.Text == "46分钟"), 12000));
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f is FrmAlert || f is FrmEvaluateStudent) && answered.Add(f)).ToList())
                    f.BeginInvoke(new MethodInvoker(((Button)Named(f, f is FrmAlert ? "bt_Yes" : "btn_Submit")).PerformClick));
            };
            timer.Start();
            Raise(FindAll<Control>(board).First(c => c.Name == "btnClose" && c.Parent.Name == "flp_LeftDown"), "OnMouseEnter", EventArgs.Empty);
            Raise(Named(Application.OpenForms.OfType<ClassTeacherSetFrm>().Single(f => f.Visible), "pl_ExitClass"), "OnClick", EventArgs.Empty);
            timer.Stop();
            Assert.True(closed);
            Assert.Equal(3, answered.Count);
            Assert.True(Until(() => { lock (host.State) return cs.ended; }, 5000));
            Assert.True(Until(() => student.Events.Contains("ClassFinished"), 15000));
            window.Close();
            student.Session.Close();
        }

        static Control Named(Control root, string name) { return root.Controls.Find(name, true)[0]; }
    }
}
