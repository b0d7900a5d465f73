using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BralaRio;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;
using FenvaTix.Core;
using FenvaTix.Core.ClassCall;
using FenvaTix.Core.Classroom.QosReport;
using Xunit;

namespace Tests
{
    /// <summary>The device check and the background logs through the program's classes.</summary>
    public class ClassroomCallsProgramTests
    {
        // The device check of the settings site runs the echo test to "can you hear it?"; the
        // answer shows the report with the network quality, and its button closes the check.
        [Fact]
        public void DeviceCheckEndsWithItsReport()
        {
            var presenter = new DeviceDetectorPresenter(DetectSite.SETTINGS_SITE);
            string voice = null, net = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime end = DateTime.Now.AddSeconds(20);
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<DeviceDetection>().FirstOrDefault();
                if (form == null) return;
                Func<string, Control> find = name => form.Controls.Find(name, true)[0];
                if (find("panel_middle").Visible) ((Button)find("btn_canHear")).PerformClick();
                else if (find("panel_result").Visible || DateTime.Now > end)
                {
                    voice = find("label1").Text;
                    net = find("label2").Text;
                    ((Button)find("btn_sure")).PerformClick();
                }
            };
            timer.Start();
            presenter.ShowDetector();
            timer.Stop();
            Assert.Equal("音频正常", voice);
            Assert.Contains(net, new[] { "很好", "一般" });
        }

        // The teacher's side as the program joins it: a student's call rings on the teacher's main
        // window (FrmConnecting); refusing it fails the student's call with the refusal ClientErrorHint explains.
        // A call that the student hangs up before the answer closes the teacher's window. After the
        // teacher's 退出登录 a call finds the teacher offline.
        [Fact]
        public void TeacherRefusesQACallOnTheMainWindow()
        {
            var host = Server.Host.Shared;
            FenvaTix.LorroRo.rtcUrl = host.Url("rtc");
            Environment.SetEnvironmentVariable("RTM_HUB", "127.0.0.1:" + host.RtmPort);
            lock (host.State) host.State.tokens["calls-s"] = host.State.UserByName("student");
            var login = new FrmLogin();
            Global.utype = UserType.teacher;
            login.tb_UserName.Text = "teacher_li";
            login.tb_Password.Text = "teacher123";
            Assert.True(login.Login());
            try
            {
                Ui.Until(() => false, 2000);
                ClassCallStartErrorCode? error = null;
                var control = new Control();
                control.CreateControl();
                ClassroomCallsTests.StudentCall(control, "calls-s", r => { }, (code, reason) => error = code);
                Assert.True(Ui.Until(() => Global.g_frmConnecting != null && Global.g_frmConnecting.Visible, 10000));
                ((Button)Global.g_frmConnecting.Controls.Find("btn_Reject", true)[0]).PerformClick();
                Assert.True(Ui.Until(() => error != null, 10000));
                Assert.Equal(ClassCallStartErrorCode.TeacherRefuse, error);

                IClassCall call = ClassroomCallsTests.StudentCall(control, "calls-s", r => { }, (code, reason) => { });
                FrmConnecting ringing = null;
                Assert.True(Ui.Until(() => (ringing = Global.g_frmConnecting) != null && ringing.Visible, 10000));
                call.Stop();
                Assert.True(Ui.Until(() => ringing.IsDisposed && Global.g_frmConnecting == null, 10000));
                // Its hint ("学生取消了答疑") is a dialog on a thread of its own; closed here, so no second UI thread outlives the test.
                FrmAlert hint = null;
                Assert.True(Ui.Until(() => (hint = Application.OpenForms.OfType<FrmAlert>().FirstOrDefault(a => a.Visible && a.IsHandleCreated && a.Controls.OfType<Label>().Any(l => l.Text == "学生取消了答疑"))) != null, 10000));
                hint.InvokeClose();
                Assert.True(Ui.Until(() => !hint.Visible, 10000));

                Global.g_frmMain.isLogout = true;
                Global.g_frmMain.CloseOrReconnect();
                Ui.Until(() => false, 1000);
                error = null;
                ClassroomCallsTests.StudentCall(control, "calls-s", r => { }, (code, reason) => error = code);
                Assert.True(Ui.Until(() => error != null, 10000));
                Assert.Equal(ClassCallStartErrorCode.CALLER_USER_NOT_RESPONDING, error);
            }
            finally
            {
                if (Global.g_frmMain != null)
                {
                    Global.g_frmMain.isLogout = true;
                    Global.g_frmMain.Close();
                }
                login.Close();
            }
        }

