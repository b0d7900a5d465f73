/*
 * Shows one chosen period as date, weekday and start-end time, and raises its remove event with
 * that same stored period when the delete icon is clicked.
 */
using System;
using System.Windows.Forms;
using BralaRio.SynerelApi;

namespace BralaRio.View
{
    /// <summary>
    /// 已选课程列表中的一项：日期、星期和起止时间，带删除按钮
    /// </summary>
    public partial class TimeCourse : UserControl
    {
        public delegate void RemoveTimeCourseItemHandler(object sender, dateTimePeriod tp);
        public event RemoveTimeCourseItemHandler RemoveTimeCourseItemCallBack;

        /// <summary>
        /// Indexed by DayOfWeek cast to int, which runs from Sunday as 0 to Saturday as 6, so the
        /// array must start with Sunday.
        /// </summary>
        private static readonly string[] WeekNames = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };

        private dateTimePeriod timeCoursePeriod;
        public dateTimePeriod TimeCoursePeriod { get { return timeCoursePeriod; } }

        public TimeCourse(dateTimePeriod dtp)
        {
            InitializeComponent();
            timeCoursePeriod = dtp;
            lbl_course.Text = string.Format("{0} {1} {2}-{3}", dtp.beginTime.ToString("MM月dd日"), WeekNames[(int)dtp.beginTime.DayOfWeek],
                SubscribeFrm.getTimeShowFormat(dtp.beginTime), SubscribeFrm.getTimeShowFormat(dtp.endTime));
        }

        private void pic_delete_Click(object sender, EventArgs e)
        {
            // With no subscriber a click does nothing, and the row never removes itself; the owner
            // must do that.
            if (RemoveTimeCourseItemCallBack != null)
            {
                RemoveTimeCourseItemCallBack(this, timeCoursePeriod);
            }
        }
    }
}
