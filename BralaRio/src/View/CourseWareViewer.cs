/*
 * Shows a courseware's image pages as a column of thumbnail controls on the left and a detail view
 * on the right. The thumbnails are filtered to either knowledge-point cards or one category plus a
 * sub-type picked on a three-way check button. Initial either downloads the meta list on a
 * BackgroundWorker or uses the metas it was given, then SetMetaList groups the metas into
 * imgPreviewItemCtrlDic, builds the thumbnail controls and selects the page at curShowIndex.
 * CurBtnSelectedMeta holds the current filter; the button, dropdown and check-button handlers
 * update it and then call RefreshFlp, which adds thumbnails in batches of 20 as the list scrolls.
 * The form runs either embedded in its ResourceMain (Parent == _resMain) or standalone, and the
 * close, move, send and select paths branch on that.
 */
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.SynerelApi;
using BralaRio.Properties;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
    public partial class CourseWareViewer : GuiMain
    {
        /// <summary>
        /// Callback for sending an image out of the viewer; the answer-send path passes a fixed 0.8
        /// and the screenshot path passes the selector's scale.
        /// </summary>
        public delegate void ImgSendHandle(Image targetImage, double scale = 0.8);
        public event ImgSendHandle ImgSendCallBack;

        /// <summary>
        /// Raised only in standalone mode, when a page is picked from the detail view and there is
        /// no ResourceMain to hand it to.
        /// </summary>
        public delegate void LessonImgShowItemSelectedHandle(LessonImgShowItem item);
        public event LessonImgShowItemSelectedHandle LessonImgShowItemSelectedCallBack;

        /// <summary>
        /// The shared filter state. Every handler writes selectedType and categoryVal here before
        /// RefreshFlp reads them to decide which thumbnails appear.
        /// </summary>
        private BtnSeletectMeta CurBtnSelectedMeta;
        /// <summary>
        /// Passed to CoursewareBll as the file extension for the page images it saves under the
        /// per-item folder.
        /// </summary>
        public const string IMG_SAVE_EXTENSION = ".jpg";
        /// <summary>
        /// Serves both as the dictionary key for metas that are not Question, Practice or
        /// KaofaKnowledgePoint, and as categoryVal while the knowledge-point card button is active.
        /// </summary>
        private const string Definition = "definition";
        /// <summary>
        /// Size of one batch of thumbnail controls added to the flow panel. The same value also
        /// serves as the scroll margin in flp_ImgMataList_Scroll and as width slack in
        /// btn_Category_TextChanged.
        /// </summary>
        private const int Add_PrevewItemCtrl_Per_Time_Max_Num = 20;
        /// <summary>
        /// Values the list filter can take. Category is the state set before a sub-type is known,
        /// and ShowDataHint shows no hint for it.
        /// </summary>
        private enum BtnSelectecdType
        {
            Definition = 0,
            Category = 1,
            CategoryKaofaKnowledgePoint = 2,
            CategoryQuestion = 3,
            CategoryPractice = 4,
            CategoryHomework=5
        }
        /// <summary>
        /// Mutable holder for the current selection. curSeletectMeta is the meta chosen from
        /// curShowIndex, and curSelectPreviewItem is the thumbnail currently drawn with body style
        /// 1.
        /// </summary>
        private class BtnSeletectMeta
        {
            public BtnSelectecdType selectedType;
            public string categoryVal;
            public LessonImgMeta curSeletectMeta;
            public ImgPreviewItemCtrl curSelectPreviewItem;

            public BtnSeletectMeta(BtnSelectecdType type, string cval)
            {
                selectedType = type;
                categoryVal = cval;
            }
        }


        #region 字段、属性与构造函数

        /// <summary>
        /// Distinct category strings in first-seen order, rebuilt by each SetMetaList and used to
        /// fill the dropdown.
        /// </summary>
        private List<string> categoryList;
        private Courseware CurCourseware = null;
        private ResourceMain _resMain;
        /// <summary>
        /// Created only when Initial has to download the meta list, so it stays null for a show
        /// item that arrives with metas; ClearAll checks for that.
        /// </summary>
        private DownLoadLessonImgMetaMultiTask mDownLoadMutliTaskWorker;

        /// <summary>
        /// The item being shown. This form reads its imgMetaList and writes curShowIndex, so
        /// callers see the page chosen here.
        /// </summary>
        public LessonImgShowItem imgShowItem = null;
        private BralaRio.Component.ItemSelectedFrm CategorySelectedFrm = null;

        /// <summary>
        /// Root folder for downloaded page images; DoWork adds a subfolder named after
        /// imgShowItem.id.
        /// </summary>
        public string CoursewareImageSaveRootPath
        {
            get
            {
                return SysSettingBll.g_AifudaoCoursewareImgPath;
            }
        }

        /// <summary>
        /// True only when a ResourceMain exists and is in Preview mode. The standalone constructor
        /// leaves _resMain null, so there it is always false.
        /// </summary>
        private bool IsPreviewMode
        {
            get
            {
                if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Detail view hosted in Panel_View. InitalImgPreviewItemCtrlList creates it once, on its
        /// first call, and reuses it afterwards.
        /// </summary>
        private CheckLessonImgDetailForm _checkLessonImgDetailFrm;

        /// <summary>
        /// Overlay drawn over panel_Body while the download worker runs; SetMetaList hides it on
        /// success and on failure.
        /// </summary>
        private OpaqueCommand opcmd = new OpaqueCommand();
        /// <summary>
        /// Maps a category string, or the Definition key, to the thumbnail controls for that group,
        /// in the order of imgMetaList.
        /// </summary>
        private Dictionary<string, List<ImgPreviewItemCtrl>> imgPreviewItemCtrlDic;
        private BackgroundWorker DownloadCwWorker = new BackgroundWorker();
        /// <summary>
        /// Minimum width of panel_btnCategory. Only the courseware constructor sets it; with the
        /// other constructor it stays 0, so the width follows the measured text plus the 30-pixel
        /// margin.
        /// </summary>
        private int defaultCategoryLength;

        /// <summary>
        /// Embedded-mode constructor. It builds a fresh show item from the courseware, so
        /// imgMetaList is null and Initial always starts the download path. InitializeComponent
        /// must run first because the labels and checkBtnThreeType are touched before Initial.
        /// </summary>
        public CourseWareViewer(Courseware cw, ResourceMain resmain)
        {
            InitializeComponent();
            CurCourseware = cw;
            _resMain = resmain;
            // Registers this viewer with the ResourceMain; bt_close_Click and lbl_back_Click undo
            // it with (null, false).
            _resMain.SetFocusResouceModeSubclassType(this, true);
            CurBtnSelectedMeta = new BtnSeletectMeta(BtnSelectecdType.Definition, Definition);
            imgShowItem = new LessonImgShowItem();
            // The id prefixed with cw_ is also the image subfolder name, e.g. courseware id 42
            // gives cw_42 under CoursewareImageSaveRootPath.
            imgShowItem.id = string.Format("cw_{0}", CurCourseware.id);
            imgShowItem.showTitle = CurCourseware.name;
            imgShowItem.type = LessonImgShowItem.ShowItemType.PPT;
            imgShowItem.dataItem = new CSItem();
            imgShowItem.dataItem.id = CurCourseware.id;
            imgShowItem.dataItem.type = 2;
            imgShowItem.dataItem.name = CurCourseware.name;
            lbl_Title.Text = imgShowItem.showTitle;
            lbl_previewtitle.Text = imgShowItem.showTitle;
            defaultCategoryLength = 145;
            // The sub-type check buttons stay hidden until a category is chosen in
            // CategorySelectedFrm_SelectedItem or ShowAndHideCw.
            checkBtnThreeType.Visible = false;
            Initial();
            LatexBll.Inital();
        }
       
        /// <summary>
        /// Standalone constructor for an existing show item. If its imgMetaList is already filled,
        /// Initial builds the list synchronously; otherwise the worker runs with CurCourseware null
        /// and nothing is fetched.
        /// </summary>
        public CourseWareViewer(LessonImgShowItem showitem)
        {
            InitializeComponent();
            imgShowItem = showitem;
            CurCourseware = null;
            _resMain = null;
            CurBtnSelectedMeta = new BtnSeletectMeta(BtnSelectecdType.Definition, Definition);
            lbl_Title.Text = imgShowItem.showTitle;
            this.StartPosition = FormStartPosition.CenterScreen;
            Initial();
        }

        /// <summary>
        /// Hooks GotFocus here so focus is redirected to the thumbnail panel. WinForms delivers
        /// mouse-wheel events to the focused control, so this lets flp_ImgMataList_MouseWheel fire.
        /// </summary>
        private void CourseWareViewer_Load(object sender, EventArgs e)
        {
            GotFocus += new EventHandler(SetFocus);
        }

        public void SetFocus(Object sender, EventArgs e)
        {
            flp_ImgMataList.Focus();
        }

        /// <summary>
        /// Refreshes, then focuses the thumbnail panel once the form is first shown, for the same
        /// mouse-wheel reason as SetFocus.
        /// </summary>
        private void CourseWareViewer_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            flp_ImgMataList.Focus();
        }

        /// <summary>
        /// Initial depends on imgShowItem being set and on the designer controls existing. The
        /// dictionary must be created before SetMetaList fills it and before InitialCombox's
        /// dropdown can trigger RefreshFlp.
        /// </summary>
        private void Initial()
        {
            flp_ImgMataList.MouseWheel += new MouseEventHandler(this.flp_ImgMataList_MouseWheel);
            // In preview mode the blue title bar with close and screenshot is swapped for the
            // white bar with the back label.
            if (IsPreviewMode)
            {
                p_topBar.Visible = false;
                p_topBarForPreview.Visible = true;
            }
            imgPreviewItemCtrlDic = new Dictionary<string, List<ImgPreviewItemCtrl>>();

            InitialCombox();
            // A null or empty list takes the download path. When the list is empty but not null,
            // DoWork fetches nothing and SetMetaList ends up showing the empty-content hint.
            if (imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
            {
                mDownLoadMutliTaskWorker = new DownLoadLessonImgMetaMultiTask(null, true);
                // The worker handlers are attached only here, once per form, because Initial is
                // only called from the constructors.
                DownloadCwWorker.DoWork += DownloadCwWorker_DoWork;
                DownloadCwWorker.RunWorkerCompleted += DownloadCwWorker_RunWorkerCompleted;
                DownloadCwWorker.WorkerSupportsCancellation = true;
                if (!DownloadCwWorker.IsBusy)
                {
                    opcmd.ShowOpaqueLayer(panel_Body, 150, true, "正在获取讲义...");
                    DownloadCwWorker.RunWorkerAsync();
                }
            }
            else
            {
                // Synchronous path. The three InfoHintCtrl lines below run after it, so any hint
                // SetMetaList or ShowDataHint showed is hidden again.
                SetMetaList();
            }
            InfoHintCtrl.Visible = false;
            InfoHintCtrl.SetShowImg(Resources.无例题);
            InfoHintCtrl.InfoShow = "";
        }

        /// <summary>
        /// Runs on the worker thread. It fetches the meta list only for a courseware whose list is
        /// still null, creating the save folder first and resetting curShowIndex to 0. Page metas
        /// are enqueued first and their related analysis metas after all pages. CancellationPending
        /// is checked between steps because CancelAsync only sets that flag.
        /// </summary>
        private void DownloadCwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string previewImgSaveRootPath = Path.Combine(CoursewareImageSaveRootPath, imgShowItem.id);
            if (CurCourseware != null && imgShowItem.imgMetaList == null)
            {
                FileHelper.CreateDir(previewImgSaveRootPath);
                imgShowItem.imgMetaList = CoursewareBll.GetImageMetaListFromCourseware(CurCourseware, previewImgSaveRootPath, IMG_SAVE_EXTENSION);
                imgShowItem.curShowIndex = 0;
            }
            if (!DownloadCwWorker.CancellationPending)
            {
                // If the list is still null here (standalone item with no metas), this throws. The
                // exception goes to RunWorkerCompleted, and SetMetaList's catch then shows the
                // load-failure hint.
                imgShowItem.imgMetaList.ForEach(p => {
                    mDownLoadMutliTaskWorker.Enqueue(p);
                });
                imgShowItem.imgMetaList.ForEach(p =>
                {
                    if (p.relatedAnalysisMeta != null) {
                        mDownLoadMutliTaskWorker.Enqueue(p.relatedAnalysisMeta);
                    }
                });
            }
            if (!DownloadCwWorker.CancellationPending)
            {
                // Downloads run on the multi-task worker with two threads; the BackgroundWorker
                // only prepares and starts it.
                mDownLoadMutliTaskWorker.ThrNum = 2;
                mDownLoadMutliTaskWorker.Start(null, 0);
            }
        }

        /// <summary>
        /// Raised on the UI thread, so SetMetaList can touch controls. The disposal check covers
        /// the form being closed while the download was running. It does not look at e.Error or
        /// e.Cancelled; SetMetaList handles a missing list itself.
        /// </summary>
        private void DownloadCwWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            SetMetaList();
        }

        //清除当前PPT的文件
        public void ClearAll()
        {
            // Stops queued image downloads first, then asks the worker to stop. The worker only
            // notices at its CancellationPending checks.
            if (mDownLoadMutliTaskWorker != null)
            {
                mDownLoadMutliTaskWorker.CancelAllTask();
            }
            if (DownloadCwWorker != null && DownloadCwWorker.IsBusy)
            {
                DownloadCwWorker.CancelAsync();
            }
            DownloadCwWorker.Dispose();
            if (imgShowItem != null
            && imgShowItem.imgMetaList != null)
            {
                // Each meta is disposed and the list emptied, so later code that walks imgMetaList
                // finds nothing.
                foreach (var c in imgShowItem.imgMetaList)
                {
                    if (c != null)
                    {
                        c.Dispose();
                    }
                }
                if (imgShowItem.imgMetaList != null)
                {
                    imgShowItem.imgMetaList.Clear();
                }
            }
            if (_checkLessonImgDetailFrm != null)
            {
                _checkLessonImgDetailFrm.ClearAllImg();
            }
            // Passing true both releases thumbnail images and removes the controls from the
            // dictionary lists and the flow panel.
            ClearPreviewImg(true);
        }

        /// <summary>
        /// ClearPreviewImg calls ClearImg on every registered thumbnail. With clearCtrl false the
        /// controls stay registered and can be shown again; with true the lists and the flow panel
        /// are emptied.
        /// </summary>
        private void ClearPreviewImg(bool clearCtrl = false)
        {
            if (imgPreviewItemCtrlDic != null && imgPreviewItemCtrlDic.Keys.Count > 0)
            {
                foreach (var keyItem in imgPreviewItemCtrlDic.Keys)
                {
                    if (imgPreviewItemCtrlDic[keyItem] != null && imgPreviewItemCtrlDic[keyItem].Count > 0)
                    {
                        for (int i = 0; i < imgPreviewItemCtrlDic[keyItem].Count; i++)
                        {
                            imgPreviewItemCtrlDic[keyItem][i].ClearImg();
                        }
                        if (clearCtrl)
                        {
                            imgPreviewItemCtrlDic[keyItem].Clear();
                        }
                    }
                }
            }
            if (clearCtrl)
            {
                flp_ImgMataList.Controls.Clear();
            }
        }

        /// <summary>
        /// ShowAndHideCw reads curShowIndex as one past the page, with 0 also meaning the first.
        /// For example, 0 or 1 select meta 0 and 3 selects meta 2. It requires imgMetaList to be
        /// non-null. A KnowledgePoint meta switches to the card tab. Any other meta opens its
        /// category: with show true through the dropdown handler, otherwise directly, aligning the
        /// check button to the meta's type.
        /// </summary>
        public void ShowAndHideCw(bool show = true)
        {
            int curindex = 0;
            if (imgShowItem.curShowIndex > 0)
            {
                curindex = imgShowItem.curShowIndex - 1;
            }
            if (curindex < imgShowItem.imgMetaList.Count && curindex >= 0)
            {
                LessonImgMeta curMeta = imgShowItem.imgMetaList[curindex];
                CurBtnSelectedMeta.curSeletectMeta = curMeta;
                if (curMeta.m_eImgType == LessonImgType.KnowledgePoint)
                {
                    btn_Definition_Click(null, null);
                }
                else
                {
                    checkBtnThreeType.Visible = true;
                    // selectedType is taken from the check button before categoryVal is set,
                    // because CategorySelectedFrm_SelectedItem and checkTypeNums may overwrite it.
                    CurBtnSelectedMeta.selectedType = GetCheckBtnType();
                    CurBtnSelectedMeta.categoryVal = curMeta.CategoryStr;
                    if (show)
                    {
                        // The value is passed as sender because CategorySelectedFrm_SelectedItem
                        // reads the category from sender. An empty category makes that handler
                        // return early.
                        CategorySelectedFrm_SelectedItem(CurBtnSelectedMeta.categoryVal, null);
                    }
                    else
                    {
                        btn_Category.Text = string.Format("考法:{0}", CurBtnSelectedMeta.categoryVal);
                        checkTypeNums(curMeta);
                        RefreshFlp();
                    }
                    SetBtnUI(btn_Definition, 0, true);
                    SetBtnUI(btn_Category, 1, true);
                }
                // Un-highlights the previously selected thumbnail before looking up the one for
                // the new meta. The lookup returns null when the meta has no control, and then
                // nothing stays highlighted.
                if (CurBtnSelectedMeta.curSelectPreviewItem != null)
                {
                    CurBtnSelectedMeta.curSelectPreviewItem.SetBodyStyle(0);
                }
                CurBtnSelectedMeta.curSelectPreviewItem = GetPreviewItemBymeta(curMeta);
                if (CurBtnSelectedMeta.curSelectPreviewItem != null)
                {
                    CurBtnSelectedMeta.curSelectPreviewItem.Select();
                    CurBtnSelectedMeta.curSelectPreviewItem.SetSelected();
                    CurBtnSelectedMeta.curSelectPreviewItem.SetBodyStyle(1);
                }
            }

            // CategorySelectedFrm is created in InitialCombox, so it exists whenever this runs
            // after Initial.
            CategorySelectedFrm.AdjustShowWidth();
        }

        /// <summary>
        /// 预览图片列表中解析栏目中的项被点击后触发
        /// </summary>
        /// <param name="meta"></param>
        private void _checkLessonImgDetailFrm_ItemSendClickCallBack(LessonImgMeta meta)
        {
            // Analysis and PerfectAnswer items are sent out after confirmation, and only once
            // their image file exists locally. Any other item navigates: it records its index in
            // curShowIndex and hands the show item back either to ResourceMain or to the event
            // subscriber.
            if (meta.m_eImgType == LessonImgType.Analysis || meta.m_eImgType == LessonImgType.PerfectAnswer)
            {
                if (!System.IO.File.Exists(meta.m_sLocalSaveFullPath))
                {
                    ToastShowControl.ShowToast(ToastType.Warning, "图片还未下载成功，请稍后操作!", this, ShowLocation.CenterParent, 2);
                    return;
                }
                string promrptInfo = "请确认是否要将题目解答发送给学生!";
                if (meta.m_eImgType == LessonImgType.PerfectAnswer)
                {
                    promrptInfo = "请确认是否将优秀解答发送到课堂!";
                }

                // The send runs only inside YesHandler. If GetImage returns null, a failure dialog
                // is shown and nothing is sent.
                FrmAlert alertFrm = new FrmAlert(AlertType.YesOrNo, "发送解答", promrptInfo, "确认", "取消");
                alertFrm.YesHandler += delegate
                {
                    if (ImgSendCallBack != null)
                    {
                        Image targetImg = meta.GetImage(true, 0);
                        if (targetImg == null)
                        {
                            FrmAlert failAlertFrm = new FrmAlert(AlertType.Toast, "失败提示", "发送图片异常，请稍后重试", "", "");
                            failAlertFrm.ShowDialog();
                            return;
                        }
                        // Embedded, the viewer stays visible while sending; standalone, it is
                        // hidden first.
                        if (this.Parent == _resMain && _resMain != null)
                        {
                            this.Visible = true;
                        }
                        else
                        {
                            this.Visible = false;
                        }
                        ImgSendCallBack(targetImg, 0.8);
                    }
                };
                alertFrm.ShowDialog();
            }
            else
            {
                if (imgShowItem == null || imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
                {
                    return;
                }
                // FindIndex compares ids. When the id is not found it returns -1, which is reset
                // to 0 below.
                imgShowItem.curShowIndex = imgShowItem.imgMetaList.FindIndex(p => p.id == meta.id);
                if (imgShowItem.curShowIndex < 0 || imgShowItem.curShowIndex > imgShowItem.imgMetaList.Count - 1)
                {
                    imgShowItem.curShowIndex = 0;
                }
                // Embedded, ResourceMain receives the item, this viewer is removed from it and
                // ResourceMain is hidden. Standalone, setting DialogResult closes the form when it
                // is shown modally.
                if (this.Parent == _resMain && _resMain != null)
                {
                    _resMain.SelectedLessonImgShowItem(imgShowItem, this);
                    _resMain.Controls.Remove(this);
                    _resMain.Visible = false;
                }
                else
                {
                    if (LessonImgShowItemSelectedCallBack != null)
                    {
                        LessonImgShowItemSelectedCallBack(imgShowItem);
                    }
                    this.DialogResult = DialogResult.OK;
                }
                this.Visible = false;
            }
           

        }

        #endregion
        #region 下拉框相关
        /// <summary>
        /// InitialCombox builds the category dropdown as a non-top-level form placed in this form's
        /// own Controls. WinForms rejects a top-level form as a child control, so TopLevel must be
        /// false before Controls.Add. With the designer sizes the width is 145 * 1.5 = 217 and the
        /// position is (134, 80 + 43 + 2) = (134, 125), directly under the category button.
        /// </summary>
        private void InitialCombox()
        {
            CategorySelectedFrm = new BralaRio.Component.ItemSelectedFrm();
            CategorySelectedFrm.ItemForeColor = Color.FromArgb(255, 51, 51, 51);
            CategorySelectedFrm.ItemOverForeColor = Color.FromArgb(110, 115, 121);
            CategorySelectedFrm.ItemHeight = 38;
            CategorySelectedFrm.Size = new Size((int)(btn_Category.Width * 1.5), 38);
            CategorySelectedFrm.HideAfterClickItem = true;
            CategorySelectedFrm.IsKeepSelectedBackColor = false;
            CategorySelectedFrm.ItemOverColor = Color.FromArgb(209, 237, 249);
            CategorySelectedFrm.LeftPadding = 0;
            CategorySelectedFrm.TxtAlign = ContentAlignment.MiddleLeft;
            CategorySelectedFrm.ItemFont = new Font("宋体", 14.0f, FontStyle.Regular, GraphicsUnit.Pixel);
            CategorySelectedFrm.TopLevel = false;
            CategorySelectedFrm.ClearItems();
            CategorySelectedFrm.BringToFront();
            CategorySelectedFrm.Visible = false;
            CategorySelectedFrm.ItemClickHandler += CategorySelectedFrm_SelectedItem;
            CategorySelectedFrm.VisibleChanged += CategorySelectedFrm_VisibleChanged;
            this.Controls.Add(CategorySelectedFrm);
            CategorySelectedFrm.Location = new Point(panel_btnCategory.Location.X, Panel_Btn.Location.Y + panel_btnCategory.Bottom + 2);
        }

        /// <summary>
        /// The arrow shows the up image while the dropdown is open. When it closes, the image
        /// depends on which tab is active, since the arrow sits on the category button whose colors
        /// change with the tab.
        /// </summary>
        private void CategorySelectedFrm_VisibleChanged(object sender, EventArgs e)
        {
            if (CategorySelectedFrm.Visible)
            {
                pic_arrow.Image = Resources.up_copy;
            }
            else
            {
                if (CurBtnSelectedMeta.selectedType == BtnSelectecdType.Definition)
                {
                    pic_arrow.Image = Resources.down;
                }
                else
                {
                    pic_arrow.Image = Resources.down_copy;
                }
            }
        }

        /// <summary>
        /// Dropdown item click. The chosen string comes in sender, and null or empty values are
        /// ignored. Setting btn_Category.Text also triggers the width adjustment in
        /// btn_Category_TextChanged. checkTypeNums must run before RefreshFlp because it settles
        /// selectedType.
        /// </summary>
        private void CategorySelectedFrm_SelectedItem(object sender, EventArgs e)
        {
            string targetSelectedVal = (string)sender;
            if (string.IsNullOrEmpty(targetSelectedVal))
            {
                return;
            }
            CurBtnSelectedMeta.categoryVal = targetSelectedVal;
            btn_Category.Text = string.Format("考法:{0}", targetSelectedVal);
            checkBtnThreeType.Visible = true;
            checkTypeNums();
            RefreshFlp();
        }
        /// <summary>
        /// checkTypeNums shows three check buttons if the current category has at least one
        /// KaofaKnowledgePoint thumbnail, otherwise two. With no meta, selectedType is read back
        /// from the check button. With a meta, both selectedType and the check button are set to
        /// the meta's type; a KaofaKnowledgePoint meta only does this when the category has such
        /// thumbnails. Other types leave the state unchanged.
        /// </summary>
        private void checkTypeNums(LessonImgMeta meta=null) {
            List<ImgPreviewItemCtrl> showPreviewList = new List<ImgPreviewItemCtrl>();
            if (imgPreviewItemCtrlDic.ContainsKey(CurBtnSelectedMeta.categoryVal))
            {
                showPreviewList = imgPreviewItemCtrlDic[CurBtnSelectedMeta.categoryVal];
            }
            bool isKnowledgePointExit = false;
            if (showPreviewList != null && showPreviewList.Count > 0)
            {
                showPreviewList.ForEach(p =>
                {
                    if (p.curMeta.m_eImgType == LessonImgType.KaofaKnowledgePoint)
                    {
                        isKnowledgePointExit = true;
                    }
                });
            }
           
            if (isKnowledgePointExit)
            {
                checkBtnThreeType.ChangeCheckStyle(CheckBtnStyle.styleThreeBtn);
            }
            else
            {
                checkBtnThreeType.ChangeCheckStyle(CheckBtnStyle.styleTwoBtn);
            }
            if (meta == null)
            {
                CurBtnSelectedMeta.selectedType = GetCheckBtnType();
            }
            else {
                if (meta != null)
                {
                    if (meta.m_eImgType == LessonImgType.KaofaKnowledgePoint && isKnowledgePointExit)
                    {
                        CurBtnSelectedMeta.selectedType = BtnSelectecdType.CategoryKaofaKnowledgePoint;
                        checkBtnThreeType.SetCheckType(CheckType.KAOFAKNOWLEDGEPOINT);
                    }
                    else if (meta.m_eImgType == LessonImgType.Question)
                    {
                        CurBtnSelectedMeta.selectedType = BtnSelectecdType.CategoryQuestion;
                        checkBtnThreeType.SetCheckType(CheckType.EXAMPLE);
                    }
                    else if (meta.m_eImgType == LessonImgType.Practice)
                    {
                        CurBtnSelectedMeta.selectedType = BtnSelectecdType.CategoryPractice;
                        checkBtnThreeType.SetCheckType(CheckType.EXERCISE);
                    }
                }
            }
        }
        /// <summary>
        /// SetMetaList groups the metas and builds the thumbnails, and runs on the UI thread.
        /// Question, Practice and KaofaKnowledgePoint metas are keyed by CategoryStr; all others go
        /// under Definition. For example, a KnowledgePoint page, a Question and a Practice in
        /// category A, and a Question in category B give categoryList [A, B] and keys definition, A
        /// and B. Any exception hides the overlay and shows the load-failure hint.
        /// </summary>
        private void SetMetaList()
        {
            try
            {
                // An empty list only shows the hint; processing continues so the dictionary and
                // dropdown end up empty.
                if (imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
                {
                    InfoHintCtrl.InfoShow = "当前讲义没有内容";
                    InfoHintCtrl.Visible = true;
                    InfoHintCtrl.BringToFront();
                }
                categoryList = new List<string>();
                imgShowItem.imgMetaList.ForEach(p =>
                {
                    string dicKey = Definition;
                    if (p.m_eImgType == LessonImgType.Question || p.m_eImgType == LessonImgType.Practice||p.m_eImgType==LessonImgType.KaofaKnowledgePoint)
                    {
                        string tempCategoryVal = p.CategoryStr;
                        if (!categoryList.Exists(v => v == p.CategoryStr))
                        {
                            categoryList.Add(tempCategoryVal);
                        }
                        dicKey = tempCategoryVal;
                    }
                    if (!imgPreviewItemCtrlDic.ContainsKey(dicKey))
                    {
                        imgPreviewItemCtrlDic.Add(dicKey, new List<ImgPreviewItemCtrl>());
                    }
                });
                List<object> showItemList = new List<object>();
                // The dropdown is filled only when at least one category exists; otherwise it
                // keeps the empty item list from InitialCombox.
                if (categoryList.Count > 0)
                {
                    showItemList.AddRange(categoryList);
                    CategorySelectedFrm.AddItems(showItemList, true);
                }
                InitalImgPreviewItemCtrlList(imgShowItem.imgMetaList);
                // Selects and shows the page at curShowIndex once the controls exist, since
                // ShowAndHideCw looks them up in the dictionary.
                ShowAndHideCw(true);
                opcmd.HideOpaqueLayer(null);
                // Processes pending window messages before returning; the trailing comment there
                // gives the reason.
                Application.DoEvents();//解决窗体卡顿问题
            }
            catch
            {
                opcmd.HideOpaqueLayer(null);
                InfoHintCtrl.InfoShow = "讲义加载失败，请稍后重试";
                InfoHintCtrl.Visible = true;
                InfoHintCtrl.BringToFront();
            }
        }

        /// <summary>
        /// Thumbnails chosen by the last RefreshFlp that are not yet in the flow panel.
        /// AddPreviewCtrlToFlp takes them from the front.
        /// </summary>
        private List<ImgPreviewItemCtrl> refreshPreviewCtrlWaitForAddList = new List<ImgPreviewItemCtrl>();
        /// <summary>
        /// RefreshFlp rebuilds the visible list from CurBtnSelectedMeta. It replaces the pending
        /// list, dropping leftovers from the previous filter, and empties the flow panel. Under the
        /// Definition key every control qualifies; under a category only those whose type matches
        /// selectedType. Everything else gets ClearImg. For example, category A with
        /// CategoryPractice shows A's Practice thumbnails and clears A's Question thumbnails and
        /// every other group.
        /// </summary>
        private void RefreshFlp()
        {
            refreshPreviewCtrlWaitForAddList = new List<ImgPreviewItemCtrl>();
            flp_ImgMataList.Controls.Clear();
            foreach (var imgItemKey in imgPreviewItemCtrlDic.Keys)
            {
                var previewList = imgPreviewItemCtrlDic[imgItemKey];
                if (previewList == null || previewList.Count == 0)
                {
                    continue;
                }
                if (imgItemKey == CurBtnSelectedMeta.categoryVal)
                {
                    previewList.ForEach(p => {
                        if (imgItemKey == Definition)
                        {
                            refreshPreviewCtrlWaitForAddList.Add(p);
                        }
                        else
                        {
                            if (p.curMeta.m_eImgType == LessonImgType.Question && CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryQuestion)
                            {
                                refreshPreviewCtrlWaitForAddList.Add(p);
                            }
                            else if(p.curMeta.m_eImgType == LessonImgType.Practice && CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryPractice)
                            {
                                refreshPreviewCtrlWaitForAddList.Add(p);
                            }
                            else if (p.curMeta.m_eImgType == LessonImgType.KaofaKnowledgePoint && CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryKaofaKnowledgePoint)
                            {
                                refreshPreviewCtrlWaitForAddList.Add(p);
                            }
                            else
                            {
                                p.ClearImg();
                            }
                        }
                    });
                }
                else
                {
                    previewList.ForEach(p =>
                    {
                        p.ClearImg();
                    });
                }
            }
            // The hint is decided from the full pending count, before batching moves items out of
            // the list.
            ShowDataHint(refreshPreviewCtrlWaitForAddList.Count);
            AddPreviewCtrlToFlp();
        }

        /// <summary>
        /// ShowDataHint acts only on zero items, with a text per filter type. For Category or
        /// CategoryKaofaKnowledgePoint no branch matches, so the hint keeps its previous state. Any
        /// non-zero count hides the hint and sends it behind the list.
        /// </summary>
        private void ShowDataHint(int showtotal)
        {
            if (showtotal == 0)
            {
                if (CurBtnSelectedMeta.selectedType == BtnSelectecdType.Definition)
                {
                    InfoHintCtrl.InfoShow = "当前讲义无知识点卡片";
                    InfoHintCtrl.Visible = true;
                    InfoHintCtrl.BringToFront();
                }
                else if (CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryQuestion)
                {
                    InfoHintCtrl.InfoShow = "该考法没有例题";
                    InfoHintCtrl.Visible = true;
                    InfoHintCtrl.BringToFront();
                }
                else if (CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryPractice)
                {
                    InfoHintCtrl.InfoShow = "该考法没有习题";
                    InfoHintCtrl.Visible = true;
                    InfoHintCtrl.BringToFront();
                }
                else if (CurBtnSelectedMeta.selectedType == BtnSelectecdType.CategoryHomework)
                {
                    InfoHintCtrl.InfoShow = "该考法没有作业";
                    InfoHintCtrl.Visible = true;
                    InfoHintCtrl.BringToFront();
                }
            }
            else
            {
                InfoHintCtrl.Visible = false;
                InfoHintCtrl.SendToBack();
            }
        }

        /// <summary>
        /// AddPreviewCtrlToFlp adds at most Add_PrevewItemCtrl_Per_Time_Max_Num controls per call,
        /// asking each to show its image first. For example, 45 pending thumbnails go in as 20,
        /// then 20 and then 5, over three calls triggered by scrolling.
        /// </summary>
        private void AddPreviewCtrlToFlp()
        {
            if (refreshPreviewCtrlWaitForAddList == null || refreshPreviewCtrlWaitForAddList.Count == 0)
            {
                return;
            }
            for (int i = 0; i < Add_PrevewItemCtrl_Per_Time_Max_Num; i++)
            {
                if (refreshPreviewCtrlWaitForAddList.Count > 0)
                {
                    refreshPreviewCtrlWaitForAddList[0].ShowImgOrHide(true);
                    flp_ImgMataList.Controls.Add(refreshPreviewCtrlWaitForAddList[0]);
                    refreshPreviewCtrlWaitForAddList.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Wheel scrolling does not raise Scroll, so the same end-of-list check is run here.
        /// </summary>
        private void flp_ImgMataList_MouseWheel(object sender, MouseEventArgs e)
        {
            flp_ImgMataList_Scroll(null, null);
        }

        /// <summary>
        /// Adds the next batch when the bottom of the visible area comes within 20 scroll units of
        /// Maximum. For example, Maximum 1000 and LargeChange 400 trigger at Value 591, since 991
        /// &gt; 980. The sender and args are not read, so the wheel handler can pass nulls.
        /// </summary>
        private void flp_ImgMataList_Scroll(object sender, ScrollEventArgs e)
        {
            if (flp_ImgMataList.VerticalScroll.Value + flp_ImgMataList.VerticalScroll.LargeChange > flp_ImgMataList.VerticalScroll.Maximum - Add_PrevewItemCtrl_Per_Time_Max_Num)
            {
                AddPreviewCtrlToFlp();
            }
        }
        /// <summary>
        /// GetPreviewItemBymeta looks in the meta's CategoryStr group for the control holding that
        /// exact meta instance. It returns null if the group or the control is missing.
        /// </summary>
        private ImgPreviewItemCtrl GetPreviewItemBymeta(LessonImgMeta meta)
        {
            if (meta == null)
            {
                return null;
            }
            string keyCategory = meta.CategoryStr;
            if (imgPreviewItemCtrlDic.ContainsKey(keyCategory))
            {
                ImgPreviewItemCtrl targetCtrl = imgPreviewItemCtrlDic[keyCategory].Find(p => p.curMeta == meta);
                if (targetCtrl != null)
                {
                    return targetCtrl;
                }
            }
            return null;
        }

        /// <summary>
        /// InitalImgPreviewItemCtrlList marshals itself onto the UI thread with Invoke when needed,
        /// because it creates controls. It builds the detail view on its first call and one
        /// thumbnail per KnowledgePoint, Practice, Question or KaofaKnowledgePoint meta. Thumbnails
        /// are filed under the meta's CategoryStr and land in a list only if SetMetaList registered
        /// that key. The thumbnails are not yet placed in the flow panel; RefreshFlp does that.
        /// </summary>
        private void InitalImgPreviewItemCtrlList(List<LessonImgMeta> metalist)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.InitalImgPreviewItemCtrlList(metalist);
                }));
                return;
            }
            if (_checkLessonImgDetailFrm == null)
            {
                CheckLessonImgDetailForm.ShowMode CurshowMode = CheckLessonImgDetailForm.ShowMode.HideTop;
                if (IsPreviewMode)
                {
                    CurshowMode = CheckLessonImgDetailForm.ShowMode.HideTopAndPreview;
                }
                _checkLessonImgDetailFrm = new CheckLessonImgDetailForm(CurshowMode);
                _checkLessonImgDetailFrm.ShowAndHideTopBar(false);
                _checkLessonImgDetailFrm.Dock = DockStyle.Fill;
                _checkLessonImgDetailFrm.Visible = false;
                _checkLessonImgDetailFrm.ItemSendClickCallBack += _checkLessonImgDetailFrm_ItemSendClickCallBack;
                Panel_View.Controls.Add(_checkLessonImgDetailFrm);
            }
            foreach (var scpItem in metalist)
            {
                if (scpItem.m_eImgType == LessonImgType.KnowledgePoint || scpItem.m_eImgType == LessonImgType.Practice
                || scpItem.m_eImgType == LessonImgType.Question||scpItem.m_eImgType==LessonImgType.KaofaKnowledgePoint)
                {
                    ImgPreviewItemCtrl itemctrl = new ImgPreviewItemCtrl(scpItem);
                    // Clicking a thumbnail shows its meta in the detail view and highlights it,
                    // un-highlighting the previous selection unless it is the same control.
                    itemctrl.ItemClickCallBack+=new ImgPreviewItemCtrl.ImgPreviewItemClickHandle((p) => {
                        _checkLessonImgDetailFrm.SetLessonMeta(p);
                        itemctrl.SetBodyStyle(1);
                        if (CurBtnSelectedMeta.curSelectPreviewItem != null
                        && CurBtnSelectedMeta.curSelectPreviewItem != itemctrl)
                        {
                            CurBtnSelectedMeta.curSelectPreviewItem.SetBodyStyle(0);
                        }
                        CurBtnSelectedMeta.curSelectPreviewItem = itemctrl;
                    });
                    // Width leaves room for the panel's left padding and its scrollbar margin;
                    // with the designer sizes this is 150 - 8 - 30 = 112.
                    itemctrl.Width = flp_ImgMataList.Width - flp_ImgMataList.Padding.Left - 30;
                    if (imgPreviewItemCtrlDic.ContainsKey(scpItem.CategoryStr))
                    {
                        imgPreviewItemCtrlDic[scpItem.CategoryStr].Add(itemctrl);
                    }
                    // Records the thumbnail for the meta ShowAndHideCw picked, if that meta was
                    // already chosen before the controls existed.
                    if (scpItem == CurBtnSelectedMeta.curSeletectMeta)
                    {
                        CurBtnSelectedMeta.curSelectPreviewItem = itemctrl;
                    }
                }

            }

        }

        /// <summary>
        /// Switches to the knowledge-point card tab. It logs a statistics event whose name depends
        /// on preview or class mode, recolors both buttons, hides the sub-type buttons, closes the
        /// dropdown and refreshes the list. ShowAndHideCw also calls it directly with null
        /// arguments.
        /// </summary>
        private void btn_Definition_Click(object sender, EventArgs e)
        {
            if (IsPreviewMode)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Bzsdkp.ToString(), false);
            }
            else if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Class)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_zxjyyl_Bzsdkp.ToString(), false);
            }
            SetBtnUI(btn_Category, 0, true);
            SetBtnUI(btn_Definition, 1, true);
            checkBtnThreeType.Visible = false;
            CurBtnSelectedMeta.selectedType = BtnSelectecdType.Definition;
            CurBtnSelectedMeta.categoryVal = Definition;
            if (CategorySelectedFrm != null && CategorySelectedFrm.Visible)
            {
                CategorySelectedFrm.Visible = false;
            }
            pic_arrow.Image = Resources.down;
            RefreshFlp();
        }

        /// <summary>
        /// Only toggles the dropdown and marks the category tab active. The list is not refreshed
        /// here; that happens once an item is picked in CategorySelectedFrm_SelectedItem.
        /// </summary>
        private void btn_Category_Click(object sender, EventArgs e)
        {
            if (IsPreviewMode)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Bkf.ToString(), false);
            }
            else if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Class)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_zxjyyl_Bkf.ToString(), false);
            }
            SetBtnUI(btn_Definition, 0, true);
            SetBtnUI(btn_Category, 1, true);
            CurBtnSelectedMeta.selectedType = GetCheckBtnType();
            if (CategorySelectedFrm != null)
            {
                // The position is recomputed on every open so it follows the current layout.
                // Bringing it to the front keeps it drawn above panel_Body and InfoHintCtrl, which
                // share this form's Controls.
                CategorySelectedFrm.Visible = !CategorySelectedFrm.Visible;
                if (CategorySelectedFrm.Visible)
                {
                    CategorySelectedFrm.Location = new Point(panel_btnCategory.Location.X, Panel_Btn.Location.Y + panel_btnCategory.Bottom + 2);
                    CategorySelectedFrm.BringSkinToFront();
                    CategorySelectedFrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// GetCheckBtnType maps the check button's state to the filter type. Any state other than
        /// the three known ones falls back to CategoryQuestion.
        /// </summary>
        private BtnSelectecdType GetCheckBtnType()
        {
            checkBtnThreeType.GetCheckType();
            if (checkBtnThreeType.GetCheckType() == CheckType.KAOFAKNOWLEDGEPOINT)
            {
                return BtnSelectecdType.CategoryKaofaKnowledgePoint;
            }
            else if (checkBtnThreeType.GetCheckType() == CheckType.EXAMPLE)
            {
                return BtnSelectecdType.CategoryQuestion;
            }
            else if (checkBtnThreeType.GetCheckType() == CheckType.EXERCISE)
            {
                return BtnSelectecdType.CategoryPractice;
            }
            return BtnSelectecdType.CategoryQuestion;
        }


        /// <summary>
        /// SetBtnUI paints type 0 as the inactive light colors and any other type as the active
        /// blue. The arrow's background follows the category button because the arrow sits on top
        /// of it. When issetval is true the type is kept in Tag, which btn_MouseLeave reads to
        /// restore the right look.
        /// </summary>
        private void SetBtnUI(CCWin.SkinControl.SkinButton targetbtn, int type, bool issetval = true)
        {
            if (type == 0)
            {
                targetbtn.ForeColor = Color.FromArgb(255, 51, 51, 51);
                targetbtn.BaseColor = Color.FromArgb(255, 239, 249, 254);
                targetbtn.BorderColor = Color.FromArgb(255, 239, 249, 254);
                if (targetbtn == this.btn_Category)
                {
                    pic_arrow.BackColor = Color.FromArgb(255, 239, 249, 254);
                }
            }
            else
            {
                targetbtn.ForeColor = Color.White;
                targetbtn.BaseColor = Color.FromArgb(255, 29, 174, 248);
                targetbtn.BorderColor = Color.FromArgb(255, 29, 174, 248);
                if (targetbtn == this.btn_Category)
                {
                    pic_arrow.BackColor = Color.FromArgb(255, 29, 174, 248);
                }
            }
            if (issetval)
            {
                targetbtn.Tag = type;
            }
        }

        #endregion

        #region 鼠标移动

        /// <summary>
        /// Releases the mouse capture and sends WM_SYSCOMMAND with SC_MOVE + HTCAPTION, which lets
        /// Windows drag the window as if its title bar were grabbed. Embedded, the ResourceMain
        /// window is moved instead of this one.
        /// </summary>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                if (this.Parent == _resMain && _resMain != null)
                {
                    Win32.SendMessage(_resMain.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
                }
                else
                {
                    Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
                }
            }
        }

        #endregion

        #region 大小改变

        /// <summary>
        /// Embedded, the viewer takes ResourceMain's size and anchors to all four sides so it
        /// resizes with it. Otherwise it is shrunk to fit its parent.
        /// </summary>
        private void CourseWareViewer_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == _resMain && _resMain != null)
            {
                this.Height = _resMain.Height;
                this.Width = _resMain.Width;
                this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.Invalidate();
            }
            else
            {
                ChangeSizeAccordingToParent();
                this.StartPosition = FormStartPosition.CenterParent;
            }
        }

        /// <summary>
        /// Does nothing unless the form exceeds 80% of the parent in some dimension. Width is then
        /// capped at 90% of the parent and height at 80%. For example, a 1000x700 parent and an
        /// 800x640 form keep width 800, since 800 is not below 800, but height becomes 560.
        /// </summary>
        private void ChangeSizeAccordingToParent()
        {
            if (this.Parent == null)
            {
                return;
            }
            double changepercent = 0.8;
            if (this.Parent.Height * changepercent > this.Height && this.Parent.Width * changepercent > this.Width)
            {
                return;
            }
            if (this.Parent.Width * changepercent < this.Width)
            {
                this.Width = (int)(this.Parent.Width * 0.9);
            }
            if (this.Parent.Height * changepercent < this.Height)
            {
                this.Height = (int)(this.Parent.Height * changepercent);
            }
        }
        #endregion

        #region 按钮

        /// <summary>
        /// Hover paints the active look without touching Tag, so the selected state survives.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            SetBtnUI((CCWin.SkinControl.SkinButton)sender, 1, false);
        }

        /// <summary>
        /// Restores the inactive look only if Tag says the button is not selected. A Tag that does
        /// not parse counts as 0, and a null Tag leaves the hover colors in place.
        /// </summary>
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinButton targetbtn = (CCWin.SkinControl.SkinButton)sender;

            if (targetbtn.Tag != null)
            {
                int tagval = StringUtility.ToInt32Default(targetbtn.Tag.ToString(), 0);
                if (tagval == 0)
                {
                    SetBtnUI(targetbtn, 0, false);
                }
            }
        }

        /// <summary>
        /// Embedded, closing detaches the viewer from ResourceMain and unregisters it, and Close
        /// runs FormClosing and ClearAll. Standalone, the form is only hidden and its images
        /// released, so it can be shown again. The thumbnails stay in the dictionary for the next
        /// RefreshFlp. The cast assumes the flow panel holds only ImgPreviewItemCtrl.
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e)
        {
            if (this.Parent == _resMain && _resMain != null)
            {
                _resMain.Controls.Remove(this);
                _resMain.SetFocusResouceModeSubclassType(null, false);
                Close();
            }
            else
            {
                this.Visible = false;
                if (_checkLessonImgDetailFrm != null)
                {
                    _checkLessonImgDetailFrm.ClearAllImg();
                }
                foreach (var item in flp_ImgMataList.Controls)
                {
                    ImgPreviewItemCtrl tempitem = (ImgPreviewItemCtrl)item;
                    tempitem.ClearImg();
                }
                flp_ImgMataList.Controls.Clear();
            }
        }

        /// <summary>
        /// ClearAll runs here, so every path that closes the form cancels downloads and disposes
        /// the metas.
        /// </summary>
        private void CourseWareViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClearAll();
        }

        /// <summary>
        /// Takes a full-size bitmap of the primary screen only and opens the selector maximized and
        /// modal over it. The selected region comes back through SelectDone.
        /// </summary>
        private void btn_Cut_Click(object sender, EventArgs e)
        {
            Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            Image orignalImg = new Bitmap(r.Width, r.Height);
            Graphics graph = Graphics.FromImage(orignalImg);
            graph.CopyFromScreen(r.Location, new Point(0, 0), r.Size);
            graph.Dispose();
            FrmImgSelector cutFrm = new FrmImgSelector(ImgSelectorMode.Cut);
            cutFrm.StartPosition = FormStartPosition.CenterScreen;
            cutFrm.selectDelegate = new FrmImgSelector.SelectDone(SelectDone);
            cutFrm.OrignalImg = orignalImg;
            cutFrm.Location = new System.Drawing.Point(0, 0);
            cutFrm.WindowState = FormWindowState.Maximized;
            cutFrm.ShowDialog();
        }

        /// <summary>
        /// Forwards the selection and its scale; with no subscriber the image is dropped.
        /// </summary>
        private void SelectDone(Image selectImg, double scalex)
        {
            if (ImgSendCallBack != null)
            {
                ImgSendCallBack(selectImg, scalex);
            }
        }

        #endregion

        /// <summary>
        /// Width rule: the larger of defaultCategoryLength and the text width plus 30, capped at
        /// maxWidth. With the designer sizes maxWidth is 800 - 134 - 286 - 20 = 360. For example,
        /// text measuring 200 gives 230, 100 gives 145, and 400 gives 430, capped to 360.
        /// </summary>
        private void btn_Category_TextChanged(object sender, EventArgs e)
        {
            int maxWidth = this.Panel_Btn.Width - this.panel_btnCategory.Left - checkBtnThreeType.Width - Add_PrevewItemCtrl_Per_Time_Max_Num;
            int margin = 30;
            float targetWidth = 0;
            Graphics g = this.CreateGraphics();
            SizeF len = g.MeasureString(this.btn_Category.Text, ((Control)this.btn_Category).Font);
            if (len.Width > this.defaultCategoryLength)
            {
                targetWidth = len.Width + margin;
            }
            else
            {
                targetWidth = this.defaultCategoryLength;
            }
            if (maxWidth < targetWidth)
            {
                targetWidth = maxWidth;
            }
            panel_btnCategory.Width = (int)targetWidth;
        }

        /// <summary>
        /// Back label on the preview bar. A null sender returns without logging. Only the embedded
        /// case closes anything; standalone, only the statistics event is recorded.
        /// </summary>
        private void lbl_back_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Bfh.ToString(), false);
            if (this.Parent == _resMain && _resMain != null)
            {
                _resMain.Controls.Remove(this);
                _resMain.SetFocusResouceModeSubclassType(null, false);
                Close();
            }
        }

        private void CourseWareViewer_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Subscribes to the check button's click event once the check control loads. Each choice
        /// refreshes the list only when it changes selectedType, so clicking the already active
        /// sub-type does nothing.
        /// </summary>
        private void checkBtnThreeType_Load(object sender, EventArgs e)
        {
            checkBtnThreeType.ClickedHander += new EventHandler((s,r) => {
                if (checkBtnThreeType.GetCheckType() == CheckType.KAOFAKNOWLEDGEPOINT)
                {
                    if (CurBtnSelectedMeta.selectedType != BtnSelectecdType.CategoryKaofaKnowledgePoint)
                    {
                        CurBtnSelectedMeta.selectedType = BtnSelectecdType.CategoryKaofaKnowledgePoint;
                        RefreshFlp();
                    }
                }
                else if (checkBtnThreeType.GetCheckType() == CheckType.EXAMPLE)
                {
                    if (CurBtnSelectedMeta.selectedType != BtnSelectecdType.CategoryQuestion)
                    {
                        CurBtnSelectedMeta.selectedType = BtnSelectecdType.CategoryQuestion;
                        RefreshFlp();
                    }
                }
                else if (checkBtnThreeType.GetCheckType() == CheckType.EXERCISE)
                {
                    if (CurBtnSelectedMeta.selectedType != BtnSelectecdType.CategoryPractice)
                    {
                        CurBtnSelectedMeta.selectedType = BtnSelectecdType.CategoryPractice;
                        RefreshFlp();
                    }
                }
            });
        }
    }
}
