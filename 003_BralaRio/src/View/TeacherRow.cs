using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.SynerelApi;

namespace BralaRio.View
{
    /// <summary>
    /// 老师列表的一行：头像、姓名、在线状态、科目学段、等级、教龄和评分
    /// </summary>
    public partial class TeacherRow : UserControl
    {
        public TeacherData teacherData;

        public TeacherRow(TeacherData data)
        {
            InitializeComponent();
            teacherData = data;
            lbl_name.Text = data.TeacherShowName;
            lbl_subject.Text = string.Format("{0}  {1}", data.SubjectStr, data.PeriodStr);
            lbl_level.Text = string.Format("{0}  教龄{1}年", data.levelText, data.teachingAge);
            lbl_score.Text = string.Format("评分 {0:0.0}", data.judgementScore);
            switch (data.OnlineStatus)
            {
                case TeacherOnlineStatus.ONLINE_FREE: lbl_online.Text = "在线"; lbl_online.ForeColor = Color.FromArgb(0x3C, 0xB3, 0x71); break;
                case TeacherOnlineStatus.ONLINE_BUSY: lbl_online.Text = "忙碌"; lbl_online.ForeColor = Color.FromArgb(0xF4, 0x66, 0x4B); break;
                default: lbl_online.Text = "离线"; lbl_online.ForeColor = Color.FromArgb(153, 153, 153); break;
            }
            // The avatar comes from its URL; the default head stays when there is none or it fails.
            if (!string.IsNullOrEmpty(data.avatar))
            {
                pic_Head.LoadAsync(data.avatar);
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
