/*
 * Checks the program's API layer against the shared local test server. It covers teacher and
 * student logins that fill Global, with the error codes for a wrong password, and a call retried
 * after the server forgets the session. It also covers the remembered login written to User.ini
 * and read back by Global.Init. A module initializer configures log4net before any test runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BralaRio;
using BralaRio.SynerelApi;
using Xunit;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The compiler finds this attribute by its full name alone, so declaring it here is enough for
    /// ConfigureLog to run when the test module loads.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests
{
    static class ProgramSetup
    {
        /// <summary>
        /// As Program.Main does first, log4net is set up before any test touches the program
        /// (LogManager takes its first appender when first used). It reads the config file itself:
        /// under Mono, once System.Web is loaded, ConfigurationManager no longer reads the file.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void ConfigureLog()
        {
            // The path comes from the AppDomain's setup information, that is, the test assembly's
            // own config file.
            log4net.Config.XmlConfigurator.Configure(new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
        }
    }

    /// <summary>The API layer against the local server and the remembered login.</summary>
    public class ApiProgramTests
    {
        static UserLoginSessionData Session(string user, string pwd, int userType)
        {
            return new UserLoginSessionData { username = user, password = pwd, userType = userType, deviceType = 3 };
        }

        [Fact]
        public void LoginFillsGlobalAndAWrongPasswordGives1007()
        {
            // Reading Shared only makes sure the local server exists before any API call; the
            // value itself is not used.
            var unused = Server.Host.Shared;
            var resp = new LoginSessionResponseData();
            Assert.True(TeacherFlatApi.SetTeacherFlatSession(Session("teacher", "teacher123", 2), ref resp));
            Assert.Equal("teacher", Global.g_userName);
            Assert.Equal(resp.id, Global.g_userId);
            Assert.False(string.IsNullOrEmpty(Global.g_token));
            // The same resp is passed again, so the next assertion sees the code from this failed
            // call.
            Assert.False(TeacherFlatApi.SetTeacherFlatSession(Session("teacher", "wrong", 2), ref resp));
            Assert.Equal((int)ErrorCode.NOT_MATCH, resp.code);

            Assert.True(FudaoBeApi.SetSession(Session("student", "student123", 1), ref resp));
            Assert.Equal("student", Global.g_userName);
            Assert.False(FudaoBeApi.SetSession(Session("student", "wrong", 1), ref resp));
            Assert.Equal(1007, resp.code);
        }

        [Fact]
        public void ACallAnsweredWith1101LogsInAgainAndIsRetried()
        {
            var server = Server.Host.Shared;
            Global.g_oLoginSessionData = Session("teacher", "teacher123", 2);
            // Emptying the server's sessions makes the remembered token unknown, so the call must
            // log in again with g_oLoginSessionData; Assert.Single below confirms exactly one new
            // session.
            lock (server.State) server.State.sessions.Clear();
            var result = TeacherFlatApi.GetGateServeList();
            Assert.Equal(ErrorCode.SUCCESS, result.CurrentErrorType);
            Assert.Equal("127.0.0.1:" + server.GatePort, ((List<GateObj>)result.finaleObj)[0].address);
            lock (server.State) Assert.Single(server.State.sessions);
        }

        [Fact]
        public void InitAndSaveInitDataKeepTheRememberedUser()
        {
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // Pointing XDG_CONFIG_HOME at a fresh temp folder keeps Init and SaveInitData away
            // from any real config; the finally block restores the old value.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                Global.Init();
                Global.g_loginName = "student";
                Global.g_loginPwd = "student123";
                Global.b_remPwd = true;
                Global.b_autoLogin = false;
                Global.utype = UserType.student;
                Global.SaveInitData();
                // These fields are reset so that the second Init must reload every value from
                // User.ini.
                Global.g_loginName = Global.g_loginPwd = null;
                Global.b_remPwd = false;
                Global.utype = UserType.teacher;

                Global.Init();
                Assert.Equal("student", Global.g_loginName);
                Assert.Equal("student123", Global.g_loginPwd);
                Assert.True(Global.b_remPwd);
                Assert.False(Global.b_autoLogin);
                Assert.Equal(UserType.student, Global.utype);
                Assert.True(File.Exists(Path.Combine(home, "aifudao", "User.ini")));
                // The password is saved, but not as plain text.
                Assert.DoesNotContain("student123", File.ReadAllText(Path.Combine(home, "aifudao", "User.ini")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            }
        }
    }
}
