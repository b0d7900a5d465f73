using CCWin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using System.ComponentModel;
using BralaRio.Component;
using BralaRio.View.CustomControl;
namespace BralaRio.View
{
    public partial class ResourceMain : GuiMain
    {
        /// <summary>
        /// Win32 ShowScrollBar from user32 shows or hides a scroll bar of the given window handle.
        /// Bar 0 selects the horizontal bar and show 0 hides it, which is how the constructor uses
        /// it through SetScrollBar.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "ShowScrollBar")]
        public static extern int ShowScrollBar(IntPtr hWnd, int bar, int show);




        /// <summary>
        /// FlowLayoutpanel类
        /// </summary>
        #region FlowLayoutpanel类
        private class SubWindow : NativeWindow
        {
            /// <summary>
            /// Bar and show flag to re-apply. SubWindow subclasses a list's native handle so this
            /// bar state is forced again before every window message, not just once.
            /// </summary>
            private int m_Horz;
            private int m_Show;
            public SubWindow(int p_Horz, int p_Show)
            {
                m_Horz = p_Horz;
                m_Show = p_Show;
            }

            /// <summary>
            /// Runs for every message sent to the subclassed list. The bar state is applied first,
            /// then the message goes on to the list's own handling through base.WndProc; without
            /// that call the list would stop responding.
            /// </summary>
            protected override void WndProc(ref Message m_Msg)
            {
                ResourceMain.ShowScrollBar(m_Msg.HWnd, m_Horz, m_Show);
                base.WndProc(ref m_Msg);
            }
        }
        #endregion

        /// <summary>
        /// Says where the picker was opened from. Within this class only DrawBoard, Chat and
        /// Preview are tested: they decide which buttons and title bar show and which statistics
        /// events are logged.
        /// </summary>
        public enum OpResourceForm
        {
            DrawBoard = 0,
            Chat = 1,
            Preview = 2,
            Setting = 3,
            Course = 4,
            Preparation = 5,
            Class = 6,
            CourseWare = 7,
        }

        /// <summary>
        /// Set by the constructor and read by Load and the click handlers to choose visibility and
        /// statistics events; it is also passed on to the upload edit form.
        /// </summary>
        public ResourceMain.OpResourceForm CurOpResourceFormType;

        /// <summary>
        /// 通过该函数获取图片选中后到资源打开窗口后可能会有的其他数据
        /// </summary>
        /// <param name="item"></param>
        /// <param name="otherInfo"></param>
        public delegate void LessonImgShowItemSelectedHandle(LessonImgShowItem item,object otherInfo);
        /// <summary>
        /// Backing delegate for LessonImgShowItemSelectedCallBack. It is null while nobody
        /// subscribes, which SelectedLessonImgShowItem checks before invoking.
        /// </summary>
        private LessonImgShowItemSelectedHandle _lessonimgshowitemcb;
        public event LessonImgShowItemSelectedHandle LessonImgShowItemSelectedCallBack
        {
            // Lock-free subscribe: read the current delegate, build the combined one, and swap it
            // in with CompareExchange only if the field still holds what was read. If another
            // thread changed it in between, the loop retries, so no concurrent subscription is
            // lost.
            add
            {
                LessonImgShowItemSelectedHandle _oldlessonimgshitemcb;
                LessonImgShowItemSelectedHandle _newlessonimgshitemcb;
                do
                {
                    _oldlessonimgshitemcb = _lessonimgshowitemcb;
                    _newlessonimgshitemcb = (LessonImgShowItemSelectedHandle)Delegate.Combine(_oldlessonimgshitemcb, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _lessonimgshowitemcb, _newlessonimgshitemcb, _oldlessonimgshitemcb) != _oldlessonimgshitemcb);
            }

            // Same retry loop as add, using Delegate.Remove; removing a handler that was never
            // added leaves the delegate as it was.
            remove
            {
                LessonImgShowItemSelectedHandle _oldlessonimgshitemcb;
                LessonImgShowItemSelectedHandle _newlessonimgshitemcb;
                do
                {
                    _oldlessonimgshitemcb = _lessonimgshowitemcb;
                    _newlessonimgshitemcb = (LessonImgShowItemSelectedHandle)Delegate.Remove(_oldlessonimgshitemcb, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _lessonimgshowitemcb, _newlessonimgshitemcb, _oldlessonimgshitemcb) != _oldlessonimgshitemcb);
            }
        }

        /// <summary>
        /// Backing delegate for ResourceSelectedCallBack, invoked by SetSelectedResource; its add
        /// and remove use the same compare-and-swap retry loop.
        /// </summary>
        private ResourceSelectedHandle _selectcb;
        public delegate void ResourceSelectedHandle(TeacherResource res);
        public event ResourceSelectedHandle ResourceSelectedCallBack
        {
            add
            {
                ResourceSelectedHandle _oldselectcb;
                ResourceSelectedHandle _newselectcb;
                do
                {
                    _oldselectcb = _selectcb;
                    _newselectcb = (ResourceSelectedHandle)Delegate.Combine(_oldselectcb, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _selectcb, _newselectcb, _oldselectcb) != _oldselectcb);
            }

            remove
            {
                ResourceSelectedHandle _oldselectcb;
                ResourceSelectedHandle _newselectcb;
                do
                {
                    _oldselectcb = _selectcb;
                    _newselectcb = (ResourceSelectedHandle)Delegate.Remove(_oldselectcb, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _selectcb, _newselectcb, _oldselectcb) != _oldselectcb);
            }
        }
        /// <summary>
        /// Backing delegate for CurAreaImageCallBack, raised by SetCutAreaImage; scalex is 0.6 when
        /// a caller omits it.
        /// </summary>
        private CurAreaImageHandle _curareaimgcb;
        public delegate void CurAreaImageHandle(Image targetImage, double scalex = 0.6);
        public event CurAreaImageHandle CurAreaImageCallBack
        {
            add
            {
                CurAreaImageHandle _oldcurareaimgcb;
                CurAreaImageHandle _newcurareaimgcb;
                do
                {
                    _oldcurareaimgcb = _curareaimgcb;
                    _newcurareaimgcb = (CurAreaImageHandle)Delegate.Combine(_oldcurareaimgcb, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _curareaimgcb, _newcurareaimgcb, _oldcurareaimgcb) != _oldcurareaimgcb);
            }

            remove
            {
                CurAreaImageHandle _oldcurareaimgcb;
                CurAreaImageHandle _newcurareaimgcb;
                do
                {
                    _oldcurareaimgcb = _curareaimgcb;
                    _newcurareaimgcb = (CurAreaImageHandle)Delegate.Remove(_oldcurareaimgcb, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _curareaimgcb, _newcurareaimgcb, _oldcurareaimgcb) != _oldcurareaimgcb);
            }
        }
        /// <summary>
        /// Chat counterpart of _curareaimgcb, raised by SetChatCurAreaImage with the same 0.6
        /// default scale.
        /// </summary>
        private ChatCurAreaImageHandle _chatimgcb;
        public delegate void ChatCurAreaImageHandle(Image targetImage, double scalex = 0.6);

        public event ChatCurAreaImageHandle ChatCurAreaImageCallBack
        {
            add
            {
                ChatCurAreaImageHandle _oldchatimgcb;
                ChatCurAreaImageHandle _newchatimgcb;
                do
                {
                    _oldchatimgcb = _chatimgcb;
                    _newchatimgcb = (ChatCurAreaImageHandle)Delegate.Combine(_oldchatimgcb, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _chatimgcb, _newchatimgcb, _oldchatimgcb) != _oldchatimgcb);
            }

            remove
            {
                ChatCurAreaImageHandle _oldchatimgcb;
                ChatCurAreaImageHandle _newchatimgcb;
                do
                {
                    _oldchatimgcb = _chatimgcb;
                    _newchatimgcb = (ChatCurAreaImageHandle)Delegate.Remove(_oldchatimgcb, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _chatimgcb, _newchatimgcb, _oldchatimgcb) != _oldchatimgcb);
            }
        }
        /// <summary>
        /// Plain public delegate field rather than an event, called by bt_close_Click before the
        /// form hides itself.
        /// </summary>
        public EventHandler CloseHanlder;
        
        /// <summary>
        /// One worker per list so each list loads independently. The three teacher-resource workers
        /// share GetTeacherResourceWorker_DoWork, the two courseware workers share
        /// GetMyCoursewareWorker_DoWork, and all five share one completion handler.
        /// </summary>
        BackgroundWorker GetMarkResourceWorker = new BackgroundWorker();
        BackgroundWorker GetImageResourceWorker = new BackgroundWorker();
        BackgroundWorker GetDocResourceWorker = new BackgroundWorker();
        BackgroundWorker GetMyCoursewareWorker = new BackgroundWorker();
        BackgroundWorker GetSomeOneCourseWareWorker = new BackgroundWorker();
       

