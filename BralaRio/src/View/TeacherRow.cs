using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.Properties;
using BralaRio.SynerelApi;
using FenvaTix.Core;

namespace BralaRio.View
{
    /// <summary>
    /// 老师列表的一行，列同表头：教师名称、教师账号、目标年级、擅长科目和操作（老师的在线状态，点击发起答疑）
    /// </summary>
    public partial class TeacherRow : UserControl
    {
        public TeacherData teacherData;

        public TeacherRow(TeacherData data)
        {
            InitializeComponent();
            teacherData = data;
            lbl_name.Text = data.TeacherShowName;
            lbl_account.Text = data.username;
            lbl_grade.Text = data.PeriodStr;
            lbl_subject.Text = data.SubjectStr;
            // The state's picture (a bound teacher's "2mine" one); its word keeps the state readable under the placeholder art.
            bool mine = data.boundRelationship != BoundRelationship.NOT_BOUND;
            switch (data.OnlineStatus)
            {
                case TeacherOnlineStatus.ONLINE_FREE: bt_call.Image = mine ? Resources.Switch3Online2mine : Resources.Switch1Online; bt_call.Text = "在线"; bt_call.ForeColor = Color.FromArgb(0x3C, 0xB3, 0x71); break;
                case TeacherOnlineStatus.ONLINE_BUSY: bt_call.Image = Resources.Switch4OnlineSpecial; bt_call.Text = "忙碌"; bt_call.ForeColor = Color.FromArgb(0xF4, 0x66, 0x4B); break;
                default: bt_call.Image = mine ? Resources.Switch2Offline2mine : Resources.Switch5Off; bt_call.Text = "离线"; bt_call.ForeColor = Color.FromArgb(153, 153, 153); break;
            }
            Image state = bt_call.Image;
            bt_call.MouseEnter += (s, e) => { if (data.OnlineStatus == TeacherOnlineStatus.ONLINE_FREE) bt_call.Image = Resources.Phonecall; };
            bt_call.MouseLeave += (s, e) => bt_call.Image = state;
        }

        /// <summary>操作: a teacher online and free is called; an offline one gives the Q&amp;A hint of it, a busy one nothing.</summary>
        private void bt_call_Click(object sender, EventArgs e)
        {
            ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_zxdy_Bkslx.ToString(), false);
            if (teacherData.OnlineStatus == TeacherOnlineStatus.ONLINE_FREE)
            {
                Global.g_peerId = teacherData.id;   // the teacher the Q&A rating names, as the calendar sets it for a lesson
                Global.g_frmMain.CallTeacher(teacherData.username);
            }
            else if (teacherData.OnlineStatus == TeacherOnlineStatus.OFFLINE)
            {
                ClientErrorHint.ShowQACallErrorFrm(ClassCallStartErrorCode.TeacherOffline, 0);
            }
        }

        private void TeacherRow_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                this.Width = this.Parent.Width - 20;
            }
        }
    }
}
