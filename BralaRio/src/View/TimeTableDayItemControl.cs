/*
 * Draws one calendar day cell: a day number, or a single marker character for today, with an
 * optional class count beneath it, colored by month membership, weekend and highlight state.
 * RefreshDayInfo and SetSelected store strings and flags and then invalidate the panel, whose
 * Paint handler reads that shared state to draw. Mouse enter and leave toggle a circular
 * highlight, and a click selects the cell and forwards to ItemClickHandler, but all three react
 * only for days inside the displayed month.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    public partial class TimeTableDayItemControl : UserControl
    {
        Color SelectedBackGroundColor = UIThemeColor.MainUIColor;
        Color SelectedFontColor = Color.White;

        Color DayNumFontDefaultColor = Color.FromArgb(255, 51, 51, 51);
        Color ClassNumFontDefaultColor = UIThemeColor.MainUIColor;

        Color NoneThisMonthColor = Color.FromArgb(255, 217, 217, 217);
        Color WeekendDayNumFontColor = Color.FromArgb(255, 153, 153, 153);
        Font DayNumFont = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
        Font ClassNumFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);

        string dayString = "";
        string classNumString = "";
        public bool IsCurCtrlHasBeenSelected;
        public bool IsDayInSelectedMon = true;
        /// <summary>
        /// Paint draws the circle from this flag alone; hover and selection both set it, while
        /// IsCurCtrlHasBeenSelected records only selection so MouseLeave can tell whether to keep
        /// the circle.
        /// </summary>
        bool _IsShowEcliseBackGround; //是否显示椭圆形背景色 

        public DateTime curDt;
        /// <summary>
        /// Compares only year, month and day against the clock at each read, so any time of day in
        /// curDt is ignored.
        /// </summary>
        public bool IsToday
        {
            get
            {
                if (this.curDt.Year == DateTime.Now.Year && this.curDt.Month == DateTime.Now.Month && this.curDt.Day == DateTime.Now.Day)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// A plain delegate field rather than an event; it is invoked with the panel as sender.
        /// </summary>
        public EventHandler ItemClickHandler;
        public TimeTableDayItemControl()
        {
            InitializeComponent();

            //双缓冲 
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// For example classnum 3 yields "3节", while 0 or a negative count yields an empty string
        /// so no class line is drawn; a dt outside selectedyear/selectedmon greys the cell and
        /// disables hover and click.
        /// </summary>
        public void RefreshDayInfo(DateTime dt, int selectedyear, int selectedmon, int classnum)
        {
            this.curDt = dt;

            DateTime now = DateTime.Now;


            if (curDt.Year == now.Year && curDt.Month == now.Month && curDt.Day == now.Day)
            {
                this.dayString = "今";
            }
            else
            {
                this.dayString = curDt.Day.ToString();
            }

            if (classnum > 0)
            {
                this.classNumString = classnum + "节";
            }
            else
            {
                this.classNumString = "";
            }

            if (dt.Month == selectedmon && dt.Year == selectedyear)
            {
                //如果日期属于当前显示的月份 
                this.IsDayInSelectedMon = true;
            }
            else
            {
                this.IsDayInSelectedMon = false;
            }

            // Only the panel is invalidated because it fills the control and all drawing happens
            // in its Paint handler.
            this.pB_Info.Invalidate();
        }

        /// <summary>
        /// Sets both flags together, so SetSelected(false) removes the circle even while the
        /// pointer is over the cell.
        /// </summary>
        public void SetSelected(bool val)
        {
            this.IsCurCtrlHasBeenSelected = val;
            this._IsShowEcliseBackGround = val;

            this.pB_Info.Invalidate();
        }

        public void RefreshPB()
        {
            this.pB_Info.Invalidate();
        }

        private void TimeTableDayItemControl_SizeChanged(object sender, EventArgs e)
        {

        }

        private void pB_Info_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn while both strings are empty, as before the first RefreshDayInfo
            // call.
            if (string.IsNullOrEmpty(dayString) && string.IsNullOrEmpty(classNumString))
            {
                return;
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            SizeF dayNumSizeF = e.Graphics.MeasureString(dayString, DayNumFont);

            // Stays zero-sized when there is no class text so the class position below can still
            // be computed.
            SizeF classNumSizeF = new SizeF(0, 0);

            if (!string.IsNullOrEmpty(classNumString))
            {
                classNumSizeF = e.Graphics.MeasureString(classNumString, ClassNumFont);
            }

            float topmargin = 5f;
            // The day text is centered and lifted by topmargin; on the default 138x88 panel a
            // 24x22 text lands at (57, 28), and the class text sits directly under it.
            PointF dayNumPointF = new PointF((this.pB_Info.Width - dayNumSizeF.Width) / 2, (this.pB_Info.Height - dayNumSizeF.Height) / 2 - topmargin);
            PointF classNumPointF = new PointF((this.pB_Info.Width - classNumSizeF.Width) / 2, dayNumPointF.Y + dayNumSizeF.Height);

            if (this.IsDayInSelectedMon)
            {
                if (_IsShowEcliseBackGround)
                {
                    Pen edgepen = new Pen(SelectedBackGroundColor);
                    Brush backbrush = new SolidBrush(SelectedBackGroundColor);

                    // A 44-pixel circle centered on the panel; at 138x88 the rectangle is (47, 22,
                    // 44, 44).
                    int r = 22;

                    Rectangle rec = new Rectangle(this.pB_Info.Width / 2 - r, this.pB_Info.Height / 2 - r, 2 * r, 2 * r);
                    e.Graphics.DrawEllipse(edgepen, rec);
                    e.Graphics.FillEllipse(backbrush, rec);


                    Brush dayNumBrush = new SolidBrush(SelectedFontColor);
                    e.Graphics.DrawString(dayString, DayNumFont, dayNumBrush, dayNumPointF);

                    if (!String.IsNullOrEmpty(classNumString))
                    {
                        e.Graphics.DrawString(classNumString, ClassNumFont, dayNumBrush, classNumPointF);
                    }
                }
                else
                {
                    Brush dayNumBrush = new SolidBrush(DayNumFontDefaultColor);
                    Brush classNumBrush = new SolidBrush(ClassNumFontDefaultColor);
                    // Today's marker is drawn in the theme color, reusing the class brush, and
                    // skips the weekend check.
                    if (this.dayString == "今")
                    {
                        //绘制主UI色 

                        e.Graphics.DrawString(dayString, DayNumFont, classNumBrush, dayNumPointF);
                    }
                    else
                    {
                        // Weekend day numbers use a lighter grey than weekdays.
                        if (this.curDt.DayOfWeek == DayOfWeek.Sunday || this.curDt.DayOfWeek == DayOfWeek.Saturday)
                        {
                            //如果是周六周日，显示浅灰色 

                            dayNumBrush = new SolidBrush(WeekendDayNumFontColor);
                        }

                        e.Graphics.DrawString(dayString, DayNumFont, dayNumBrush, dayNumPointF);
                    }

                    if (!String.IsNullOrEmpty(classNumString))
                    {
                        e.Graphics.DrawString(classNumString, ClassNumFont, classNumBrush, classNumPointF);
                    }
                }
            }
            else
            {
                // Days outside the displayed month use one light color for both lines and never
                // get the circle, even if the flag is set.
                Brush brush = new SolidBrush(NoneThisMonthColor);
                e.Graphics.DrawString(dayString, DayNumFont, brush, dayNumPointF);

                if (!String.IsNullOrEmpty(classNumString))
                {
                    e.Graphics.DrawString(classNumString, ClassNumFont, brush, classNumPointF);
                }
            }
        }

        private void pB_Info_MouseEnter(object sender, EventArgs e)
        {
            // Hover has no effect on days outside the displayed month.
            if (!this.IsDayInSelectedMon)
            {
                return;
            }
            else
            {
                this._IsShowEcliseBackGround = true;
                this.pB_Info.Invalidate();
            }

        }

        private void pB_Info_MouseLeave(object sender, EventArgs e)
        {
            if (!this.IsDayInSelectedMon)
            {
                return;
            }
            else
            {
                // A selected cell keeps its circle after the pointer leaves.
                if (!this.IsCurCtrlHasBeenSelected)
                {
                    this._IsShowEcliseBackGround = false;
                }

                this.pB_Info.Invalidate();
            }
        }

        private void pB_Info_Click(object sender, EventArgs e)
        {
            if (!this.IsDayInSelectedMon)
            {
                return;
            }
            else
            {
                // Selection is applied before the handler runs, so the handler already sees
                // IsCurCtrlHasBeenSelected as true.
                this.SetSelected(true);

                if (this.ItemClickHandler != null)
                {
                    this.ItemClickHandler.Invoke(sender, e);
                }
            }
        }
    }
}