        /// <summary>
        /// Loading overlays, one per tab page. The Run* methods show them,
        /// AddCertainNumResItemToflp hides them once rows are placed, and on failure the completion
        /// handler turns them into an error panel.
        /// </summary>
        private OpaqueCommand opMarkCmd = new OpaqueCommand();
        private OpaqueCommand opMyimgCmd = new OpaqueCommand();
        private OpaqueCommand opMydocCmd = new OpaqueCommand();
        private OpaqueCommand opCourseWareCmd = new OpaqueCommand();
        private OpaqueCommand opCertainCourseWareCmd = new OpaqueCommand();

        /// <summary>
        /// Set from the server's HasQueryAll on each page received. While a flag is true no further
        /// page is requested for that list; refresh, search and tab clicks reset it to false.
        /// </summary>
        private bool hasQueryMarkEnd = false;
        private bool hasQueryMydocEnd = false;
        private bool hasQueryMyimgEnd = false;
        private bool hasQueryPPTEnd = false;
        private bool hasQueryCertainPPTEnd = false;

        /// <summary>
        /// True while LoadingDuringDownloadImage shows its overlay. Meanwhile picture-tab reloads
        /// and typing or Enter in the search box on that tab are ignored.
        /// </summary>
        private bool isDownloadImg = false;

        /// <summary>
        /// Every item fetched so far for each list, in server order. The list controls show a
        /// prefix of it and grow from it as the user scrolls. Removing a key stops AddMoreToflp for
        /// that list until a fresh first page arrives.
        /// </summary>
        Dictionary<ResouceMode, List<ResItemData>> _resDic = new Dictionary<ResouceMode, List<ResItemData>>();
        /// <summary>
        /// Page size for scroll-triggered requests to the server.
        /// </summary>
        int addResouceNumOneTime = 15;

