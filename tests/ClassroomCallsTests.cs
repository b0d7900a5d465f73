/*
 * The file runs a Q&A call on a host that this class starts for itself. The teacher side
 * initialises YxFudao, waits on the Online listener for its RT login, and registers a call handler
 * that accepts and starts the answering call. StudentCall builds the student side as a
 * QAClassCall, and other test classes reuse it. A first call to "teacher" must fail, and a second
 * call to teacher_li must put both sides in one session.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FenvaTix.Core;
using FenvaTix.Core.ClassCall;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The Q&A call between a student and a teacher over the local server and its RTM hub.</summary>
    public class ClassroomCallsTests
    {
        static readonly Server.Host host = Server.Host.Start(null, true);

        // The teacher (YxFudao, told of calls by OnReceiveCall) accepts the student's call and both
        // join the one Q&A lesson. A call to the teacher the student is bound to formally is refused.
        [Fact]
        public void QACallAcceptedEntersBoth()
        {
            // The RTC base URL and the RTM hub are pointed at this host for both sides.
            FenvaTix.LorroRo.rtcUrl = host.Url("rtc");
            Environment.SetEnvironmentVariable("RTM_HUB", "127.0.0.1:" + host.RtmPort);
            // These strings become tokens for the named users on the host.
            lock (host.State)
            {
                host.State.tokens["qa-t"] = host.State.UserByName("teacher_li");
                host.State.tokens["qa-s"] = host.State.UserByName("student");
            }
            var control = new Control();
            control.CreateControl();
            // Each run gets a fresh temp directory for the core's files.
            string dir = Path.Combine(Path.GetTempPath(), "callstests-" + Guid.NewGuid().ToString("N"));
            YxFudao.Init(new UserInfo(UserTypeCore.Teacher, "teacher_li", "qa-t", "T"), new FudaoConfig(dir, dir), null);
            var online = new Online();
            YxFudao.RTLogin().AddOnRTLoginListener(online);
            Assert.True(Until(() => online.Ok, 15000));

            string content = null;
            JoinRoomResult teacherRoom = null;
            // The handler records the call text, marks the teacher online, accepts the call and
            // starts it with a 20 s limit.
            YxFudao.OnReceiveCall((caller, text) =>
            {
                content = text;
                SynerelRtcApi.PostUserOnline("qa-t");
                IClassCall answer = YxFudao.AcceptQACall(caller);
                answer.SetOnStartSuccess(r => teacherRoom = r);
                answer.Start(20000);
            });

            JoinRoomResult studentRoom = null;
            ClassCallStartErrorCode? error = null;
            // Overriding the default teacher with "teacher" yields BOTH_BIND.
            StudentCall(control, "qa-s", r => studentRoom = r, (code, reason) => error = code, "teacher");
            Assert.True(Until(() => error != null, 10000));
            Assert.Equal(ClassCallStartErrorCode.BOTH_BIND, error);
            error = null;
            StudentCall(control, "qa-s", r => studentRoom = r, (code, reason) => error = code);
            Assert.True(Until(() => studentRoom != null && teacherRoom != null, 20000), "error " + error);
            Assert.Equal(teacherRoom.sessionId, studentRoom.sessionId);
            Assert.Equal("student", studentRoom.lessonInfo.studentUsername);
            // The call text carries the student's UserInfo value "S".
            Assert.Contains("\"S\"", content);

        }

        /// <summary>
        /// This marks the token online and then starts a student call bound to the control's UI
        /// thread, so the control needs a created handle. The call is returned so callers can Stop
        /// it.
        /// </summary>
        internal static IClassCall StudentCall(Control control, string token, OnSuccess success, OnFail fail, string teacher = "teacher_li")
        {
            SynerelRtcApi.PostUserOnline(token);
            var student = new UserInfo(UserTypeCore.Student, "student", token, "S");
            var call = new QAClassCall(new YxRTMImpl("fudao", student), new UIThread(control), student, teacher);
            call.SetOnStartSuccess(success);
            call.SetOnStartFail(fail);
            call.Start(20000);
            return call;
        }

        /// <summary>
        /// Only login success sets Ok. The field is volatile because the test polls it while the
        /// listener sets it.
        /// </summary>
        class Online : OnRTStateChangedListener
        {
            public volatile bool Ok;
            public void OnRTLoginSuccess() { Ok = true; }
            public void OnRTLoginFail(LoginErrorCode errorCode, int reason) { }
            public void OnRTReconnected() { }
            public void OnRTDisconnected() { }
            public void OnRTBanned() { }
            public void OnRTKickout() { }
        }
    }
}
