/*
 * Shows an account's four record histories (lessons, fees, beans and credits), each in its own
 * scrolling panel under a summary header, with four tab buttons choosing which pair is visible.
 * Each history is fetched page by page by its own BackgroundWorker. SetAccountSearch starts all
 * four from record 0, DoWork calls the web API off the UI thread, and RunWorkerCompleted turns the
 * returned request object into rows and keeps it as the cursor for the next page. Scrolling near a
 * panel's end first appends rows held back in that history's remain list; once that list is small,
 * it asks the server for more, starting at the current row count. All four lists share one row
 * height and one batch size, and a tab click restyles the buttons, swaps the visible panel and
 * header, and moves focus so the wheel drives the shown list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View.CustomControl;
namespace BralaRio.View
{
    public partial class MyAccountMain : UserControl
    {
        /// <summary>
        /// Each worker fetches one history. Its DoWork runs the API call, and its
        /// RunWorkerCompleted, raised back on the thread that started it, builds the rows. At most
        /// one request per history is sent through the RunGet methods at a time, because they skip
        /// a busy worker.
        /// </summary>
        private BackgroundWorker GetAccountDoudouRecord = new BackgroundWorker();
        public  BackgroundWorker GetAccountClassRecord = new BackgroundWorker();
        private BackgroundWorker GetAccountFreesRecord = new BackgroundWorker();
        private BackgroundWorker GetAccountCreditRecord = new BackgroundWorker();
        /// <summary>
        /// Page size passed with the first request of each history in SetAccountSearch.
        /// MyAccountMain_Load replaces it with the MaxPerRequestPageTeacher setting, using 10 as
        /// the default.
        /// </summary>
        int MaxPerRequestPage = 10;
        /// <summary>
        /// Batch size. One call to an AddDetail method shows records 0 through loadNumAtOneTime,
        /// which is loadNumAtOneTime + 1 rows (16 at the initial 15), and keeps the rest in the
        /// remain list. Load recomputes it from the main form's height, and the completed handlers
        /// keep fetching pages while a panel holds fewer controls than this.
        /// </summary>
        int loadNumAtOneTime = 15;
        /// <summary>
        /// Records received but not yet shown as rows, one list per history. Scrolling appends from
        /// these before any new request is sent. Each AddDetail call replaces the whole list with
        /// whatever its own batch left over.
        /// </summary>
        private List<AccountDoudourecords> doudouremainlist = new List<AccountDoudourecords>();
        private List<AccountClassrecords> classremainlist = new List<AccountClassrecords>();
        private List<AccountFeesrecords> feesremainlist = new List<AccountFeesrecords>();
        private List<AccountCreditrecords> creditremainlist = new List<AccountCreditrecords>();
        /// <summary>
        /// The active tab. Only the click handlers set it, and CurSearchType exposes it read-only.
        /// </summary>
        private ItemSearchType _curSearchType = ItemSearchType.MyClass;
        public ItemSearchType CurSearchType
        {
            get { return _curSearchType; }
        }


        /// <summary>
        /// The request object from the last reply with records for each history, reused as the
        /// cursor for the next page: the scroll handlers clear its records, set its start and send
        /// it again. It stays null until such a reply arrives, so the scroll handlers request
        /// nothing before then.
        /// </summary>
        private AccountDoudouDataRequestParam curRequestDoudouParam;
        private AccountCreditDataRequestParam curRequestCreditParam;
        private AccountFeesDataRequestParam curRequestFeesParam;
        AccountClasstDataRequestParam curRequestClassParam;

        /// <summary>
        /// The button last passed to SetUI. SetFocus reads it to pick which panel gets focus.
        /// </summary>
        private Control SetFocusBtn;
        /// <summary>
        /// Highlight pair: the selected button gets backColor behind foreColor text, and every
        /// other button gets the reverse.
        /// </summary>
        Color backColor = Color.FromArgb(244, 102, 75);
        Color foreColor = Color.White;
        /// <summary>
        /// Height in pixels used by all four scroll thresholds. It starts at 52 and is overwritten
        /// with the height of each row an AddDetail method builds, so the last list filled sets it
        /// for all four.
        /// </summary>
        int rowHeight;
        /// <summary>
        /// Start index of the last page request each scroll handler sent. A new request goes out
        /// only when the panel's control count differs from it, so repeated scroll events at the
        /// same end send one request rather than many.
        /// </summary>
        int creditStart;
        int doudouStart;
        int feesStart;
        int classStart;
        /// <summary>
        /// SetUI runs right after InitializeComponent because it reads the designer's buttons. The
        /// Load handler applies the same lesson-tab highlight again through its click.
        /// </summary>
        public MyAccountMain()
        {
            InitializeComponent();
            rowHeight = 52;
            SetUI(bt_myRestClass);
                      
            // Each worker's handlers are attached once here, so every later RunWorkerAsync call
            // reaches the DoWork and RunWorkerCompleted methods below.
            GetAccountDoudouRecord.DoWork += new DoWorkEventHandler(GetAccountDoudouRecord_DoWork);
            GetAccountDoudouRecord.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetAccountDoudouRecord_RunWorkerCompleted);

            GetAccountClassRecord.DoWork += new DoWorkEventHandler(GetAccountClassRecord_DoWork);
            GetAccountClassRecord.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetAccountClassRecord_RunWorkerCompleted);

            GetAccountFreesRecord.DoWork += new DoWorkEventHandler(GetAccountFreesRecord_DoWork);
            GetAccountFreesRecord.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetAccountFreesRecord_RunWorkerCompleted);

            GetAccountCreditRecord.DoWork += new DoWorkEventHandler(GetAccountCreditRecord_DoWork);
            GetAccountCreditRecord.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetAccountCreditRecord_RunWorkerCompleted);


            // Only the lesson panel starts visible, matching the tab SetUI highlighted. Each
            // MouseWheel handler runs its panel's Scroll logic. The designer attaches a Scroll
            // event only to the credit panel, so for the other three, wheel movement is what
            // triggers the load-more check.
            p_classDatabody.Visible = true;
            p_classDatabody.MouseWheel +=new MouseEventHandler(p_classDatabody_MouseWheel);

            p_feesDatabody.Visible = false;
            p_feesDatabody.MouseWheel += new MouseEventHandler(p_feesDatabody_MouseWheel);

            p_doudouDatabody.Visible = false;
            p_doudouDatabody.MouseWheel += new MouseEventHandler(p_doudouDatabody_MouseWheel);

            p_creditDatabody.Visible = false;
            p_creditDatabody.MouseWheel += new MouseEventHandler(p_creditDatabody_MouseWheel);

            // These enum values replace the string tags the designer put on the four buttons.
            bt_myBalanceTuition.Tag = ItemSearchType.MyFees;
            bt_myRemainBean.Tag = ItemSearchType.MyDoudou;
            bt_myRestClass.Tag = ItemSearchType.MyClass;
            btn_MyCredits.Tag = ItemSearchType.MyCredits;

            // InitUI must follow InitializeComponent, since it sets properties on the designer's
            // header controls and tab panels.
            InitUI();

            // In the Win32 ShowScrollBar call, bar 0 is the horizontal bar and show 0 hides it, so
            // each list keeps its vertical bar and never shows a horizontal one.
            SetScrollBar(p_creditDatabody, 0, 0);
            SetScrollBar(p_classDatabody, 0, 0);
            SetScrollBar(p_feesDatabody, 0, 0);
            SetScrollBar(p_doudouDatabody, 0, 0);
        }

        /// <summary>
        /// Win32 ShowScrollBar: hWnd is the window, bar selects which bar (0 horizontal, 1
        /// vertical, 3 both), and a nonzero show displays that bar while zero hides it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int ShowScrollBar(IntPtr hWnd, int bar, int show);
        /// <summary>
        /// Attaches a NativeWindow to the panel's handle that calls ShowScrollBar before the panel
        /// handles each of its messages, so the bar stays hidden however often the panel relayouts
        /// or scrolls.
        /// </summary>
        public static void SetScrollBar(Control p_Control, int p_Horz, int p_Show)
        {
            // Mono has no user32 ShowScrollBar: every message of the panel would throw before it is handled.
            // Nor is the handle read there: a hidden panel's window made before its parent's stays unseen.
            if (Type.GetType("Mono.Runtime") != null) return;
            // AssignHandle hooks the panel's window, so every message sent to the panel passes
            // through SubWindow.WndProc first.
            SubWindow m_SubWindow = new SubWindow(p_Horz, p_Show);
            m_SubWindow.AssignHandle(p_Control.Handle);
        }
        //隐藏滚动条
        class SubWindow : NativeWindow
        {
            /// <summary>
            /// The bar and show arguments, forwarded unchanged to ShowScrollBar on every message.
            /// </summary>
            private int m_Horz;
            private int m_Show;
            public SubWindow(int p_Horz, int p_Show)
            {
                m_Horz = p_Horz;
                m_Show = p_Show;
            }

            /// <summary>
            /// base.WndProc passes the message on to the panel's own window procedure, so the panel
            /// still handles every message after the bar call.
            /// </summary>
            protected override void WndProc(ref Message m_Msg)
            {
                ShowScrollBar(m_Msg.HWnd, m_Horz, m_Show);
                base.WndProc(ref m_Msg);
            }
        }


       
        /// <summary>
        /// Shows only the lesson header and gives all four tab panels the same orange border. The
        /// constructor calls it once, before any data arrives.
        /// </summary>
        private void InitUI()
        {
            accountInformationClass.Visible = true;
            accountInformationCredit.Visible = false;
            accountInformationDoudou.Visible = false;
            accountInformationFees.Visible = false;

            Panel_MyCredits.BorderColor = Color.FromArgb(244, 102, 75);
            Panel_RestClass.BorderColor = Color.FromArgb(244, 102, 75);
            Panel_BalanceTuition.BorderColor = Color.FromArgb(244,102,75);
            Panel_RemainBean.BorderColor = Color.FromArgb(244,102,75);
            
        }
        /// <summary>
        /// Runs the same check as a scroll-bar event, passing null args, which the Scroll handler
        /// never reads.
        /// </summary>
        private void p_creditDatabody_MouseWheel(object sender, MouseEventArgs e)
        {
            p_creditDatabody_Scroll(p_creditDatabody, null);
        }
        /// <summary>
        /// Clears any row highlight, then checks whether the view is near the end of the credit
        /// list by comparing the scroll position plus LargeChange with the height of all rows but
        /// two. With rowHeight 52 and 16 controls, the limit is 14 * 52 = 728: Value 480 with
        /// LargeChange 265 gives 745 and loads more, while Value 400 gives 665 and does not.
        /// </summary>
        private void p_creditDatabody_Scroll(object sender, ScrollEventArgs e)
        {
            // Only children that are not already white are reset and invalidated, so unchanged
            // rows are not repainted.
            for (int i = 0; i < p_creditDatabody.Controls.Count; i++)
            {
                if (p_creditDatabody.Controls[i].BackColor != Color.White)
                {
                    p_creditDatabody.Controls[i].BackColor = Color.White;
                    p_creditDatabody.Controls[i].Invalidate();
                }
            }
            if (p_creditDatabody.VerticalScroll.Value + p_creditDatabody.VerticalScroll.LargeChange > (p_creditDatabody.Controls.Count - 2) * rowHeight)
            {
                // If more than a batch is still held locally, the next batch is shown from it,
                // which also shrinks the remain list. Otherwise the held records stay where they
                // are, and a page is requested whose start is the number of shown controls, so it
                // resumes right after the last shown row.
                if (creditremainlist.Count > loadNumAtOneTime)
                {
                    AddDetailCreditsItemToList(creditremainlist, true);
                }
                else
                {
                    // Nothing is requested before the first reply, or after a reply reported the
                    // whole history fetched.
                    if (curRequestCreditParam != null && !curRequestCreditParam.HasQueryAll)
                    {
                        // The reused request drops the records of its last reply before it is sent
                        // again.
                        curRequestCreditParam.records = null;
                        // A start equal to the last one sent means the rows have not grown since,
                        // so the same request is not repeated.
                        if (creditStart != p_creditDatabody.Controls.Count)
                        {
                            creditStart = p_creditDatabody.Controls.Count;
                            curRequestCreditParam.start = creditStart;
                            RunGetCreditsDataParam(curRequestCreditParam);
                        }
                    }
                }
            }
        }


        private void p_doudouDatabody_MouseWheel(object sender, MouseEventArgs e)
        {
            p_doudouDatabody_Scroll(p_doudouDatabody, null);
        }
        /// <summary>
        /// Same flow as the credit handler, applied to the bean panel, its remain list and its
        /// request object, with the same limit of all rows but two.
        /// </summary>
        private void p_doudouDatabody_Scroll(object sender, ScrollEventArgs e)
        {
            for (int i = 0; i < p_doudouDatabody.Controls.Count; i++)
            {
                if (p_doudouDatabody.Controls[i].BackColor != Color.White)
                {
                    p_doudouDatabody.Controls[i].BackColor = Color.White;
                    p_doudouDatabody.Controls[i].Invalidate();
                }
            }
            if (p_doudouDatabody.VerticalScroll.Value + p_doudouDatabody.VerticalScroll.LargeChange > (p_doudouDatabody.Controls.Count - 2) * rowHeight)
            {
                if (doudouremainlist.Count > loadNumAtOneTime)
                {
                    AddDetailDoudouItemToList(doudouremainlist, true);
                }
                else
                {
                    // As for credits, no bean request goes out before a first reply or once
                    // HasQueryAll is set.
                    if (curRequestDoudouParam != null && !curRequestDoudouParam.HasQueryAll)
                    {
                        curRequestDoudouParam.records = null;
                        if (doudouStart != p_doudouDatabody.Controls.Count)
                        {
                            doudouStart = p_doudouDatabody.Controls.Count;
                            curRequestDoudouParam.start = doudouStart;
                            RunGetDoudouDataParam(curRequestDoudouParam);
                        }
                    }
                }
            }
        }


        private void p_feesDatabody_MouseWheel(object sender, MouseEventArgs e)
        {
            p_feesDatabody_Scroll(p_feesDatabody, null);
        }
        /// <summary>
        /// Same flow as the credit handler, applied to the fees panel and its own remain list and
        /// cursor.
        /// </summary>
        private void p_feesDatabody_Scroll(object sender, ScrollEventArgs e)
        {
            for (int i = 0; i < p_feesDatabody.Controls.Count; i++)
            {
                if (p_feesDatabody.Controls[i].BackColor != Color.White)
                {
                    p_feesDatabody.Controls[i].BackColor = Color.White;
                    p_feesDatabody.Controls[i].Invalidate();
                }
            }
            if (p_feesDatabody.VerticalScroll.Value + p_feesDatabody.VerticalScroll.LargeChange > (p_feesDatabody.Controls.Count - 2) * rowHeight)
            {
                if (feesremainlist.Count > loadNumAtOneTime)
                {
                    AddDetailFeesItemToList(feesremainlist, true);
                }
                else
                {
                    // The fees cursor is sent again only while the server has more and the control
                    // count has moved since the last fees request.
                    if (curRequestFeesParam != null && !curRequestFeesParam.HasQueryAll)
                    {
                        curRequestFeesParam.records = null;
                        if (feesStart != p_feesDatabody.Controls.Count)
                        {
                            feesStart = p_feesDatabody.Controls.Count;
                            curRequestFeesParam.start = feesStart;
                            RunGetFeesDataParam(curRequestFeesParam);
                        }
                    }
                }
            }

        }
        private void p_classDatabody_MouseWheel(object sender, MouseEventArgs e)
        {
            p_classDatabody_Scroll(p_classDatabody, null);
        }
        /// <summary>
        /// Same flow as the other three, except the threshold leaves out one row instead of two.
        /// With rowHeight 52 and 16 controls the limit is 15 * 52 = 780, so loading starts later in
        /// the scroll than for the other lists.
        /// </summary>
        private void p_classDatabody_Scroll(object sender, ScrollEventArgs e)
        {
            for (int i = 0; i < p_classDatabody.Controls.Count; i++)
            {
                if (p_classDatabody.Controls[i].BackColor != Color.White)
                {
                    p_classDatabody.Controls[i].BackColor = Color.White;
                    p_classDatabody.Controls[i].Invalidate();
                }
            }
            if (p_classDatabody.VerticalScroll.Value + p_classDatabody.VerticalScroll.LargeChange > (p_classDatabody.Controls.Count - 1) * rowHeight)
            {
                if (classremainlist.Count > loadNumAtOneTime)
                {
                    AddDetailClassItemToList(classremainlist, true);
                }
                else
                {
                    // Before SetAccountSearch's first lesson reply, curRequestClassParam is null,
                    // so this check sends nothing.
                    if (curRequestClassParam != null && !curRequestClassParam.HasQueryAll)
                    {
                        curRequestClassParam.records = null;
                        if (classStart != p_classDatabody.Controls.Count)
                        {
                            classStart = p_classDatabody.Controls.Count;
                            curRequestClassParam.start = classStart;
                            RunGetClassDataParam(curRequestClassParam);
                        }
                    }

                }

            }
        }

        /// <summary>
        /// The lesson tab click runs first, while loadNumAtOneTime still holds its initial 15. The
        /// batch size is then set from the main form's height: a height of 700 with rowHeight 52
        /// gives 13. Global.g_frmMain must already exist when this control loads.
        /// </summary>
        private void MyAccountMain_Load(object sender, EventArgs e)
        {
            // Passing the button as sender gets past the null-sender guard that every click
            // handler starts with.
            this.bt_myRestClass_Click(bt_myRestClass,null);
            loadNumAtOneTime = Global.g_frmMain.Height/rowHeight;
            // The configured page size only affects requests built after this point, in
            // SetAccountSearch. Later pages reuse the request objects returned by the server.
            MaxPerRequestPage = UtilityHelper.StringUtility.ToInt32Default(ConfigurationHelper.getSetting("MaxPerRequestPageTeacher"), 10);
        }


        #region 按钮事件
        /// <summary>
        /// Marks btn as the selected tab. Every PanelEx directly inside flp_btn first gets a white
        /// BorderNoneColor; then the matching button gets the filled colors, its panel gets an
        /// orange BorderNoneColor, and the other three buttons get the plain colors. A control that
        /// is none of the four buttons leaves all four panels white-edged and the button colors
        /// unchanged, but still becomes SetFocusBtn.
        /// </summary>
        private void SetUI(Control btn)
        {
            SetFocusBtn = btn;
            foreach (Control control in flp_btn.Controls)
            {
                // The exact-type test means a subclass of PanelEx inside flp_btn would not be
                // reset.
                if (control.GetType() == typeof(PanelEx))
                {
                    PanelEx PanelEx = (PanelEx)control;
                    PanelEx.BorderNoneColor = Color.White;
                }
            }
            if (btn == bt_myRestClass)
            {

                bt_myRestClass.BackColor = backColor;
                bt_myRestClass.ForeColor = foreColor;
                Panel_RestClass.BorderNoneColor = backColor;

                bt_myBalanceTuition.BackColor = foreColor;
                bt_myBalanceTuition.ForeColor = backColor;

                bt_myRemainBean.BackColor = foreColor;
                bt_myRemainBean.ForeColor = backColor;

                btn_MyCredits.BackColor = foreColor;
                btn_MyCredits.ForeColor = backColor;

                return;

            }
            if (btn == bt_myBalanceTuition)
            {

                bt_myRestClass.BackColor = foreColor;
                bt_myRestClass.ForeColor = backColor;

                bt_myBalanceTuition.BackColor = backColor;
                bt_myBalanceTuition.ForeColor = foreColor;
                Panel_BalanceTuition.BorderNoneColor = backColor;

                bt_myRemainBean.BackColor = foreColor;
                bt_myRemainBean.ForeColor = backColor;

                btn_MyCredits.BackColor = foreColor;
                btn_MyCredits.ForeColor = backColor;

                return;

            }
            if (btn == bt_myRemainBean)
            {

                bt_myRestClass.BackColor = foreColor;
                bt_myRestClass.ForeColor = backColor;

                bt_myBalanceTuition.BackColor = foreColor;
                bt_myBalanceTuition.ForeColor = backColor;

                bt_myRemainBean.BackColor = backColor;
                bt_myRemainBean.ForeColor = foreColor;
                Panel_RemainBean.BorderNoneColor = backColor;

                btn_MyCredits.BackColor = foreColor;
                btn_MyCredits.ForeColor = backColor;

                return;

            }
            if (btn == btn_MyCredits)
            {

                bt_myRestClass.BackColor = foreColor;
                bt_myRestClass.ForeColor = backColor;

                bt_myBalanceTuition.BackColor = foreColor;
                bt_myBalanceTuition.ForeColor = backColor;

                bt_myRemainBean.BackColor = foreColor;
                bt_myRemainBean.ForeColor = backColor;

                btn_MyCredits.BackColor = backColor;
                btn_MyCredits.ForeColor = foreColor;
                Panel_MyCredits.BorderNoneColor = backColor;

                return;

            }

        }

        /// <summary>
        /// Restores all four buttons to white with orange text and bordered panels, then fills
        /// targetbtn and removes its panel's border. The click handlers call it after SetUI, so the
        /// colors agree; the border style is what only this method sets.
        /// </summary>
        private void SetButtonDefaultStyle(Button targetbtn = null) 
        {
            Panel_MyCredits.BorderStyle = BorderStyle.FixedSingle;
            btn_MyCredits.BackColor = foreColor;
            btn_MyCredits.ForeColor = backColor;

            bt_myRemainBean.BackColor = foreColor;
            bt_myRemainBean.ForeColor = backColor;
            Panel_RemainBean.BorderStyle = BorderStyle.FixedSingle;

            bt_myBalanceTuition.BackColor = foreColor;
            bt_myBalanceTuition.ForeColor = backColor;
            Panel_BalanceTuition.BorderStyle = BorderStyle.FixedSingle;

            bt_myRestClass.BackColor = foreColor;
            bt_myRestClass.ForeColor = backColor;
            Panel_RestClass.BorderStyle = BorderStyle.FixedSingle;

            if (targetbtn != null) 
            {
                targetbtn.BackColor = backColor;
                targetbtn.ForeColor = foreColor;
                // The cast expects the button to sit directly in a PanelEx, as each of the four
                // does in the designer layout.
                PanelEx parent = (PanelEx)targetbtn.Parent;
                if (parent != null)
                {
                    parent.BorderStyle = BorderStyle.None;
                }
            }
           
        }
        #endregion
        /// <summary>
        /// 添加课时数据
        /// </summary>
        private void AddDetailClassItemToList(List<AccountClassrecords> classlist, bool isappend = false)
        {
            #region 1、无记录
            // With no records, a fresh list shows only the hint and a later page adds nothing;
            // only this panel is made visible, and the remain list is left unchanged.
            if (classlist.Count == 0)
            {
                if (!isappend)
                {
                    p_classDatabody.Controls.Clear();
                    string strNoInfo = "暂时没有数据哦~";
                    NoInfoHint noInfoHint = new NoInfoHint(strNoInfo);
                    noInfoHint.Dock = DockStyle.Fill;
                    this.p_classDatabody.Controls.Add(noInfoHint);
                }
                this.p_classDatabody.BringToFront();
                p_classDatabody.Visible = true;
                p_feesDatabody.Visible = false;
                p_creditDatabody.Visible = false;
                p_doudouDatabody.Visible = false;
                return;
            }
            #endregion
            // Records past the batch are collected here and become classremainlist at the end.
            List<AccountClassrecords> remainlist = new List<AccountClassrecords>();
            if (!isappend)
            {
                // A first page replaces the list, while an appended page or batch keeps the
                // existing rows.
                p_classDatabody.Controls.Clear();
            }
            if (classlist != null)
            {
                p_classDatabody.SuspendLayout();
                for (int i = 0; i < classlist.Count; i++)
                {
                    // The test i <= loadNumAtOneTime includes index loadNumAtOneTime, so a batch
                    // is one row longer than the field: 20 records with the field at 15 give 16
                    // rows, and 4 are held back.
                    if (i <= loadNumAtOneTime)
                    {
                        Image img = Properties.Resources.充值;
                        #region 设置status
                        // A positive amount and zero both keep the first image; only a negative
                        // amount gets the second.
                        if (classlist[i].amount>0)
                        {
                            img = Properties.Resources.充值;
                        }else if(classlist[i].amount<0){
                            img = Properties.Resources.购买;
                        }
                        #endregion
                        AccountRowDetail detailrow = new AccountRowDetail();
                        // isDec is true only when amount / 1000 is positive, so any zero or
                        // negative amount gives false. AccountRowDetail decides what the flag
                        // changes in the row.
                        var isDec = classlist[i].amount / 1000 > 0 ? true : false;
                        detailrow.SetRowItemInformation(img, classlist[i].remark, classlist[i].time, classlist[i].amount,isDec);
                        // WinForms docks Top controls from the back of the z-order forward, so
                        // moving each new row to the front docks it below all earlier rows, and
                        // the rows read in list order from the top.
                        detailrow.Dock = DockStyle.Top;
                        this.p_classDatabody.Controls.Add(detailrow);
                        detailrow.BringToFront();
                        // Every row overwrites the shared rowHeight, which all four scroll
                        // thresholds read.
                        rowHeight = detailrow.Height;
                    }
                    else
                    {
                        remainlist.Add(classlist[i]);
                    }
                }
                p_classDatabody.ResumeLayout();
                // Mono sizes the scroll range before it lays the rows out, so the range ends at the
                // rows of the last layout; a second layout makes it reach the last row.
                p_classDatabody.PerformLayout();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没有获取到课时列表信息...");
                return;
            }
            // The field is replaced only after the loop, so when the scroll handler passes
            // classremainlist itself as classlist, every record is still read before the field is
            // cleared.
            classremainlist.Clear();
            classremainlist.AddRange(remainlist);
        }
        /// <summary>
        /// 添加学费数据
        /// </summary>
        /// 
        private void AddDetailFeesItemToList(List<AccountFeesrecords> feeslist, bool isappend = false)
        {
            #region 1、无记录
            // Empty result: a fresh list shows only the hint, only the fees panel is shown, and
            // the remain list is left unchanged.
            if (feeslist.Count == 0)
            {
                if (!isappend)
                {
                    p_feesDatabody.Controls.Clear();
                    string strNoInfo = "暂时没有数据哦~";
                    NoInfoHint noInfoHint = new NoInfoHint(strNoInfo);
                    noInfoHint.Dock = DockStyle.Fill;
                    this.p_feesDatabody.Controls.Add(noInfoHint);
                }
                this.p_feesDatabody.BringToFront();
                p_feesDatabody.Visible = true;
                p_classDatabody.Visible = false;
                p_creditDatabody.Visible = false;
                p_doudouDatabody.Visible = false;
                return;
            }
            #endregion
            // As in the lesson method, records past index loadNumAtOneTime are gathered here for
            // feesremainlist.
            List<AccountFeesrecords> remainlist = new List<AccountFeesrecords>();
            if (!isappend)
            {
                p_feesDatabody.Controls.Clear();
            }
            if (feeslist != null)
            {
                p_feesDatabody.SuspendLayout();
                for (int i = 0; i < feeslist.Count; i++)
                {
                    if (i <= loadNumAtOneTime)
                    {
                        // Fee rows use AccountClassRowItem, whose SetRowItemInformation takes no
                        // isDec flag.
                        AccountClassRowItem detailrow = new AccountClassRowItem();
                        Image img = Properties.Resources.充值;
                        #region 设置status
                        // A positive or zero amount keeps the first image, and a negative amount
                        // gets the second.
                        if (feeslist[i].amount > 0)
                        {
                            img = Properties.Resources.充值;
                        }
                        else if (feeslist[i].amount < 0)
                        {
                            img = Properties.Resources.购买;
                        }
                        #endregion
                        detailrow.SetRowItemInformation(img, feeslist[i].remark, feeslist[i].time, feeslist[i].amount);
                        detailrow.Dock = DockStyle.Top;
                        this.p_feesDatabody.Controls.Add(detailrow);
                        detailrow.BringToFront();
                        // As with lessons, this row's height becomes the shared threshold height.
                        rowHeight = detailrow.Height;
                    }
                    else
                    {
                        remainlist.Add(feeslist[i]);
                    }
                }
                p_feesDatabody.ResumeLayout();
                p_feesDatabody.PerformLayout();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没有获取到学费信息...");
                return;
            }
            // Replaced after the loop, so passing feesremainlist in as the argument is still read
            // in full first.
            feesremainlist.Clear();
            feesremainlist.AddRange(remainlist);
            // Writes the fees panel's control count to the console after each fill.
            Console.WriteLine(string.Format("学费item数目：{0}", p_feesDatabody.Controls.Count));
        }
        /// <summary>
        /// 添加剩余豆豆数据
        /// </summary>
        private void AddDetailDoudouItemToList(List<AccountDoudourecords> doudoulist, bool isappend = false)
        {
            #region 1、无记录
            // Empty result: a fresh list shows only the hint, only the bean panel is shown, and
            // the remain list is left unchanged.
            if (doudoulist.Count == 0)
            {
                if (!isappend)
                {
                    p_doudouDatabody.Controls.Clear();
                    string strNoInfo = "暂时没有数据哦~";
                    NoInfoHint noInfoHint = new NoInfoHint(strNoInfo);
                    noInfoHint.Dock = DockStyle.Fill;
                    this.p_doudouDatabody.Controls.Add(noInfoHint);
                }
                this.p_doudouDatabody.BringToFront();
                p_doudouDatabody.Visible = true;
                p_feesDatabody.Visible = false;
                p_classDatabody.Visible = false;
                p_creditDatabody.Visible = false;
                return;
            }
            #endregion
            // Records past the batch are gathered here and replace doudouremainlist once all rows
            // are built.
            List<AccountDoudourecords> remainlist = new List<AccountDoudourecords>();
            if (!isappend)
            {
                p_doudouDatabody.Controls.Clear();
            }
            if (doudoulist != null)
            {
                p_doudouDatabody.SuspendLayout();
                for (int i = 0; i < doudoulist.Count; i++)
                {
                    if (i <= loadNumAtOneTime)
                    {
                        // Bean rows use AccountRowDetail and always pass false for its last flag.
                        AccountRowDetail detailrow = new AccountRowDetail();
                        // A positive or zero amount keeps the first image, and a negative amount
                        // gets the second.
                        Image img = Properties.Resources.收;
                        #region 设置status
                        if (doudoulist[i].amount > 0)
                        {
                            img = Properties.Resources.收;
                        }
                        else if (doudoulist[i].amount < 0)
                        {
                            img = Properties.Resources.支;
                        }
                        #endregion
                        detailrow.SetRowItemInformation(img, doudoulist[i].remark, doudoulist[i].time, doudoulist[i].amount,false);
                        detailrow.Dock = DockStyle.Top;
                        this.p_doudouDatabody.Controls.Add(detailrow);
                        detailrow.BringToFront();
                        rowHeight = detailrow.Height;
                    }
                    else
                    {
                        remainlist.Add(doudoulist[i]);
                    }
                }
                p_doudouDatabody.ResumeLayout();
                p_doudouDatabody.PerformLayout();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没有获取到豆豆信息...");
                return;
            }
            // As in the lesson method, the field is cleared only after the loop has read the
            // argument list.
            doudouremainlist.Clear();
            doudouremainlist.AddRange(remainlist);
            // Writes the bean panel's control count to the console after each fill.
            Console.WriteLine(string.Format("item数目：{0}", p_doudouDatabody.Controls.Count));

        }




        /// <summary>
        /// 添加学分剩余数据
        /// </summary>
        private void AddDetailCreditsItemToList(List<AccountCreditrecords> creditslist, bool isappend = false)
        {
            #region 1、无记录
            // Empty result: a fresh list shows only the hint, only the credit panel is shown, and
            // the remain list is left unchanged.
            if (creditslist.Count == 0)
            {
                if (!isappend)
                {
                    p_creditDatabody.Controls.Clear();
                    string strNoInfo = "暂时没有数据哦~";
                    NoInfoHint noInfoHint = new NoInfoHint(strNoInfo);
                    noInfoHint.Dock = DockStyle.Fill;
                    this.p_creditDatabody.Controls.Add(noInfoHint);
                }
                this.p_creditDatabody.BringToFront();
                p_creditDatabody.Visible = true;
                p_feesDatabody.Visible = false;
                p_classDatabody.Visible = false;
                p_doudouDatabody.Visible = false;
                return;
            }
            #endregion
            // Records past the batch are gathered here for creditremainlist.
            List<AccountCreditrecords> remainlist = new List<AccountCreditrecords>();
            if (!isappend)
            {
                p_creditDatabody.Controls.Clear();
            }
            if (creditslist != null)
            {
                p_creditDatabody.SuspendLayout();
                for (int i = 0; i < creditslist.Count; i++)
                {
                    if (i <= loadNumAtOneTime)
                    {
                        AccountRowDetail detailrow = new AccountRowDetail();
                        Image img = Properties.Resources.收;
                        #region 设置status
                        
                        // Here the sign of credit, not amount, picks the image; zero keeps the
                        // first one.
                        if (creditslist[i].credit > 0)
                        {
                            img = Properties.Resources.收;
                        }
                        else if (creditslist[i].credit < 0)
                        {
                            img = Properties.Resources.支;
                        }
                        #endregion

                        
                        // The credit value fills the amount slot of the row, with the flag false,
                        // as for beans.
                        detailrow.SetRowItemInformation(img,
                            creditslist[i].remark,
                            creditslist[i].time,
                            creditslist[i].credit,
                            false);

                        
                        detailrow.Dock = DockStyle.Top;
                        this.p_creditDatabody.Controls.Add(detailrow);
                        detailrow.BringToFront();
                        rowHeight = detailrow.Height;
                    }
                    else
                    {
                        remainlist.Add(creditslist[i]);
                    }
                }
                p_creditDatabody.ResumeLayout();
                p_creditDatabody.PerformLayout();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没有获取到豆豆信息...");
                return;
            }
            // Replaced after the loop, as in the other three methods, so the field may be passed
            // in as the argument.
            creditremainlist.Clear();
            creditremainlist.AddRange(remainlist);
        }


        #region  BackgroundWorker

        /// <summary>
        /// Runs on the UI thread when a bean request finishes: shows the reply, then keeps fetching
        /// until the panel holds at least a batch. A null Result means DoWork got no usable reply;
        /// it is only logged, and the cursor stays as it was.
        /// </summary>
        private void GetAccountDoudouRecord_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The control can be disposed while the request was running, and its panels must
                // not be touched then.
                if (this.IsDisposed)
                {
                    return;
                }
                if (e.Result == null)
                {
                    LogManager.WriteError("GetAccountDoudouRecord Fail");
                    return;
                }

                // The API's result object is read as the request type, carrying the records and
                // the cursor fields start, remainValue and HasQueryAll.
                AccountDoudouDataRequestParam doudouQueryResult = e.Result as AccountDoudouDataRequestParam;
                if (doudouQueryResult != null && doudouQueryResult.records != null)
                {
                    curRequestDoudouParam = doudouQueryResult;
                    var doudourecords = curRequestDoudouParam.records;
                    // The bean header shows remainValue as a plain number.
                    accountInformationDoudou.SetAccountNum(curRequestDoudouParam.remainValue.ToString());
                    bool isAppend = false;
                    // A reply for start 0 is a first page and replaces the list; any later start
                    // appends.
                    if (doudouQueryResult.start != 0)
                    {
                        isAppend = true;
                    }
                    AddDetailDoudouItemToList(doudourecords, isAppend);
                }
                p_doudouDatabody.BringToFront();
                // Fill loop: while the panel has fewer controls than a batch and the server has
                // more, ask again from the current count. With page size 10 and batch 13, the
                // first reply gives 10 rows, so start 10 is requested; the next reply adds up to
                // 10 more, and the loop stops at 20.
                if (p_doudouDatabody.Controls.Count < loadNumAtOneTime && !doudouQueryResult.HasQueryAll)
                {
                    doudouQueryResult.records = null;
                    doudouQueryResult.start = p_doudouDatabody.Controls.Count;
                    RunGetDoudouDataParam(doudouQueryResult);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetAccountDoudouRecord_RunWorkerCompleted fail", ex);
            }
        }
        /// <summary>
        /// Runs on a worker thread. It sends the request and sets e.Result only for a reply with no
        /// error and a body. Any other outcome, including an exception, which is logged here,
        /// leaves Result null for the completed handler.
        /// </summary>
        private void GetAccountDoudouRecord_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                AccountDoudouDataRequestParam param = e.Argument as AccountDoudouDataRequestParam;
                HttpResponseResult getResult = FudaoBeApi.GetAccountDoudouRecord(param);
                if (getResult.CurrentErrorType == HttpErrorType.NoError
                    && getResult.finaleObj != null)
                {
                    e.Result = getResult.finaleObj;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetTeacherList_DoWork" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Same flow as the bean handler, but without a header value: the lesson header only gets
        /// SetSubcribeFreezeValue, on the tab click.
        /// </summary>
        private void GetAccountClassRecord_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                if (e.Result == null)
                {
                    LogManager.WriteError("GetAccountClassRecord Fail");
                    return;
                }

                AccountClasstDataRequestParam classQueryResult = e.Result as AccountClasstDataRequestParam;
                if (classQueryResult != null && classQueryResult.records != null)
                {
                    curRequestClassParam = classQueryResult;
                    var classrecords = curRequestClassParam.records;
                    bool isAppend = false;
                    if (classQueryResult.start != 0)
                    {
                        isAppend = true;
                    }
                    AddDetailClassItemToList(classrecords, isAppend);
                }
                p_classDatabody.BringToFront();
                // Same fill loop, counted against the lesson panel's controls.
                if (p_classDatabody.Controls.Count < loadNumAtOneTime && !classQueryResult.HasQueryAll)
                {
                    classQueryResult.records = null;
                    classQueryResult.start = p_classDatabody.Controls.Count;
                    RunGetClassDataParam(classQueryResult);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetAccountClassRecord_RunWorkerCompleted fail", ex);
            }
        }
        /// <summary>
        /// Same contract as the bean DoWork: Result is set only for an error-free reply with a
        /// body.
        /// </summary>
        private void GetAccountClassRecord_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                AccountClasstDataRequestParam param = e.Argument as AccountClasstDataRequestParam;
                
                HttpResponseResult getResult = FudaoBeApi.GetAccoundClassRecord(param);
                if (getResult.CurrentErrorType == HttpErrorType.NoError
                    && getResult.finaleObj != null)
                {
                    e.Result = getResult.finaleObj;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetAccountClassRecord_DoWork" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Same flow as the bean handler, except that only the disposal and null-result checks sit
        /// inside try; the remaining steps run after it.
        /// </summary>
        private void GetAccountFreesRecord_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                if (e.Result == null)
                {
                    LogManager.WriteError("GetAccountFreesRecordt Fail");
                    return;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetAccountFreesRecord_RunWorkerCompleted fail", ex);
            }

            AccountFeesDataRequestParam feesQueryResult = e.Result as AccountFeesDataRequestParam;
            if (feesQueryResult != null && feesQueryResult.records != null)
            {
                curRequestFeesParam = feesQueryResult;
                var feesrecords = curRequestFeesParam.records;
                // remainValue is divided by 100 and shown with two decimals: 12345 becomes 123.45,
                // and 5 becomes 0.05.
                accountInformationFees.SetAccountNum((((double)curRequestFeesParam.remainValue) / 100d).ToString("#0.00"));
                bool isAppend = false;
                if (feesQueryResult.start != 0)
                {
                    isAppend = true;
                }
                AddDetailFeesItemToList(feesrecords, isAppend); 
            }
            p_feesDatabody.BringToFront();
            // Same fill loop, counted against the fees panel's controls.
            if (p_feesDatabody.Controls.Count < loadNumAtOneTime && !feesQueryResult.HasQueryAll)
            {
                feesQueryResult.records = null;
                feesQueryResult.start = p_feesDatabody.Controls.Count;
                RunGetFeesDataParam(feesQueryResult);
            }
           
        }

        /// <summary>
        /// Same contract as the other DoWork methods: a failed or empty reply leaves Result null.
        /// </summary>
        private void GetAccountFreesRecord_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                AccountFeesDataRequestParam param = e.Argument as AccountFeesDataRequestParam;
                HttpResponseResult getResult = FudaoBeApi.GetAccoundFreesRecord(param);
                if (getResult.CurrentErrorType == HttpErrorType.NoError
                    && getResult.finaleObj != null)
                {
                    e.Result = getResult.finaleObj;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetAccountFreesRecord_DoWork" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Same flow as the bean handler; unlike the others, a null result still brings the credit
        /// panel to the front before returning.
        /// </summary>
        private void GetAccountCreditRecord_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                if (e.Result == null)
                {
                    LogManager.WriteError("GetAccountCreditRecord Fail");
                    p_creditDatabody.BringToFront();
                    return;
                }

                AccountCreditDataRequestParam creditRequestParam = e.Result as AccountCreditDataRequestParam;
                if (creditRequestParam != null && creditRequestParam.records != null)
                {
                    curRequestCreditParam = creditRequestParam;
                    var creditrecords = curRequestCreditParam.records;
                    // The credit header shows remainValue as a plain number, as the bean header
                    // does.
                    accountInformationCredit.SetAccountNum(curRequestCreditParam.remainValue.ToString());
                    bool isAppend = false;
                    if (creditRequestParam.start != 0)
                    {
                        isAppend = true;
                    }
                    AddDetailCreditsItemToList(creditrecords, isAppend);
                }
                p_creditDatabody.BringToFront();
                // Same fill loop, counted against the credit panel's controls.
                if (p_creditDatabody.Controls.Count < loadNumAtOneTime && !creditRequestParam.HasQueryAll)
                {
                    creditRequestParam.records = null;
                    creditRequestParam.start = p_creditDatabody.Controls.Count;
                    RunGetCreditsDataParam(creditRequestParam);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetAccountCreditRecord_RunWorkerCompleted fail", ex);
            }
        }
        /// <summary>
        /// Same contract as the other DoWork methods: Result is set only for an error-free reply
        /// with a body.
        /// </summary>
        private void GetAccountCreditRecord_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                AccountCreditDataRequestParam param = e.Argument as AccountCreditDataRequestParam;
                HttpResponseResult getResult = FudaoBeApi.GetAccoundCreditRecord(param);
                if (getResult.CurrentErrorType == HttpErrorType.NoError
                    && getResult.finaleObj != null)
                {
                    e.Result = getResult.finaleObj;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetAccountCreditRecord_DoWork" + ex.Message, ex);
            }
        }
        #endregion





        /// <summary>
        /// Public, so the Load handler and other code can select the lesson tab. A null sender does
        /// nothing.
        /// </summary>
        public void bt_myRestClass_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            
            SetUI(bt_myRestClass);
            this.SetButtonDefaultStyle(bt_myRestClass);
            // Runs the load-more check for the lesson panel before it is shown. Before any reply,
            // this only appends from a remain list longer than a batch.
            p_classDatabody_MouseWheel(p_classDatabody, null);

            p_classDatabody.Visible = true;
            p_creditDatabody.Visible = false;
            p_doudouDatabody.Visible = false;
            p_feesDatabody.Visible = false;

            accountInformationClass.Visible = true;
            accountInformationCredit.Visible = false;
            accountInformationDoudou.Visible = false;
            accountInformationFees.Visible = false;
            // Only the lesson tab calls this on its header when selected.
            accountInformationClass.SetSubcribeFreezeValue();

            _curSearchType = ItemSearchType.MyClass;
            SetFocus();
        }

        
        
        /// <summary>
        /// Selects the fees tab: restyles the buttons, runs the fees load-more check, and shows the
        /// fees panel and header.
        /// </summary>
        private void bt_myBalanceTuition_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            SetUI(bt_myBalanceTuition);
            this.SetButtonDefaultStyle(bt_myBalanceTuition);
            // The fees tab calls the Scroll handler directly, while the lesson and bean tabs go
            // through MouseWheel, which forwards to the same handler.
            p_feesDatabody_Scroll(p_feesDatabody, null);
                                                  
            p_classDatabody.Visible = false;
            p_creditDatabody.Visible = false;
            p_doudouDatabody.Visible = false;
            p_feesDatabody.Visible = true;
            // The four panels share one docked area of p_list, so the shown panel is also raised
            // to the front.
            p_feesDatabody.BringToFront();

            accountInformationClass.Visible = false;
            accountInformationCredit.Visible = false;
            accountInformationDoudou.Visible = false;
            accountInformationFees.Visible = true;

            _curSearchType = ItemSearchType.MyFees;
            SetFocus();

        }

       
        /// <summary>
        /// Selects the bean tab in the same order as the lesson tab: restyle, load-more check, then
        /// the visibility swap.
        /// </summary>
        private void bt_myRemainBean_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            SetUI(bt_myRemainBean);
            this.SetButtonDefaultStyle(bt_myRemainBean);
            p_doudouDatabody_MouseWheel(p_doudouDatabody, null);
                                                   
            p_classDatabody.Visible = false;
            p_creditDatabody.Visible = false;
            p_doudouDatabody.BringToFront();
            p_doudouDatabody.Visible = true;
            p_feesDatabody.Visible = false;

            accountInformationClass.Visible = false;
            accountInformationCredit.Visible = false;
            accountInformationDoudou.Visible = true;
            accountInformationFees.Visible = false;

            _curSearchType = ItemSearchType.MyDoudou;
            SetFocus();
        }
        

        /// <summary>
        /// Selecting the credits tab runs no load-more check; this list grows only through
        /// scrolling and the fill loop.
        /// </summary>
        private void btn_MyCredits_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            SetUI(btn_MyCredits);
            this.SetButtonDefaultStyle(btn_MyCredits);
                                                                    
            p_classDatabody.Visible = false;
            p_creditDatabody.BringToFront();
            p_creditDatabody.Visible = true;
            p_doudouDatabody.Visible = false;
            p_feesDatabody.Visible = false;

            accountInformationClass.Visible = false;
            accountInformationCredit.Visible = true;
            accountInformationDoudou.Visible = false;
            accountInformationFees.Visible = false;

            _curSearchType = ItemSearchType.MyCredits;
            SetFocus();
        }



        #region 网络获取
        /// <summary>
        /// 主线程请求学费信息
        /// </summary>
        /// <param name="curRequestFeesParam"></param>
        private void RunGetFeesDataParam(AccountFeesDataRequestParam curRequestFeesParam)
        {
            // A call while the worker is busy is dropped rather than queued. The parameter hides
            // the field of the same name, which only the completed handler sets.
            if (!GetAccountFreesRecord.IsBusy &&curRequestFeesParam != null)
            {
                GetAccountFreesRecord.RunWorkerAsync(curRequestFeesParam);
            }
        }
        /// <summary>
        /// 主线程请求剩余豆豆
        /// </summary>
        /// <param name="curRequestDoudouParam"></param>
        private void RunGetDoudouDataParam(AccountDoudouDataRequestParam curRequestDoudouParam)
        {
            // As for fees, a bean request made while one is running is dropped.
            if (!GetAccountDoudouRecord.IsBusy && curRequestDoudouParam != null)
            {
                GetAccountDoudouRecord.RunWorkerAsync(curRequestDoudouParam);
            }
        }


        /// <summary>
        /// 主线程请求课时列表
        /// </summary> 
        /// <param name="curRequestClassParam"></param>
        private void RunGetClassDataParam(AccountClasstDataRequestParam curRequestClassParam)
        {
            // As for fees, a lesson request made while one is running is dropped.
            if (!GetAccountClassRecord.IsBusy && curRequestClassParam != null)
            {
                GetAccountClassRecord.RunWorkerAsync(curRequestClassParam);
            }
        }



        /// <summary>
        /// 主线程请求学分列表
        /// </summary> 
        /// <param name="curRequestCreditParam"></param>
        private void RunGetCreditsDataParam(AccountCreditDataRequestParam curRequestCreditParam)
        {
            // As for fees, a credit request made while one is running is dropped.
            if (!GetAccountCreditRecord.IsBusy && curRequestCreditParam != null)
            {
                GetAccountCreditRecord.RunWorkerAsync(curRequestCreditParam);
            }
        }
        #endregion
        #region 客户端通过具体按钮点击进行查询
        /// <summary>
        /// Starts all four histories from record 0 at once. Each reply has start 0, so each panel
        /// is cleared and refilled. It calls RunWorkerAsync without the busy check, and
        /// BackgroundWorker throws InvalidOperationException when that worker is still running, so
        /// it must not be called while any request is in flight.
        /// </summary>
        public void SetAccountSearch(ItemSearchType typeval)
        {
            //课时记录
            AccountClasstDataRequestParam classparam = new AccountClasstDataRequestParam(0, MaxPerRequestPage);
            GetAccountClassRecord.RunWorkerAsync(classparam);

            //学费记录
            AccountFeesDataRequestParam feesparam = new AccountFeesDataRequestParam(0, MaxPerRequestPage);
            GetAccountFreesRecord.RunWorkerAsync(feesparam);

            //豆豆记录
            AccountDoudouDataRequestParam doudouparam = new AccountDoudouDataRequestParam(0, MaxPerRequestPage);
            GetAccountDoudouRecord.RunWorkerAsync(doudouparam);

            //学分记录
            AccountCreditDataRequestParam creditparam = new AccountCreditDataRequestParam(0, MaxPerRequestPage);
            GetAccountCreditRecord.RunWorkerAsync(creditparam);
        }


        #endregion

        /// <summary>
        /// 焦点设置
        /// </summary>
        public void SetFocus()
        {
            // Gives focus to the panel of the selected tab, so wheel input, which goes to the
            // focused control, reaches that panel's MouseWheel handler.
            if (SetFocusBtn != null)
            {
                if (SetFocusBtn == bt_myRestClass)
                {
                    p_classDatabody.Focus();
                }
                else if (SetFocusBtn == bt_myBalanceTuition)
                {
                    p_feesDatabody.Focus();
                }
                else if (SetFocusBtn == bt_myRemainBean)
                {
                    p_doudouDatabody.Focus();
                }
                else if (SetFocusBtn == btn_MyCredits)
                {
                    p_creditDatabody.Focus();
                }
            }
        }


        /// <summary>
        /// 按钮触发查询类型枚举
        /// </summary>
        public enum ItemSearchType
        { 
            /// <summary>
            /// The constructor stores these values in the button tags, and the click handlers store
            /// them in _curSearchType.
            /// </summary>
            MyClass = 1,
            MyFees = 2,
            MyDoudou = 3,
            MyCredits = 4
        }
    }
}