        /// <summary>
        /// Wires all workers to their handlers before any can run, sets up the lists' wheel and
        /// scroll-bar handling, and adapts the chrome to the form type.
        /// </summary>
        public ResourceMain(OpResourceForm opfrmtype)
        {
            InitializeComponent();
            this.CurOpResourceFormType = opfrmtype;
            this.GetMarkResourceWorker.DoWork += new DoWorkEventHandler(this.GetTeacherResourceWorker_DoWork);
            this.GetMarkResourceWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.GetTeacherResouceWorker_RunWorkerCompleted);
            this.GetImageResourceWorker.DoWork += new DoWorkEventHandler(this.GetTeacherResourceWorker_DoWork);
            this.GetImageResourceWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.GetTeacherResouceWorker_RunWorkerCompleted);
            this.GetDocResourceWorker.DoWork += new DoWorkEventHandler(this.GetTeacherResourceWorker_DoWork);
            this.GetDocResourceWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.GetTeacherResouceWorker_RunWorkerCompleted);
            this.GetMyCoursewareWorker.DoWork += new DoWorkEventHandler(this.GetMyCoursewareWorker_DoWork);
            this.GetMyCoursewareWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.GetTeacherResouceWorker_RunWorkerCompleted);
            this.GetSomeOneCourseWareWorker.DoWork += new DoWorkEventHandler(this.GetMyCoursewareWorker_DoWork);
            this.GetSomeOneCourseWareWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.GetTeacherResouceWorker_RunWorkerCompleted);
            // Wheel scrolling does not raise the Scroll event, so the wheel is routed into the
            // same bottom-of-list check.
            this.flp_Mark.MouseWheel += new MouseEventHandler(this.flp_MouseWheel);
            this.flp_Mydoc.MouseWheel += new MouseEventHandler(this.flp_MouseWheel);
            this.flp_MyImg.MouseWheel += new MouseEventHandler(this.flp_MouseWheel);
            this.flp_PPT.MouseWheel += new MouseEventHandler(this.flp_MouseWheel);
            this.flp_CertainPPT.MouseWheel += new MouseEventHandler(this.flp_MouseWheel);
            // Hidden and not top-level so a host can add the form as a child control; Load makes
            // it visible.
            this.Visible = false;
            this.TopLevel = false;
            // Reading Handle creates each list's window now so SetScrollBar can attach to it. Bar
            // 0 with show 0 keeps the horizontal bar hidden.
            ResourceMain.SetScrollBar(this.flp_Mark.Handle, 0, 0);
            ResourceMain.SetScrollBar(this.flp_Mydoc.Handle, 0, 0);
            ResourceMain.SetScrollBar(this.flp_MyImg.Handle, 0, 0);
            ResourceMain.SetScrollBar(this.flp_PPT.Handle, 0, 0);
            ResourceMain.SetScrollBar(this.flp_CertainPPT.Handle, 0, 0);
            // Static event on ResourceItem: any item raising it reloads this form's current tab
            // through RefreshData.
            ResourceItem.RefreshMarkHandleCallBack += new ResourceItem.RefreshMarkHandle(this.ResourceItem_RefreshMarkHandleCallBack);
            // Preview hides the blue title bar with its close and refresh buttons. DrawBoard keeps
            // the bar but hides the upload button.
            if (opfrmtype == OpResourceForm.Preview)
            {
                this.p_topBar.Visible = false;
            }
            else
            {
                if (opfrmtype == OpResourceForm.DrawBoard)
                {
                    this.btn_upload.Visible = false;
                }
                this.p_topBar.Visible = true;
            }
        }

        

        /// <summary>
        /// Sizes and centers the form against its host and shows it. It then sets up the tab
        /// buttons for the form type and finally opens the document tab, which issues the first
        /// request.
        /// </summary>
        private void ResourceMain_Load(object sender, EventArgs e)
        {
            ChangeSizeAccordingToParent();
            BralaRio.UtilityHelper.FrmManangerHelper.SetCenterScreen(this);
            this.Visible = true;
            flp_btn.Visible = true;
            // The student-handouts button starts hidden; only the DrawBoard branch can reveal it,
            // after a remote name lookup.
            Panel_SomeOnePPT.Visible = false;
            btn_CertainPPT.Visible = false;
            if (CurOpResourceFormType == OpResourceForm.Chat)
            {
                btn_ppt.Visible = false;
                btn_CertainPPT.Visible = false;
            }
            else if(CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                btn_ppt.Visible = true;
                btn_CertainPPT.Visible = false;
                // Needs a peer user name and a non-test run. The lookup runs on a background
                // worker so Load does not wait on the network.
                if (!Global.IsLocalTest&&!string.IsNullOrEmpty(Global.g_peerUserName))
                {
                    BackgroundWorker conversionbackwork = new BackgroundWorker();
                    conversionbackwork.DoWork += (s, args) =>
                    {
                        // Looks up display information for the peer user name. A null result, a
                        // failure status or an empty payload leaves the button hidden.
                        HttpResponseResult responseresult = TeacherFlatApi.GetUsernameConversion(Global.g_peerUserName);
                        if (responseresult != null)
                        {
                            if (responseresult.CurrentErrorType == HttpResponseResult.ResponseErrorType.ResponseSuccessed)
                            {
                                if (responseresult.finaleObj != null)
                                {
                                    MethodInvoker invoker = null;
                                    UsernameInfoConversion info = (UsernameInfoConversion)responseresult.finaleObj;

                                    // DoWork runs off the UI thread, so the button changes are
                                    // marshalled with Invoke, which blocks the worker until they
                                    // are done.
                                    if (this.InvokeRequired)
                                    {
                                        if(invoker==null)
                                            invoker = new MethodInvoker(() =>
                                            {
                                                // Only for these two lesson types is the
                                                // student-handouts button revealed.
                                                if (Global.g_lessonType == SchedulingLessonType.NORMALLESSON || Global.g_lessonType == SchedulingLessonType.TRIALLESSON)
                                                {
                                                    Panel_SomeOnePPT.Visible = true;
                                                    btn_CertainPPT.Visible = true;
                                                    string custname = info.ShowName;
                                                    // Long names are cut so the button stays short. A
                                                    // name of 7 or more characters keeps its first 6 and
                                                    // gets an asterisk, so an 8-character name becomes 6
                                                    // characters plus "*"; names of up to 6 stay whole.
                                                    if(info.ShowName.Length >= 7)
                                                    {
                                                        custname = info.ShowName.Substring(0,6)+ "*";
                                                    }
                                                    btn_CertainPPT.Text = string.Format("{0}的讲义", custname);
                                                    // The panel width is the measured text width plus 20
                                                    // percent; for example, 70 px of text gives an 84 px
                                                    // panel. The button bar and search box are then laid
                                                    // out again.
                                                    Graphics g = btn_CertainPPT.CreateGraphics();
                                                    SizeF sz = g.MeasureString(btn_CertainPPT.Text, btn_CertainPPT.Font);
                                                    Panel_SomeOnePPT.Width= (int)(sz.Width * 1.2f);
                                                    RefreshFlpBtnWidth();
                                                    
                                                }
                                            });
                                        this.Invoke(invoker);
                                    }
                                }
                            }
                        }
                    };
                    conversionbackwork.RunWorkerAsync();
                }
            }
            else if (CurOpResourceFormType == OpResourceForm.Preview)
            {
                btn_ppt.Visible = true;
                btn_CertainPPT.Visible = false;
            }
            // Recomputes the bar width from the buttons left visible above.
            RefreshFlpBtnWidth();
            // The button is passed as sender, not null, because the tab and refresh handlers
            // return early on a null sender.
            this.bt_myDoc_Click(this.bt_myDoc, null);
            
        }

        /// <summary>
        /// Reloads the current tab by simulating the refresh button. It is called after favorites
        /// change, on an empty search and by hosts.
        /// </summary>
        public void RefreshData()
        {
            this.bt_fresh_Click(this.bt_fresh, null);
        }

        private void flp_MouseWheel(object sender, MouseEventArgs e)
        { 
            this.flp_Scroll(sender, null);
        }
        /// <summary>
        /// Loads more rows when the view is within 10 px of the bottom. The type test is exact, so
        /// only plain FlowLayoutPanel senders qualify.
        /// </summary>
        private void flp_Scroll(object sender, ScrollEventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender.GetType() == typeof(FlowLayoutPanel)))
                return;

            FlowLayoutPanel targetflp = (FlowLayoutPanel)sender;
            // Example: with Maximum 1000, a LargeChange (visible height) of 540 and Value 455, the
            // sum 995 > 990, so more rows are appended. At Value 400 the sum is 940 and nothing
            // happens.
            if (targetflp.VerticalScroll.Value + targetflp.VerticalScroll.LargeChange > targetflp.VerticalScroll.Maximum - 10)
            {
                AddMoreToflp(targetflp.Name, false);
            }
        }

        /// <summary>
        /// Forwards a captured image to CurAreaImageCallBack subscribers and does nothing when
        /// there are none.
        /// </summary>
        public void SetCutAreaImage(Image img, double scalex = 0.6)
        {
            if (_curareaimgcb != null)
                _curareaimgcb.Invoke(img,scalex);
        }
        /// <summary>
        /// Chat variant: forwards the image to ChatCurAreaImageCallBack subscribers, if any.
        /// </summary>
        public void SetChatCurAreaImage(Image img, double scalex = 0.6)
        {
            if (_chatimgcb != null)
                _chatimgcb.Invoke(img,scalex);
        }

        /// <summary>
        /// Hides the picker before notifying, so subscribers run with it already out of view.
        /// </summary>
        public void SetSelectedResource(TeacherResource res)
        {
            this.Visible = false;
            if (_selectcb != null)
                _selectcb.Invoke(res);
        }


        /// <summary>
        /// 选中页面中的图片资源 通过回调函数实现进入大图等功能
        /// </summary>
        /// <param name="item"></param>
        /// <param name="otherObj"></param>
        public void SelectedLessonImgShowItem(LessonImgShowItem item, object otherObj)
        {
            // Passes a clicked image item and any extra data to subscribers; nothing happens
            // without subscribers.
            if (_lessonimgshowitemcb != null)
                _lessonimgshowitemcb.Invoke(item,otherObj);
        }

        /// <summary>
        /// Stores a received page in _resDic and places as many new rows as fit on screen. With
        /// forceclear, the mode's cached list is emptied first, so the page replaces rather than
        /// extends it. The completion handler passes false, so pages accumulate. A null result is
        /// treated as an empty page.
        /// </summary>
        private void AddNewResouceListToDic(ResouceMode restype, GetResourceRes res, bool forceclear = true)
        {
            if (res == null)
                res = new GetResourceRes();

            // Unknown modes fall back to the document list and its overlay.
            OpaqueCommand targetoc = opMydocCmd;
            FlowLayoutPanel targetflp = flp_Mydoc;
            switch (restype)
            {
                case ResouceMode.Mark:
                    targetflp = flp_Mark;
                    targetoc = opMarkCmd;
                    // The end-of-data flag comes from this page; the next scroll past the cache
                    // checks it.
                    this.hasQueryMarkEnd = res.HasQueryAll;
                    break;
                case ResouceMode.Image:
                    targetflp = flp_MyImg;
                    targetoc = opMyimgCmd;
                    this.hasQueryMyimgEnd = res.HasQueryAll;
                    break;
                case ResouceMode.File:
                    targetflp = flp_Mydoc;
                    targetoc = opMydocCmd;
                    this.hasQueryMydocEnd = res.HasQueryAll;
                    break;
                case ResouceMode.PPT:
                    targetflp = flp_PPT;
                    targetoc = opCourseWareCmd;
                    hasQueryPPTEnd = res.HasQueryAll;
                    break;
                case ResouceMode.CertainPPT:
                    targetflp = flp_CertainPPT;
                    targetoc = opCertainCourseWareCmd;
                    hasQueryCertainPPTEnd = res.HasQueryAll;
                    break;
                default:
                    break;
            }

            // Makes sure a list exists for the mode before appending to it.
            if (_resDic == null)
                _resDic = new Dictionary<ResouceMode, List<ResItemData>>();
            else
            {
                if (_resDic.ContainsKey(restype))
                {
                    if (forceclear)
                        _resDic[restype].Clear();
                }
            }

            if (!_resDic.ContainsKey(restype))
            {
                _resDic.Add(restype, new List<ResItemData>());
            }

            List<ResItemData> dataList = res.resItemDataList;
            int newrescount = dataList.Count;

            _resDic[restype].AddRange(dataList);

            // New controls continue after the rows already shown.
            int curlaycount = targetflp.Controls.Count; 
            ResourceItem itemtmp = new ResourceItem();
            // Rows that fit: tab page height minus the panel's top, divided by one item's height,
            // plus one partial row. For example, 572 - 15 = 557 px; if an item were 60 px tall,
            // 557 / 60 + 1 = 10 rows.
            int flpHeight = targetflp.Parent.Parent.Height - targetflp.Parent.Top;
            int nummax = flpHeight / itemtmp.Height + 1;

            List<ResItemData> itemlist = new List<ResItemData>();
            // Takes at most that many cached items, starting at the current control count, and
            // stops early when the cache is shorter.
            for (int i = curlaycount; i < curlaycount + nummax; i++)
            {
                if (i >= _resDic[restype].Count)
                    break;
                itemlist.Add(_resDic[restype][i]);
            }

            AddCertainNumResItemToflp(itemlist, targetflp, targetoc, forceclear);
        }

        /// <summary>
        /// Creates one ResourceItem per data entry, sized to the list's client width minus its left
        /// padding (the same width flp_Resize keeps). It then hides the loading overlay and
        /// recomputes the panel height. An empty list still hides the overlay and leads to the
        /// no-data hint.
        /// </summary>
        private void AddCertainNumResItemToflp(List<ResItemData> itemlist, FlowLayoutPanel targetflp, OpaqueCommand targetoqcmd,bool forceclear = false)
        {
            if (targetflp == null || targetoqcmd == null)
                return;

            if (forceclear)
                targetflp.Controls.Clear();

            if (itemlist == null)
                itemlist = new List<ResItemData>();

            for (int i = 0; i < itemlist.Count; i++)
            {
                ResourceItem itemtmp = new ResourceItem(itemlist[i], this);
                itemtmp.Width = targetflp.ClientRectangle.Width - targetflp.Padding.Left;
                targetflp.Controls.Add(itemtmp);
            }
            targetoqcmd.HideOpaqueLayer();
            RefreshTargetFlpParentHeight(targetflp);
        }
        /// <summary>
        /// 添加资料时 需要按一上次加载的资料数添加避免从服务器拉去多余资源 浪费资源
        /// </summary>
        /// <param name="flpname">加载到面板的名称 mydocflp myimgflp markflp</param>
        private void AddMoreToflp(string flpname,bool clearbefore = false)
        {
            // The list is found by its Name. The request is prepared in advance with the scroll
            // page size and is used only if the cache runs out.
            FlowLayoutPanel targetpanel = null;
            ResouceMode targetmode = ResouceMode.File;
            TeacherResourceListData reslistdata = new TeacherResourceListData();
            reslistdata.limit = addResouceNumOneTime;
            reslistdata.isFavorite = false;
            if (flp_Mark.Name == flpname)
            {
                reslistdata.isFavorite = true;

                targetpanel = flp_Mark;
                targetmode = ResouceMode.Mark;
                reslistdata.type = ResourceType.NONE;
            }
            else if (flp_Mydoc.Name == flpname)
            {
                targetpanel = flp_Mydoc;
                targetmode = ResouceMode.File;
                reslistdata.type = ResourceType.DOCUMENT;
            }
            else if (flp_MyImg.Name == flpname)
            {
                targetpanel = flp_MyImg;
                targetmode = ResouceMode.Image;
                reslistdata.type = ResourceType.PICTURE;
            }
            else if (flp_PPT.Name == flpname)
            {
                targetpanel = flp_PPT;
                targetmode = ResouceMode.PPT;
            }
            else if(flp_CertainPPT.Name == flpname)
            {
                targetpanel = flp_CertainPPT;
                targetmode = ResouceMode.CertainPPT;
            }

            // Nothing is added before the first page of a list has been cached, or after a refresh
            // or search removed its cache.
            if(!_resDic.ContainsKey(targetmode))
                return;

            if (_resDic[targetmode] == null || _resDic[targetmode].Count == 0)
                return;
            if (targetpanel == null)
                return;

            ResourceItem itemtmp = new ResourceItem();
            // Appends up to one screen of rows, computed as panel height / item height + 1, from
            // the cache.
            int nummax = targetpanel.Height / itemtmp.Height+1;
            if (clearbefore)
                targetpanel.Controls.Clear();
            int curfpnum = targetpanel.Controls.Count;
            // Example: with 20 cached items, 15 shown and 10 rows per screen, items 15 to 19 are
            // added. Index 20 then hits the end of the cache, a request for the next page with
            // start 20 is sent, and the loop stops.
            for (int i = curfpnum; i < curfpnum + nummax; i++)
            {
                // The cache is exhausted, so the server is asked for the next page, starting at
                // the number of rows already shown. The Run* methods drop the call while a worker
                // is busy or, for teacher resources, once the end flag is set.
                if (i >= _resDic[targetmode].Count)
                {
                    if (targetpanel == flp_PPT && !hasQueryPPTEnd)
                    {
                        CoursewarelistData recoursewarelistdata = new CoursewarelistData();
                        recoursewarelistdata.limit = addResouceNumOneTime;
                        recoursewarelistdata.start = targetpanel.Controls.Count;
                        RunCoursewareWorker(recoursewarelistdata);
                    }
                    else if(targetpanel == flp_CertainPPT && !hasQueryCertainPPTEnd)
                    {
                        CoursewarelistData recoursewarelistdata = new CoursewarelistData();
                        recoursewarelistdata.limit = addResouceNumOneTime;
                        recoursewarelistdata.start = targetpanel.Controls.Count;
                        recoursewarelistdata.studentUsername = Global.g_peerUserName;
                        RunCertainPPTWorker(recoursewarelistdata);
                    }
                    else
                    {
                       
                        reslistdata.start = targetpanel.Controls.Count;
                        RunTeacherResouceWorker(reslistdata);
                    }
                    break;
                }

                ResourceItem tmp = new ResourceItem(_resDic[targetmode][i], this);
                tmp.Width = targetpanel.ClientRectangle.Width - targetpanel.Padding.Left;
                targetpanel.Controls.Add(tmp);
                // The height is recomputed after each row so the panel grows as rows arrive.
                RefreshTargetFlpParentHeight(targetpanel);
            }
        }

        /// <summary>
        /// Runs on a worker thread. It calls the resource list API with the request's type,
        /// favorite flag, paging and search text, and packs the outcome into a GetResourceRes for
        /// the completion handler. Start and limit default to 0 and 30.
        /// </summary>
        private void GetTeacherResourceWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            TeacherResourceListData targetdata = e.Argument as TeacherResourceListData;
            Int32 start = 0;
            Int32 limit = 30;
            string searchstr = "";

            if (targetdata != null)
            {
                start = targetdata.start;
                limit = targetdata.limit;
                searchstr = targetdata.searchstr;
            }


            GetResourceRes getresourceres = new GetResourceRes();


            HttpResponseResult result = TeacherFlatApi.GetResouceList(targetdata.type, targetdata.isFavorite, start, limit, searchstr);
            // Success needs both a success status and a payload.
            if (result.finaleObj != null && result.CurrentErrorType == HttpResponseResult.ResponseErrorType.ResponseSuccessed)
            {
                getresourceres.teacherResouceData = (TeacherResourceListData)result.finaleObj;
                // The favorite flag takes precedence over type. The mode tells the completion
                // handler which list and overlay to update.
                if (targetdata.isFavorite)
                    getresourceres.mode = ResouceMode.Mark;
                else
                {
                    if (targetdata.type == ResourceType.DOCUMENT)
                        getresourceres.mode = ResouceMode.File;
                    else if(targetdata.type == ResourceType.PICTURE)
                        getresourceres.mode = ResouceMode.Image;
                }
                getresourceres.infoAdditon = "";
            }
            else
            {
                // On failure no data is set, so the completion handler shows this text, including
                // the server code, on the overlay.
                getresourceres.infoAdditon = string.Format("加载资源失败:{0}",result.code);
            }
            e.Result = getresourceres;
        }
        /// <summary>
        /// Runs on the UI thread for all five workers and routes the result by responseres.mode.
        /// </summary>
        private void GetTeacherResouceWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                //判定结果 操作数据
                GetResourceRes responseres = new GetResourceRes();
                if (e.Result != null)
                    responseres = e.Result as GetResourceRes;

                // GetTargetFlp must run before SetFocus: it records the mode that SetFocus reads
                // to decide which list gets focus.
                OpaqueCommand targetoc = GetTargetOc(responseres.mode);
                FlowLayoutPanel targetflp = GetTargetFlp(responseres.mode);
                SetFocus();
                if (responseres.courseWarelistData != null || responseres.teacherResouceData != null)
                {
                    // A search response replaces the list with all returned items and is not
                    // cached, so scrolling afterwards finds no cache and adds nothing.
                    if (!string.IsNullOrEmpty(responseres.SearchStr))
                    {
                        targetflp.Controls.Clear();
                        List<ResItemData> searchList = responseres.resItemDataList;
                        AddCertainNumResItemToflp(searchList, targetflp, targetoc, true);
                        return;
                    }

                        // A first page (start 0) replaces both the shown rows and the cache; later
                        // pages are appended to the cache with forceclear false.
                        if (responseres.Start == 0)
                        {
                            targetflp.Controls.Clear();
                            if (_resDic.ContainsKey(responseres.mode))
                            {
                                _resDic.Remove(responseres.mode);
                            }
                       }
                        AddNewResouceListToDic(responseres.mode, responseres,false);

                    

                }
                else
                {
                    //探测信息存储情况
                    if (string.IsNullOrEmpty(responseres.infoAdditon))
                    {
                        // Default message when the worker gave no reason.
                        responseres.infoAdditon = "获取失败，请稍后重试!";
                    }
                    // The overlay stays up as an error panel: its text is updated and its spinner
                    // hidden.
                    targetoc.UpdateShowText(responseres.infoAdditon);
                    targetoc.SetLoadingVisible(false);
                    targetoc.Refresh();
                    targetflp.Controls.Clear();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shared by both courseware workers. An empty student user name means the teacher's own
        /// handouts (PPT); otherwise the request is for that student's handouts (CertainPPT). The
        /// mode is set before the call so a failed request still reaches the right list.
        /// </summary>
        private void GetMyCoursewareWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            CoursewarelistData targetdata = e.Argument as CoursewarelistData;
            Int32 start = 0;
            Int32 limit = 30;
            string searchstr = "";
            string custusername = "";

            if (targetdata != null)
            {
                start = targetdata.start;
                limit = targetdata.limit;
                searchstr = targetdata.searchstr;
                custusername = targetdata.studentUsername;
            }


            GetResourceRes getresourceres = new GetResourceRes();
            if(string.IsNullOrEmpty(custusername))
            {
                getresourceres.mode = ResouceMode.PPT;
                getresourceres.infoAdditon = "";
            }
            else
            {
                getresourceres.mode = ResouceMode.CertainPPT;
                getresourceres.infoAdditon = "";
            }

            HttpResponseResult result = TeacherFlatApi.GetOnlineCourseWaresList(start, limit, custusername,searchstr);
            if (result.finaleObj != null && result.CurrentErrorType == HttpResponseResult.ResponseErrorType.ResponseSuccessed)
            {
                getresourceres.courseWarelistData = (CoursewarelistData)result.finaleObj;
            }
            else
            {
                getresourceres.infoAdditon = string.Format("加载自定义课件失败:{0}", result.code);
            }
            e.Result = getresourceres;
        }

        /// <summary>
        /// Switches to the favorites tab and logs a statistics event for the form type. It then
        /// either re-runs the current search on this tab or reloads favorites from a first page of
        /// 15.
        /// </summary>
        private void bt_mark_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            this.SetUI(this.bt_mark);
            if (CurOpResourceFormType == OpResourceForm.Chat)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdxx_fszl_Bsc1.ToString(), false);
            }
            else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
            { 
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_skjm_Bsc1.ToString(),false);
            }
            else if(CurOpResourceFormType == OpResourceForm.Preview)
            { 
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdzy_Bsc.ToString(), false);
            }

            // With search text present, the search applies to the newly selected tab instead of a
            // plain reload.
            if (!string.IsNullOrEmpty(this.tb_search.Text.ToString())) //点击搜索按钮
            {
                this.pb_search_Click(this.bt_mark, null);
                return; 
            }
            TeacherResourceListData reslistdata = new TeacherResourceListData();

            // The list is emptied now; the cache is replaced when the start-0 page arrives.
            flp_Mark.Controls.Clear();
            //添加参数
            reslistdata.limit = 15;
            reslistdata.start = 0;
            reslistdata.type = ResourceType.NONE;
            reslistdata.isFavorite = true;
            // Reset so RunTeacherResouceWorker is not blocked by an earlier end of data.
            hasQueryMarkEnd = false;
            RunTeacherResouceWorker(reslistdata);
        }

        /// <summary>
        /// Same flow as bt_mark_Click for pictures. While an image download is running, the tab
        /// still switches but nothing is reloaded.
        /// </summary>
        private void bt_myImg_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            this.SetUI(this.bt_myImg);
            if (isDownloadImg)
                return;

            if (CurOpResourceFormType == OpResourceForm.Chat)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdxx_fszl_Btp.ToString(), false);
            }
            else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_skjm_Btp.ToString(), false);
            }
            else if (CurOpResourceFormType == OpResourceForm.Preview)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdzy_Btp.ToString(), false);
            }

            if (!string.IsNullOrEmpty(this.tb_search.Text.ToString()))
            {
                this.pb_search_Click(this.bt_myImg, null);
                return;
            }
            TeacherResourceListData reslistdata = new TeacherResourceListData();

            flp_MyImg.Controls.Clear();
            //添加参数
            reslistdata.limit = 15;
            reslistdata.start = 0;
            reslistdata.type = ResourceType.PICTURE;
            reslistdata.isFavorite = false;
            hasQueryMyimgEnd = false;
            RunTeacherResouceWorker(reslistdata);
        }

        /// <summary>
        /// Same flow for documents; this is also the tab Load opens first.
        /// </summary>
        private void bt_myDoc_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            this.SetUI(this.bt_myDoc);
            if (CurOpResourceFormType == OpResourceForm.Chat)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdxx_fszl_Bwd.ToString(), false);
            }
            else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_skjm_Bwd.ToString(),false);
            }
            else if (CurOpResourceFormType == OpResourceForm.Preview)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdzy_Bwd.ToString(), false);
            }
            if (!string.IsNullOrEmpty(this.tb_search.Text.ToString()))
            {
                this.pb_search_Click(this.bt_myDoc, null);
                return;
            }
            TeacherResourceListData reslistdata = new TeacherResourceListData();

            flp_Mydoc.Controls.Clear();
            //添加参数
            reslistdata.limit = 15;
            reslistdata.start = 0;
            reslistdata.type = ResourceType.DOCUMENT;
            reslistdata.isFavorite = false;
            hasQueryMydocEnd = false;
            RunTeacherResouceWorker(reslistdata);
           
        }

        /// <summary>
        /// Same flow for the teacher's own handouts; no statistics event is logged for Chat.
        /// </summary>
        private void btn_ppt_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            this.SetUI(this.btn_ppt);
            if (CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_skjm_Bzxjy.ToString(), false);
            }
            else if (CurOpResourceFormType == OpResourceForm.Preview)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdzy_Bzxjy.ToString(), false);
            }

            if (!string.IsNullOrEmpty(this.tb_search.Text.ToString()))
            {
                this.pb_search_Click(this.btn_ppt, null);
                return;
            }
            CoursewarelistData reslistdata = new CoursewarelistData();

            flp_PPT.Controls.Clear();

            reslistdata.limit = 15;
            reslistdata.start = 0;
            hasQueryPPTEnd = false;
            RunCoursewareWorker(reslistdata);
           
        }
        /// <summary>
        /// Same flow for the peer student's handouts, identified by Global.g_peerUserName. Its
        /// statistics event is logged whatever the form type.
        /// </summary>
        private void btn_CertainPPT_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_skjm_Bxsdjy.ToString(), false);
            SetUI(this.btn_CertainPPT);
            if (!string.IsNullOrEmpty(this.tb_search.Text.ToString()))
            {
                this.pb_search_Click(this.btn_CertainPPT, null);
                return;
            }
            CoursewarelistData reslistdata = new CoursewarelistData();

            flp_CertainPPT.Controls.Clear();

            reslistdata.limit = 15;
            reslistdata.start = 0;
            reslistdata.studentUsername = Global.g_peerUserName;
            hasQueryCertainPPTEnd = false;
            RunCertainPPTWorker(reslistdata);

        }


        /// <summary>
        /// Server-side search on the selected tab. Empty text reloads the tab instead. Otherwise
        /// the tab's cache and rows are dropped and a 30-item request with the trimmed text starts;
        /// the completion handler's search branch shows the results.
        /// </summary>
        private void pb_search_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            if (CurOpResourceFormType == OpResourceForm.Chat)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdxx_fszl_Bss.ToString(), false);
            }
            else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_skjm_Bss.ToString(), false);
            }
            else if (CurOpResourceFormType == OpResourceForm.Preview)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdzy_Bss.ToString(), false);
            }

            if (string.IsNullOrEmpty(this.tb_search.Text.ToString()))//没有真正输入内容
            {
                RefreshData();
                return;
            }
            if (tb_Resbody.SelectedTab== tp_PPT)
            {
                CoursewarelistData reslistdata = new CoursewarelistData();
                //添加参数
                reslistdata.limit = 30;
                reslistdata.start = 0;
                reslistdata.searchstr = this.tb_search.Text.ToString().Trim();

                if (_resDic.ContainsKey(ResouceMode.PPT))
                {
                    _resDic.Remove(ResouceMode.PPT);
                }
                flp_PPT.Controls.Clear();
                hasQueryPPTEnd = false;
                RunCoursewareWorker(reslistdata);

            }
            else if (tb_Resbody.SelectedTab == tp_CertainPPT)
            {
                CoursewarelistData reslistdata = new CoursewarelistData();
                //添加参数
                reslistdata.limit = 30;
                reslistdata.start = 0;
                reslistdata.searchstr = this.tb_search.Text.ToString().Trim();
                reslistdata.studentUsername = Global.g_peerUserName;
                if (_resDic.ContainsKey(ResouceMode.CertainPPT))
                {
                    _resDic.Remove(ResouceMode.CertainPPT);
                }
                flp_CertainPPT.Controls.Clear();
                hasQueryCertainPPTEnd = false;
                RunCertainPPTWorker(reslistdata);

            }
            else
            {
                // Mark is only a default; the matching tab below sets the real mode, request type
                // and favorite flag.
                ResouceMode targetmode = ResouceMode.Mark;
                TeacherResourceListData reslistdata = new TeacherResourceListData();
                //添加参数
                reslistdata.limit = 30;
                reslistdata.start = 0;
                reslistdata.searchstr = this.tb_search.Text.ToString().Trim();
                if (tb_Resbody.SelectedTab == tp_Mark)
                {
                    reslistdata.isFavorite = true;
                    reslistdata.type = ResourceType.NONE;

                    targetmode = ResouceMode.Mark;

                    flp_Mark.Controls.Clear();
                    hasQueryMarkEnd = false;
                }
                else if (tb_Resbody.SelectedTab == tp_MyDoc)
                {
                    reslistdata.isFavorite = false;
                    reslistdata.type = ResourceType.DOCUMENT;

                    targetmode = ResouceMode.File;

                    flp_Mydoc.Controls.Clear();
                    hasQueryMydocEnd = false;
                }
                else if (tb_Resbody.SelectedTab == tp_MyImg)
                {
                    reslistdata.isFavorite = false;
                    reslistdata.type = ResourceType.PICTURE;

                    targetmode = ResouceMode.Image;

                    flp_MyImg.Controls.Clear();
                    hasQueryMyimgEnd = false;
                }


                if (_resDic.ContainsKey(targetmode))
                {
                    _resDic.Remove(targetmode);
                }
               
                RunTeacherResouceWorker(reslistdata);
            }


           
            
        }

        /// <summary>
        /// Starts the student-handout request unless one is already running, in which case the call
        /// is dropped. The overlay text names the student from Global.CurrentFudaoData.
        /// </summary>
        public void RunCertainPPTWorker(CoursewarelistData targetdata)
        {
            if (!this.GetSomeOneCourseWareWorker.IsBusy)
            {
                opCertainCourseWareCmd.ShowOpaqueLayer(tp_CertainPPT, 125, true, string.Format("正在获取【{0}的讲义】",Global.CurrentFudaoData.stuRealName));
                this.GetSomeOneCourseWareWorker.RunWorkerAsync(targetdata);
            }
        }
        /// <summary>
        /// Same busy guard for the teacher's handouts. Neither courseware method checks an end
        /// flag; AddMoreToflp does that before calling them.
        /// </summary>
        public void RunCoursewareWorker(CoursewarelistData targetdata)
        {
            if (!this.GetMyCoursewareWorker.IsBusy)
            {
                opCourseWareCmd.ShowOpaqueLayer(tp_PPT, 125, true, "正在获取【课堂讲义】..");
                this.GetMyCoursewareWorker.RunWorkerAsync(targetdata);
            }
        }
        /// <summary>
        /// Picks the worker by favorite flag, then by type. A request is dropped while its worker
        /// is busy or after the server reported the end of that list. A non-favorite request of any
        /// type other than document or picture starts nothing.
        /// </summary>
        public void RunTeacherResouceWorker(TeacherResourceListData targetdata)
        {
            if (targetdata == null)
                return;
            if (targetdata.isFavorite)
            {
                if (!this.GetMarkResourceWorker.IsBusy && !hasQueryMarkEnd)
                {
                    opMarkCmd.ShowOpaqueLayer(tp_Mark, 125, true, "正在获取【我的收藏】...");
                    this.GetMarkResourceWorker.RunWorkerAsync(targetdata);
                }
            }
            else
            {
                if (targetdata.type == ResourceType.DOCUMENT)
                {
                    if (!this.GetDocResourceWorker.IsBusy && !hasQueryMydocEnd)
                    {
                        opMydocCmd.ShowOpaqueLayer(tp_MyDoc, 125, true, "正在获取【我的文档】...");
                        this.GetDocResourceWorker.RunWorkerAsync(targetdata);
                    }
                }
                else if (targetdata.type == ResourceType.PICTURE)
                {
                    if (!this.GetImageResourceWorker.IsBusy && !hasQueryMyimgEnd)
                    {
                        opMyimgCmd.ShowOpaqueLayer(tp_MyImg, 125, true, "正在获取【我的图片】...");
                        this.GetImageResourceWorker.RunWorkerAsync(targetdata);
                    }
                }
            }
        }


        /// <summary>
        /// Marks one tab button as selected and shows its tab page. Every button panel's
        /// BorderNoneColor is reset to white; then the chosen button gets a blue background with
        /// white text, and the rest a white background with blue text. Tab pages are selected by
        /// name, so these strings must match the designer names.
        /// </summary>
        private void SetUI(Control btn)
        {
            PanelEx tmpPanel = null;
            foreach (Control ctr in this.flp_btn.Controls)
            {
                if (ctr.GetType() == typeof(PanelEx))
                {
                    tmpPanel = (PanelEx)ctr;
                    tmpPanel.BorderNoneColor = System.Drawing.Color.White;
                }
            }
            if (btn == this.bt_mark)
            {
                this.bt_mark.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_mark.ForeColor = System.Drawing.Color.White;
                this.bt_myImg.BackColor = System.Drawing.Color.White;
                this.bt_myImg.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myDoc.BackColor = System.Drawing.Color.White;
                this.bt_myDoc.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_ppt.BackColor = System.Drawing.Color.White;
                this.btn_ppt.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_CertainPPT.BackColor = System.Drawing.Color.White;
                this.btn_CertainPPT.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.tb_Resbody.SelectTab("tp_Mark");
                this.Panel_Remark.BorderNoneColor = System.Drawing.Color.FromArgb(29, 173, 246);
            }
            else if (btn == this.bt_myImg)
            {
                this.bt_mark.BackColor = System.Drawing.Color.White;
                this.bt_mark.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myImg.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myImg.ForeColor = System.Drawing.Color.White;
                this.Panel_Img.BorderNoneColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myDoc.BackColor = System.Drawing.Color.White;
                this.bt_myDoc.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_ppt.BackColor = System.Drawing.Color.White;
                this.btn_ppt.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_CertainPPT.BackColor = System.Drawing.Color.White;
                this.btn_CertainPPT.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.tb_Resbody.SelectTab("tp_MyImg");
            }
            else if (btn == this.bt_myDoc)
            {
                this.bt_mark.BackColor = System.Drawing.Color.White;
                this.bt_mark.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myImg.BackColor = System.Drawing.Color.White;
                this.bt_myImg.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myDoc.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myDoc.ForeColor = System.Drawing.Color.White;
                this.Panel_Doc.BorderNoneColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_ppt.BackColor = System.Drawing.Color.White;
                this.btn_ppt.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_CertainPPT.BackColor = System.Drawing.Color.White;
                this.btn_CertainPPT.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.tb_Resbody.SelectTab("tp_MyDoc");
            }
            else if (btn == this.btn_ppt)
            {
                this.bt_mark.BackColor = System.Drawing.Color.White;
                this.bt_mark.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myImg.BackColor = System.Drawing.Color.White;
                this.bt_myImg.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myDoc.BackColor = System.Drawing.Color.White;
                this.bt_myDoc.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_ppt.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_ppt.ForeColor = System.Drawing.Color.White;
                this.Panel_PPT.BorderNoneColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_CertainPPT.BackColor = System.Drawing.Color.White;
                this.btn_CertainPPT.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.tb_Resbody.SelectTab("tp_PPT");
            }
            else if (btn == this.btn_CertainPPT)
            {
                this.bt_mark.BackColor = System.Drawing.Color.White;
                this.bt_mark.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myImg.BackColor = System.Drawing.Color.White;
                this.bt_myImg.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.bt_myDoc.BackColor = System.Drawing.Color.White;
                this.bt_myDoc.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_ppt.BackColor = System.Drawing.Color.White;
                this.btn_ppt.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_CertainPPT.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.btn_CertainPPT.ForeColor = System.Drawing.Color.White;
                this.Panel_SomeOnePPT.BorderNoneColor = System.Drawing.Color.FromArgb(29, 173, 246);
                this.tb_Resbody.SelectTab("tp_CertainPPT");
            }
        }

        /// <summary>
        /// A left-button press on the title or button bar lets the user drag this form. Capture is
        /// released, and a system move command with the caption hit-test is sent, as if the caption
        /// were being dragged.
        /// </summary>
        private void panel_Top_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Reloads the current tab from scratch: clears its end flag, rows and cache, then reuses
        /// the tab's click handler or, for the handout tabs, starts a 15-item request directly.
        /// Statistics are logged only for Chat and DrawBoard.
        /// </summary>
        private void bt_fresh_Click(object sender,  EventArgs e)
        {
            if (sender == null)
                return;

            if (CurOpResourceFormType == OpResourceForm.Chat)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdxx_fszl_Bsx.ToString(), false);
            }
            else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_skjm_Bsx.ToString(), false);
            }

            if (tb_Resbody.SelectedTab == tp_Mark)
            {
                hasQueryMarkEnd = false;
                flp_Mark.Controls.Clear();
                if (_resDic.ContainsKey(ResouceMode.Mark))
                {
                    _resDic.Remove(ResouceMode.Mark);
                }
                // bt_mark_Click redoes the search instead when the search box has text; the other
                // tab handlers behave the same way.
                this.bt_mark_Click(this.bt_mark, null);
            }
            else if (tb_Resbody.SelectedTab == tp_MyImg)
            {
                hasQueryMyimgEnd = false;
                flp_MyImg.Controls.Clear();
                if (_resDic.ContainsKey(ResouceMode.Image))
                {
                    _resDic.Remove(ResouceMode.Image);
                }
                this.bt_myImg_Click(this.bt_myImg, null);
            }
            else if (tb_Resbody.SelectedTab == tp_MyDoc)
            {
                hasQueryMydocEnd = false;
                flp_Mydoc.Controls.Clear();
                if (_resDic.ContainsKey(ResouceMode.File))
                {
                    _resDic.Remove(ResouceMode.File);
                }
                this.bt_myDoc_Click(this.bt_myDoc, null);
            }
            else if(tb_Resbody.SelectedTab == tp_PPT)
            {
                hasQueryPPTEnd = false;
                CoursewarelistData reslistdata = new CoursewarelistData();

                reslistdata.limit = 15;
                reslistdata.start = 0;
                reslistdata.searchstr = "";
                if (_resDic.ContainsKey(ResouceMode.PPT))
                {
                    _resDic.Remove(ResouceMode.PPT);
                }
                flp_PPT.Controls.Clear();
                RunCoursewareWorker(reslistdata);
            }
            else if (tb_Resbody.SelectedTab == tp_CertainPPT)
            {
                hasQueryCertainPPTEnd = false;
                CoursewarelistData reslistdata = new CoursewarelistData();

                reslistdata.limit = 15;
                reslistdata.start = 0;
                reslistdata.searchstr = "";
                reslistdata.studentUsername = Global.g_peerUserName;
                if (_resDic.ContainsKey(ResouceMode.CertainPPT))
                {
                    _resDic.Remove(ResouceMode.CertainPPT);
                }
                flp_CertainPPT.Controls.Clear();
                RunCertainPPTWorker(reslistdata);
            }
        }

        /// <summary>
        /// Returns the list of the selected tab, or the document list when no known tab is
        /// selected.
        /// </summary>
        private FlowLayoutPanel GetCurentFlp()
        {
            FlowLayoutPanel targrflp = flp_Mydoc;
            if (tb_Resbody.SelectedTab == tp_Mark)
            {
                targrflp = flp_Mark;
            }
            else if (tb_Resbody.SelectedTab == tp_MyImg)
            {
                targrflp = flp_MyImg;
            }
            else if (tb_Resbody.SelectedTab == tp_MyDoc)
            {
                targrflp = flp_Mydoc;
            }
            else if(tb_Resbody.SelectedTab == tp_PPT)
            {
                targrflp = flp_PPT;
            }
            else if(tb_Resbody.SelectedTab == tp_CertainPPT)
            {
                targrflp = flp_CertainPPT;
            }
            return targrflp;
        }

        /// <summary>
        /// Maps a mode to its list and, as a side effect, records the mode in SetFocusBtn. Unknown
        /// modes give the document list.
        /// </summary>
        private FlowLayoutPanel GetTargetFlp(ResouceMode resmode)
        {
            SetFocusBtn = resmode;
            if (resmode == ResouceMode.File)
                return flp_Mydoc;
            else if (resmode == ResouceMode.Image)
                return flp_MyImg;
            else if (resmode == ResouceMode.Mark)
                return flp_Mark;
            else if (resmode == ResouceMode.PPT)
                return flp_PPT;
            else if (resmode == ResouceMode.CertainPPT)
                return flp_CertainPPT;

            return flp_Mydoc;
        }
        /// <summary>
        /// Maps a mode to its overlay, with the same document fallback as GetTargetFlp.
        /// </summary>
        private OpaqueCommand GetTargetOc(ResouceMode resmode)
        {
            if (resmode == ResouceMode.File)
                return opMydocCmd;
            else if (resmode == ResouceMode.Image)
                return opMyimgCmd;
            else if (resmode == ResouceMode.Mark)
                return opMarkCmd;
            else if (resmode == ResouceMode.PPT)
                return opCourseWareCmd;
            else if (resmode == ResouceMode.CertainPPT)
                return opCertainCourseWareCmd;

            return opMydocCmd;
        }

        /// <summary>
        /// Notifies CloseHanlder, then only hides the form and sends it behind its siblings. The
        /// form is not closed, so the host can show it again with its lists intact.
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e)
        {
            if (CloseHanlder != null)
                CloseHanlder.Invoke(sender, e);
            this.Visible = false;
            this.SendToBack();

        }

        /// <summary>
        /// Filters locally as text is typed: each shown ResourceItem decides through CanVisible
        /// whether it matches, and the panel height follows the visible rows. Clearing the text
        /// also reloads the tab from the server. Input is ignored on the picture tab during an
        /// image download.
        /// </summary>
        private void tb_search_TextChanged(object sender, EventArgs e)
        {
            if (tb_Resbody.SelectedTab == tp_MyImg && isDownloadImg)
                return;


            FlowLayoutPanel targetmflp = GetCurentFlp();
            string targetcontent = this.tb_search.Text.Trim();

            if (targetcontent == "")
                RefreshData();

            // Only rows already placed are filtered; cached items not yet shown are not checked.
            for (int i = 0; i < targetmflp.Controls.Count; i++)
            {
                ResourceItem mdi = ((ResourceItem)targetmflp.Controls[i]);
                mdi.Visible = mdi.CanVisible(targetcontent);
            }
            RefreshTargetFlpParentHeight(targetmflp);

            // The clear icon is shown only while the box holds text.
            if (string.IsNullOrEmpty(this.tb_search.Text))
            {
                this.pic_ClearSearch.Visible = false;
            }
            else
            {
                this.pic_ClearSearch.Visible = true;
            }
        }

        /// <summary>
        /// Emptying the text raises TextChanged, which reloads the tab and hides this icon.
        /// </summary>
        private void pic_ClearSearch_Click(object sender, EventArgs e)
        {
            this.tb_search.Text = "";
        }

        private void tb_search_KeyDown(object sender, KeyEventArgs e)
        {
            if (tb_Resbody.SelectedTab == tp_MyImg && isDownloadImg)
                return;


            // Enter with an empty box is swallowed, so no key press reaches the box, and the tab
            // reloads. With text, Enter runs the server search, passing pb_search as sender
            // because that handler ignores a null sender.
            if (e.KeyCode == Keys.Return)
            {
                if (this.tb_search.Text.Length == 0)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.RefreshData();
                }
                else
                {
                    this.pb_search_Click(this.pb_search, null);
                }
            }
        }

        /// <summary>
        /// 调整大小根据父窗体调整高度
        /// </summary>
        private void ChangeSizeAccordingToParent()
        {
            // Nothing happens when both sides are already under 80 percent of the parent. A width
            // over 80 percent becomes 90 percent of the parent width, and a height over 80 percent
            // becomes 80 percent. For example, a parent of 900 x 700 with this form at 800 x 640:
            // 720 < 800, so the width becomes 810; 560 < 640, so the height becomes 560.
            if (this.Parent == null)
                return;
            double changedratio = 0.8;
            if (this.Parent.Height * changedratio > this.Height && this.Parent.Width * changedratio > this.Width)
                return;

            if (this.Parent.Width * changedratio < this.Width)
                this.Width = (int)(this.Parent.Width * 0.9);
            if (this.Parent.Height * changedratio < this.Height)
                this.Height = (int)(this.Parent.Height * changedratio);
        }

        private void ResourceMain_ParentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attaches a SubWindow to the handle; from then on every message to that control
        /// re-applies ShowScrollBar with p_Horz and p_Show.
        /// </summary>
        public static void SetScrollBar(IntPtr p_ControlHandle, int p_Horz, int p_Show)
        {
            // ShowScrollBar is a Windows call (user32); elsewhere (Mono) the lists keep their own bars.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            ResourceMain.SubWindow l_SubWindow = new ResourceMain.SubWindow(p_Horz, p_Show);
            l_SubWindow.AssignHandle(p_ControlHandle);
        }

        /// <summary>
        /// Keeps every row as wide as the list's client area minus its left padding when the list
        /// resizes. Sizes below 100 px wide or 10 px high are skipped, so rows are not squeezed
        /// during layout.
        /// </summary>
        private void flp_Resize(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            FlowLayoutPanel tmpflp = (FlowLayoutPanel)sender;
            if (tmpflp.Width < 100 || tmpflp.Height < 10)
                return;

            foreach (Control cc in tmpflp.Controls)
            {
                cc.Width = tmpflp.ClientRectangle.Width - tmpflp.Padding.Left;
            }
        }


        /// <summary>
        /// Sizes the bordered PanelEx around a list to its content, capped at the tab page height
        /// minus the panel's top minus 15. For an empty list, the list hides, the panel takes the
        /// full height and a NoInfoHint is shown in front. Otherwise the panel height is the sum of
        /// visible row heights plus 3, or the cap when rows overflow or all are filtered out.
        /// </summary>
        private void RefreshTargetFlpParentHeight(FlowLayoutPanel flp)
        {
            if (flp == null || flp.Parent == null)
                return;
            int maxFlpTop = flp.Parent.Parent.Height - flp.Parent.Top - 15;//局域变量放前面
            // Lists not inside a PanelEx are left as they are.
            if (flp.Parent.GetType() != typeof(PanelEx))
                return;

            PanelEx tmpPanel = (PanelEx)flp.Parent;
            if (flp.Controls.Count == 0)
            {
                flp.Visible = false;
                tmpPanel.SetValAtOnce(15, tmpPanel.BorderColor);
                flp.Parent.Height = maxFlpTop;
                // The hint is created only while the list is the panel's sole child, so it is
                // added once; later calls find it and bring it to the front.
                if (flp.Parent.Controls.Count == 1)
                {
                    string hint = "暂时没有数据哦~";
                    // The student-handout tab gets a longer hint that explains where such handouts
                    // are added.
                    if (flp == flp_CertainPPT)
                        hint = "老师可在好分数辅导网站->我的学生-辅导详情-点击在线备课，进行添加";
                    NoInfoHint nif = new NoInfoHint(hint);
                    nif.Dock = DockStyle.Fill;
                    flp.Parent.Controls.Add(nif);
                }

                foreach (Control ctr in flp.Parent.Controls)
                {
                    if (ctr.GetType() == typeof(NoInfoHint))
                    {
                        NoInfoHint nif = (NoInfoHint)ctr;

                        nif.BringToFront();
                        break;
                    }
                }
            }
            else
            {
                // Bringing the list to the front covers a NoInfoHint left over from an earlier
                // empty state.
                flp.Visible = true;
                flp.BringToFront();
                int resitemheight = 0;
                foreach (Control ctr in flp.Controls)
                {
                    if (ctr.Visible)
                        resitemheight += ctr.Height;
                }
                // Example: the cap is 572 - 15 - 15 = 542 px. Three visible rows of 60 px sum to
                // 180, so the panel becomes 183 px; twelve such rows (720) exceed the cap, and the
                // panel stays at 542.
                if (resitemheight > maxFlpTop || resitemheight == 0)
                {
                    resitemheight = maxFlpTop;
                    tmpPanel.SetValAtOnce(15, tmpPanel.BorderColor);
                }
                else
                {
                    tmpPanel.SetValAtOnce(14, tmpPanel.BorderColor);
                }
                flp.Parent.Height = resitemheight + 3;//防止面板边缘被遮住的细线bug
            }
        }


        /// <summary>
        /// Fits the tab-button bar to its visible buttons and stretches the search box between it
        /// and the upload button, 15 px from each. A panel counts only if its single child button
        /// is visible. For example, four 68 px buttons give 272 px; at x 14 the bar ends at 286, so
        /// the search box starts at 301 and, with upload at x 726, is 726 - 15 - 301 = 410 px wide.
        /// </summary>
        private void RefreshFlpBtnWidth()
        {
            int _allLayoutWidth = 0;
            foreach (Control ctr in flp_btn.Controls)
            {
                if (ctr.Controls.Count == 1)
                {
                    if (ctr.Controls[0].Visible)
                        _allLayoutWidth += ctr.Width;
                }
            }
            flp_btn.Width = _allLayoutWidth;

            int margin = 15;
            this.pe_search.Location = new System.Drawing.Point(flp_btn.Right + margin, pe_search.Location.Y);
            this.pe_search.Width = btn_upload.Location.X - margin - pe_search.Location.X;
            flp_btn.Refresh();
        }

        /// <summary>
        /// Logs the statistics event and lets the user pick several PDF or image files. Each file
        /// within the size limit is passed, by full path and file name, to a MultiInfoEdition form
        /// that is then shown without blocking. Oversized files get a warning toast and are
        /// skipped, while the rest still go through.
        /// </summary>
        private void btn_upload_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            if (CurOpResourceFormType == OpResourceForm.Chat)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdxx_fszl_Bsc2.ToString(), false);
            }
            else if (CurOpResourceFormType == OpResourceForm.DrawBoard)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.course_skjm_Bsc2.ToString(), false);
            }
            else if (CurOpResourceFormType == OpResourceForm.Preview)
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(BralaRio.ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_wdzy_sczz_Bsczy.ToString(), false);
            }


            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "PDF|*.pdf|JPG|*.jpg|BMP|*.bmp|PNG|*png";
            openFile.Multiselect = true;
            MultiInfoEdition infsform = new MultiInfoEdition(CurOpResourceFormType);
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                string[] namePaths = openFile.FileNames;
                Console.WriteLine("文件个数：{0}", namePaths.Length);//弹出选择文件数量

                List<string> pathList = new List<string>();
                //添加文件名
                for (int i = 0; i < namePaths.Length; i++)
                {
                    Console.WriteLine("第{0}个文件路径是:{1}", i, namePaths[i]);//已选择的文件的路径
                    pathList.Add(Path.GetFileName(namePaths[i]));
                    Console.WriteLine("第{0}个文件名是:{1}", i, pathList[i]);


                    // FileHelper decides the size limit; the toast text states 10 MB.
                    if (FileHelper.IsFileSizeTooBig(namePaths[i]))
                    {
                        ToastShowControl.ShowToast(ToastType.Warning, string.Format("文件{0}大小不能超过10M！",Path.GetFileNameWithoutExtension(pathList[i])), this, ShowLocation.CenterParent, 2);
                        continue;
                    }
                    infsform.SetMultiInfoListName(namePaths[i], pathList[i]);
                }

                infsform.BringToFront();
                infsform.Show();
            }
        }

        /// <summary>
        /// Forces a full repaint once the form first appears.
        /// </summary>
        private void ResourceMain_Shown(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Handler for ResourceItem's static refresh event; reloads the selected tab.
        /// </summary>
        private void ResourceItem_RefreshMarkHandleCallBack()
        {
            this.RefreshData();
        }

        /// <summary>
        /// While openclose is true and SubclassType is set, SetFocus gives focus to SubclassType
        /// instead of the list for the document and handout modes.
        /// </summary>
        private bool openclose = false;
        private System.Windows.Forms.Control SubclassType;
        /// <summary>
        /// Records a control to take focus in place of the list. Passing OpenOrClose false turns
        /// that override off and refocuses the list at once.
        /// </summary>
        public void SetFocusResouceModeSubclassType(Control crt = null,bool OpenOrClose = false)
        {
            this.SubclassType = crt;
            openclose = OpenOrClose;
            if (!OpenOrClose)
                this.SetFocus();
        }
        /// <summary>
        /// Focuses the list for the last mode routed through GetTargetFlp. For documents and both
        /// handout modes, a control set through SetFocusResouceModeSubclassType takes precedence
        /// while openclose is true; pictures and favorites always focus their own list.
        /// </summary>
        public void  SetFocus()
        {
            switch (SetFocusBtn)
            {
                case ResouceMode.File:
                    if(openclose == true&&SubclassType != null)
                    {
                        SubclassType.Focus();
                    }
                    else
                    flp_Mydoc.Focus();
                    break;
                case ResouceMode.Image:
                    flp_MyImg.Focus();
                    break;
                case ResouceMode.Mark:
                    flp_Mark.Focus();
                    break;
                case ResouceMode.PPT:
                    if (openclose == true && SubclassType != null)
                    {
                        SubclassType.Focus();
                        return;
                    }
                    flp_PPT.Focus();
                    break;
                case ResouceMode.CertainPPT:
                    if (openclose == true && SubclassType != null)
                    {
                        SubclassType.Focus();
                        return;
                    }
                    flp_CertainPPT.Focus();
                    break;
            }
        }

        /// <summary>
        /// Shows or hides the picture-tab overlay around an image download and sets isDownloadImg,
        /// which blocks picture reloads and search on that tab until this is called with false.
        /// </summary>
        public void LoadingDuringDownloadImage(bool isShow)
        {
            if (isShow)
            {
                isDownloadImg = true;
                opMyimgCmd.ShowOpaqueLayer(tp_MyImg, 125, true, "正在下载图片，请稍等");
            }
            else
            {
                isDownloadImg = false;
                opMyimgCmd.HideOpaqueLayer();
            }
        }



        /// <summary>
        /// Mode whose list SetFocus targets; it starts as documents and is written only by
        /// GetTargetFlp.
        /// </summary>
        private ResouceMode SetFocusBtn = ResouceMode.File;
    }
}
