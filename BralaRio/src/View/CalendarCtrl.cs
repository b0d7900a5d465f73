using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    /// <summary>
    /// The calendar tab of FrmMain: a week of TimeTableDayItemControl cells with the number of
    /// lessons of each day, and the lessons of the chosen day with the way into their classroom.
    /// </summary>
    public partial class CalendarCtrl : UserControl
    {
        /// <summary>The chosen day; RefreshStartAndEndTimeByAnchorTime shows its week.</summary>
        public DateTime _SeletectDayTime = DateTime.Today;
        /// <summary>Monday 00:00 of the shown week and the Monday after it.</summary>
        public DateTime _StartTime, _EndTime;

        private readonly TimeTableDayItemControl[] dayItems = new TimeTableDayItemControl[7];
        private List<TimeTableMeta> weekLessons = new List<TimeTableMeta>();

        public CalendarCtrl()
        {
            InitializeComponent();
            string[] weekNames = { "周一", "周二", "周三", "周四", "周五", "周六", "周日" };
            for (int i = 0; i < 7; i++)
            {
                Label lbl = new Label();
                lbl.Text = weekNames[i];
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.ForeColor = Color.FromArgb(153, 153, 153);
                lbl.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                lbl.SetBounds(i * 138, 0, 138, 24);
                p_week.Controls.Add(lbl);

                TimeTableDayItemControl item = new TimeTableDayItemControl();
                item.Location = new Point(i * 138, 24);
                int index = i;
                item.ItemClickHandler += (s, e) => SelectDay(dayItems[index].curDt);
                dayItems[i] = item;
                p_week.Controls.Add(item);
            }
            bt_Today.ForeColor = UIThemeColor.MainUIColor;
        }

        private void CalendarCtrl_Load(object sender, EventArgs e)
        {
            RefreshStartAndEndTimeByAnchorTime();
        }

        /// <summary>
        /// Shows the week of _SeletectDayTime: reads the timetable of that week from the role's
        /// backend, counts the lessons of each day and lists those of the chosen day.
        /// </summary>
        public void RefreshStartAndEndTimeByAnchorTime()
        {
            DateTime day = _SeletectDayTime.Date;
            _StartTime = day.AddDays(-(((int)day.DayOfWeek + 6) % 7));
            _EndTime = _StartTime.AddDays(7);
            lbl_Month.Text = _SeletectDayTime.ToString("yyyy年M月");

            long start = TimeHelper.GetTimeStampMs(_StartTime), end = TimeHelper.GetTimeStampMs(_EndTime);
            HttpResponseResult result = Global.utype == UserType.teacher ? TeacherFlatApi.GetTimetable(start, end) : FudaoBeApi.GetTimetable(start, end);
            weekLessons = new List<TimeTableMeta>();
            if (result != null && result.CurrentErrorType == ErrorCode.SUCCESS && result.finaleObj != null)
            {
                weekLessons = (List<TimeTableMeta>)result.finaleObj;
            }
            for (int i = 0; i < 7; i++)
            {
                DateTime dt = _StartTime.AddDays(i);
                int count = weekLessons.FindAll(l => l.StartTime.Date == dt).Count;
                // Every day of the shown week can be chosen, so each counts as in its own month.
                dayItems[i].RefreshDayInfo(dt, dt.Year, dt.Month, count);
            }
            SelectDay(day);
        }

        private void SelectDay(DateTime day)
        {
            _SeletectDayTime = day;
            foreach (TimeTableDayItemControl item in dayItems)
            {
                item.SetSelected(item.curDt.Date == day.Date);
            }
            lbl_DayLessons.Text = day.ToString("M月d日") + " 的课程";
            flp_Lessons.Controls.Clear();
            List<TimeTableMeta> lessons = weekLessons.FindAll(l => l.StartTime.Date == day.Date);
            lbl_NoLesson.Visible = lessons.Count == 0;
            foreach (TimeTableMeta lesson in lessons)
            {
                flp_Lessons.Controls.Add(CreateLessonRow(lesson));
            }
        }

        /// <summary>One lesson: time, the other side, the kind of lesson and the button into its classroom.</summary>
        private Control CreateLessonRow(TimeTableMeta lesson)
        {
            Panel row = new Panel();
            row.Size = new Size(flp_Lessons.Width - 25, 60);
            row.BackColor = Color.FromArgb(245, 245, 245);
            row.Margin = new Padding(0, 0, 0, 10);
            Font font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            string[] texts = { lesson.StartTime.ToString("HH:mm") + "-" + lesson.EndTime.ToString("HH:mm"), lesson.DisplayName, lesson.LessonTypeDesription, lesson.OnlineStatusDescription };
            int[] widths = { 140, 260, 140, 120 };
            int x = 20;
            for (int i = 0; i < texts.Length; i++)
            {
                Label lbl = new Label();
                lbl.Text = texts[i];
                lbl.Font = font;
                lbl.TextAlign = ContentAlignment.MiddleLeft;
                lbl.SetBounds(x, 0, widths[i], row.Height);
                row.Controls.Add(lbl);
                x += widths[i];
            }
            Button bt = new Button();
            bt.Text = "进入课堂";
            bt.Font = font;
            bt.FlatStyle = FlatStyle.Flat;
            bt.FlatAppearance.BorderSize = 0;
            bt.BackColor = UIThemeColor.MainUIColor;
            bt.ForeColor = Color.White;
            bt.Cursor = Cursors.Hand;
            bt.SetBounds(row.Width - 140, 12, 120, 36);
            bt.Click += (s, e) => EnterClass(lesson);
            row.Controls.Add(bt);
            return row;
        }

        /// <summary>Gets the classroom token of the lesson and enters its classroom in FrmMain's class tab.</summary>
        private void EnterClass(TimeTableMeta lesson)
        {
            HttpResponseResult result = Global.utype == UserType.teacher
                ? TeacherFlatApi.GetClassroomToken(lesson.studentId, (long)lesson.startTime)
                : FudaoBeApi.GetClassroomToken(lesson.teacherId, (long)lesson.startTime);
            EnterRoomResp resp = result == null ? null : result.finaleObj as EnterRoomResp;
            if (resp == null || string.IsNullOrEmpty(resp.lessonToken))
            {
                ToastShowControl.ShowToast(ToastType.Error, "进入课堂失败，请稍后重试", this, ShowLocation.CenterParent);
                return;
            }
            Global.g_lessonType = (SchedulingLessonType)lesson.lessonType;
            Global.g_peerName = lesson.DisplayName;
            Global.g_peerUserName = lesson.UserName;
            Global.g_peerId = lesson.UserId;
            // The scheduled slot: the board's end-of-class choice and tip count its 45-minute blocks.
            Global.g_startNormalTime = TimeHelper.ConvertLongToDateTime((long)lesson.startTime);
            Global.g_endNormalTime = TimeHelper.ConvertLongToDateTime((long)lesson.endTime);
            Global.g_frmMain.EnterClass(resp.lessonToken);
        }

        private void bt_PrevWeek_Click(object sender, EventArgs e)
        {
            _SeletectDayTime = _SeletectDayTime.AddDays(-7);
            RefreshStartAndEndTimeByAnchorTime();
        }

        private void bt_NextWeek_Click(object sender, EventArgs e)
        {
            _SeletectDayTime = _SeletectDayTime.AddDays(7);
            RefreshStartAndEndTimeByAnchorTime();
        }

        private void bt_Today_Click(object sender, EventArgs e)
        {
            _SeletectDayTime = DateTime.Today;
            RefreshStartAndEndTimeByAnchorTime();
        }
    }
}
