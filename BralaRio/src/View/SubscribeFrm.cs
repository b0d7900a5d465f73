/*
 * Lets a student choose lesson slots with one of their bound teachers and submit them as a booking
 * request. On load it fetches the booking config, the follow-up contact, the bound teachers and
 * the student's 90-day timetable. Choosing a teacher fetches that teacher's timetable and free
 * periods on a background worker. All of these are grouped by date into dictionaries, then copied
 * into per-day lists for the date picked in the seven-day strip. refreshTimeTable redraws a 4x5
 * grid of hourly or half-hourly slots from those lists and the slots already chosen, which are
 * kept in saveIntergeTimeList or saveHalfTimeList and shown in the flow panel, with optional
 * merging of neighbouring one-unit slots; submitting posts both lists, sorted, to the server.
 */
using CCWin;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.SynerelApi;
using BralaRio.ValvoLia;
using BralaRio.UtilityHelper;
using BralaRio.Properties;

namespace BralaRio.View
{
    public partial class SubscribeFrm : UserControl
    {
        public delegate void refreshSubcribeFreezeValueHandler();
        /// <summary>
        /// Process-wide hook, called with no arguments after a booking request succeeds. Being
        /// static, it is shared by every SubscribeFrm instance, and it is skipped when null.
        /// </summary>
        public static refreshSubcribeFreezeValueHandler refreshSubcribeFreezeCallBack;
        /// <summary>
        /// Booking rules, replaced or defaulted by getSubcribeConfig on load. alConfig.after, in
        /// minutes, is the minimum lead time: the date strip starts at now plus that delay, and
        /// slots starting no more than that many minutes from now are drawn unavailable.
        /// </summary>
        public SubcribeConfig subcribeConfig = new SubcribeConfig();
        

        //选中的老师ID
        string curSelectTeaID = "";
        //课程时长
        ClassHours curClassHours = ClassHours.HOUR_ONE;

        //当前选择的课程日期
        DateTime curSelectDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        //周计数器
        int weekCount = 0;

        //当前的整小时模式，半小时模式
        bool isIntegerTime = true;

        //保存选中的时段，用于刷新选中状态
        List<dateTimePeriod> saveSelectedTimeLsit = new List<dateTimePeriod>();
        //保存整小时的时段
        List<dateTimePeriod> saveIntergeTimeList = new List<dateTimePeriod>();
        //保存半小时的时段
        List<dateTimePeriod> saveHalfTimeList = new List<dateTimePeriod>();

        //跟进人的信息
        public FollowerInfo followinfo = new FollowerInfo();
        //老师的信息
        List<RelationshipInfo> relationInfo = new List<RelationshipInfo>();
        //跟进的老师信息字典
        public Dictionary<string, string> teaDic = new Dictionary<string, string>();

        //是否需要检查相连课程合并
        bool isWantToMerge = true;

        /// <summary>
        /// Overlay shown while teacher data loads. It is put up by teacher selection and removed in
        /// bgGetTeaDicWorker_RunWorkerCompleted, or at once when a teacher change is cancelled.
        /// </summary>
        OpaqueCommand opCmd = new OpaqueCommand();

        //是否需要显示规则说明
        bool isNeedShowRuleFrm = false;
        //是否需要显示新手引导
        bool isNeedShowGuideFrm = false;
        //预约规则显示大窗体
        SubscrebeRuleFrm RuleFrm = null;
        //约课失败次数
        int subcribeFailTime = 0;
        /// <summary>
        /// Created by ShowUserGuide and closed in closeGuideFrmCallback; null until the guide has
        /// been shown once.
        /// </summary>
        SubcribeGuideParent guidefrm;//指导窗口

        #region 学生上课时间字典
        //学生上课时间字典
        Dictionary<DateTime, List<timePeriod>> stuTimeTableDic = new Dictionary<DateTime, List<timePeriod>>();
        #endregion

        #region 老师上课时间字典
        //老师上课时间字典
        Dictionary<DateTime, List<timePeriod>> TeaTimeTableDic = new Dictionary<DateTime, List<timePeriod>>();
        #endregion

        #region 老师空闲时间字典
        //老师空闲时间字典
        Dictionary<DateTime, List<timePeriod>> TeaFreeTimeDic = new Dictionary<DateTime, List<timePeriod>>();
        #endregion

        #region 每天的学生课表时间
        //学生每天上课的时间表
        List<timePeriod> stuTimeTableList = new List<timePeriod>();
        #endregion

        #region 老师每天上课的时间表
        //老师每天上课的时间表
        List<timePeriod> teaTableTimeList = new List<timePeriod>();
        #endregion

        #region 老师每天空闲的时间表
        //老师每天空闲的时间表
        List<timePeriod> teaFreeTimeList = new List<timePeriod>();
        #endregion

        /// <summary>
        /// Its DoWork only marshals back to the UI thread to show the modal teacher chooser, so
        /// that the completion handler can act on the choice; created in SubscribeFrm_Load.
        /// </summary>
        private BackgroundWorker bgShowSelectTeaFrm;
        public SubscribeFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the config must be loaded before InitUi because InitDateTlp reads
        /// alConfig.after to pick the first date, and both workers must exist before the
        /// teacher-selection paths run. The last two calls select the two-unit lesson length. No
        /// slot is chosen yet, so this goes straight to GoToFirstDay; no teacher data is loaded
        /// either, so isAppropriateTime finds no free period and every slot is drawn unavailable
        /// until a teacher is chosen.
        /// </summary>
        private void SubscribeFrm_Load(object sender, EventArgs e)
        {
            getSubcribeConfig();

            InitUi();

            // Lesson-length choices are the Description texts of each ClassHours value, in enum
            // order; timeList_ItemSelectedCallBack maps the chosen text back to a value by
            // comparing the same descriptions.
            List<object> dataSource = new List<object>();
            //下拉框显示课程时长
            foreach (ClassHours work in Enum.GetValues(typeof(ClassHours)))
            {
                dataSource.Add(BralaRio.UtilityHelper.EnumHelper.GetDescription(work));
            }
            timeList1.AddLessonImgShowItemToList(dataSource);

            //获取跟进人信息和学生绑定老师信息
            GetFollowAndRelationInfo();

            //是否显示规则
            isNeedShowRuleFrm = CheckShowRuleFrm();

            //是否需要显示新手引导
            isNeedShowGuideFrm = Global.g_frmMain.CheckNeedToShowGuide(ShowFrmType.Subscribe);

            //请求学生课表信息
            getStuTableTimeDictionary();

            // Subscribed after both lists are filled. The teacher handler treats the reported
            // item's text as one of the display strings built by combineTeaInfo and stored in
            // teaDic.
            teacherList1.ItemSelectedCallBack += teacherList_ItemSelectedCallBack;
            timeList1.ItemSelectedCallBack += timeList_ItemSelectedCallBack;

            // bgGetTeaDicWorker loads the chosen teacher's timetable and free periods off the UI
            // thread; its completion handler clears the chosen slots and redraws from the first
            // bookable day.
            bgGetTeaDicWorker = new BackgroundWorker();
            bgGetTeaDicWorker.DoWork += bgGetTeaDicWorker_DoWork;
            bgGetTeaDicWorker.RunWorkerCompleted += bgGetTeaDicWorker_RunWorkerCompleted;

            bgShowSelectTeaFrm = new BackgroundWorker();
            bgShowSelectTeaFrm.DoWork += bgShowSelectTeaFrm_DoWork;
            bgShowSelectTeaFrm.RunWorkerCompleted += bgShowSelectTeaFrm_RunWorkerCompleted;

            // The handler matches descriptions, so the text is passed rather than the enum value;
            // the label is then set by hand so the drop-down shows the same choice.
            timeList_ItemSelectedCallBack(EnumHelper.GetDescription(ClassHours.HOUR_TWO));
            timeList1.lbl_SeletedItemName.Text = EnumHelper.GetDescription(ClassHours.HOUR_TWO);

        }

        /// <summary>
        /// The strip starts at week zero, so there is no previous week to go to. The seven date
        /// items and both slot grids are built once here; later navigation only relabels and
        /// re-times these controls.
        /// </summary>
        void InitUi()
        {
            btn_lastweek.Visible = false;
            InitDateTlp();
            InitTimeTlp();
            InitHalfTimeTlp();
        }
        void getSubcribeConfig()
        {
            // On success the server's object replaces the default config. Otherwise fixed defaults
            // are used: alConfig.after is 1440 minutes, which InitDateTlp, GoToFirstDay and
            // refreshTimeTable read, while clConfig.after of 120 and ecrConfig before and after of
            // 30 are only passed on to the rule dialog in this class.
            HttpResponseResult result = FudaoBeApi.GetAppointmentLessonConfig();
            if (result.CurrentErrorType == HttpResponseError.Success&&result.finaleObj!=null)
            {
                subcribeConfig =( SubcribeConfig)result.finaleObj;
            }
            else
            {
                subcribeConfig.alConfig = new AboutSubcribeConfig();
                subcribeConfig.clConfig = new CancelSubcribeClassConfig();
                subcribeConfig.ecrConfig = new EnterClassConfig();
                subcribeConfig.alConfig.after = 60 * 24;
                subcribeConfig.clConfig.after = 60 * 2;
                subcribeConfig.ecrConfig.after = 30;
                subcribeConfig.ecrConfig.before = 30;
            }
        }
        /// <summary>
        /// Public but meant to run once: teaDic.Add throws ArgumentException on a key already
        /// present, so a second call, or two bound teachers with the same id, fails. The follower
        /// fields are copied one by one into the followinfo object created with the control rather
        /// than replacing it; on failure followinfo keeps its constructed values, and
        /// showExperienceFrm reads its id.
        /// </summary>
        public void GetFollowAndRelationInfo()
        {
            //跟进人信息
            HttpResponseResult result1 = FudaoBeApi.GetFollowerInfo();
            if (result1.CurrentErrorType == HttpResponseError.Success)
            {
                result1.finaleObj = JsonHelper.DeserializeJsonObj<FollowerInfo>(result1.data.ToString());
                
                followinfo.id = ((FollowerInfo)result1.finaleObj).id;
                followinfo.name = ((FollowerInfo)result1.finaleObj).name;
                followinfo.phone = ((FollowerInfo)result1.finaleObj).phone;
                followinfo.type = ((FollowerInfo)result1.finaleObj).type;

            }
            else
            {
                System.Console.WriteLine("学生获取跟进人信息失败...");
                LogManager.WriteError("学生获取跟进人信息失败...");
            }

            //学生绑定老师信息
            Relationship rs = new Relationship();
            HttpResponseResult result2 =FudaoBeApi.GetRelationshipInfo(rs);
            if (result2.CurrentErrorType == HttpResponseError.Success&&result2.finaleObj!=null)
            {
                relationInfo = (List<RelationshipInfo>)result2.finaleObj;
                List<object> obj = new List<object>();
                // With no bound teachers both the drop-down and teaDic stay empty.
                // CheckShowTeaSelectFrm then returns at once, and showExperienceFrm shows the
                // trial page or one of the hints instead of teacher selection.
                if (relationInfo.Count == 0)
                {
                    return;
                }
                for(int i = 0 ; i < relationInfo.Count; i++)
                {
                    // teaDic maps teacher id to display string. Selection later scans the values
                    // for the chosen text, so if two teachers produce the same string, whichever
                    // entry the dictionary enumerates first is taken.
                    teaDic.Add(relationInfo[i].id, combineTeaInfo(relationInfo[i]));
                    obj.Add(combineTeaInfo(relationInfo[i]));
                    
                }
                teacherList1.AddLessonImgShowItemToList(obj);
                
            }
            else
            {
                LogManager.WriteError("获取学生的绑定老师信息失败");
            }
        }
        /// <summary>
        /// Display text is the Subject description, then familyName, then a fixed suffix; the
        /// numeric subject is cast to Subject before its description is looked up.
        /// </summary>
        string combineTeaInfo(RelationshipInfo info)
        {
            string str = "";
            
            str = EnumHelper.GetDescription((Subject)info.subject) + info.familyName + "老师";

            return str;
        }
       
