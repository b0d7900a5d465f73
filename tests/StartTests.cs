/*
 * Checks program start, login and the main window against the shared local server. The assembly
 * attribute replaces xUnit's framework with ProgramLogSetup, which configures log4net from the
 * program's XML config before any test runs. The start test invokes the non-public Program.Main
 * through reflection, with a timer closing the login window so that Main returns. The other tests
 * check the messages of failed logins, the student's tabs and calendar, the chat view and logout.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaRio;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// Before any test, as Program.Main does first: the program's log (BralaRio.LogManager) needs the appenders of its config.
[assembly: TestFramework("Tests.ProgramLogSetup", "Tests")]

namespace Tests
{
    /// <summary>The start, login and the main window's tabs and logout, against the local server.</summary>
    public class StartTests : IDisposable
    {
        static readonly Server.Host host = Server.Host.Shared;

        public void Dispose()
        {
            if (Global.g_frmMain != null) { Global.g_frmMain.isLogout = true; Global.g_frmMain.Close(); }
            if (Global.g_frmLogin != null) Global.g_frmLogin.Close();
        }

        [Fact]
        public void ProgramStartShowsLoginWindow()
        {
            bool shown = false;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            // Main blocks in its message loop until the login window closes; this timer, polling
            // every 200 ms, closes it once it is visible.
            timer.Tick += (s, e) =>
            {
                if (Global.g_frmLogin != null && Global.g_frmLogin.Visible) { shown = true; timer.Stop(); Global.g_frmLogin.Close(); }
            };
            timer.Start();
            typeof(FrmLogin).Assembly.GetType("BralaRio.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.True(shown);
        }

        static FrmLogin LoginWindow(UserType role, string user, string pwd)
        {
            var frm = new FrmLogin();
            Global.utype = role;
            frm.tb_UserName.Text = user;
            frm.tb_Password.Text = pwd;
            return frm;
        }

        [Fact]
        public void FailedLoginStaysWithItsMessage()
        {
            var frm = LoginWindow(UserType.teacher, "teacher", "wrong");
            Assert.False(frm.Login());
            // Failure messages are compared with the descriptions of LoginResult values, not with
            // fixed text.
            Assert.Equal(EnumHelper.GetDescription(LoginResult.NOT_MATCH, true), frm.lbl_Msg.Text);
            frm.tb_UserName.Text = "nobody";
            Assert.False(frm.Login());
            Assert.Equal(EnumHelper.GetDescription(LoginResult.NOT_FOUND, true), frm.lbl_Msg.Text);
            frm.tb_Password.Text = "";
            Assert.False(frm.Login());
            // An empty password gives a fixed prompt rather than a LoginResult description.
            Assert.Equal("请输入密码", frm.lbl_Msg.Text);
            // No failure, of any kind, opens a main window.
            Assert.Null(Global.g_frmMain);
        }

        [Fact]
        public void LoginOpensMainWindowWithRoleTabsAndLogoutReturns()
        {
            var frm = LoginWindow(UserType.student, "student", "student123");
            Assert.True(frm.Login());
            FrmMain main = Global.g_frmMain;
            Assert.True(main.Visible);
            Assert.Equal("2001", Global.g_userId);
            var tabs = new[] { "课表", "老师", "约课", "消息", "回放", "我的账户" };
            // Only the first six tabs are compared, in order; more may follow.
            Assert.Equal(tabs, main.flp_Tabs.Controls.Cast<Control>().Take(tabs.Length).Select(c => c.Text));
            // The seeded lesson, tomorrow 19:00-20:00, is listed on its day.
            main._CanlendarCtrl._SeletectDayTime = DateTime.Today.AddDays(1);
            // The selected day is set directly on the field, and the refresh is then called
            // explicitly.
            main._CanlendarCtrl.RefreshStartAndEndTimeByAnchorTime();
            Assert.Contains(main._CanlendarCtrl.flp_Lessons.Controls.Cast<Control>(), row => row.Controls[0].Text == "19:00-20:00");
            main.ShowTargetForm(ShowFrmType.ChatForm);
            Assert.Equal(ShowFrmType.ChatForm, main.CurrentFrmType);

            main.isLogout = true;
            // With isLogout set, this call leaves Global.g_frmMain null and the login window
            // visible again, as the asserts check.
            main.CloseOrReconnect();
            Assert.Null(Global.g_frmMain);
            Assert.True(frm.Visible);
        }
    }

    public class ProgramLogSetup : XunitTestFramework
    {
        /// <summary>
        /// Configure() with no arguments reads the log4net section of the running application's
        /// config file.
        /// </summary>
        public ProgramLogSetup(IMessageSink sink) : base(sink) { log4net.Config.XmlConfigurator.Configure(); }
    }
}
