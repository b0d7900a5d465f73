/*
 * A timetable cell stores its start as a time-of-day offset, so the same cell can be moved to
 * another shown day without losing its slot. Its state is two flags, bookable and selected, which
 * together set the colours and the cursor. A click toggles the selection and raises
 * CourseTimeSelectedCallback with a copy of the cell's period.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.SynerelApi;

namespace BralaRio.View
{
    /// <summary>
    /// 约课时间表的一个时段格：显示起止时间，可约时可点选，再点取消
    /// </summary>
    public partial class CourseItem : UserControl
    {
        public delegate void CourseTimeSelectedHandler(dateTimePeriod dtp, bool isCourseTimeSelect);
        public event CourseTimeSelectedHandler CourseTimeSelectedCallback;

        /// <summary>
        /// The cell's start as an offset from the shown day; cells before 5:00 belong to the next day.
        /// </summary>
        private TimeSpan offset;
        /// <summary>
        /// This object is mutated in place by RefreshCourseItemTimePeriod; the property exposes the
        /// live object, while the callback receives a copy.
        /// </summary>
        private dateTimePeriod courseItemTime = new dateTimePeriod();
        public dateTimePeriod CourseItemTime { get { return courseItemTime; } }
        public bool isSelected = false;
        public bool isAppropriate = false;

        public CourseItem(DateTime start, int classHours, bool appropriate)
        {
            InitializeComponent();
            offset = start.TimeOfDay;
            // A start of 2:30 gives an offset of 26:30, and the shown day below becomes the
            // previous day, so beginTime is the same instant.
            if (start.Hour < 5)
            {
                offset = offset.Add(TimeSpan.FromDays(1));
            }
            RefreshCourseItemTimePeriod(start.Hour < 5 ? start.Date.AddDays(-1) : start.Date, classHours);
            RefreshCourseItemStatus(appropriate, false);
        }

        /// <summary>
        /// Moves the cell to the given day; a lesson lasts classHours periods of 45 minutes.
        /// </summary>
        public void RefreshCourseItemTimePeriod(DateTime date, int classHours)
        {
            courseItemTime.beginTime = date.Date.Add(offset);
            // Two class hours give 90 minutes: a cell beginning at 19:00 ends at 20:30.
            courseItemTime.endTime = courseItemTime.beginTime.AddMinutes(45 * classHours);
            lbl_time.Text = SubscribeFrm.getTimeShowFormat(courseItemTime.beginTime) + "-" + SubscribeFrm.getTimeShowFormat(courseItemTime.endTime);
        }

        public void RefreshCourseItemStatus(bool appropriate, bool selected)
        {
            isAppropriate = appropriate;
            isSelected = selected;
            // Selection takes priority in the colours, so a selected cell looks the same whether
            // or not it is bookable.
            if (selected)
            {
                this.BackColor = Color.FromArgb(0xF4, 0x66, 0x4B);
                lbl_time.ForeColor = Color.White;
            }
            else if (appropriate)
            {
                this.BackColor = Color.White;
                lbl_time.ForeColor = Color.FromArgb(51, 51, 51);
            }
            else
            {
                this.BackColor = Color.FromArgb(242, 242, 242);
                lbl_time.ForeColor = Color.FromArgb(204, 204, 204);
            }
            // The hand cursor marks cells that a click can change: bookable ones, or selected ones
            // that can be unselected.
            this.Cursor = appropriate || selected ? Cursors.Hand : Cursors.Default;
        }

        private void CourseItem_Click(object sender, EventArgs e)
        {
            // A slot that can't be booked can only be unselected.
            if (!isAppropriate && !isSelected)
            {
                return;
            }
            // The bookable flag is kept, and only the selection flips.
            RefreshCourseItemStatus(isAppropriate, !isSelected);
            if (CourseTimeSelectedCallback != null)
            {
                CourseTimeSelectedCallback(new dateTimePeriod() { beginTime = courseItemTime.beginTime, endTime = courseItemTime.endTime }, isSelected);
            }
        }
    }
}