        /// <summary>
        /// True only when the request succeeds, a flag object comes back and isReserved is set; any
        /// failure counts as not booked.
        /// </summary>
        bool checkSubscribe()
        {
            HttpResponseResult result = FudaoBeApi.GetStuAppointmentInfo();
            if (result.CurrentErrorType == HttpResponseError.Success&&result.finaleObj!=null)
            {
                StuAppointmentFlag flag = (StuAppointmentFlag)result.finaleObj;
                if (flag == null) { return false; }
                if (flag.isReserved) { return true; }
                else { return false; }
            }
            else { return false; }
        }

        /// <summary>
        /// Picks what to show first. No follower and no bound teacher leads to the trial booking
        /// page, or to the submitted hint when checkSubscribe reports a booking. A follower without
        /// teachers gets the no-teacher hint. With teachers it runs the guide, the rule dialog or
        /// teacher selection, in that priority. The three conditions are mutually exclusive: the
        /// first two need zero teachers and differ on whether followinfo.id is null.
        /// </summary>
        void showExperienceFrm()
        {
            this.BringToFront();
            if (followinfo == null || relationInfo == null) { return; }
            //判断是否没有跟进人 且 也没有老师绑定信息
            if (followinfo.id == null && relationInfo.Count == 0)
            {
                bool isSubscribed = checkSubscribe();
                //判断体验课是否已经预约过
                if (!isSubscribed)
                {
                    SubscribeHomePage page = new SubscribeHomePage();
                    // After the trial page reports a submission, a hint overlay is docked over
                    // this control and switched to its submitted state.
                    page.finishSubmitAppointment += () =>
                    {
                        SubscribeHomePageHint hint = new SubscribeHomePageHint();
                        hint.Parent = this;
                        hint.Dock = DockStyle.Fill;
                        hint.BringToFront();
                        hint.ShowSubscribeSubmitted();

                    };
                    page.Parent = this;
                    page.Dock = DockStyle.Fill;
                    page.BringToFront();
                }
                else
                {
                    SubscribeHomePageHint hint = new SubscribeHomePageHint();
                    hint.Parent = this;
                    hint.Dock = DockStyle.Fill;
                    hint.BringToFront();
                    hint.ShowSubscribeSubmitted();
                }

            }
            if(followinfo.id!=null&& relationInfo.Count == 0)
            {
                SubscribeHomePageHint hint = new SubscribeHomePageHint();
                hint.Parent = this;
                hint.Dock = DockStyle.Fill;
                hint.BringToFront();
                hint.ShowNoTeacherBind(followinfo);
            }
            if (relationInfo.Count!=0)
            {
                
                // isNeedShowGuideFrm is cleared right after the guide opens, so a later call goes
                // on to the rule or teacher step; closeGuideFrmCallback continues the chain when
                // the guide closes. isNeedShowRuleFrm is left for ShowRuleFrm to clear once the
                // rules are accepted.
                if (isNeedShowGuideFrm)
                {
                    ShowUserGuide();
                    isNeedShowGuideFrm = false;
                }
                else if (isNeedShowRuleFrm)
                {
                    ShowRuleFrm();
                }
                else
                {
                    CheckShowTeaSelectFrm();
                }
                
            }
        }

        /// <summary>
        /// Re-runs the decision of what to show, re-enables merge prompts, and pushes the rule
        /// panel behind the grid if it was opened.
        /// </summary>
        public void CheckShowFrmHint()
        {
            showExperienceFrm();
            isWantToMerge = true;
            if (RuleFrm != null)
            {
                RuleFrm.SendToBack();
            }
        }
        /// <summary>
        /// True when the server has no notify entries, when no entry has type
        /// CLASS_APPOINTMENT_RULE, or when that entry's isNeed is set. False when that entry's
        /// isNeed is clear or the request fails. The first matching entry decides, and later
        /// entries of the same type are not looked at.
        /// </summary>
        public bool CheckShowRuleFrm()
        {
            bool flag = false;
            BasicInfo_Be be = new BasicInfo_Be();
            HttpResponseResult result = FudaoBeApi.GetBasicInfo();
            if (result.CurrentErrorType == HttpResponseError.Success&&result.finaleObj!=null)
            {
                be = (BasicInfo_Be)result.finaleObj;
                if (be == null) { return false;}
                if(be.notify.Count == 0) { return true;}
                else
                {
                    for (int i = 0; i < be.notify.Count; i++)
                    {
                        if (be.notify[i].type == OneTimeNotifyType.CLASS_APPOINTMENT_RULE)
                        {
                            if (be.notify[i].isNeed) { return true; }
                            else { return false; }
                        }
                    }
                }
                return true;
            }
            return flag;
        }
        
