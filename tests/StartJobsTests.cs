/*
 * Drives the WinForms client (FrmLogin, FrmMain and the dialogs they open) against the shared
 * Server.Host, changing its State under a lock and restoring it in finally blocks. Modal dialogs
 * block the test thread. So WhenShown arms a WinForms timer beforehand, whose Tick runs inside the
 * modal loop, finds the dialog and acts on it. Raise calls the protected On* handlers through
 * reflection to stand for user clicks. Dispose closes the global main and login windows after
 * every test, setting isLogout on the main window first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BralaRio;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The role choice, the update check, the calendar and the gate and IM connection.</summary>
    public class StartJobsTests : IDisposable
    {
        /// <summary>
        /// This host is shared with other test classes, so each test undoes its State edits.
        /// </summary>
        static readonly Server.Host host = Server.Host.Shared;

        public void Dispose()
        {
            if (Global.g_frmMain != null) { Global.g_frmMain.isLogout = true; Global.g_frmMain.Close(); }
            if (Global.g_frmLogin != null) Global.g_frmLogin.Close();
        }

        /// <summary>Runs act on the first visible T once it is up (inside the modal loop that shows it).</summary>
        static void WhenShown<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks only while the UI thread pumps messages, which here means
            // inside the modal loop the test starts afterwards; it stops on the first visible
            // match, so act runs once.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f != null) { timer.Stop(); act(f); }
            };
            timer.Start();
        }

        /// <summary>
        /// Searches nested controls too and takes the first match; no match throws on the [0]
        /// index.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true)[0]; }

        static void Raise(Control c, string method, EventArgs e)
        {
            // The handler is looked up by the runtime type of e, so EventArgs.Empty selects
            // OnClick(EventArgs) and the link needs LinkLabelLinkClickedEventArgs.
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        static FrmLogin Login(UserType role, string user, string pwd)
        {
            var frm = new FrmLogin();
            Global.utype = role;
            frm.tb_UserName.Text = user;
            frm.tb_Password.Text = pwd;
            Assert.True(frm.Login());
            return frm;
        }

        void ChooseRole(FrmLogin frm, string tile)
        {
            // Armed before the click, because the link opens the role chooser modally and the
            // click call does not return until the chooser closes.
            WhenShown<FrmLoginRoleChoose>(f => Raise(Find<Label>(f, tile), "OnClick", EventArgs.Empty));
            var link = Find<LinkLabel>(frm, "lnk_ChangeRole");
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        [Fact]
        public void RoleChoiceSetsTheRoleClearsTheSavedLoginAndPicksTheBackend()
        {
            // XDG_CONFIG_HOME points at a new temp folder so the saved login file is kept apart
            // from other runs; the old value is put back in finally.
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                var frm = new FrmLogin();
                frm.tb_UserName.Text = "teacher";
                frm.Show();
                // Showing the form with a user name filled in writes aifudao/User.ini under that
                // folder.
                Assert.True(File.Exists(Path.Combine(home, "aifudao", "User.ini")));
                ChooseRole(frm, "label_student");
                Assert.Equal(UserType.student, Global.utype);
                Assert.False(File.Exists(Path.Combine(home, "aifudao", "User.ini")));
                Assert.Equal("", frm.tb_UserName.Text);
                frm.tb_UserName.Text = "teacher";
                frm.tb_Password.Text = "teacher123";
                // With the student role the teacher account is not found, so choosing the role
                // also switches the backend.
                Assert.False(frm.Login());
                Assert.Equal(EnumHelper.GetDescription(LoginResult.NOT_FOUND, true), frm.lbl_Msg.Text);

                ChooseRole(frm, "label_teacher");
                Assert.Equal(UserType.teacher, Global.utype);
                frm.tb_UserName.Text = "teacher";
                frm.tb_Password.Text = "teacher123";
                Assert.True(frm.Login());
            }
            finally
            {
                // Called here so the windows close before the variable is restored; xUnit calls
                // Dispose again after the test.
                Dispose();
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            }
        }

        [Fact]
        public void ANewerVersionAtStartAsksToUpdateLaterGoesOnAForcedOneHasNoLater()
        {
            JObject seeded;
            lock (host.State)
            {
                seeded = host.State.latestVersion;
                // The seeded object is kept and a deep copy is edited, so the finally block can
                // put back the original.
                host.State.latestVersion = (JObject)seeded.DeepClone();
                host.State.latestVersion["versionName"] = "V1.0.1.0";
            }
            try
            {
                foreach (bool forced in new[] { false, true })
                {
                    // Each pass sets isForce under the lock, because the shared host reads State
                    // from its own threads.
                    lock (host.State) host.State.latestVersion["isForce"] = forced;
                    bool shown = false, later = false, quitsOnClose = false;
                    WhenShown<InformNewVersionForm>(f =>
                    {
                        shown = true;
                        later = Find<Control>(f, "Btn_Cancel").Visible;
                        // isNeedToKillApp is non-public and is read through reflection while the
                        // dialog is still open.
                        quitsOnClose = (bool)typeof(InformNewVersionForm).GetProperty("isNeedToKillApp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        // "Later" where there is one; a forced update only offers "update" (no updater here, so it goes on).
                        ((Button)Find<Control>(f, forced ? "btn_Update" : "Btn_Cancel")).PerformClick();
                    });
                    var frm = new FrmLogin();
                    frm.Show();
                    // Waits up to 15 s for the dialog to have appeared and closed again, after
                    // which needUpdate must be set and the login window must still be shown.
                    Assert.True(Until(() => shown && !Application.OpenForms.OfType<InformNewVersionForm>().Any(), 15000));
                    Assert.True(Global.laststVersion.needUpdate);
                    Assert.Equal(!forced, later);
                    Assert.Equal(forced, quitsOnClose);
                    Assert.True(frm.Visible);
                    frm.Close();
                }
            }
            finally
            {
                lock (host.State) host.State.latestVersion = seeded;
            }
        }

        [Fact]
        public void CalendarShowsTheTimetableOfTheChosenWeekAndDay()
        {
            // A week ahead, so the lesson is not in the current view until the next week is shown;
            // 10 + 0.75 h gives 10:00-10:45.
            DateTime day = DateTime.Today.AddDays(7);
            var lesson = new Server.Lesson { key = "calendar", teacherId = "1001", studentId = "2001", startTime = Server.State.Ms(day.AddHours(10)), endTime = Server.State.Ms(day.AddHours(10.75)) };
            lock (host.State) host.State.lessons.Add(lesson);
            try
            {
                Login(UserType.teacher, "teacher", "teacher123");
                CalendarCtrl cal = Global.g_frmMain._CanlendarCtrl;
                // A row matches when its first control shows the time and its second contains the
                // name shown for the lesson.
                Func<bool> listed = () => cal.flp_Lessons.Controls.Cast<Control>().Any(r => r.Controls[0].Text == "10:00-10:45" && r.Controls[1].Text.Contains("李明"));
                Assert.False(listed());
                Find<Button>(cal, "bt_NextWeek").PerformClick();
                // One press of next week moves the selected day seven days from today, that is, to
                // the lesson's day.
                Assert.Equal(day, cal._SeletectDayTime);
                Assert.True(listed());
                // Clicking any other day tile in the week strip selects that day, and the lesson
                // is no longer listed.
                var other = cal.Controls.Find("p_week", true)[0].Controls.OfType<TimeTableDayItemControl>().First(c => c.curDt != day);
                other.ItemClickHandler(other, EventArgs.Empty);
                Assert.Equal(other.curDt, cal._SeletectDayTime);
                Assert.False(listed());
            }
            finally
            {
                lock (host.State) host.State.lessons.Remove(lesson);
            }
        }

        [Fact]
        public void GateAndImAuthenticateAndASecondLoginElsewhereKicksOut()
        {
            // Kept so that only an alert opened after this point counts.
            FrmAlert before = Global.g_frmAlert;
            var frm = Login(UserType.teacher, "teacher", "teacher123");
            // Gate and IM authentication finish asynchronously after Login returns, so the test
            // polls for both.
            Assert.True(Until(() => Global.g_isGateAuthSuccess && Global.g_isImAuthSuccess, 15000));

            string token;
            // A fresh token for the same teacher; sending gate auth with it on another socket
            // makes the server kick out the app's connection.
            using (var wc = new System.Net.WebClient())
                token = (string)JObject.Parse(wc.UploadString(host.Url("teacher") + "/v1/users/sessions", "{\"username\":\"teacher\",\"password\":\"teacher123\"}"))["data"]["token"];
            using (var elsewhere = new System.Net.Sockets.TcpClient("127.0.0.1", host.GatePort))
            {
                ServerTests.Send(elsewhere.GetStream(), 4, 1, 101, new Gate.Auth { Token = token });
                // The alert must be a new instance, visible and with its handle created before
                // Invoke can run code on its thread.
                Assert.True(Until(() => Global.g_frmAlert is FrmAlert a && a != before && a.Visible && a.IsHandleCreated, 15000));
                FrmAlert alert = Global.g_frmAlert;
                string texts = null;
                // Runs on the alert's UI thread to read every control's text and click the
                // re-login button.
                alert.Invoke(new MethodInvoker(() =>
                {
                    texts = string.Join("|", alert.Controls.Cast<Control>().Select(c => c.Text));
                    alert.Controls.OfType<Button>().First(b => b.Text == "重新登录").PerformClick();
                }));
                Assert.Contains("E9001", texts);
                // After that click the main window is gone and the login window is shown again.
                Assert.True(Until(() => Global.g_frmMain == null, 15000));
                Assert.True(frm.Visible);
            }
        }
    }
}
