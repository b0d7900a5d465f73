using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;
using FenvaTix.Core;
using FenvaTix.Core.ClassCall;

namespace BralaRio
{
    /// <summary>
    /// The calls of the main window. The question-and-answer call: a teacher is told of a student's call
    /// (FrmConnecting and the ring) and accepts or refuses it; a student calls a teacher. A call
    /// that gets through enters the class tab like a lesson of the calendar.
    /// </summary>
    public partial class FrmMain
    {
        /// <summary>
        /// The device check at the foot of the tabs (the help's "左下方的设备检测"), and, for a
        /// teacher, the students' calls.
        /// </summary>
        private void InitCalls()
        {
            Button bt = new Button();
            bt.Text = "设备检测";
            bt.Size = new Size(flp_Tabs.Width, 40);
            bt.Margin = new Padding(0, 40, 0, 0);
            bt.FlatStyle = FlatStyle.Flat;
            bt.FlatAppearance.BorderSize = 0;
            bt.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            bt.Cursor = Cursors.Hand;
            bt.Click += (s, e) => new DeviceDetectorPresenter(DetectSite.SETTINGS_SITE).ShowDetector();
            flp_Tabs.Controls.Add(bt);
            if (Global.utype == UserType.teacher)
            {
                YxFudao.OnReceiveCall(OnReceiveQACall);
            }
        }

        /// <summary>Teacher: a student's call (caller, JSON QAContent) comes in on the RTM thread.</summary>
        private void OnReceiveQACall(string callerId, string content)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                Global.PlayMedia(SysSettingBll.Instance.fudaoRingMusicFullPath);
                // The call listens from now on, so a student who hangs up before the answer
                // (StudentQAIsCanceled) closes the window and stops the ring.
                IClassCall call = YxFudao.AcceptQACall(callerId);
                FrmConnecting frm = new FrmConnecting(UserType.teacher, callerId, "答疑请求", "{0}同学申请答疑");
                SetQAClassCallResult(call, frm, (code, reason) =>
                {
                    Global.StopPlay();
                    ClientErrorHint.ShowAcceptQACallErrorFrm(code, reason);
                });
                frm.CloseFrmCallBack += type =>
                {
                    if (type == FrmConnecting.CloseType.OK)
                    {
                        call.Start(60000);
                        return;
                    }
                    // Refused or hung up: stopping the call answers the student with a refusal.
                    Global.StopPlay();
                    call.Stop();
                };
                Global.g_frmConnecting = frm;
                frm.Show();
            }));
        }

        /// <summary>Student: asks a teacher (user name) for a question-and-answer class.</summary>
        public void CallTeacher(string teacher)
        {
            IClassCall call = YxFudao.QACall(teacher);
            FrmConnecting frm = new FrmConnecting(UserType.student, teacher, "正在连线老师", "等待老师的应答可能需要几分钟，请稍后...");
            frm.CloseFrmCallBack += type => call.Stop();
            Global.g_frmConnecting = frm;
            frm.Show();
            SetQAClassCallResult(call, frm, ClientErrorHint.ShowQACallErrorFrm);
            call.Start(60000);
        }

        private void SetQAClassCallResult(IClassCall call, FrmConnecting frm, OnFail showError)
        {
            call.SetOnStartFail((errorCode, reason) =>
            {
                CloseConnecting(frm);
                showError(errorCode, reason);
            });
            call.SetOnStartSuccess(roomInfo =>
            {
                CloseConnecting(frm);
                Global.g_lessonToken = roomInfo.lessonToken;
                // The class chat's partner, as the calendar names it for a lesson.
                Global.g_peerUserName = Global.utype == UserType.teacher ? roomInfo.lessonInfo.studentUsername : roomInfo.lessonInfo.teacherUsername;
                OpenClassBoard(roomInfo);
            });
        }

        private static void CloseConnecting(FrmConnecting frm)
        {
            if (Global.g_frmConnecting == frm)
            {
                Global.g_frmConnecting = null;
            }
            if (!frm.IsDisposed)
            {
                frm.Close();
            }
        }
    }
}