        /// <summary>
        /// Modal rule dialog. OK records acceptance with PutNotify and goes on to teacher selection
        /// only if that request succeeds; the flag is cleared on OK either way, so
        /// showExperienceFrm will not show the dialog again. No switches the main window to the
        /// calendar view. Any other result does nothing.
        /// </summary>
        public void ShowRuleFrm()
        {
            this.BringToFront();
            SubscribeInfoFrm frm = new SubscribeInfoFrm();
            frm.ShowSubsrcibeRule(subcribeConfig);
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                HttpResponseResult result = FudaoBeApi.PutNotify();
                if (result.CurrentErrorType == HttpResponseError.Success)
                {
                    CheckShowTeaSelectFrm();
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_xzls_Qd.ToString());
                }
                isNeedShowRuleFrm = false;
            }
            else if (frm.DialogResult == DialogResult.No)
            {
                Global.g_frmMain.ShowTargetForm(ShowFrmType.Calendar);
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_ykgz_Jj.ToString());
            }
        }
        /// <summary>
        /// With no teachers it does nothing. With one teacher it selects whatever the teacher label
        /// currently shows and redraws at once. With several it starts bgShowSelectTeaFrm and puts
        /// up the overlay; the worker's Invoke waits for the UI thread, which is busy until this
        /// method returns, so the overlay is in place before the chooser opens. If the worker is
        /// already running, no second chooser is queued.
        /// </summary>
        public void CheckShowTeaSelectFrm()
        {
            this.BringToFront();
            if (teaDic.Count == 0) { return; }
            if (teaDic.Count == 1)
            {
                teacherList_ItemSelectedCallBack(teacherList1.lbl_SeletedItemName.Text);
                this.BringToFront();
                refreshTimeTable();
            }
            else
            {
                if (!bgShowSelectTeaFrm.IsBusy)
                {
                    bgShowSelectTeaFrm.RunWorkerAsync();
                }
                opCmd.ShowOpaqueLayer(this, 200, true, "正在获取数据...");
            }
        }

        /// <summary>
        /// Runs on a pool thread only long enough to Invoke itself on the UI thread, because the
        /// modal dialog must be shown from the UI thread with this control as owner; the worker
        /// thread blocks in Invoke until the dialog closes. The result is OK_ followed by the
        /// chosen teacher name, or NO_X for any other dialog result.
        /// </summary>
        private void bgShowSelectTeaFrm_DoWork(object sender, DoWorkEventArgs e)
        {
            MethodInvoker mi = null;
            if (this.InvokeRequired)
            {
                mi = () =>
                {
                    this.bgShowSelectTeaFrm_DoWork(sender, e);
                };
                this.Invoke(mi);
                return;
            }

            SubscribeInfoFrm frm = new SubscribeInfoFrm();
            frm.ShowSelectTea(teaDic);
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                string str = "OK_" + frm.selectTeaName.ToString();
                e.Result = str;
            }
            else
            {
                string str = "NO_X";
                e.Result = str;
            }
        }

        /// <summary>
        /// Splits the result on underscores. OK plus a name gives exactly two parts and selects
        /// that teacher; a name containing an underscore gives more parts and matches neither
        /// branch. NO sends the user to the calendar, anchored at the current time.
        /// </summary>
        private void bgShowSelectTeaFrm_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string str = (string)e.Result;
            List<string> strList = new List<string>(str.Split('_'));
            if (strList[0] == "OK" && strList.Count == 2)
            {
                // An empty name leaves the current teacher in place and only brings this control
                // forward.
                if (strList[1] != "")
                {
                    teacherList1.lbl_SeletedItemName.Text = strList[1];
                    teacherList_ItemSelectedCallBack(strList[1]);
                }
                this.BringToFront();
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_xzls_Qd.ToString());
            }
            else if (strList[0] == "NO")
            {
                Global.g_frmMain.ShowTargetForm(ShowFrmType.Calendar);
                if (Global.g_frmMain._CanlendarCtrl != null)
                {
                    Global.g_frmMain._CanlendarCtrl._SeletectDayTime = DateTime.Now;
                    Global.g_frmMain._CanlendarCtrl.RefreshStartAndEndTimeByAnchorTime();
                }
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_xzls_Qx.ToString());
            }
        }

        /// <summary>
        /// The first date is the date part of now plus alConfig.after minutes; e.g. with 1440
        /// minutes at 20:30, the strip starts tomorrow. Items go into columns 0 to 6 in order, so
        /// Controls[i] is the i-th day, which the week buttons, the date handler and GoToFirstDay
        /// rely on.
        /// </summary>
        void InitDateTlp()
        {
            if (subcribeConfig != null && subcribeConfig.alConfig != null)
            {
                curSelectDate = DateTime.Now.AddMinutes(subcribeConfig.alConfig.after).Date;
            }
            for (int i = 0; i < 7; i++)
            {
                DateItem item = new DateItem(curSelectDate.AddDays(i));
                if (i == 0)
                {
                    item.isSelected = true;
                }
                item.Name = string.Format("dateitem_{0}", i);
                item.Anchor = AnchorStyles.None;
                item.DateSelectedCallBack += dateitem_DateSelectedCallBack;
                tlp_DateFLow.Controls.Add(item, i, 0);
            }
            
        }

        /// <summary>
        /// Shifts all seven items forward one week without changing curSelectDate or the slot grid;
        /// items whose new date differs from curSelectDate lose their highlight. weekCount is
        /// capped: after the 13th shift it reaches 13, the button hides, and any further click
        /// returns, so the strip can move at most 13 weeks past its first week.
        /// </summary>
        private void btn_nextweek_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_Ycfy.ToString());
            if (weekCount > 12)
            {
                return;
            }
            for (int i = 0; i < 7; i++)
            {
                DateItem item = tlp_DateFLow.Controls[i] as DateItem;
                item.CurDate = item.CurDate.AddDays(7);
                if (item.CurDate != curSelectDate)
                {
                    item.isSelected = false;
                    item.isMouseIn = false;
                }
                item.RefreshDateItemTime(0);
            }
            weekCount++;
            btn_lastweek.Visible = true;
            if (weekCount > 12)
            {
                btn_nextweek.Visible = false;
            }
        }
        /// <summary>
        /// Hover swaps in the highlighted arrow image, and MouseLeave puts the normal image back.
        /// </summary>
        private void btn_nextweek_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) { return; }

            btn_nextweek.Image = Resources.约课右箭头悬停;
        }
        private void btn_nextweek_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) { return; }

            btn_nextweek.Image = Resources.约课右箭头常态;
        }
        /// <summary>
        /// Mirror of the next-week handler: it shifts back seven days, re-highlights the item that
        /// lands on curSelectDate, shows the next-week button again, and hides itself once
        /// weekCount is back at zero.
        /// </summary>
        private void btn_lastweek_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_Zcfy.ToString());
            if (weekCount == 0)
            {
                return;
            }
            for (int i = 0; i < 7; i++)
            {
                DateItem item = tlp_DateFLow.Controls[i] as DateItem;
                item.CurDate = item.CurDate.AddDays(-7);
                if (item.CurDate != curSelectDate)
                {
                    item.isSelected = false;
                    item.isMouseIn = false;
                }
                else
                {
                    item.isSelected = true;
                }
                item.RefreshDateItemTime(0);
            }
            weekCount--;
            btn_nextweek.Visible = true;
            if (weekCount == 0)
            {
                btn_lastweek.Visible = false;
            }
        }

        /// <summary>
        /// Same hover swap as the next-week arrow, using the left-arrow images.
        /// </summary>
        private void btn_lastweek_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            btn_lastweek.Image = Resources.约课左箭头悬停;
        }
        private void btn_lastweek_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            btn_lastweek.Image = Resources.约课左箭头常态;
        }


        /// <summary>
        /// Called by a date item when it is clicked. The loop clears only the items whose date
        /// differs, leaving the clicked item's state as it is. The per-day lists are rebuilt from
        /// the dictionaries before the redraw, because refreshTimeTable reads only those lists.
        /// </summary>
        private void dateitem_DateSelectedCallBack(DateTime dateSelected)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_Djrq.ToString());
            for (int i = 0; i < 7; i++)
            {
                DateItem item = tlp_DateFLow.Controls[i] as DateItem;
                if (item.CurDate != dateSelected)
                {
                    item.isSelected = false;
                    item.isMouseIn = false;
                }
                item.RefreshDateItemTime(0);
            }
            curSelectDate = dateSelected;
           

            //获取学生的课表信息
            getCurDatetStuTableTime(curSelectDate);
            //获取老师的课表信息
            getCurDateTeaTableTime(curSelectDate);
            //获取老师的空闲信息
            getCurDateTeaFreeTime(curSelectDate);

            refreshTimeTable();
        }

        /// <summary>
        /// Returns to the first bookable day: tomorrow by default, or now plus alConfig.after when
        /// the config has one. It then resets the week counter, rebuilds the per-day lists, and
        /// relabels the strip with consecutive days from that date, the first one selected. Used
        /// after a teacher or lesson-length change.
        /// </summary>
        private void GoToFirstDay()
        {
            //重置过程
            curSelectDate = DateTime.Now.Date.AddDays(1);
            if (subcribeConfig != null && subcribeConfig.alConfig != null)
            {
                curSelectDate = DateTime.Now.AddMinutes(subcribeConfig.alConfig.after).Date;
            }
            weekCount = 0;
            btn_lastweek.Visible = false;

            //获取学生的课表信息
            getCurDatetStuTableTime(curSelectDate);
            //获取老师的课表信息
            getCurDateTeaTableTime(curSelectDate);
            //获取老师的空闲信息
            getCurDateTeaFreeTime(curSelectDate);


            for (int i = 0; i < 7; i++)
            {
                DateItem item = tlp_DateFLow.Controls[i] as DateItem;
                item.CurDate = curSelectDate.AddDays(i);
                if (item.CurDate != curSelectDate)
                {
                    item.isSelected = false;
                    item.isMouseIn = false;
                }
                if (i == 0)
                {
                    item.isSelected = true;
                }
                item.RefreshDateItemTime(0);
            }
            refreshTimeTable();
        }

        /// <summary>
        /// Builds the whole-hour grid for tomorrow from 05:00. A cell's offset in hours is
        /// row*5+col, so rows read across: row 0 holds 05:00 to 09:00 and row 3 holds 20:00 to
        /// 00:00 of the next day; e.g. row 3, col 2 is 5+17 = 22:00. Cells are added column by
        /// column, so a cell's Controls index is col*4+row, which the selection redraw in
        /// refreshTimeTable inverts. refreshTimeTable later moves every cell onto curSelectDate.
        /// </summary>
        void InitTimeTlp()
        {
            DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1).AddHours(5);
            for (int col = 0; col < tableTimes.ColumnCount; col++)
            {
                for (int row = 0; row < tableTimes.RowCount; row++)
                {
                    DateTime start = dt.AddHours(row * tableTimes.ColumnCount + col);
                    CourseItem courseItem = new CourseItem(start, (int)curClassHours, true);
                    courseItem.Name = string.Format("c{0}", dt.Hour);
                    courseItem.Anchor = AnchorStyles.None;
                    courseItem.CourseTimeSelectedCallback += courseitem_CourseTimeSelectedCallback;
                    tableTimes.Controls.Add(courseItem, col, row);
                }
            }
            // Both grids fill the same panel, and z-order decides which one is visible; whole-hour
            // mode is the default.
            tableTimes.BringToFront();
        }
        /// <summary>
        /// Same layout shifted by 30 minutes, so cells run from 05:30 to 00:30, and this grid
        /// starts hidden behind the whole-hour one.
        /// </summary>
        void InitHalfTimeTlp()
        {
            DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1).AddHours(5).AddMinutes(30);
            for (int col = 0; col < HalfTableTimes.ColumnCount; col++)
            {
                for (int row = 0; row < HalfTableTimes.RowCount; row++)
                {
                    DateTime start = dt.AddHours(row * HalfTableTimes.ColumnCount + col);
                    CourseItem courseItem = new CourseItem(start, (int)curClassHours, true);
                    courseItem.Name = string.Format("c{0}", dt.Hour);
                    courseItem.Anchor = AnchorStyles.None;
                    courseItem.CourseTimeSelectedCallback += courseitem_CourseTimeSelectedCallback;
                    HalfTableTimes.Controls.Add(courseItem, col, row);
                }
            }
            HalfTableTimes.SendToBack();
        }


        /// <summary>
        /// Called by a cell when it is toggled. Selecting always adds the raw cell period to
        /// saveSelectedTimeLsit, which only drives highlighting. The period to submit goes to
        /// saveIntergeTimeList or saveHalfTimeList, by the current mode, and gets a TimeCourse in
        /// the flow panel. Deselecting goes through removeInCourseItemTable, which may split a
        /// merged block. Every path ends with a redraw.
        /// </summary>
        private void courseitem_CourseTimeSelectedCallback(dateTimePeriod dtp, bool isCourseTimeSelect)
        {
            if (isCourseTimeSelect)
            {
                dateTimePeriod saveDateTime = new dateTimePeriod();
                saveDateTime.beginTime = dtp.beginTime;
                saveDateTime.endTime = dtp.endTime;

                saveSelectedTimeLsit.Add(saveDateTime);

                bool isMerged = false;


                List<dateTimePeriod> mergelist = new List<dateTimePeriod>();
                // Merging only applies to one-unit lessons. mergelist includes the new slot, so
                // two entries mean one neighbour and three mean neighbours on both sides. E.g.
                // saved 09:00 and 11:00, then clicking 10:00, gives [09:00, 10:00, 11:00], and on
                // OK one entry from 09:00 to 11:15 (3 x 45 minutes).
                if (curClassHours == ClassHours.HOUR_ONE && isWantToMerge)
                {
                    mergelist = mergeCourseTime(dtp);

                    if (mergelist != null && mergelist.Count > 1)
                    {
                        if (mergelist.Count == 2)
                        {
                            SubscribeInfoFrm frm = new SubscribeInfoFrm();
                            frm.ShowMerge2Course(mergelist[0], mergelist[1]);
                            frm.ShowDialog(this);
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                mergeCourseTimeInFlp(mergelist);
                                isMerged = true;
                            }
                        }
                        else if (mergelist.Count == 3)
                        {
                            SubscribeInfoFrm frm = new SubscribeInfoFrm();
                            frm.ShowMerge3Course(mergelist[0], mergelist[1], mergelist[2]);
                            frm.ShowDialog(this);
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                mergeCourseTimeInFlp(mergelist);
                                isMerged = true;

                            }
                        }
                    }
                    // Merge declined, or no neighbour found: the slot is saved on its own.
                    if (!isMerged && isWantToMerge)
                    {
                        dateTimePeriod dp = new dateTimePeriod();
                        dp.beginTime = dtp.beginTime;
                        dp.endTime = dtp.endTime;
                        if (isIntegerTime)
                        {
                            saveIntergeTimeList.Add(dp);
                        }
                        else
                        {
                            saveHalfTimeList.Add(dp);
                        }
                        TimeCourse tc = new TimeCourse(dp);
                        tc.Margin = new Padding(40, 5, 5, 5);
                        tc.RemoveTimeCourseItemCallBack += removeInFlp;
                        flp_TimeCourseFlow.Controls.Add(tc);
                    }
                }
                // Lessons longer than one unit, or merging switched off, skip the merge check.
                // This condition is the exact complement of the block above, so each selection is
                // saved by exactly one of the two paths.
                if (!isWantToMerge || curClassHours != ClassHours.HOUR_ONE)
                {
                    dateTimePeriod dp = new dateTimePeriod();
                    dp.beginTime = dtp.beginTime;
                    dp.endTime = dtp.endTime;
                    if (isIntegerTime)
                    {
                        saveIntergeTimeList.Add(dp);
                    }
                    else
                    {
                        saveHalfTimeList.Add(dp);
                    }
                    TimeCourse tc = new TimeCourse(dp);
                    tc.Margin = new Padding(40, 5, 5, 5);
                    tc.RemoveTimeCourseItemCallBack += removeInFlp;
                    flp_TimeCourseFlow.Controls.Add(tc);
                }
            }
            else
            {
                // Deselecting removes the matching flow entry and saved periods, splitting a
                // merged block when needed.
                removeInCourseItemTable(dtp);
            }
            refreshTimeTable();
        }



        /// <summary>
        /// Two passes. The first moves every cell of the visible grid onto curSelectDate with the
        /// current length, and marks it available only if it starts more than alConfig.after
        /// minutes from now and passes isAppropriateTime. isAppropriateTime rejects anything
        /// overlapping a saved slot, so a chosen cell comes out unavailable there; the second pass
        /// therefore re-marks the cells in saveSelectedTimeLsit as available and selected.
        /// </summary>
        void refreshTimeTable()
        {
            if (isIntegerTime)
            {
                for (int col = 0; col < tableTimes.ColumnCount; col++)
                {
                    for (int row = 0; row < tableTimes.RowCount; row++)
                    {
                        // row*5+col runs through every index from 0 to 19 exactly once over the
                        // 4x5 grid, so each cell is refreshed even though this order differs from
                        // the order the cells were added in.
                        CourseItem item = tableTimes.Controls[row * 5 + col] as CourseItem;
                        item.RefreshCourseItemTimePeriod(curSelectDate, (int)curClassHours);

                        bool isAppropriate = false;
                        bool isSelected = false;

                        TimeSpan ts = item.CourseItemTime.beginTime - DateTime.Now;
                        int ims = (int)ts.TotalMinutes;

                        // Lead-time rule: e.g. with after at 1440 and now 10:00, a cell at 09:00
                        // tomorrow is 1380 minutes away and is disabled, while 11:00 tomorrow
                        // (1500 minutes) goes on to the conflict checks.
                        if (ims <= subcribeConfig.alConfig.after)
                        {
                            isAppropriate = false;
                            isSelected = false;
                        }
                        else
                        {
                            isAppropriate = isAppropriateTime(getTimePeriodFromDate(item.CourseItemTime), stuTimeTableList, teaTableTimeList, teaFreeTimeList, saveIntergeTimeList, saveHalfTimeList);
                            isSelected = false;
                        }
                        item.RefreshCourseItemStatus(isAppropriate, isSelected);

                    }
                }
            }
            else
            {
                for (int col = 0; col < HalfTableTimes.ColumnCount; col++)
                {
                    for (int row = 0; row < HalfTableTimes.RowCount; row++)
                    {
                        CourseItem item = HalfTableTimes.Controls[row * 5 + col] as CourseItem;
                        item.RefreshCourseItemTimePeriod(curSelectDate, (int)curClassHours);

                        bool isAppropriate = false;
                        bool isSelected = false;

                        int ims = (int)(item.CourseItemTime.beginTime - DateTime.Now).TotalMinutes;

                        if (ims <= subcribeConfig.alConfig.after)
                        {
                            isAppropriate = false;
                            isSelected = false;
                        }
                        else
                        {
                            isAppropriate = isAppropriateTime(getTimePeriodFromDate(item.CourseItemTime), stuTimeTableList, teaTableTimeList, teaFreeTimeList, saveIntergeTimeList, saveHalfTimeList);
                            isSelected = false;
                        }
                        item.RefreshCourseItemStatus(isAppropriate, isSelected);
                    }
                }
            }
            for (int i = 0; i < saveSelectedTimeLsit.Count; i++)
            {

                // A chosen slot belongs to the shown day if it starts on that date at any hour but
                // 00:00, or at 00:00 on the next date, since the grid's last cell is the midnight
                // after the shown day.
                if (((saveSelectedTimeLsit[i].beginTime.Date == curSelectDate.Date) && (saveSelectedTimeLsit[i].beginTime.Hour != 0)) || ((saveSelectedTimeLsit[i].beginTime.Hour == 0) && (saveSelectedTimeLsit[i].beginTime.Date == curSelectDate.AddDays(1))))
                {
                    // The whole-hour grid draws only slots starting on the hour and the half-hour
                    // grid only those starting at :30, so slots chosen in the other mode stay
                    // saved but are not drawn.
                    if (isIntegerTime)
                    {
                        if (saveSelectedTimeLsit[i].beginTime.Minute != 0) { continue; }
                    }
                    else
                    {
                        if (saveSelectedTimeLsit[i].beginTime.Minute != 30) { continue; }
                    }

                    // Only slots chosen with the current length are drawn: the span in minutes
                    // divided by 45, truncated, must equal the ClassHours integer value; e.g. 90
                    // minutes gives 2.
                    TimeSpan ts = (saveSelectedTimeLsit[i].endTime - saveSelectedTimeLsit[i].beginTime);
                    int timeSpan = ts.Hours * 60 + ts.Minutes;
                    if ((int)((double)timeSpan / 45) == (int)curClassHours)
                    {
                        // Inverts the cell layout: offset = hour - 5, plus 24 for 00:00, then row
                        // = offset / 5, col = offset % 5, and index = col*4 + row. E.g. 14:00
                        // gives offset 9, row 1, col 4, index 17; 00:00 gives offset 19, row 3,
                        // col 4, index 19.
                        int tmphour;
                        if (saveSelectedTimeLsit[i].beginTime.Hour - 5 >= 0)
                        {
                            tmphour = saveSelectedTimeLsit[i].beginTime.Hour - 5;
                        }
                        else
                        {
                            tmphour = saveSelectedTimeLsit[i].beginTime.Hour - 5 + 24;
                        }
                        int tmpW = tmphour / 5;
                        int tmpH = tmphour % 5;
                        int tmpSum = tmpH * 4 + tmpW;

                        CourseItem item;
                        if (isIntegerTime)
                        {
                            item = tableTimes.Controls[tmpSum] as CourseItem;
                        }
                        else
                        {
                            item = HalfTableTimes.Controls[tmpSum] as CourseItem;
                        }
                        item.RefreshCourseItemTimePeriod(curSelectDate, (int)curClassHours);

                        item.RefreshCourseItemStatus(true, true);

                    }
                }
            }

        }

        /// <summary>
        /// Both radio buttons share this handler, and CheckedChanged also fires for the button
        /// being cleared, so only the one becoming checked acts. Switching mode only swaps grid
        /// z-order and redraws; slots chosen in either mode stay saved.
        /// </summary>
        void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            SkinRadioButton btn = sender as SkinRadioButton;
            if (btn.Name == "RBtn_Integer" && btn.Checked)
            {
                //整小时
                Console.WriteLine("\n 整点上课 \n");
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_Zd.ToString());
                isIntegerTime = true;
                tableTimes.BringToFront();
                refreshTimeTable();
            }
            else if (btn.Name == "RBtn_Half" && btn.Checked)
            {
                //半小时
                Console.WriteLine("\n 半点上课 \n");
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_Bd.ToString());
                isIntegerTime = false;
                HalfTableTimes.BringToFront();
                refreshTimeTable();
            }
        }

       
        /// <summary>
        /// The rule panel is created once, docked over the whole control, and after that only
        /// raised; CheckShowFrmHint pushes it back.
        /// </summary>
        private void lbl_ShowRuleFrm_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_Ykgz.ToString());
            if (RuleFrm == null)
            {
                RuleFrm = new SubscrebeRuleFrm();
                RuleFrm.Parent = this;
                RuleFrm.Dock = DockStyle.Fill;
                RuleFrm.BringToFront();
            }
            else
            {
                RuleFrm.BringToFront();
            }
        }

        /// <summary>
        /// Opens the consultant-contact dialog modally; its result is not used.
        /// </summary>
        private void lb_consultant_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_yk_lxbdls_Qd.ToString());
            SubscribeInfoFrm frm = new SubscribeInfoFrm();
            frm.ShowConnectConsultant();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Collects copies of both saved lists, sorts them by start time, and returns silently when
        /// nothing is chosen. After the user confirms, the request is posted on a new
        /// BackgroundWorker, and its completion runs on the UI thread, where it can show dialogs.
        /// The teacher id comes from curSelectTeaID, and the name shown in the dialog from the
        /// teacher label.
        /// </summary>
        private void bt_upload_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_Tj.ToString());
            
            List<dateTimePeriod> uploadlist = new List<dateTimePeriod>();

            for (int i = saveHalfTimeList.Count - 1; i >= 0; i--)
            {
                dateTimePeriod dp = new dateTimePeriod();
                dp.beginTime = saveHalfTimeList[i].beginTime;
                dp.endTime = saveHalfTimeList[i].endTime;
                uploadlist.Add(dp);
            }

            for (int i = saveIntergeTimeList.Count - 1;i >=0; i--)
            {
                dateTimePeriod dp = new dateTimePeriod();
                dp.beginTime = saveIntergeTimeList[i].beginTime;
                dp.endTime = saveIntergeTimeList[i].endTime;
                uploadlist.Add(dp);
            }

            // Sorting makes uploadlist[0] the earliest lesson, which the success path uses to
            // anchor the calendar.
            uploadlist.Sort((p1, p2) => p1.beginTime.CompareTo(p2.beginTime));

            if (uploadlist.Count==0) { return; }

            //弹出对话框提示将会提交的预约课程
            SubscribeInfoFrm frm = new SubscribeInfoFrm();
            string teaName = teacherList1.lbl_SeletedItemName.Text;
            frm.ShowInfoComfirm(teaName, uploadlist);
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_qryk_Qd.ToString());
                SubscribeClass subcribeClass = new SubscribeClass();
                subcribeClass.teacherId = curSelectTeaID;
                subcribeClass.classes = getSubcribeList(uploadlist);
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += (object s,DoWorkEventArgs r)=>
                {
                    HttpResponseResult result = FudaoBeApi.PostNormalSubscribeclass(subcribeClass);
                    r.Result = result;
                };
                bw.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs r) =>
                {
                    HttpResponseResult result = new HttpResponseResult();
                    result = (HttpResponseResult)r.Result;
                    // A null result ends silently, with no message shown.
                    if (result == null) { return; }
                    if (result.CurrentErrorType == HttpResponseError.Success)
                    {
                        SubscribeResHintFrm success = new SubscribeResHintFrm(true, "");
                        success.ShowDialog(this);
                        
                        // On success the student and teacher dictionaries are fetched again, here
                        // on the UI thread, and the chosen slots are cleared before the redraw.
                        // The main window then switches to the calendar at the first booked
                        // lesson, and the static hook is called.
                        getStuTableTimeDictionary();
                        getTeaTableTimeDictionary(curSelectTeaID);
                        getTeaFreeTimeDictionary(curSelectTeaID);
                        ResetList();
                        refreshTimeTable();
                        Global.g_frmMain.ShowTargetForm(ShowFrmType.Calendar);
                        if (Global.g_frmMain._CanlendarCtrl != null)
                        {
                            Global.g_frmMain._CanlendarCtrl._SeletectDayTime = uploadlist[0].beginTime;
                            Global.g_frmMain._CanlendarCtrl.RefreshStartAndEndTimeByAnchorTime();
                        }
                        
                        if (refreshSubcribeFreezeCallBack != null)
                        {
                            refreshSubcribeFreezeCallBack();
                        }
                        
                    }
                    else
                    {
                        // Only failures carrying a nonzero code and a message are shown.
                        // subcribeFailTime is not reset in this method, so from the fifth shown
                        // failure on, each failure also shows a contact message with the
                        // follower's phone, or a fixed operations number when no phone is known.
                        if(result.code!=0&&result.msg != "")
                        {
                            SubscribeInfoFrm f = new SubscribeInfoFrm();
                            f.ShowSubsrcibeFial(result.msg);
                            f.ShowDialog(this);
                            subcribeFailTime++;
                            if (subcribeFailTime >= 5)
                            {
                                SubscribeInfoFrm fr = new SubscribeInfoFrm();
                                string consultMsgInfo;
                                if (followinfo != null && followinfo.phone !=null)
                                {
                                    consultMsgInfo = string.Format("请联系您的学习顾问，人工约课，联系电话:{0}", followinfo.phone);
                                }
                                else
                                {
                                    consultMsgInfo = string.Format("请联系运营，人工约课，联系电话:{0}", "4000000000");
                                }
                                fr.ShowSubsrcibeFial(consultMsgInfo);
                                fr.ShowDialog();
                                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_lxxxgw_Qd.ToString());
                            }
                        }
                    }
                };
                bw.RunWorkerAsync();

            }
            else
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_qryk_Gb.ToString());
            }
        }

        /// <summary>
        /// Converts each period into a request entry: period is the length in whole 45-minute
        /// units, e.g. 135 minutes gives 3, and begin is the start as a millisecond timestamp from
        /// TimeHelper. Math.Abs keeps the count positive even if a period's end comes before its
        /// start.
        /// </summary>
        List<SubscribeClassTime> getSubcribeList(List<dateTimePeriod> uploadlist)
        {
            List<SubscribeClassTime> sclist = new List<SubscribeClassTime>();
            for (int i = 0; i < uploadlist.Count; i++)
            {
                int timesspan =(int) Math.Abs((uploadlist[i].endTime - uploadlist[i].beginTime).TotalMinutes);
                SubscribeClassTime sc = new SubscribeClassTime();
                sc.period = timesspan / 45;
                sc.begin = BralaRio.UtilityHelper.TimeHelper.GetTimeStampMs(uploadlist[i].beginTime);
                sclist.Add(sc);
            }

            return sclist;
        }

        //引导
        public void ShowUserGuide()
        {
            // Requires this control to sit two levels below its Form: the guide is sized and
            // placed over that form and owned by it, and both are made topmost until
            // closeGuideFrmCallback undoes it.
            this.BringToFront();
            guidefrm = new SubcribeGuideParent(this.Parent.Parent.Size, this.Parent.Parent.Location);
            guidefrm.Owner = this.Parent.Parent as Form;

            guidefrm.closeGuideFrmCallback += this.closeGuideFrmCallback;


            (this.Parent.Parent as Form).TopMost = true;
            guidefrm.TopMost = true;
            guidefrm.guideFrm.TopMost = true;
            guidefrm.Show();
        }
        //关闭引导
        public void closeGuideFrmCallback()
        {
            // Topmost is cleared before closing so that the host window does not stay topmost. It
            // then asks the server again whether the rules must be shown, and goes on to the rules
            // or to teacher selection. Finally it creates an empty userGuide.file under the
            // application data root if that file is not there yet.
            if (guidefrm != null)
            {
                guidefrm.guideFrm.TopMost = false;
                guidefrm.TopMost = false;
                guidefrm.guideFrm.Close();
                guidefrm.Close();
                Form mainFrm = this.Parent.Parent as Form;
                if (mainFrm != null) { mainFrm.TopMost = false; }
            }
            bool isNeedShow = CheckShowRuleFrm();
            if (isNeedShow)
            {
                ShowRuleFrm();
            }
            else
            {
                CheckShowTeaSelectFrm();
            }
            
            string f = System.IO.Path.Combine(Global.g_AifudaoDataRootPath, "userGuide.file");
            if (!System.IO.File.Exists(f))
            {
                System.IO.File.Create(f);
            }

        }
        #region 选择老师
        /// <summary>
        /// If slots are already chosen, the change must be confirmed, because the completion of
        /// bgGetTeaDicWorker clears them; cancel puts the label back to the current teacher's text
        /// from teaDic. The chosen text is mapped to an id by scanning the teaDic values. If
        /// nothing matches, curSelectTeaID keeps its old value, so the empty-id return only stops
        /// the very first selection. A fetch already running is not restarted, and its completion
        /// hides the overlay.
        /// </summary>
        private void teacherList_ItemSelectedCallBack(object item)
        {
            if (item == null) return;

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_Qhls.ToString());

            string str;
            if (flp_TimeCourseFlow.Controls.Count != 0)
            {
                SubscribeInfoFrm frm = new SubscribeInfoFrm();
                frm.ShowChangeClassHourOrTea(true);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    string teaName = item.ToString();
                    foreach (KeyValuePair<string, string> kv in teaDic)
                    {
                        if (kv.Value == teaName)
                        {
                            curSelectTeaID = kv.Key;
                            break;
                        }
                    }
                    if(curSelectTeaID == "") { return; }
                    opCmd.ShowOpaqueLayer(this, 200, true, "正在获取数据...");
                    if (!bgGetTeaDicWorker.IsBusy)
                    {
                        bgGetTeaDicWorker.RunWorkerAsync(curSelectTeaID);
                    }
                }
                else
                {
                    teaDic.TryGetValue(curSelectTeaID, out str);
                    teacherList1.lbl_SeletedItemName.Text = str;
                    opCmd.HideOpaqueLayer();
                }
            }
            else
            {
                 str = item.ToString();
                foreach (KeyValuePair<string,string>kv in teaDic)
                {
                    if(kv.Value == str)
                    {
                        curSelectTeaID = kv.Key;

                        break;
                    }
                }
                if (curSelectTeaID == "") { return; }
                opCmd.ShowOpaqueLayer(this, 200, true, "正在获取数据...");
                //根据老师重新请求时间表数据
                if (!bgGetTeaDicWorker.IsBusy)
                {
                    bgGetTeaDicWorker.RunWorkerAsync(curSelectTeaID);
                }
                
            }
           
        }
        #endregion

        #region 选择一节课几小时
        /// <summary>
        /// Same confirm-then-reset pattern as teacher selection: a new lesson length invalidates
        /// the chosen slots, so on OK they are cleared and the view goes back to the first bookable
        /// day, while cancel restores the label. The text is matched against each ClassHours
        /// description, and an unmatched text leaves curClassHours unchanged. With nothing chosen
        /// it switches without asking.
        /// </summary>
        private void timeList_ItemSelectedCallBack(object item)
        {
            if (item == null) return;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_ykxq_Qhsc.ToString());
            if (flp_TimeCourseFlow.Controls.Count != 0)
            {
                SubscribeInfoFrm frm = new SubscribeInfoFrm();
                frm.ShowChangeClassHourOrTea(false);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    foreach (ClassHours work in Enum.GetValues(typeof(ClassHours)))
                    {
                        if (BralaRio.UtilityHelper.EnumHelper.GetDescription(work) == item.ToString())
                        {
                            curClassHours = work;
                            break;
                        }
                    }

                    ResetList();
                    
                    GoToFirstDay();
                }
                else
                {
                    string str = BralaRio.UtilityHelper.EnumHelper.GetDescription(curClassHours);
                    timeList1.lbl_SeletedItemName.Text = str;
                }
            }
            else
            {
                foreach (ClassHours work in Enum.GetValues(typeof(ClassHours)))
                {
                    if (BralaRio.UtilityHelper.EnumHelper.GetDescription(work) == item.ToString())
                    {
                        curClassHours = work;
                        break;
                    }
                }
                GoToFirstDay();
            }
        }
        #endregion


        /// <summary>
        /// Clears the chosen-slot state in all four places. Flow entries are removed from the end,
        /// and RemoveAt(i) on saveSelectedTimeLsit needs that list to hold more than i entries; the
        /// Clear calls then empty whatever is left.
        /// </summary>
        void ResetList()
        {
            for (int i = flp_TimeCourseFlow.Controls.Count - 1; i >= 0; i--)
            {
                flp_TimeCourseFlow.Controls.RemoveAt(i);
                saveSelectedTimeLsit.RemoveAt(i);
            }
            saveSelectedTimeLsit.Clear();
            saveIntergeTimeList.Clear();
            saveHalfTimeList.Clear();
        }

        BackgroundWorker bgGetTeaDicWorker;
        /// <summary>
        /// Runs on a pool thread and fills TeaTimeTableDic and TeaFreeTimeDic from the server for
        /// the id passed as the argument; the UI is only touched in the completion handler.
        /// </summary>
        private void bgGetTeaDicWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            getTeaTableTimeDictionary((string)e.Argument);
            getTeaFreeTimeDictionary((string)e.Argument);
        }

        /// <summary>
        /// Back on the UI thread. It clears the chosen slots, since they were made against the
        /// previous teacher's data, rebuilds the per-day lists from the new dictionaries through
        /// GoToFirstDay, and removes the overlay.
        /// </summary>
        private void bgGetTeaDicWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ResetList();

            GoToFirstDay();

            opCmd.HideOpaqueLayer();
        }




        #region 获取学生的课表信息
        /// <summary>
        /// Requests the student's timetable from today 00:00 to 00:00 eighty-nine days later, and
        /// groups it into stuTimeTableDic by start date. Grouping only compares each entry with the
        /// current run's date, so entries must arrive ordered by start time; a date that came back
        /// after a different one would make Dictionary.Add throw. On a failed or empty response,
        /// the old dictionary is kept.
        /// </summary>
        void getStuTableTimeDictionary()
        {
            //获取学生课表信息,获取今天起90天内的课表信息
            DateTime dt1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(0);
            DateTime dt2 = dt1.AddDays(89);
            long timestamp_dt1 = BralaRio.UtilityHelper.TimeHelper.GetTimeStampMs(dt1);
            long timestamp_dt2 = BralaRio.UtilityHelper.TimeHelper.GetTimeStampMs(dt2);

            HttpResponseResult result = null;
            result = FudaoBeApi.GetTimetable(timestamp_dt1, timestamp_dt2);
            if (result != null && result.CurrentErrorType == HttpResponseError.Success && result.finaleObj != null)
            {
                List<TimeTableMeta> data = new List<TimeTableMeta>();
                data = (List<TimeTableMeta>)result.finaleObj;
                if (data != null && data.Count > 0)
                {
                    stuTimeTableDic.Clear();
                    DateTime tmpe_dt = data[0].StartTime;
                    List<timePeriod> tmpperiod_list = new List<timePeriod>();
                    for (int i = 0; i < data.Count; i++)
                    {
                        if (data[i].StartTime.Date == tmpe_dt.Date)
                        {
                            timePeriod period = new timePeriod();
                            period.beginTime = (long)data[i].startTime;
                            period.endTime = (long)data[i].endTime;
                            tmpperiod_list.Add(period);
                        }
                        else
                        {
                            // The finished day's periods are copied into a new list because
                            // tmpperiod_list is reused and emptied for the next day; the last day
                            // is stored as tmpperiod_list itself, which is not reused after the
                            // loop.
                            List<timePeriod> tmplist = new List<timePeriod>();
                            tmpperiod_list.ForEach((a) => { tmplist.Add(new timePeriod() { beginTime = a.beginTime, endTime = a.endTime }); });
                            stuTimeTableDic.Add(tmpe_dt.Date, tmplist);
                            tmpperiod_list.RemoveRange(0, tmpperiod_list.Count);
                            tmpe_dt = data[i].StartTime;
                            timePeriod period = new timePeriod();
                            period.beginTime = (long)data[i].startTime;
                            period.endTime = (long)data[i].endTime;
                            tmpperiod_list.Add(period);
                        }
                    }
                    stuTimeTableDic.Add(tmpe_dt.Date, tmpperiod_list);
                }
            }
        }
        #endregion

        #region 获取老师的课表信息
        /// <summary>
        /// Same grouping as the student timetable, but each date comes from converting the numeric
        /// start through TimeHelper. The dictionary is cleared before the response is checked, so a
        /// failed request leaves no teacher lessons at all. Called from bgGetTeaDicWorker and again
        /// after a successful booking.
        /// </summary>
        void getTeaTableTimeDictionary(string teaId)
        {
            //获取老师课表信息,获取今天起90天内的课表信息
            DateTime dt1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(0);
            DateTime dt2 = dt1.AddDays(89);
            long timestamp_dt1 = BralaRio.UtilityHelper.TimeHelper.GetTimeStampMs(dt1);
            long timestamp_dt2 = BralaRio.UtilityHelper.TimeHelper.GetTimeStampMs(dt2);

            HttpResponseResult result = null;
            result = FudaoBeApi.GetTeaTimeTable(teaId, timestamp_dt1, timestamp_dt2);
            TeaTimeTableDic.Clear();
            if (result != null && result.CurrentErrorType == HttpResponseError.Success && result.finaleObj != null)
            {
                List<TeaTimeTable> data = new List<TeaTimeTable>();
                data = (List<TeaTimeTable>)result.finaleObj;
                if (data != null && data.Count > 0)
                {
                    TeaTimeTableDic.Clear();
                    DateTime tmpe_dt = BralaRio.UtilityHelper.TimeHelper.ConvertLongToDateTime(data[0].startTime);
                    List<timePeriod> tmpperiod_list = new List<timePeriod>();
                    for (int i = 0; i < data.Count; i++)
                    {
                        if (BralaRio.UtilityHelper.TimeHelper.ConvertLongToDateTime(data[i].startTime).Date == tmpe_dt.Date)
                        {
                            timePeriod period = new timePeriod();
                            period.beginTime = data[i].startTime;
                            period.endTime = data[i].endTime;
                            tmpperiod_list.Add(period);
                        }
                        else
                        {
                            List<timePeriod> tmplist = new List<timePeriod>();
                            tmpperiod_list.ForEach((a) => { tmplist.Add(new timePeriod() { beginTime = a.beginTime, endTime = a.endTime }); });
                            TeaTimeTableDic.Add(tmpe_dt.Date, tmplist);
                            tmpperiod_list.RemoveRange(0, tmpperiod_list.Count);
                            tmpe_dt = BralaRio.UtilityHelper.TimeHelper.ConvertLongToDateTime(data[i].startTime);
                            timePeriod period = new timePeriod();
                            period.beginTime = data[i].startTime;
                            period.endTime = data[i].endTime;
                            tmpperiod_list.Add(period);
                        }
                    }
                    TeaTimeTableDic.Add(tmpe_dt.Date, tmpperiod_list);
                }
            }
        }
        #endregion

        #region 获取老师的空闲信息
        /// <summary>
        /// Each key is split on underscores into year, month and day integers, which become the
        /// dictionary date; a key that does not parse throws. Each free period becomes absolute
        /// millisecond timestamps by adding its start and end offsets to startOfDay. The dictionary
        /// is cleared first, so a failed request leaves no free time and every slot unavailable.
        /// </summary>
        void getTeaFreeTimeDictionary(string teaId)
        {
            HttpResponseResult result = FudaoBeApi.GetTeacherFreeperiod(teaId);
            TeaFreeTimeDic.Clear();
            if (result.CurrentErrorType == HttpResponseError.Success && result.finaleObj != null)
            {
                Dictionary<string, List<TeaFreeTime>> freeTimeDic = result.finaleObj as Dictionary<string, List<TeaFreeTime>>;

                if (freeTimeDic == null || freeTimeDic.Count <= 0) { return; }
                TeaFreeTimeDic.Clear();
                foreach (KeyValuePair<string, List<TeaFreeTime>> kv in freeTimeDic)
                {
                    List<TeaFreeTime> temp = new List<TeaFreeTime>();
                    temp = kv.Value;
                    List<timePeriod> freeTime = new List<timePeriod>();
                    string[] datetee = kv.Key.Split('_');
                    DateTime dt = new DateTime(int.Parse(datetee[0]), int.Parse(datetee[1]), int.Parse(datetee[2]));

                    long dts = (BralaRio.UtilityHelper.TimeHelper.GetTimeStampMs(dt));
                    for (int i = 0; i < temp.Count; i++)
                    {
                        timePeriod period = new timePeriod();
                        period.beginTime = temp[i].startOffsetMilliseconds + temp[i].startOfDay;
                        period.endTime = temp[i].endOffsetMilliseconds + temp[i].startOfDay;
                        freeTime.Add(period);
                    }
                    TeaFreeTimeDic.Add(dt, freeTime);
                }
            }
        }
        #endregion


        #region 获取当天的学生课表时间
        /// <summary>
        /// Copies the selected date's student periods into stuTimeTableList; dt must be a midnight
        /// date to match the keys. No entry for that day leaves the list empty, so the student's
        /// side raises no conflicts.
        /// </summary>
        void getCurDatetStuTableTime(DateTime dt)
        {
            if (stuTimeTableList != null) { stuTimeTableList.Clear(); }
            if (stuTimeTableDic == null || stuTimeTableDic.Count == 0) { return; }
            if (stuTimeTableDic.ContainsKey(dt))
            {
                List<timePeriod> temp = stuTimeTableDic[dt];
                for (int i = 0; i < temp.Count; i++)
                {
                    timePeriod tp = new timePeriod();
                    tp.beginTime = temp[i].beginTime;
                    tp.endTime = temp[i].endTime;
                    stuTimeTableList.Add(tp);
                }
            }
            else
            {
                //如果字典中没有这一天的排课记录，不会产生交集
                if (stuTimeTableList != null) { stuTimeTableList.Clear(); }
            }
        }
        #endregion

        #region 获取当天的老师课表时间
        /// <summary>
        /// teaTableTimeList is cleared first; an empty dictionary, or a date with no teacher
        /// lessons, leaves nothing added.
        /// </summary>
        void getCurDateTeaTableTime(DateTime dt)
        {
            if (teaTableTimeList != null) { teaTableTimeList.Clear(); }
            if (TeaTimeTableDic == null || TeaTimeTableDic.Count == 0) { return; }
            if (TeaTimeTableDic.ContainsKey(dt))
            {
                List<timePeriod> temp = TeaTimeTableDic[dt];
                for (int i = 0; i < temp.Count; i++)
                {
                    timePeriod tp = new timePeriod();
                    tp.beginTime = temp[i].beginTime;
                    tp.endTime = temp[i].endTime;
                    stuTimeTableList.Add(tp);
                }
            }
            else
            {
                //如果字典中没有这一天的排课记录，不会产生交集
                if (teaTableTimeList != null) { teaTableTimeList.Clear(); }
            }
        }
        #endregion



        #region 获取当天的老师空闲课程
        /// <summary>
        /// Free periods can run on past midnight, so this builds the list for dt and then appends
        /// the next day's periods. A next-day period that starts at or before the end of today's
        /// last period and ends after it is not added; it extends that last entry instead. E.g. a
        /// last period of 20:00 to 24:00 and a next-day 00:00 to 02:00 become one 20:00 to 02:00
        /// period, so a two-unit lesson at 23:00 can fit.
        /// </summary>
        void getCurDateTeaFreeTime(DateTime dt)
        {
            //老师空闲时间应该遍历字典，因为教师空闲时间为每天的0：0到24：0
            //00：00之前的课程应该计算为前一天的


            if (teaFreeTimeList != null) { teaFreeTimeList.Clear(); }
            if (TeaFreeTimeDic == null || TeaFreeTimeDic.Count == 0) { return; }
            //首先算出当前选择日期字典所对应的空闲课程并添加
            if (TeaFreeTimeDic.ContainsKey(dt))
            {
                List<timePeriod> temp = TeaFreeTimeDic[dt];
                for (int i = 0; i < temp.Count; i++)
                {
                    timePeriod tp = new timePeriod();
                    tp.beginTime = temp[i].beginTime;
                    tp.endTime = temp[i].endTime;
                    teaFreeTimeList.Add(tp);
                }
                // Sorting by start makes lastIndex, taken next, the period that starts latest on
                // dt.
                teaFreeTimeList.Sort((p1, p2) => p1.beginTime.CompareTo(p2.beginTime));
            }

            //找到最后一节空闲课
            int lastIndex = teaFreeTimeList.Count - 1;

            //然后判断第二天的第一节课是否跨天 如果跨天 合并时间
            if (TeaFreeTimeDic.ContainsKey(dt.AddDays(1)))
            {
                List<timePeriod> temp = TeaFreeTimeDic[dt.AddDays(1)];
                for (int i = 0; i < temp.Count; i++)
                {
                    timePeriod tp = new timePeriod();
                    tp.beginTime = temp[i].beginTime;
                    tp.endTime = temp[i].endTime;

                    //跨天时，将隔天结尾处的空闲时间加入当天空闲时间最后一条索引
                    if (lastIndex != -1 && tp.beginTime <= teaFreeTimeList[lastIndex].endTime && tp.endTime > teaFreeTimeList[lastIndex].endTime)
                    {
                        teaFreeTimeList[teaFreeTimeList.Count - 1].endTime = tp.endTime;
                        continue;
                    }
                    else
                    {
                        teaFreeTimeList.Add(tp);
                    }
                }
            }

        }
        #endregion

        #region 判断某一时间段是否是最适合的时间
        /// <summary>
        /// Order of checks: any overlap with the student's lessons, the teacher's lessons, or a
        /// slot already chosen in either mode rejects the slot. It is accepted only if it then lies
        /// wholly inside one teacher free period, so with no free periods the answer is always
        /// false.
        /// </summary>
        bool isAppropriateTime(timePeriod selectTime, List<timePeriod> stuTableTime, List<timePeriod> teaTableTime, List<timePeriod> teaFreeTime, List<dateTimePeriod> saveIntergeList, List<dateTimePeriod> saveHalfList)
        {
            //先判断时间是否和学生课表冲突
            if (stuTableTime != null && stuTableTime.Count != 0)
            {
                for (int i = 0; i < stuTableTime.Count; i++)
                {
                    if (isTimeAcross(selectTime, stuTableTime[i])) { return false; }
                }
            }
            //在判断时间是否和教师课表冲突
            if (teaTableTime != null && teaTableTime.Count != 0)
            {
                for (int i = 0; i < teaTableTime.Count; i++)
                {
                    if (isTimeAcross(selectTime, teaTableTime[i])) { return false; }
                }
            }

            //判断选中的整小时列表
            if (saveIntergeList != null && saveIntergeList.Count != 0)
            {
                timePeriod tp = new timePeriod();
                for (int i = 0; i < saveIntergeList.Count; i++)
                {
                    tp = getTimePeriodFromDate(saveIntergeList[i]);
                    if (isTimeAcross(selectTime, tp))
                    {
                        return false;
                    }
                }
            }

            //判断选中的半小时
            if (saveHalfList != null && saveHalfList.Count != 0)
            {
                timePeriod tp = new timePeriod();
                for (int i = 0; i < saveHalfList.Count; i++)
                {
                    tp = getTimePeriodFromDate(saveHalfList[i]);
                    if (isTimeAcross(selectTime, tp))
                    {
                        return false;
                    }
                }
            }
            //再判断时间是否是属于教师空闲时间中的时间

            if (teaFreeTime != null && teaFreeTime.Count != 0)
            {
                for (int i = 0; i < teaFreeTime.Count; i++)
                {
                    if (isContained(selectTime, teaFreeTime[i])) { return true; }
                }
            }
           
            return false;
        }
        #endregion
        #region 判断时段课表是否有交集 
        /// <summary>
        /// Closed-interval test: periods that only touch count as overlapping, e.g. one ending at
        /// 10:00 and one starting at 10:00; only a strict gap on either side returns false.
        /// </summary>
        bool isTimeAcross(timePeriod timeOne, timePeriod timeTwo)
        {
            if ((timeOne.endTime < timeTwo.beginTime) || (timeOne.beginTime > timeTwo.endTime))
                return false;
            else
                return true;
        }
        #endregion
        #region 判断某一时间段是否被包含
        /// <summary>
        /// True when timeOne lies fully inside timeTwo, endpoints included.
        /// </summary>
        bool isContained(timePeriod timeOne, timePeriod timeTwo)
        {
            if (timeOne.beginTime >= timeTwo.beginTime && timeOne.endTime <= timeTwo.endTime) { return true; }
            return false;
        }

        #endregion


        /// <summary>
        /// Collects saved single-unit periods (exactly 45 minutes) in the current mode's list that
        /// start on the same date, one hour before or after dtp, then adds dtp and sorts by start.
        /// Merged blocks are longer than 45 minutes and are never picked up, so a block is not
        /// extended further. The check compares hours on one date only, so a 23:00 slot and the
        /// following 00:00 are not neighbours.
        /// </summary>
        List<dateTimePeriod> mergeCourseTime(dateTimePeriod dtp)
        {

            List<dateTimePeriod> mergelist = new List<dateTimePeriod>();
            if (isIntegerTime && saveIntergeTimeList != null && saveIntergeTimeList.Count > 0)
            {
                for (int i = 0; i < saveIntergeTimeList.Count; i++)
                {
                    if (saveIntergeTimeList[i].beginTime.Date != dtp.beginTime.Date) { continue; }
                    if (dtp.beginTime.Hour ==saveIntergeTimeList[i].beginTime.Hour + 1 || dtp.beginTime.Hour == saveIntergeTimeList[i].beginTime.Hour - 1)
                    {
                        dateTimePeriod temp = new dateTimePeriod();
                        temp.beginTime = saveIntergeTimeList[i].beginTime;
                        temp.endTime = saveIntergeTimeList[i].endTime;
                        if (temp.beginTime.AddMinutes(45) == temp.endTime)
                        {
                            mergelist.Add(temp);
                        }
                    }
                }
            }
            else if (!isIntegerTime && saveHalfTimeList != null && saveHalfTimeList.Count > 0)
            {
                for (int i = 0; i < saveHalfTimeList.Count; i++)
                {
                    if (saveHalfTimeList[i].beginTime.Date != dtp.beginTime.Date) { continue; }
                    if (dtp.beginTime.Hour == saveHalfTimeList[i].beginTime.Hour + 1 || dtp.beginTime.Hour == saveHalfTimeList[i].beginTime.Hour - 1)
                    {
                        dateTimePeriod temp = new dateTimePeriod();
                        temp.beginTime = saveHalfTimeList[i].beginTime;
                        temp.endTime = saveHalfTimeList[i].endTime;
                        if (temp.beginTime.AddMinutes(45) == temp.endTime)
                        {
                            mergelist.Add(temp);
                        }
                    }
                }
            }
            dateTimePeriod t = new dateTimePeriod();
            t.beginTime = dtp.beginTime;
            t.endTime = dtp.endTime;

            mergelist.Add(dtp);

            mergelist.Sort((p1, p2) => p1.beginTime.CompareTo(p2.beginTime));

            return mergelist;
        }


        /// <summary>
        /// Removes the flow entries whose period equals one in mergelist, going from the highest
        /// index down so that earlier removals do not shift the ones still pending. They are
        /// replaced by one entry from the first start, lasting 45 minutes per merged unit.
        /// </summary>
        void mergeCourseTimeInFlp(List<dateTimePeriod> mergelist)
        {
            List<int> removeList = new List<int>();
            for (int i = 0; i < flp_TimeCourseFlow.Controls.Count; i++)
            {
                TimeCourse itm = flp_TimeCourseFlow.Controls[i] as TimeCourse;
                for (int j = 0; j < mergelist.Count; j++)
                {
                    if (itm.TimeCoursePeriod.beginTime == mergelist[j].beginTime && itm.TimeCoursePeriod.endTime == mergelist[j].endTime)
                    {
                        removeList.Add(i);
                    }
                }
            }
            for (int i = removeList.Count - 1; i >= 0; i--)
            {
                flp_TimeCourseFlow.Controls.RemoveAt(removeList[i]);
            }
            removeInSaveList(mergelist);
            dateTimePeriod dp = new dateTimePeriod();
            dp.beginTime = mergelist[0].beginTime;
            dp.endTime = mergelist[0].beginTime.AddMinutes(45 * mergelist.Count);
            TimeCourse tc = new TimeCourse(dp);
            tc.Margin = new Padding(40, 5, 5, 5);
            tc.RemoveTimeCourseItemCallBack += removeInFlp;
            flp_TimeCourseFlow.Controls.Add(tc);
        }

        /// <summary>
        /// Drops the saved entries that start at any merged start, from the current mode's list
        /// only, then saves the merged block built the same way as the flow entry, so the submitted
        /// list and the flow panel agree. saveSelectedTimeLsit keeps the raw singles, so each
        /// merged cell stays highlighted.
        /// </summary>
        void removeInSaveList(List<dateTimePeriod> mergelist)
        {
            for (int i = 0; i < mergelist.Count; i++)
            {
                if (isIntegerTime)
                {
                    for (int j = saveIntergeTimeList.Count - 1; j >= 0; j--)
                    {
                        if (mergelist[i].beginTime == saveIntergeTimeList[j].beginTime)
                        {
                            saveIntergeTimeList.RemoveAt(j);
                        }
                    }
                }
                else
                {
                    for (int j = saveHalfTimeList.Count - 1; j >= 0; j--)
                    {
                        if (mergelist[i].beginTime == saveHalfTimeList[j].beginTime)
                        {
                            saveHalfTimeList.RemoveAt(j);
                        }
                    }
                }
            }
            dateTimePeriod dp = new dateTimePeriod();
            dp.beginTime = mergelist[0].beginTime;
            dp.endTime = mergelist[0].beginTime.AddMinutes(45 * mergelist.Count);
            
            if (isIntegerTime)
            {
                saveIntergeTimeList.Add(dp);
            }
            else
            {
                saveHalfTimeList.Add(dp);
            }
        }

        /// <summary>
        /// Handler for a TimeCourse's remove action, and helper for deselection. Every entry in the
        /// three lists that overlaps tp, endpoints included, is removed, so removing a merged 09:00
        /// to 11:15 block also clears the raw 09:00, 10:00 and 11:00 selections. sender is the flow
        /// item to drop, and the redraw then clears those cells.
        /// </summary>
        void removeInFlp(object sender, dateTimePeriod tp)
        {
            timePeriod therm = new timePeriod();
            therm = getTimePeriodFromDate(tp);
            //从保存列表中移除
            for (int j = saveIntergeTimeList.Count - 1; j >= 0; j--)
            {
                timePeriod me = new timePeriod();
                me = getTimePeriodFromDate(saveIntergeTimeList[j]);
                if (isTimeAcross(therm,me))
                {
                    saveIntergeTimeList.RemoveAt(j);
                }
            }

            for (int j = saveHalfTimeList.Count - 1; j >= 0; j--)
            {
                timePeriod me = new timePeriod();
                me = getTimePeriodFromDate(saveHalfTimeList[j]);
                if (isTimeAcross(therm,me))
                {

                    saveHalfTimeList.RemoveAt(j);
                }
            }
            for (int j = saveSelectedTimeLsit.Count - 1; j >= 0; j--)
            {
                timePeriod me = new timePeriod();
                me = getTimePeriodFromDate(saveSelectedTimeLsit[j]);
                if (isTimeAcross(therm, me))
                {

                    saveSelectedTimeLsit.RemoveAt(j);
                }
            }
            if (sender != null)
            {
                flp_TimeCourseFlow.Controls.Remove(sender as TimeCourse);
            }
            refreshTimeTable();
        }

        /// <summary>
        /// Finds the flow entry overlapping the deselected cell; scanning down from the end leaves
        /// the lowest matching index. For lessons longer than one unit, it is simply removed. A
        /// merged block is removed and its remaining units re-added: from 90 minutes the other
        /// single; from 135 minutes, dropping the first leaves 90 minutes from the next hour,
        /// dropping the middle leaves two singles, and dropping the last leaves 90 minutes from the
        /// first start. E.g. deselecting 11:00 from 09:00 to 11:15 leaves 09:00 to 10:30.
        /// </summary>
        void removeInCourseItemTable(dateTimePeriod removeDtp)
        {
            timePeriod removeTimePeriod = new timePeriod();
            removeTimePeriod = getTimePeriodFromDate(removeDtp);
            int removeIndex = -1;
            for (int i = flp_TimeCourseFlow.Controls.Count - 1; i >= 0; i--)
            {
                TimeCourse tc = flp_TimeCourseFlow.Controls[i] as TimeCourse;
                timePeriod tp = new timePeriod();
                tp = getTimePeriodFromDate(tc.TimeCoursePeriod);
                if (isTimeAcross(removeTimePeriod, tp))
                {
                    removeIndex = i;
                }
            }
            if (removeIndex == -1) { return; }
            TimeCourse item = flp_TimeCourseFlow.Controls[removeIndex] as TimeCourse;
            //如果不是合并模式
            if (this.curClassHours != ClassHours.HOUR_ONE)
            {
                removeInFlp(item, removeDtp);
            }
            else
            {
                if (item.TimeCoursePeriod.beginTime.AddMinutes(45) == item.TimeCoursePeriod.endTime)
                {
                    removeInFlp(item, removeDtp);
                }
                else if (item.TimeCoursePeriod.beginTime.AddMinutes(90) == item.TimeCoursePeriod.endTime)
                {
                    //如果移除的时间段是开始时间
                    if (removeDtp.beginTime == item.TimeCoursePeriod.beginTime)
                    {
                        removeInFlp(item, removeDtp);
                        dateTimePeriod tpe = new dateTimePeriod();
                        // The remaining pieces are added to the saved list and flow panel
                        // directly; their raw cells are still in saveSelectedTimeLsit, because
                        // removeInFlp only removed entries overlapping the deselected cell.
                        tpe.beginTime = removeDtp.beginTime.AddHours(1);
                        tpe.endTime = tpe.beginTime.AddMinutes(45);
                        if (isIntegerTime)
                        {
                            saveIntergeTimeList.Add(tpe);
                        }
                        else
                        {
                            saveHalfTimeList.Add(tpe);
                        }
                        TimeCourse tc = new TimeCourse(tpe);
                        tc.Margin = new Padding(40, 5, 5, 5);
                        tc.RemoveTimeCourseItemCallBack += removeInFlp;
                        flp_TimeCourseFlow.Controls.Add(tc);

                    }
                    else
                    {
                        removeInFlp(item, removeDtp);
                        dateTimePeriod tpe1 = new dateTimePeriod();
                        tpe1.beginTime = removeDtp.beginTime.AddHours(-1);
                        tpe1.endTime = tpe1.beginTime.AddMinutes(45);
                        if (isIntegerTime)
                        {
                            saveIntergeTimeList.Add(tpe1);
                        }
                        else
                        {
                            saveHalfTimeList.Add(tpe1);
                        }
                        TimeCourse tc = new TimeCourse(tpe1);
                        tc.Margin = new Padding(40, 5, 5, 5);
                        tc.RemoveTimeCourseItemCallBack += removeInFlp;
                        flp_TimeCourseFlow.Controls.Add(tc);
                    }
                }
                else if (item.TimeCoursePeriod.beginTime.AddMinutes(135) == item.TimeCoursePeriod.endTime)
                {
                    if (removeDtp.beginTime == item.TimeCoursePeriod.beginTime)
                    {
                        removeInFlp(item, removeDtp);
                        dateTimePeriod tp1 = new dateTimePeriod();
                        tp1.beginTime = removeDtp.beginTime.AddHours(1);
                        tp1.endTime = tp1.beginTime.AddMinutes(90);
                        if (isIntegerTime)
                        {
                            saveIntergeTimeList.Add(tp1);
                        }
                        else
                        {
                            saveHalfTimeList.Add(tp1);
                        }

                        TimeCourse tc = new TimeCourse(tp1);
                        tc.Margin = new Padding(40, 5, 5, 5);
                        tc.RemoveTimeCourseItemCallBack += removeInFlp;
                        flp_TimeCourseFlow.Controls.Add(tc);
                    }
                    else if (removeDtp.beginTime == item.TimeCoursePeriod.beginTime.AddHours(1))
                    {
                        removeInFlp(item, removeDtp);
                        dateTimePeriod tp1 = new dateTimePeriod();
                        tp1.beginTime = removeDtp.beginTime.AddHours(-1);
                        tp1.endTime = tp1.beginTime.AddMinutes(45);
                        dateTimePeriod tp2 = new dateTimePeriod();
                        tp2.beginTime = removeDtp.beginTime.AddHours(1);
                        tp2.endTime = tp2.beginTime.AddMinutes(45);
                        if (isIntegerTime)
                        {
                            saveIntergeTimeList.Add(tp1); saveIntergeTimeList.Add(tp2);
                        }
                        else
                        {
                            saveHalfTimeList.Add(tp1); saveHalfTimeList.Add(tp2);
                        }

                        TimeCourse tc = new TimeCourse(tp1);
                        tc.Margin = new Padding(40, 5, 5, 5);
                        tc.RemoveTimeCourseItemCallBack += removeInFlp;

                        TimeCourse tc1 = new TimeCourse(tp2);
                        tc1.Margin = new Padding(40, 5, 5, 5);
                        tc1.RemoveTimeCourseItemCallBack += removeInFlp;
                        flp_TimeCourseFlow.Controls.Add(tc);
                        flp_TimeCourseFlow.Controls.Add(tc1);
                    }
                    else if (removeDtp.beginTime == item.TimeCoursePeriod.beginTime.AddHours(2))
                    {
                        removeInFlp(item, removeDtp);
                        dateTimePeriod tp1 = new dateTimePeriod();
                        tp1.beginTime = removeDtp.beginTime.AddHours(-2);
                        tp1.endTime = tp1.beginTime.AddMinutes(90);
                        if (isIntegerTime)
                        {
                            saveIntergeTimeList.Add(tp1);
                        }
                        else
                        {
                            saveHalfTimeList.Add(tp1);
                        }
                        TimeCourse tc = new TimeCourse(tp1);
                        tc.Margin = new Padding(40, 5, 5, 5);
                        tc.RemoveTimeCourseItemCallBack += removeInFlp;
                        flp_TimeCourseFlow.Controls.Add(tc);
                    }

                }
            }
        }
        /// <summary>
        /// Converts to millisecond timestamps through TimeHelper, so chosen DateTime periods can be
        /// compared with the timePeriod lists built from server data; getDatePeriodFromTime is the
        /// reverse.
        /// </summary>
        private timePeriod getTimePeriodFromDate(dateTimePeriod dtp)
        {
            timePeriod tp = new timePeriod();
            tp.beginTime = BralaRio.UtilityHelper.TimeHelper.GetTimeStampMs(dtp.beginTime);
            tp.endTime = BralaRio.UtilityHelper.TimeHelper.GetTimeStampMs(dtp.endTime);
            return tp;
        }
        private dateTimePeriod getDatePeriodFromTime(timePeriod tp)
        {
            dateTimePeriod dtp = new dateTimePeriod();
            dtp.beginTime = BralaRio.UtilityHelper.TimeHelper.ConvertLongToDateTime(tp.beginTime);
            dtp.endTime = BralaRio.UtilityHelper.TimeHelper.ConvertLongToDateTime(tp.endTime);
            return dtp;
        }

        #region 将DateTime格式转化为0:00字符串
        /// <summary>
        /// Zero-pads hour and minute to two digits, e.g. 9:05 gives 09:05; seconds are dropped.
        /// </summary>
        public static string getTimeShowFormat(DateTime dt)
        {
            string h = dt.Hour >= 10 ? dt.Hour.ToString() : "0" + dt.Hour;
            string m = dt.Minute >= 10 ? dt.Minute.ToString() : "0" + dt.Minute;
            return h + ":" + m;
        }
        #endregion
    }
}
