/*
 * Drives the main window's screens as a user would, against the shared in-process server. Each
 * test logs in through the real session APIs, builds a screen, and calls its private handlers by
 * reflection. It then polls with Until for rows, dialogs or records on the server. Timers on the
 * message loop answer or close the dialogs the screens open. Server state is read under its lock,
 * and the one edit to seed data is undone in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BralaRio;
using BralaRio.SynerelApi;
using BralaRio.SelteToCmd;
using BralaRio.UtilityHelper;
using Newtonsoft.Json.Linq;
using ProtoBuf;
using BralaRio.View;
using BralaRio.View.CustomControl;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The main window's tabs through their screens, against the local server.</summary>
    public class TabsTests
    {
        /// <summary>
        /// The shared host, so the logins here use the same seed users as the other test classes.
        /// </summary>
        static readonly Server.Host host = Server.Host.Shared;
        // From the file: once System.Web is loaded (the server in this process) the configuration system no longer reads it.
        static TabsTests() { log4net.Config.XmlConfigurator.Configure(new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)); }

        public TabsTests()
        {
            // Installs a WinForms synchronization context, so completions from background workers
            // and async callbacks are posted back to this thread's message queue.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        static void Login(string user, UserType type)
        {
            // The password follows the seed's pattern of user name plus 123. Teachers are type 2
            // and every other role is type 1, and only teachers log in through the teacher API.
            Global.utype = type;
            var data = new UserLoginSessionData { username = user, password = user + "123", userType = type == UserType.teacher ? 2 : 1 };
            Global.g_oLoginSessionData = data;
            var resp = new LoginSessionResponseData();
            Assert.True(type == UserType.teacher ? TeacherFlatApi.SetTeacherFlatSession(data, ref resp) : FudaoBeApi.SetSession(data, ref resp));
            Global.g_oLoginResponseData = resp;
        }

        /// <summary>
        /// Reads a member by name, private ones included: a field if one exists, otherwise a
        /// property; a name that matches neither throws.
        /// </summary>
        static T Get<T>(object o, string name)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var f = o.GetType().GetField(name, all);
            return (T)(f != null ? f.GetValue(o) : o.GetType().GetProperty(name, all).GetValue(o));
        }

        /// <summary>
        /// Calls a method by name, private ones included, passing the arguments as they stand.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        [Fact]
        public void AccountRecordsComePagedAndAnEmptyListShowsTheHint()
        {
            Login("student", UserType.student);
            var page = new MyAccountMain();
            // Forces one record per request, so the two class records arrive over two pages.
            page.GetType().GetField("MaxPerRequestPage", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, 1);
            page.SetAccountSearch(MyAccountMain.ItemSearchType.MyClass);
            var rows = Get<Panel>(page, "p_classDatabody").Controls;
            // Two records at one per page: the second page follows the first.
            Assert.True(Until(() => rows.OfType<AccountRowDetail>().Count() == 2, 10000));

            // A parent's account is the child's: its two fee records.
            Login("parent", UserType.parent);
            var child = new MyAccountMain();
            child.SetAccountSearch(MyAccountMain.ItemSearchType.MyFees);
            Assert.True(Until(() => Get<Panel>(child, "p_feesDatabody").Controls.OfType<AccountClassRowItem>().Count() == 2, 10000));

            // A child with no records: the hint.
            var parent = host.State.UserByName("parent");
            // Points the parent at a child with no records; the finally block restores 2001 so
            // later tests see the seed.
            lock (host.State) parent.extra["childId"] = "2999";
            try
            {
                var empty = new MyAccountMain();
                empty.SetAccountSearch(MyAccountMain.ItemSearchType.MyFees);
                var fees = Get<Panel>(empty, "p_feesDatabody").Controls;
                Assert.True(Until(() => fees.OfType<NoInfoHint>().Any(), 10000));
                Assert.Equal("暂时没有数据哦~", fees.OfType<NoInfoHint>().First().InfoShow);

                // The list that had two rows, loaded again with none: the hint alone.
                Assert.True(Until(() => new[] { "GetAccountClassRecord", "GetAccountFreesRecord", "GetAccountDoudouRecord", "GetAccountCreditRecord" }
                    .All(w => !Get<System.ComponentModel.BackgroundWorker>(child, w).IsBusy), 10000));
                child.SetAccountSearch(MyAccountMain.ItemSearchType.MyFees);
                var reloaded = Get<Panel>(child, "p_feesDatabody").Controls;
                Assert.True(Until(() => reloaded.OfType<NoInfoHint>().Any(), 10000));
                // The two fee rows shown before must be gone, leaving only the hint.
                Assert.Empty(reloaded.OfType<AccountClassRowItem>());
            }
            finally { lock (host.State) parent.extra["childId"] = "2001"; }
        }

        [Fact]
        public void TeacherSearchShowsTheNamedTeachersRow()
        {
            Login("student", UserType.student);
            var list = new TeacherList();
            // The search text is set before the click handler runs, because the handler reads it.
            Get<TextBox>(list, "tb_search").Text = "zhao";
            Call(list, "pb_search_Click", null, EventArgs.Empty);
            var body = Get<Control>(list, "p_databody").Controls;
            Assert.True(Until(() => body.OfType<TeacherRow>().Any(), 10000));
            // Exactly one row must match, and it must be the searched teacher's.
            Assert.Equal("teacher_zhao", body.OfType<TeacherRow>().Single().teacherData.username);
        }

        [Fact]
        public void HeadTeacherPopupShowsNameAndPhone()
        {
            Login("student", UserType.student);
            var frm = new FrmCustomerService();
            string shown = null;
            // Polls every 50 ms from the message loop; the first visible popup has its label read
            // and is then closed, which lets the click call return.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var charge = Application.OpenForms.OfType<FrmTeacherCharge>().FirstOrDefault(f => f.Visible);
                if (charge == null) return;
                shown = Get<Label>(charge, "lbl_TeacherPhoneNumber").Text;
                charge.Close();
            };
            timer.Start();
            Call(frm, "role_Click", Get<Control>(frm, "roleTeacherCharge"), EventArgs.Empty);
            timer.Stop();
            Assert.Equal("请拨打张明老师电话:13900000001", shown);
        }

        /// <summary>Answers OK to the booking dialogs while the test runs.</summary>
        static System.Windows.Forms.Timer AnswerDialogs()
        {
            // Setting DialogResult on a modal form closes it, so every booking confirmation or
            // result dialog is accepted within about 50 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f is SubscribeInfoFrm || f is SubscribeResHintFrm)).ToList())
                    f.DialogResult = DialogResult.OK;
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void BookingTwoSlotsAddsTwoLessonsToTheTimetable()
        {
            Login("student", UserType.student);
            // A main form is created and the guide is turned off before the page is built; both
            // are cleared at the end.
            Global.g_frmMain = new FrmMain();
            Global.b_NeedShowGuide = false;
            // Counts the lessons of the seed's student and teacher under the lock; the booking
            // must add exactly two.
            Func<int> lessons = () => { lock (host.State) return host.State.lessons.Count(l => l.studentId == "2001" && l.teacherId == "1001"); };
            int before = lessons();
            var page = new SubscribeFrm { Dock = DockStyle.Fill };
            var form = new Form { Size = new System.Drawing.Size(1000, 700) };
            form.Controls.Add(page);
            form.Show();
            var timer = AnswerDialogs();
            // Nothing picked: nothing is sent.
            Call(page, "bt_upload_Click", null, EventArgs.Empty);
            page.CheckShowFrmHint();
            // The bound teacher's timetable and free periods load, then the second bookable day is picked (the first may be taken).
            var teacherLoad = Get<System.ComponentModel.BackgroundWorker>(page, "bgGetTeaDicWorker");
            // Waits until the teacher loader is idle and has filled the free-time map before any
            // day is clicked.
            Assert.True(Until(() => !teacherLoad.IsBusy && Get<System.Collections.IDictionary>(page, "TeaFreeTimeDic").Count > 0, 10000));
            var day = Get<TableLayoutPanel>(page, "tlp_DateFLow").Controls.OfType<DateItem>().ElementAt(1);
            Call(day, "DateItem_Click", day, EventArgs.Empty);
            var cells = Get<TableLayoutPanel>(page, "tableTimes").Controls.OfType<CourseItem>();
            Assert.True(Until(() => cells.Any(c => c.isAppropriate), 10000));
            var picked = new System.Collections.Generic.List<DateTime>();
            for (int i = 0; i < 2; i++)
            {
                // Takes the first free, unselected cell each time, so the two picks differ; each
                // start time is kept to find its lesson later.
                var cell = cells.First(c => c.isAppropriate && !c.isSelected);
                picked.Add(cell.CourseItemTime.beginTime);
                Call(cell, "CourseItem_Click", cell, EventArgs.Empty);
            }
            // Selecting cells alone sends nothing to the server.
            Assert.Equal(before, lessons());
            Call(page, "bt_upload_Click", null, EventArgs.Empty);
            Assert.True(Until(() => lessons() == before + 2, 10000));
            timer.Stop();
            form.Close();
            Global.g_frmMain.Dispose();
            Global.g_frmMain = null;
            lock (host.State)
                Assert.All(picked, t => Assert.Contains(host.State.lessons, l => l.studentId == "2001" && l.startTime == Server.State.Ms(t)));
        }

        /// <summary>A student beside the program: its own login and a raw gate connection with IM.</summary>
        static Stream StudentAtTheGate()
        {
            string token;
            using (var wc = new System.Net.WebClient())
                token = (string)JObject.Parse(wc.UploadString(host.Url("be") + "/v1/users/sessions", "{\"username\":\"student\",\"password\":\"student123\"}"))["data"]["token"];
            var s = new System.Net.Sockets.TcpClient("127.0.0.1", host.GatePort).GetStream();
            // Gate auth comes first, then IM auth. Each one is answered before the next is sent,
            // and the first field of each reply is checked.
            ServerTests.Send(s, 4, 1, 101, new Gate.Auth { Token = token });
            Assert.Equal(102, ServerTests.Read(s).Item1);
            ServerTests.Send(s, 3, 1, 100, new Im.Auth { Token = token, Version = 1 });
            Assert.Equal(101, ServerTests.Read(s).Item1);
            return s;
        }

        [Fact]
        public void ChatMessagesGoBothWaysAndAnIncomingOneCountsUnread()
        {
            Login("teacher", UserType.teacher);
            // Retries the socket connection until IM auth succeeds, for at most 20 seconds.
            Assert.True(Until(() => { SocketChannelManager.Instance.SocketChannelSyncConn(); return Global.g_isImAuthSuccess; }, 20000));
            var student = StudentAtTheGate();
            var chat = new ChatForm { Dock = DockStyle.Fill };
            var form = new Form();
            form.Controls.Add(chat);
            form.Show();
            ServerTests.Send(student, 3, 2, 1, new Im.MsgItem { Receiver = "teacher", Content = "老师好", clientMsgID = "r1", Type = Im.MsgItem.ContentType.Text });
            var boxes = Get<System.Collections.Generic.Dictionary<string, ChatMsgBox>>(chat, "m_ChatControlDic");
            // The student's message must open a box for the student with exactly one unread
            // message.
            Assert.True(Until(() => boxes.ContainsKey("student") && boxes["student"].ChatingUserData.msgnotreadnum == 1, 10000));
            var closer = new System.Windows.Forms.Timer { Interval = 50 };
            // Every 50 ms, closes any visible form other than the chat window, so popups opened
            // while sending are dismissed.
            closer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != form).ToList()) f.Close(); };
            closer.Start();
            // An empty box sends nothing; the text goes to the student.
            var box = boxes["student"];
            // With the input empty, the handler sends nothing, so only the second click can
            // produce the frame read below.
            Call(box, "bt_send_Click", box, EventArgs.Empty);
            Get<TextBox>(box, "textBoxInput").Text = "同学你好";
            Call(box, "bt_send_Click", box, EventArgs.Empty);
            Tuple<int, byte[]> frame;
            // The read timeout makes the loop below fail instead of hanging if no frame arrives.
            student.ReadTimeout = 15000;
            // Skips frames until one whose first field is 1, the value the student used for its
            // own message.
            while ((frame = ServerTests.Read(student)).Item1 != 1) { }
            var got = Serializer.Deserialize<Im.MsgItem>(new MemoryStream(frame.Item2));
            Assert.Equal("teacher", got.Sender);
            Assert.Equal("同学你好", got.Content);
            closer.Stop();
            form.Close();
            // Disposes the shared channel and clears the auth flag, so another test's connection
            // starts fresh.
            SocketChannelManager.Instance.Dispose();
            Global.g_isImAuthSuccess = false;
        }

        [Fact]
        public void WatchingAPlaybackForAMinutePostsTheRewardOnce()
        {
            Login("student", UserType.student);
            // Counts the student's reward payments with this remark, under the lock.
            Func<int> rewards = () => { lock (host.State) return host.State.payments.Count(p => p.userId == "2001" && p.remark == "任务奖励2007"); };
            int before = rewards();
            var frm = new PlayBackFrm();
            // Reading Handle creates the form's window before the click handler runs.
            var handle = frm.Handle;
            var sw = Stopwatch.StartNew();
            Call(frm, "tr_OnClickEvent", new PlayBackResultData { sessionId = "S1", lessonId = "LP1", url = "http://127.0.0.1/S1.mp4" }, DateTime.Now);
            Assert.Single(frm.Controls.OfType<PlayBackVideo>());
            // Waits up to 75 seconds for the reward, and the stopwatch then checks that it did not
            // arrive before about a minute.
            Assert.True(Until(() => rewards() > before, 75000));
            Assert.True(sw.ElapsedMilliseconds >= 59000);
            // Waits one more second on a condition that never holds, giving any second reward time
            // to arrive; the count must still rise by exactly one.
            Until(() => false, 1000);
            Assert.Equal(before + 1, rewards());
        }

        [Fact]
        public void AParentsTaskRewardReachesTheCreditsTheParentSees()
        {
            Login("parent", UserType.parent);
            // The request object is filled in by the call, and its remaining value is the parent's
            // current credit.
            Func<int> credits = () => { var p = new AccountCreditDataRequestParam(0, 20); FudaoBeApi.GetAccoundCreditRecord(p); return p.remainValue; };
            int before = credits();
            FudaoBeApi.PostAFDTaskOperation(2007);
            // Task 2007 must add exactly 2 to the credits the parent sees.
            Assert.Equal(before + 2, credits());
        }

        [Fact]
        public void AnUploadedImageDownloadsAsTheSameBytes()
        {
            Login("student", UserType.student);
            string file = Path.Combine(Path.GetTempPath(), "tabs-upload.jpeg");
            var bytes = new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 };
            File.WriteAllBytes(file, bytes);
            string url = "", msg = "";
            // The upload fills in the URL, or the message that the assertion shows on failure.
            Assert.True(KsManagerBll.UploadImageAndGetUrl(file, ref url, ref msg), msg);
            using (var wc = new System.Net.WebClient())
                Assert.Equal(bytes, wc.DownloadData(url));
            File.Delete(file);
            // Once the file is deleted, the upload reports failure.
            Assert.False(KsManagerBll.UploadImageAndGetUrl(file, ref url, ref msg));
        }

        [Fact]
        public void FeedbackUploadsTheZipOfTheLogs()
        {
            Login("student", UserType.student);
            // Writes a log file into the program's log folder so the zipped logs must contain it.
            string logDir = Path.Combine(SysSettingBll.g_AifudaoRunningRootPath, "log");
            Directory.CreateDirectory(logDir);
            File.WriteAllText(Path.Combine(logDir, "tabs-feedback.log"), "a line of the log");
            var frm = new FrmFeedback();
            frm.Show();
            // The upload-done panel becomes visible once the upload finishes.
            Assert.True(Until(() => Get<Control>(frm, "p_uploadOK").Visible, 10000));
            frm.Close();
            // The storage key is built from the user name and today's date.
            string key = "/prc/synerel/userlog/student/" + DateTime.Now.ToString("yyyy-MM-dd") + ".zip";
            byte[] zip;
            lock (host.State) Assert.True(host.State.ks3Files.TryGetValue(key, out zip));
            // The stored zip must hold an entry for the log written above.
            using (var z = Ionic.Zip.ZipFile.Read(new MemoryStream(zip)))
                Assert.Contains(z.Entries, e => e.FileName.EndsWith("tabs-feedback.log"));
        }
    }
}
