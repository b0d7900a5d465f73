/*
 * One reusable modal dialog for the booking flow: each Show method sets the icon and calls SetInfo
 * for the title, message and button texts, and the caller then shows the form and reads
 * DialogResult from the designer-wired buttons. An empty cancel text hides the cancel button and
 * centres OK. Show methods don't clear flp_teachers or move OK back, so a second call on the same
 * instance keeps those.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BralaRio.SynerelApi;

namespace BralaRio.View
{
    /// <summary>
    /// 约课的提示对话框：约课规则、确认预约、选择老师、合并课时、切换提示、失败提示、联系顾问。
    /// OK 为确定；规则页的“不同意”为 No；其余取消为 Cancel。
    /// </summary>
    public partial class SubscribeInfoFrm : Form
    {
        /// <summary>
        /// The teacher label picked in ShowSelectTea ("" when none).
        /// </summary>
        public string selectTeaName = "";

        public SubscribeInfoFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// cancelResult lets the rule dialog return No from its second button.
        /// </summary>
        private void SetInfo(string title, string msg, string okText, string cancelText, DialogResult cancelResult = DialogResult.Cancel)
        {
            lbl_title.Text = title;
            lbl_msg.Text = msg;
            bt_ok.Text = okText;
            bt_cancel.Text = cancelText;
            bt_cancel.DialogResult = cancelResult;
            // A dialog with one button centres it.
            bt_cancel.Visible = !string.IsNullOrEmpty(cancelText);
            if (!bt_cancel.Visible)
            {
                // Example: client width 448 and button width 110 give Left 169.
                bt_ok.Left = (this.ClientSize.Width - bt_ok.Width) / 2;
            }
        }

        /// <summary>
        /// The begin date is written as two-digit month and day; both times come from
        /// SubscribeFrm.getTimeShowFormat.
        /// </summary>
        private static string Period(dateTimePeriod p)
        {
            return p.beginTime.ToString("MM月dd日 ") + SubscribeFrm.getTimeShowFormat(p.beginTime) + "-" + SubscribeFrm.getTimeShowFormat(p.endTime);
        }

        public void ShowSubsrcibeRule(SubcribeConfig config)
        {
            StringBuilder sb = new StringBuilder();
            // Without all three sub-configs only the fixed fourth rule is shown. alConfig and
            // clConfig values are divided by 60 and truncated for the hours text, e.g. 150 shows
            // 2.
            if (config != null && config.alConfig != null && config.clConfig != null && config.ecrConfig != null)
            {
                sb.AppendFormat("1. 课程需至少提前{0}小时预约；\r\n", config.alConfig.after / 60);
                sb.AppendFormat("2. 上课前{0}小时内不能取消课程；\r\n", config.clConfig.after / 60);
                sb.AppendFormat("3. 上课前{0}分钟可进入教室，上课{1}分钟后未进入视为缺课；\r\n", config.ecrConfig.before, config.ecrConfig.after);
            }
            sb.Append("4. 每节课45分钟，预约成功后将冻结相应课时。");
            pic_icon.Image = Properties.Resources.约课说明;
            SetInfo("约课规则", sb.ToString(), "同意", "不同意", DialogResult.No);
        }

        public void ShowInfoComfirm(string teaName, List<dateTimePeriod> periods)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("老师：{0}\r\n", teaName);
            // periods must not be null; each period gets its own line below the teacher line.
            foreach (dateTimePeriod p in periods)
            {
                sb.AppendLine(Period(p));
            }
            pic_icon.Image = Properties.Resources.约课提醒;
            SetInfo("确认预约", sb.ToString(), "确认预约", "取消");
        }

        public void ShowSubsrcibeFial(string msg)
        {
            pic_icon.Image = Properties.Resources.约课失败;
            SetInfo("预约失败", msg, "知道了", "");
        }

        public void ShowSelectTea(Dictionary<string, string> teaDic)
        {
            pic_icon.Image = Properties.Resources.约课提醒;
            SetInfo("选择老师", "请选择要预约的老师：", "确定", "取消");
            // Checked is set before the handler is attached, so the first label is stored in
            // selectTeaName by hand. Only dictionary values are shown and stored, never keys. An
            // empty dictionary leaves selectTeaName unchanged.
            bool first = true;
            foreach (KeyValuePair<string, string> kv in teaDic)
            {
                RadioButton rb = new RadioButton();
                rb.Text = kv.Value;
                rb.AutoSize = true;
                rb.Font = lbl_msg.Font;
                rb.Checked = first;
                // Radio buttons in the same panel exclude each other, so only the newly checked
                // one updates selectTeaName.
                rb.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) selectTeaName = ((RadioButton)s).Text; };
                if (first) selectTeaName = kv.Value;
                first = false;
                flp_teachers.Controls.Add(rb);
            }
            flp_teachers.Visible = true;
        }

        public void ShowMerge2Course(dateTimePeriod first, dateTimePeriod second)
        {
            pic_icon.Image = Properties.Resources.约课合并课时;
            SetInfo("合并课时", string.Format("{0}\r\n{1}\r\n两节课相连，是否合并为一节连上2课时的课程？", Period(first), Period(second)), "合并", "不合并");
        }

        public void ShowMerge3Course(dateTimePeriod first, dateTimePeriod second, dateTimePeriod third)
        {
            pic_icon.Image = Properties.Resources.约课合并课时;
            SetInfo("合并课时", string.Format("{0}\r\n{1}\r\n{2}\r\n三节课相连，是否合并为一节连上3课时的课程？", Period(first), Period(second), Period(third)), "合并", "不合并");
        }

        public void ShowChangeClassHourOrTea(bool isTeacher)
        {
            pic_icon.Image = Properties.Resources.约课提醒;
            SetInfo("提示", string.Format("切换{0}将清空已选择的课程，是否继续？", isTeacher ? "老师" : "课程时长"), "继续", "取消");
        }

        public void ShowConnectConsultant()
        {
            pic_icon.Image = Properties.Resources.约课顾问图标;
            SetInfo("联系学习顾问", "请联系您的学习顾问为您绑定老师，绑定后即可在线约课。", "知道了", "");
        }

        private void pic_close_Click(object sender, EventArgs e)
        {
            // Always Cancel, even for the rule dialog whose cancel button reports No.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void pic_close_MouseEnter(object sender, EventArgs e)
        {
            pic_close.Image = Properties.Resources.约课关闭按钮悬停;
        }

        private void pic_close_MouseLeave(object sender, EventArgs e)
        {
            pic_close.Image = Properties.Resources.约课关闭按钮;
        }
    }
}
