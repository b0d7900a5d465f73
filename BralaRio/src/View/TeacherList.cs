/*
 * Shows a list of teachers, filtered by school level or by a name search, that fills as the user
 * scrolls. SetSearch and pb_search_Click build a request object and pass it to
 * RunGetTeacherListWork, which runs the API call on GetTeacherListWorker. The completion handler
 * keeps the returned object as curRequestParam and hands its teacherList to AddTeachersToList.
 * AddTeachersToList adds one screenful of rows and parks the rest in remainlist. Scrolling near
 * the bottom either takes rows from remainlist or asks for the next page using curRequestParam,
 * skippedCount and the current row count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.View.CustomControl;

namespace BralaRio.View
{
    public partial class TeacherList : UserControl
    {
        /// <summary>
        /// Each value is cast to int and sent as the type field of a filter request, so Other goes
        /// out as 100, not as the "4" the designer writes into bt_other.Tag.
        /// </summary>
        public enum SearchTeachType
        {
            Primary = 1,
            Middle = 2,
            High = 3,
            Other = 100
        }

        /// <summary>
        /// The last request object returned with data; scroll paging reuses it, so it stays null
        /// until the first fetch succeeds.
        /// </summary>
        private SynerelApi.TeacherDataRequestParam curRequestParam = null;


        /// <summary>
        /// Page size for every request; Load replaces it with the configured value.
        /// </summary>
        private int MaxPerRequestPage = 10;

        /// <summary>
        /// Batch size: AddTeachersToList processes indices 0 through this value, so one more entry
        /// than the number.
        /// </summary>
        private int loadNumAtOneTime = 15;
        /// <summary>
        /// Starts at 52 and is overwritten with the real height of each row added; the scroll
        /// threshold and Load depend on it.
        /// </summary>
        private int rowHeight;

        public List<TeacherRow> _teachers = new List<TeacherRow>(); //教师行

        public BackgroundWorker GetTeacherListWorker = new BackgroundWorker();

        /// <summary>
        /// Entries already fetched but not yet turned into rows; each call to AddTeachersToList
        /// replaces its contents.
        /// </summary>
        List<SynerelApi.TeacherData> remainlist = new List<SynerelApi.TeacherData>();

        private SearchTeachType _curSearchType = SearchTeachType.Other;
        public SearchTeachType CurSearchType
        {
            get { return _curSearchType; }
        }

        private List<string> relationshipTeacherList = new List<string>();
        /// <summary>
        /// Entries received but skipped (NORMAL), so a next page starts after all entries received.
        /// </summary>
        private int skippedCount;
        /// <summary>
        /// Replaces the designer's string Tags on the four level buttons with enum values, because
        /// bt_School_Click casts Tag straight to SearchTeachType.
        /// </summary>
        public TeacherList()
        {
            InitializeComponent();
            rowHeight = 52;

            GetTeacherListWorker.DoWork += GetTeacherList_DoWork;
            GetTeacherListWorker.RunWorkerCompleted += GetTeacherList_RunWorkerCompleted;

            // Turns on double-buffered user painting so the long row list repaints without
            // flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            p_loading.Visible = true;
            p_databody.Visible = true;

            bt_primarySchool.Tag = SearchTeachType.Primary;
            bt_junjorHigh.Tag = SearchTeachType.Middle;
            bt_seniorHigh.Tag = SearchTeachType.High;
            bt_other.Tag = SearchTeachType.Other;

            // Wheel scrolling raises no Scroll event, so the same near-bottom check is run here by
            // hand.
            p_databody.MouseWheel += p_databody_MouseWheel;
        }


        void p_databody_MouseWheel(object sender, MouseEventArgs e)
        {
            p_databody_Scroll(p_databody, null);
        }

        /// <summary>
        /// The ScrollEventArgs is never read, which lets the wheel handler pass null.
        /// </summary>
        void p_databody_Scroll(object sender, ScrollEventArgs e)
        {
          

            // Resets any row left with a non-white background to white and repaints it.
            for (int i = 0; i < p_databody.Controls.Count; i++)
            {
                if (p_databody.Controls[i].BackColor != Color.White)
                {
                    p_databody.Controls[i].BackColor = Color.White;
                    p_databody.Controls[i].Invalidate();
                }
            }

            // Fires when the visible bottom passes the row that is two rows from the end. Example:
            // 20 rows of 52 px give a threshold of 18 × 52 = 936.
            if (p_databody.VerticalScroll.Value + p_databody.VerticalScroll.LargeChange > (p_databody.Controls.Count - 2) * rowHeight)
            {
                //预读数据
                if (remainlist.Count > loadNumAtOneTime)
                {
                    // Passing remainlist itself works because the rows are added before remainlist
                    // is cleared and refilled from a separate list.
                    AddTeachersToList(remainlist, true);
                    
                }
                else if (curRequestParam != null && !curRequestParam.HasQueryAll)
                {
                    curRequestParam.teacherList = null;
                    curRequestParam.search = null;

                    // The next page starts after the rows already shown and the entries skipped.
                    curRequestParam.start = p_databody.Controls.Count + skippedCount;
                    RunGetTeacherListWork(curRequestParam);
                }
            }

        }

        /// <summary>
        /// Sizes a batch to the main form height. Example: 900 / 52 = 17 rows per batch. It also
        /// reads the page size from configuration, with 10 passed as the default.
        /// </summary>
        void TeacherList_Load(object sender, EventArgs e)
        {
            this.loadNumAtOneTime = Global.g_frmMain.Height / rowHeight;
            MaxPerRequestPage = UtilityHelper.StringUtility.ToInt32Default( UtilityHelper.ConfigurationHelper.getSetting("MaxPerRequestPageTeacher"),10);
        }

        /// <summary>
        /// Does nothing while a fetch is running or when no request is given. Only a first page
        /// (start 0) brings the loading overlay to the front.
        /// </summary>
        private void RunGetTeacherListWork(SynerelApi.TeacherDataRequestParam param)
        {
            if (!GetTeacherListWorker.IsBusy)
            {
                if (param != null)
                {
                    if (param.start == 0)
                    {
                        p_loading.Visible = true;
                        this.p_loading.BringToFront();
                    }
                    this.GetTeacherListWorker.RunWorkerAsync(param);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. Any failure or exception leaves e.Result null, which the
        /// completion handler treats as a failed fetch.
        /// </summary>
        void GetTeacherList_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                SynerelApi.TeacherDataRequestParam param = e.Argument as SynerelApi.TeacherDataRequestParam;
                SynerelApi.HttpResponseResult result = SynerelApi.FudaoBeApi.GetTeacherDataList(param);
                if (result.CurrentErrorType == HttpErrorType.NoError
                    && result.finaleObj != null)
                {
                    e.Result = result.finaleObj;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetTeacherList_DoWork" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread once the fetch ends.
        /// </summary>
        void GetTeacherList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The control can be disposed while the request is running, and touching its
                // controls then would throw.
                if (this.IsDisposed == true)
                {
                    return;
                }
                if (e.Result == null)
                {
                    LogManager.WriteError("GetTeacherList Fail");
                    this.p_databody.BringToFront();
                    return;
                }

                // The API result is expected to be the request object itself, with teacherList
                // filled in.
                SynerelApi.TeacherDataRequestParam param = e.Result as SynerelApi.TeacherDataRequestParam;
                if (param != null && param.teacherList != null)
                {
                    curRequestParam = param;
                    List<SynerelApi.TeacherData> data = param.teacherList;
                    bool IsAppend = false;
                    // Any later page is appended; a first page replaces the rows shown.
                    if (param.start != 0)
                    {
                        IsAppend = true;
                    }
                    AddTeachersToList(data, IsAppend);
                }
                this.p_databody.BringToFront();

                // If the rows do not yet fill a screen and the server has more, the next page is
                // fetched at once. This chains until the screen is full or HasQueryAll is set.
                // Name searches do not chain.
                if (p_databody.Controls.Count < loadNumAtOneTime && !param.HasQueryAll)
                {
                    if (string.IsNullOrEmpty(param.search))
                    {
                        param.teacherList = null;
                        param.search = null;

                        param.start = p_databody.Controls.Count + skippedCount;
                        RunGetTeacherListWork(param);
                    }
                }
               
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetTeacherList_RunWorkerCompleted fail", ex);
            }
        }


        /// <summary>
        /// For a first page (isAppend false) the old rows are cleared and skippedCount is reset.
        /// </summary>
        private void AddTeachersToList(List<SynerelApi.TeacherData> teaInfoList,bool isAppend = false)
        {
            // An empty or null first page shows the no-data hint. An empty appended page falls
            // through and only empties remainlist.
            if (teaInfoList == null || teaInfoList.Count == 0)
            {
                //如果是Append的时候，要注意：服务器上返回的数量可能为0，但是已经遍历了所有的老师，这时，不应该提示
                if (!isAppend)
                {
                    doOnShowNoDataHint();
                    return;
                }
            }
            List<SynerelApi.TeacherData> preloadTeaInfoList = new List<SynerelApi.TeacherData>();

            if (!isAppend)
            {
                p_databody.Controls.Clear();
                skippedCount = 0;
            }

            if (teaInfoList != null)
            {
                p_databody.SuspendLayout();

                for (int i = 0; i < teaInfoList.Count; i++)
                {
                    // Example: with loadNumAtOneTime 15 and 20 entries, indices 0–15 are handled
                    // here and 16–19 go to remainlist. NORMAL entries use a slot even though they
                    // add no row.
                    if (i <= loadNumAtOneTime)//只加载一部分数据 后面的按滚动条加载
                    {
                        if (teaInfoList[i].boundRelationship == SynerelApi.BoundRelationship.NORMAL)
                        {
                            skippedCount++;
                            continue;
                        }
                        TeacherRow row = new TeacherRow(teaInfoList[i]);
                        row.Dock = DockStyle.Top;
                        p_databody.Controls.Add(row);
                        // Moving each Top-docked row to the front makes it dock after, and so
                        // below, the rows already shown, which keeps the list in server order.
                        row.BringToFront();
                        this.rowHeight = row.Height;
                    }
                    else
                    {
                        preloadTeaInfoList.Add(teaInfoList[i]);
                    }
                }
                p_databody.ResumeLayout();
                // Mono sizes the scroll range before it lays the rows out; a second layout makes it
                // reach the last row.
                p_databody.PerformLayout();

            }
            else
            {
                // Reached only when an appended call gets a null list.
                MessageBox.Show("没有找到指定老师");
                return;
            }

            remainlist.Clear();
            remainlist.AddRange(preloadTeaInfoList);
        }


        /// <summary>
        /// Swaps every row for a single fill-docked hint control.
        /// </summary>
        void doOnShowNoDataHint()
        {
            p_databody.Controls.Clear();

             
            string hintText = "暂时没有数据哦~";
            NoInfoHint nods = new NoInfoHint(hintText);
            nods.Dock = DockStyle.Fill;
            p_databody.Controls.Add(nods);
            p_databody.BringToFront();
        }
        /// <summary>
        /// Records a statistics event chosen by button name, then refuses to start while a fetch
        /// runs. Otherwise it clears the rows and searches by the button's enum Tag.
        /// </summary>
        private void bt_School_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            this.tb_search.Clear();
            if (((Button)sender).Name == "bt_primarySchool")
            { ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_zxdy_Bsyyf.ToString(), false); }
            else if (((Button)sender).Name == "bt_junjorHigh")
            { ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_zxdy_Bcz.ToString(), false); }
            else if (((Button)sender).Name == "bt_seniorHigh")
            { ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_zxdy_Bgz.ToString(), false); }
            else if (((Button)sender).Name == "bt_other")
            { ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_zxdy_Btyls.ToString(), false); }

            if (this.GetTeacherListWorker.IsBusy)
            {
                Global.ShowAlertForm(this, AlertType.Toast, "温馨提示", "正在获取老师信息列表，请稍后操作", "", "");

                return;
            }
            if (sender == null)
            {
                SetSearch(SearchTeachType.Other);
            }
            else
            {
                Button btn_sender = sender as Button;
                if (btn_sender.Tag != null)
                {
                    // This cast only works because the constructor replaced the designer's string
                    // Tags.
                    SearchTeachType typevalue = (SearchTeachType)btn_sender.Tag;
                    p_databody.Controls.Clear();
                    SetSearch(typevalue);
                    SetFocus();
                }
                else
                {
                    SetSearch(SearchTeachType.Other);
                }

            }
        }

        public void SetFocus()
        {
            p_databody.Focus();
        }

        /// <summary>
        /// Gives all four buttons white backgrounds and accent-colored text, and restores single
        /// borders on the first three panels. The target button, if any, is then filled with the
        /// accent color and its PanelEx parent loses its border.
        /// </summary>
        void SetButtonDefaultStyle(Button targetbtn = null)
        {
            this.Panel_PrimarySchool.BorderStyle = BorderStyle.FixedSingle;
            this.bt_primarySchool.BackColor = Color.White;
            this.bt_primarySchool.ForeColor = Color.FromArgb(0xF4, 0x66, 0x4B);

            this.bt_junjorHigh.BackColor = Color.White;
            this.bt_junjorHigh.ForeColor = Color.FromArgb(0xF4, 0x66, 0x4B);
            this.Panel_JunjorHigh.BorderStyle = BorderStyle.FixedSingle;

            this.bt_seniorHigh.BackColor = Color.White;
            this.bt_seniorHigh.ForeColor = Color.FromArgb(0xF4, 0x66, 0x4B);
            this.Panel_SeniorHigh.BorderStyle = BorderStyle.FixedSingle;

            this.bt_other.BackColor = Color.White;
            this.bt_other.ForeColor = Color.FromArgb(0xF4, 0x66, 0x4B);

            if (targetbtn != null)
            {
                targetbtn.BackColor = Color.FromArgb(0xF4, 0x66, 0x4B);
                targetbtn.ForeColor = Color.White;

                PanelEx pe = targetbtn.Parent as PanelEx;
                if (pe != null)
                {
                    pe.BorderStyle = BorderStyle.None;
                }
            }
        }
        
        /// <summary>
        /// Public entry point for filtering by level; it checks no busy state itself and relies on
        /// RunGetTeacherListWork to ignore the call while a fetch runs.
        /// </summary>
        public void SetSearch(SearchTeachType typeval)
        {
            _curSearchType = typeval;
            SetButtonDefaultStyle();
            bool queryAll = false;
            switch (typeval)
            {
                case SearchTeachType.Primary:
                    SetButtonDefaultStyle(bt_primarySchool);
                    ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdkc_Bxiao.ToString(), false);
                    break;
                case SearchTeachType.Middle:
                    SetButtonDefaultStyle(bt_junjorHigh);
                    ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdkc_Bchu.ToString(), false);
                    break;
                case SearchTeachType.High:
                    SetButtonDefaultStyle(bt_seniorHigh);
                    ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdkc_Bgao.ToString(), false);
                    break;

                case SearchTeachType.Other:
                    SetButtonDefaultStyle(bt_other); 
                    // Only Other sets queryAll; the level filters leave it false.
                    queryAll = true;
                    ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdkc_Bqita.ToString(), false);
                    break;
            }

            // Start 0 marks this as a first page, so the loading overlay shows and the result
            // replaces the list.
            SynerelApi.TeacherDataRequestParam param = new SynerelApi.TeacherDataRequestParam((int)typeval, -1, 0,this.MaxPerRequestPage, queryAll);
            RunGetTeacherListWork(param);
        }

        private void tb_search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on an empty box is swallowed and starts no search.
                if (this.tb_search.Text.Length == 0)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
                // Handled and SuppressKeyPress keep the Enter key from reaching the text box.
                this.pb_search_Click(null, null);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void pb_search_Click(object sender, EventArgs e)
        {
            if (this.GetTeacherListWorker.IsBusy)
            {
                Global.ShowAlertForm(this, AlertType.Toast, "温馨提示", "正在获取老师信息列表，请稍后操作", "", "");

                return;
            }
            ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_zxdy_Bss.ToString(), false);
            // The search text is trimmed. Because this request has a non-empty search, the
            // completion handler does not chain further pages after it.
            SynerelApi.TeacherDataRequestParam param = new SynerelApi.TeacherDataRequestParam(0,this.MaxPerRequestPage, this.tb_search.Text.Trim());
            RunGetTeacherListWork(param);
        }
    }
}
