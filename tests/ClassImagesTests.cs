/*
 * These classroom tests check board content across both sides. In the first test, strokes from a
 * core teacher session are erased with the student board's eraser, which is driven by raised mouse
 * events; the erase must show locally, then on the teacher's board, and again after a fresh
 * teacher session syncs. The second and third tests reverse the roles through EnterTeacher, so the
 * program is the teacher and a core session joins as student. The program hands on a picture in
 * one test and a choice question in the other, and for the question a timer answers the result
 * dialogs that the student's answers raise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BralaRio;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;
using FenvaTix.Core;
using FenvaTix.Core.CoreApi;
using WhiteBoardDll;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public partial class ClassroomTests
    {
        // The student's eraser (its width picked in FrmEraserTool) rubs a stroke out on the teacher's
        // board live; a teacher who enters again gets the board by /whiteboard/sync, still without it.
        [Fact]
        public void ErasedStrokeIsGoneLiveAndAfterEnteringAgain()
        {
            var student = StudentBeside(out var teacher);
            DrawBoard lines = FindAll<DrawBoard>(student).Single();
            // Each stroke runs from x 10 to 200 at the given height in teacher coordinates.
            teacher.Draw(20);
            teacher.Draw(100);
            // This scales teacher coordinates to the student's page. For example, an 800-wide
            // student page beside a 400-wide teacher page gives k = 2, so the stroke at 20 is at
            // 40.
            float k = lines.RealPageSize.Width / (float)teacher.Board.RealPageSize.Width;
            Assert.True(Until(() => Ink(lines, 0, (int)(60 * k)) > 0 && Ink(lines, (int)(80 * k), (int)(120 * k)) > 0, 10000));

            Raise(FindAll<Button>(student).First(b => b.Name == "btnEraser"), "OnClick", EventArgs.Empty);
            // The eraser form opened by the click is found among the open forms.
            FrmEraserTool tool = Application.OpenForms.OfType<FrmEraserTool>().First(f => f.Visible);
            Raise(tool.Controls["Eraser50"], "OnClick", EventArgs.Empty);
            int y = (int)(20 * k);
            Raise(lines, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, y, 0));
            // The drag runs past the stroke's end at 200 in steps of 10, so the whole first stroke
            // is covered while the second stroke's band stays untouched.
            for (int x = 0; x <= 220 * k; x += 10)
                Raise(lines, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
            Raise(lines, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, (int)(220 * k), y, 0));
            // The local erase is checked without waiting; only the teacher's side waits for the op
            // to arrive.
            Assert.Equal(0, Ink(lines, 0, (int)(60 * k)));
            Assert.True(Until(() => Ink(teacher.Board, 0, 60) == 0, 10000));
            Assert.True(Ink(teacher.Board, 80, 120) > 0);

            teacher.Session.Close();
            // The Teacher constructor waits for SyncCompleted, so the new board is already synced
            // when checked.
            var again = new Teacher(teacher.Room);
            Assert.True(Ink(again.Board, 80, 120) > 0);
            Assert.Equal(0, Ink(again.Board, 0, 60));
            Leave(student, again);
        }

        // A picture the teacher picks (as FrmImgSelector hands it on) goes up to KS3 and reaches the
        // student's board as a URL op.
        [Fact]
        public void TeachersPictureReachesTheStudent()
        {
            DrawBoardMainForm board = EnterTeacher(out JoinRoomResult room);
            var student = new Teacher(room, UserTypeCore.Student);
            Assert.True(Until(() => student.Events.Contains("OtherJoinRoom"), 15000));
            // A plain black 300x200 bitmap is the picked image.
            var picture = new Bitmap(300, 200);
            using (Graphics g = Graphics.FromImage(picture))
                g.Clear(Color.Black);
            board.SelectImgCallback(picture);
            Assert.True(Until(() => Outline(student.Board) > 8000, 15000));
            Leave(board, student);
        }

        // A choice question the teacher puts on the board (as LoadCwComponent hands it on) reaches the
        // student; the student's answers come back, and the teacher's board says whether each is right.
        [Fact]
        public void TeacherSeesWhetherTheAnswerIsRight()
        {
            DrawBoardMainForm board = EnterTeacher(out JoinRoomResult room);
            var student = new Teacher(room, UserTypeCore.Student);
            Assert.True(Until(() => student.Events.Contains("OtherJoinRoom"), 15000));
            var seen = new List<FrmAlert>();
            // An alert's text is all its labels joined with "|", used for both matching and the
            // final asserts.
            Func<FrmAlert, string> text = a => string.Join("|", a.Controls.OfType<Label>().Select(l => l.Text));
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The important-tips dialogs are closed with OK so they don't block the flow.
                foreach (FrmImportantTips tips in Application.OpenForms.OfType<FrmImportantTips>().Where(f => f.Visible).ToList())
                    tips.DialogResult = DialogResult.OK;
                // Each matching alert is confirmed only once; seen both guards repeats and counts
                // results.
                foreach (FrmAlert alert in Application.OpenForms.OfType<FrmAlert>().Where(a => a.Visible && !seen.Contains(a) && text(a).Contains("学生作答结果")).ToList())
                {
                    seen.Add(alert);
                    ((Button)alert.Controls.Find("bt_Yes", true)[0]).PerformClick();
                }
            };
            timer.Start();
            var question = new LessonImgMeta
            {
                originId = "q1", m_eImgType = LessonImgType.PdfImg,
                questionObj = new WithinLessonQuestion { id = "q1", type = 1, style = (int)QuestionStyle.SINGLE_CHOICE, options = new List<string> { "A", "B", "C", "D" }, answers = new List<string> { "B" } },
                insertImgMeta = new InsertImageMeta { srcImg = new Bitmap(300, 200), scaleX = 0.6 }
            };
            // The private handler is called as LoadCwComponent's callback would call it.
            typeof(DrawBoardMainForm).GetMethod("loadCourseImgComp_HandleLoadNextImgItemCallBack", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(board, new object[] { question });
            SyncSendQuestion sent = null;
            // sent is captured inside the condition.
            Assert.True(Until(() => (sent = student.Answers.FirstOrDefault()) != null, 15000));
            Assert.Equal("A,B,C,D", sent.options);
            // B is right and C is wrong, so seen[0] holds the correct-answer text and seen[1] the
            // wrong-answer one. Each answer waits for exactly one new alert.
            foreach (string answer in new[] { "B", "C" })
            {
                int before = seen.Count;
                student.Session.RichMedia().SendQuestion(new SyncSendQuestion { questionId = sent.questionId, options = sent.options, answers = sent.answers, stuanswers = answer });
                Assert.True(Until(() => seen.Count == before + 1, 10000));
            }
            timer.Stop();
            Assert.Contains("学生作正确", text(seen[0]));
            Assert.Contains("学生作答错误", text(seen[1]));
            Leave(board, student);
        }

        /// <summary>The teacher logs in as the program does and enters a new lesson on the class tab's board.</summary>
        static DrawBoardMainForm EnterTeacher(out JoinRoomResult room)
        {
            // The teacher role makes NewRoom log the program in as the teacher and EnterBoard open
            // the teacher's board.
            room = NewRoom(UserType.teacher);
            return EnterBoard(room, UserType.teacher);
        }
    }
}