        // The student's side: the 操作 control of an online teacher's row starts the call
        // (正在连线老师) and the teacher's RTM gets it; hanging up closes the window.
        [Fact]
        public void StudentCallsTheTeacherFromTheRow()
        {
            var host = Server.Host.Shared;
            FenvaTix.LorroRo.rtcUrl = host.Url("rtc");
            Environment.SetEnvironmentVariable("RTM_HUB", "127.0.0.1:" + host.RtmPort);
            var login = new FrmLogin();
            Global.utype = UserType.student;
            login.tb_UserName.Text = "student";
            login.tb_Password.Text = "student123";
            Assert.True(login.Login());
            var teacher = new FenvaTix.Core.RTM.YxRTMImpl("fudao", new UserInfo(UserTypeCore.Teacher, "teacher_li", "", "T"));
            var form = new Form();
            try
            {
                string caller = null;
                teacher.SetOnRTMReceiveCallListener((from, content) => caller = from);
                teacher.LoginManager().Login();
                Assert.True(Ui.Until(() => teacher.LoginManager().HasLogged(), 10000));
                var row = new TeacherRow(new TeacherData { username = "teacher_li", familyName = "李", onlineStatus = (int)TeacherOnlineStatus.ONLINE_FREE, boundRelationship = BoundRelationship.FREE });
                form.Controls.Add(row);
                form.Show();
                ((Button)row.Controls.Find("bt_call", true)[0]).PerformClick();
                FrmConnecting calling = Global.g_frmConnecting;
                Assert.True(calling != null && calling.Controls.Find("lbl_Title", true)[0].Text == "正在连线老师");
                Assert.True(Ui.Until(() => caller == "student", 10000));
                ((Button)calling.Controls.Find("btn_Cancel", true)[0]).PerformClick();
                Assert.True(Ui.Until(() => calling.IsDisposed, 10000));
            }
            finally
            {
                teacher.LoginManager().Logout();
                form.Close();
                Global.g_frmMain.isLogout = true;
                Global.g_frmMain.Close();
                login.Close();
            }
        }

        // A line of the classroom core's statistics log reaches the log server in its batch, and
        // the core's QoS report reaches the QoS server through the program's uploader.
        [Fact]
        public void StatisticsAndQosLogsReachTheServer()
        {
            var host = Server.Host.Shared;
            lock (host.State) host.State.tokens["calls-log"] = host.State.UserByName("teacher");
            Global.g_token = "calls-log";
            FenvaTix.Core.FenvaTixStaticLog.SetStaticLog(new BralaRio.ValvoLia.FenvaTixStaticLog());
            string line = "calls test " + Guid.NewGuid().ToString("N");
            FenvaTix.Core.FenvaTixStaticLog.Log(line);

            var qos = new QosReportImpl(200, 7, "teacher", new IFileUploaderImpl());
            qos.Open();
            qos.SaveLastmileQuality(2);
            Assert.True(Until(host, () => host.State.qosLogs.Any(b => (string)b["user"] == "teacher" && b["entries"].Any()), 5000));
            qos.Close();

            // The tick (10 s) moves the line into the current batch; a closed batch goes up at the next tick.
            Thread.Sleep(10500);
            BralaRio.ValvoLia.StaticLogInfoBll.Instance.CreateNewBaseLogStaticsMeta();
            Assert.True(Until(host, () => host.State.statLogs.Any(b => (string)b["user"] == "teacher" && b["log"].Any(l => (string)l["msg"] == line)), 12000));
        }

        static bool Until(Server.Host host, Func<bool> cond, int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (true)
            {
                lock (host.State) if (cond()) return true;
                if (DateTime.Now > end) return false;
                Thread.Sleep(50);
            }
        }
    }
}
