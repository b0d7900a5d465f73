/*
 * Collects a name, grade and subject for a trial-lesson booking and posts it in the background.
 * The constructor fills both drop-downs from the Grade and Subject enums, skipping the unknown
 * value, and keeps parallel lists so a selected index maps back to its enum value. On submit the
 * input is checked and the post runs on a BackgroundWorker. Its result is handled on the UI
 * thread: success clears the error and raises finishSubmitAppointment, and anything else shows the
 * server message or a fallback text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    /// <summary>
    /// 预约体验课（没有学习顾问、也没有绑定老师时）：填写姓名、年级、科目后提交
    /// </summary>
    public partial class SubscribeHomePage : UserControl
    {
        public delegate void FinishSubmitAppointmentHandler();
        /// <summary>
        /// Raised on the UI thread once the trial booking has been accepted.
        /// </summary>
        public event FinishSubmitAppointmentHandler finishSubmitAppointment;

        /// <summary>
        /// Filled in lockstep with cb_grade and cb_subject items, so adding combo items anywhere
        /// else would break the index lookup on submit.
        /// </summary>
        private List<Grade> grades = new List<Grade>();
        private List<Subject> subjects = new List<Subject>();

        public SubscribeHomePage()
        {
            InitializeComponent();
            foreach (Grade g in Enum.GetValues(typeof(Grade)))
            {
                if (g == Grade.UNKOWN) continue;
                grades.Add(g);
                cb_grade.Items.Add(EnumHelper.GetDescription(g));
            }
            foreach (Subject s in Enum.GetValues(typeof(Subject)))
            {
                if (s == Subject.UNKNOWN) continue;
                subjects.Add(s);
                cb_subject.Items.Add(EnumHelper.GetDescription(s));
            }
        }

        private void bt_submit_Click(object sender, EventArgs e)
        {
            if (tb_name.Text.Trim().Length == 0 || cb_grade.SelectedIndex < 0 || cb_subject.SelectedIndex < 0)
            {
                lbl_error.Text = "请填写姓名并选择年级和科目";
                return;
            }
            AppointmentsLightweight alw = new AppointmentsLightweight();
            alw.name = tb_name.Text.Trim();
            alw.grade = grades[cb_grade.SelectedIndex];
            alw.sbuject = subjects[cb_subject.SelectedIndex];
            // Stays disabled until the worker completes, so a second click can't post twice; it is
            // re-enabled on success and on failure alike.
            bt_submit.Enabled = false;
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, r) => { r.Result = FudaoBeApi.PostAppointmentsLightweight(alw); };
            bw.RunWorkerCompleted += (s, r) =>
            {
                bt_submit.Enabled = true;
                // If DoWork threw, reading r.Result would throw too, so an error becomes a null
                // result and gets the fallback message.
                HttpResponseResult result = r.Error == null ? r.Result as HttpResponseResult : null;
                if (result != null && result.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    lbl_error.Text = "";
                    if (finishSubmitAppointment != null)
                    {
                        finishSubmitAppointment();
                    }
                }
                else
                {
                    lbl_error.Text = result != null && !string.IsNullOrEmpty(result.msg) ? result.msg : "提交失败，请稍后再试";
                }
            };
            bw.RunWorkerAsync();
        }
    }
}
