/*
 * One day cell of the booking date strip. It shows the weekday (or 明天 for tomorrow) over the MM-dd
 * date and colours itself from isSelected and isMouseIn. A click marks the cell selected and
 * passes its date to DateSelectedCallBack. The Designer wires the hover and click handlers to both
 * labels as well as the cell, so they fire wherever the pointer is.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    /// <summary>
    /// 约课日期条中的一天：星期和日期，选中时高亮
    /// </summary>
    public partial class DateItem : UserControl
    {
        public delegate void DateSelectedHandler(DateTime dateSelected);
        public event DateSelectedHandler DateSelectedCallBack;

        private static readonly string[] WeekNames = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };

        public DateTime CurDate;
        public bool isSelected = false;
        public bool isMouseIn = false;

        public DateItem(DateTime date)
        {
            InitializeComponent();
            // Only the date part is kept, so the comparison with DateTime.Today in
            // RefreshDateItemTime matches whatever time of day was passed in.
            CurDate = date.Date;
            RefreshDateItemTime(0);
        }

        /// <summary>
        /// Redraws the week day, the date and the selected or hover colour.
        /// </summary>
        public void RefreshDateItemTime(int state)
        {
            // DayOfWeek counts from Sunday as 0, which is why WeekNames starts with 周日; Wednesday
            // is 3 and gives 周三.
            lbl_week.Text = CurDate.Date == DateTime.Today.AddDays(1) ? "明天" : WeekNames[(int)CurDate.DayOfWeek];
            lbl_date.Text = CurDate.ToString("MM-dd");
            Color fore = isSelected ? Color.White : Color.FromArgb(51, 51, 51);
            // Selected takes precedence over hover, and hover over plain white.
            this.BackColor = isSelected ? Color.FromArgb(0xF4, 0x66, 0x4B) : (isMouseIn ? Color.FromArgb(255, 235, 230) : Color.White);
            lbl_week.ForeColor = fore;
            lbl_date.ForeColor = fore;
        }

        private void DateItem_Click(object sender, EventArgs e)
        {
            isSelected = true;
            RefreshDateItemTime(0);
            // The null check lets a cell with no subscribers still be clicked.
            if (DateSelectedCallBack != null)
            {
                DateSelectedCallBack(CurDate);
            }
        }

        private void DateItem_MouseEnter(object sender, EventArgs e)
        {
            isMouseIn = true;
            RefreshDateItemTime(0);
        }

        private void DateItem_MouseLeave(object sender, EventArgs e)
        {
            isMouseIn = false;
            RefreshDateItemTime(0);
        }
    }
}
