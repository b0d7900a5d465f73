/*
 * Shows a PDF resource as a list of page thumbnails beside a large preview, with zoom, drag, crop,
 * send and favourite actions. On load, the download worker reads the PDF from its local cache
 * file, or fetches it from the resource URL and saves it there. It then opens the file, adds a
 * meta entry for every page and renders the first batch of pages to image files, and each rendered
 * page becomes a thumbnail. Scrolling or wheeling the thumbnail list starts the render worker for
 * the next batch, which begins at pdfChangeBegin, the thumbnail count so far. Clicking a thumbnail
 * loads its image into the preview, and Send or Cut hand the selected page to the host, a
 * subscriber or the crop dialog. Both workers share imgShowItem, _curPdf and pdfChangeBegin, and
 * they marshal thumbnail and selection changes onto the UI thread.
 */
using CCWin.SkinClass;
using CCWin.SkinControl;
using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WhiteBoardDll;
using YxBase.Log;
using BralaRio.Component;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
    /// <summary>
    /// Viewer for a teacher PDF resource. It fetches or reuses a cached file, renders pages to
    /// cached JPEGs in batches, and shows the chosen page with zoom and drag.
    /// </summary>
    public class PDFViewer : GuiMain
    {

        /// <summary>
        /// Shows and hides the waiting overlay: DownloadPdf shows it over this form, and the
        /// download worker hides it once the file has been read.
        /// </summary>
        private readonly OpaqueCommand opcmd = new OpaqueCommand();
        /// <summary>
        /// 下载课程讲义工作线程(讲义是zip文件，需解压)
        /// </summary>
        private BackgroundWorker DownloadWorker = new BackgroundWorker();
        /// <summary>
        /// Appended to each meta id to form the page image's file name under the item's image
        /// directory.
        /// </summary>
        const string IMG_SAVE_EXTENSION = ".jpg";

        /// <summary>
        /// The resource being shown. Only the resource constructor sets it.
        /// </summary>
        TeacherResource _curRes;
        /// <summary>
        /// Host form that can embed this viewer, null for the item constructor. Many handlers
        /// compare Parent with it to choose between embedded and standalone behaviour.
        /// </summary>
        ResourceMain _resMain;

        #region 属性
        /// <summary>
        /// The item being shown. Its imgMetaList holds one meta per page, its curShowIndex tracks
        /// the chosen page, and Send hands the whole item on.
        /// </summary>
        public LessonImgShowItem imgShowItem;
        /// <summary>
        /// Opened PDF document. The download worker sets it, DownloadPdf disposes it before a new
        /// download, and both workers read it when rendering.
        /// </summary>
        private PDFFile _curPdf { get; set; }
        //一页
        int MaxLenthPerPage = 15;
        /// <summary>
        /// Saved page images wider than this are scaled down to this width.
        /// </summary>
        int MaxImgWidth = 3092;
        //记录下一个pdf转图的起点
        private int pdfChangeBegin { get; set; }
        /// <summary>
        /// Assumed thumbnail height in pixels, used only for the scroll threshold.
        /// </summary>
        int ItemCtrlHeight = 110;
        //空闲后台线程
        private BackgroundWorker ChangeToImgWorker = new BackgroundWorker();
        /// <summary>
        /// Thumbnail clicked last. Send and Cut act on its meta and do nothing while it is null.
        /// </summary>
        private ImgPreviewItemCtrl curSelectedImgPreviewCtrl = null;

        #endregion
        /// <summary>
        /// scale defaults to 0.8 when the caller gives none.
        /// </summary>
        public delegate void ImgSendHandle(Image targetImage, double scale = 0.8);
        /// <summary>
        /// Raised by SelectDone with each crop the crop dialog returns.
        /// </summary>
        public event ImgSendHandle ImgSendCallBack;

        public delegate void LessonImgShowItemSelectedHandle(LessonImgShowItem item);
        /// <summary>
        /// Raised by Send when the viewer is not embedded in the host, with the item whose
        /// curShowIndex has just been updated.
        /// </summary>
        public event LessonImgShowItemSelectedHandle LessonImgShowItemSelectedCallBack;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// p_topBar and p_topBarForPreview are alternative title bars, and the resource constructor
        /// shows one and hides the other according to the host's mode.
        /// </summary>
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Button btn_refresh;
        private BralaRio.Component.PanelEx panel_Left;
        /// <summary>
        /// Thumbnail list. AddImgPreviewItem adds one ImgPreviewItemCtrl per rendered page, and its
        /// count drives pdfChangeBegin, PreLoad and the scroll threshold.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flp_ImgMataList;
        private System.Windows.Forms.Panel panel_body;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Holds pic_ZoomOut, whose handler enlarges the page, and pic_ZoomIn, whose handler
        /// shrinks it.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flp_ZoomTool;
        private System.Windows.Forms.FlowLayoutPanel flp_BtnTool;
        private CCWin.SkinControl.SkinButton cbt_cancel;
        private CCWin.SkinControl.SkinButton btn_Cut;
        private CCWin.SkinControl.SkinButton btn_Send;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.PictureBox pic_ZoomOut;
        private System.Windows.Forms.PictureBox pic_ZoomIn;
        /// <summary>
        /// Shows the selected page as a background image. Zoom changes its size and drag changes
        /// its position inside panel_body.
        /// </summary>
        private System.Windows.Forms.PictureBox pB_page;
        private System.Windows.Forms.Panel p_topBarForPreview;
        private System.Windows.Forms.Label lable_back;
        private System.Windows.Forms.Label lbl_previewtitle;
        private CCWin.SkinControl.SkinLine skinLine2;
        /// <summary>
        /// Favourite toggle. Load hides it, and the download worker shows it when the favourite
        /// lookup succeeds.
        /// </summary>
        private CCWin.SkinControl.SkinButton btn_collection;

        /// <summary>
        /// This constructor leaves no host, and Load downloads only when the item has no pages.
        /// </summary>
        public PDFViewer(LessonImgShowItem item)
        {
            InitializeComponent();
            this.imgShowItem = item;
            _resMain = null;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Registers with the host and builds a page-less item with id "pdf_{res.id}" for Load to
        /// fill. Toolbars follow the mode: Preview shows only the preview bar, Course shows crop,
        /// and other modes hide crop.
        /// </summary>
        public PDFViewer(TeacherResource res, ResourceMain resmain)
        {
            // InitializeComponent runs first because the mode-dependent visibility below sets
            // controls it creates.
            InitializeComponent();
            this._curRes = res;
            _resMain = resmain;
            // Registers this viewer with the host as its focused subclass. Cancel and back clear
            // the registration again by passing null.
            _resMain.SetFocusResouceModeSubclassType(this, true);
            // The cache file name is id + title passed through ToFileName.
            this._curRes.localSaveFullPath = System.IO.Path.Combine(SysSettingBll.g_ResourceFileSavePath, ToFileName(_curRes.id + _curRes.title));

            imgShowItem = new LessonImgShowItem();
            imgShowItem.imgMetaList = new List<LessonImgMeta>();
            imgShowItem.id = string.Format("pdf_{0}", res.id);
            imgShowItem.showTitle = res.title;
            imgShowItem.type = LessonImgShowItem.ShowItemType.PDFimg;
            imgShowItem.curShowIndex = 0;
            // dataItem links the item back to the resource's id, title and URL.
            var csItem = new CSItem();
            csItem.id = _curRes.id;
            csItem.type = 1;
            csItem.name = _curRes.title;
            csItem.resourceUrl = _curRes.url;
            imgShowItem.dataItem = csItem;

            // Sets the preview bar's title. Load sets lbl_Title on the other bar from showTitle,
            // which holds the same title.
            this.lbl_previewtitle.Text = res.title;
            if (resmain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                this.flp_BtnTool.Visible = false;
                this.p_topBar.Visible = false;
                this.p_topBarForPreview.Visible = true;
            }
            else if (resmain.CurOpResourceFormType == ResourceMain.OpResourceForm.Course)
            {
                this.flp_BtnTool.Visible = true;
                this.btn_Cut.Visible = true;
                this.p_topBar.Visible = true;
                this.p_topBarForPreview.Visible = false;
            }
            else
            {
                this.flp_BtnTool.Visible = true;
                this.btn_Cut.Visible = false;
                this.p_topBar.Visible = true;
                this.p_topBarForPreview.Visible = false;
            }
        }

        /// <summary>
        /// Replaces each character invalid in a file name with '_', e.g. "12a/b:c" becomes
        /// "12a_b_c". "." and ".." become "_" and "__", and null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string ToFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            // Windows lists both path separators as invalid file name characters, so the result
            // stays a single name inside the save folder.
            var invalid = System.IO.Path.GetInvalidFileNameChars();
            var chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(invalid, chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }
            var result = new string(chars);
            // A name made only of dots would refer to the current or parent folder once it is
            // combined with the save path.
            if (result == "." || result == "..")
            {
                result = result.Replace('.', '_');
            }
            return result;
        }

        /// <summary>
        /// Runs once when the form loads. It attaches the wheel handlers in code, then starts
        /// loading through Initial.
        /// </summary>
        private void PDFViewer_Load(object sender, EventArgs e)
        {
            this.lbl_Title.Text = imgShowItem.showTitle;
            // Zoom layout keeps the page's aspect ratio while pB_page is resized by the zoom
            // buttons.
            pB_page.BackgroundImageLayout = ImageLayout.Zoom;
            this.pB_page.MouseWheel += new System.Windows.Forms.MouseEventHandler(pB_page_MouseWheel);
            this.flp_ImgMataList.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.flp_ImgMataList_MouseWheel);
            this.btn_collection.Visible = false;
            // Initial may start the download worker, so Load returns while pages are still being
            // fetched and rendered.
            Initial();
            // Focus goes to the thumbnail list so its MouseWheel handler receives wheel input.
            // GotFocus keeps sending focus back there.
            this.flp_ImgMataList.Focus();
            this.GotFocus += new EventHandler(SetFocus);
        }

        /// <summary>
        /// Public so that it can serve as an event handler. It only moves focus to the thumbnail
        /// list.
        /// </summary>
        public void SetFocus(object sender, EventArgs e)
        {
            this.flp_ImgMataList.Focus();
            return;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void Initial()
        {
            // A prebuilt item that already has pages skips downloading and rendering, and the
            // worker handlers are then never attached.
            if (this.imgShowItem == null || this.imgShowItem.imgMetaList == null || this.imgShowItem.imgMetaList.Count == 0)
            {
                flp_ImgMataList.Controls.Clear();
                // The download worker titles pages by imgMetaList.Count + 1 and selects the first
                // page when Count becomes 1, so the list has to start empty here.
                this.imgShowItem.imgMetaList = new List<LessonImgMeta>();
                this.imgShowItem.curShowIndex = 0;

                // Handlers are attached before DownloadPdf starts the worker. ChangeToImgWorker is
                // only started from UI events, which run after this method returns, so its
                // handlers are in place in time. A second call to Initial would attach every
                // handler again.
                DownloadWorker.DoWork += DownloadCwWorker_DoWork;
                DownloadWorker.RunWorkerCompleted += DownloadCwWorker_RunWorkCompleted;
                DownloadWorker.WorkerSupportsCancellation = true;
                // DownloadPdf returns as soon as the worker is started, and the first batch is
                // rendered on the worker thread.
                DownloadPdf();


                ChangeToImgWorker.DoWork += ChangeToImgWorker_DoWork;
                ChangeToImgWorker.RunWorkerCompleted += ChangeToImgWorker_RunWorkerCompleted;
                ChangeToImgWorker.WorkerSupportsCancellation = true;
            }
        }

        /// <summary>
        /// Disposes and drops every page meta of the item. Thumbnails already in the list panel are
        /// left as they are.
        /// </summary>
        public void ClearAll()
        {
            // Each meta is disposed before the list is cleared.
            if (this.imgShowItem != null && this.imgShowItem.imgMetaList != null)
            {
                foreach (var item in this.imgShowItem.imgMetaList)
                {
                    item.Dispose();
                }
                this.imgShowItem.imgMetaList.Clear();
            }
        }

        /// <summary>
        /// With show true it makes hidden thumbnails visible and selects the one matching
        /// curShowIndex. With false it clears the preview.
        /// </summary>
        public void ShowAndHidePDF(bool show = true)
        {
            // Called from the download worker, so it re-runs itself on the UI thread.
            if (this.InvokeRequired) { this.Invoke((MethodInvoker)delegate { ShowAndHidePDF(show); }); return; }

            if (this.imgShowItem == null)
            {
                return;
            }
            if (show == true)
            {

                // The cast holds because AddImgPreviewItem is the only code that adds to this
                // panel, and it adds only ImgPreviewItemCtrl.
                foreach (ImgPreviewItemCtrl item in flp_ImgMataList.Controls)
                {
                    if (item.Visible == false)
                    {
                        item.ShowImgOrHide(true);
                    }
                }

                // A curShowIndex of n above 0 selects thumbnail n - 1, and both 0 and 1 select the
                // first. Nothing is selected when the index is past the thumbnails loaded so far.
                var indexTemp = 0;
                if (this.imgShowItem.curShowIndex > 0)
                {
                    indexTemp = this.imgShowItem.curShowIndex - 1;
                }
                if (indexTemp < flp_ImgMataList.Controls.Count)
                {
                    var csctrl = flp_ImgMataList.Controls[indexTemp];
                    var selectItem = (ImgPreviewItemCtrl)csctrl;
                    selectItem.Select();
                    selectItem.SetSelected();
                }
            }
            else
            {
                // LoadPbImage(null) disposes the current preview image and leaves the box empty.
                LoadPbImage(null);
            }
        }

        /// <summary>
        /// 预加载近似页
        /// </summary>
        public void PreLoad()
        {
            // Fetches the next batch once curShowIndex reaches the last thumbnail's index or
            // beyond. With 15 thumbnails, that is 14 or more.
            if (this.imgShowItem.curShowIndex > flp_ImgMataList.Controls.Count - 2)
            {
                this.TransformPdfToLocalImg();
            }
        }

        /// <summary>
        /// 转图片
        /// </summary>
        private void TransformPdfToLocalImg()
        {
            // Rendering needs an opened document, so without one this starts the download instead.
            if (_curPdf == null)
            {
                // DownloadPdf checks again that the download worker is idle before it does
                // anything.
                this.DownloadPdf();
                return;
            }
            // A call made while either worker runs is dropped, so repeated scroll events start at
            // most one batch at a time. A running download also blocks rendering, because both
            // workers use _curPdf and the thumbnail list.
            if (this.ChangeToImgWorker.IsBusy == false && this.DownloadWorker.IsBusy == false)
            {
                // The batch starts after the last thumbnail added. Layout is suspended here and
                // resumed in ChangeToImgWorker_RunWorkerCompleted, so the batch's thumbnails are
                // laid out once.
                this.pdfChangeBegin = flp_ImgMataList.Controls.Count;
                flp_ImgMataList.SuspendLayout();
                this.ChangeToImgWorker.RunWorkerAsync();
            }
        }

        private void ChangeToImgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion can be raised after the form has been disposed, so the panel is not
            // touched then.
            if (this.Disposing == true || this.IsDisposed == true) { return; }
            try
            {
                flp_ImgMataList.ResumeLayout();
                // The next batch start is recomputed from the thumbnails actually added, since a
                // page that fails to render adds none.
                this.pdfChangeBegin = flp_ImgMataList.Controls.Count;
            }
            catch (Exception ex)
            {
                YxLogger.Error(string.Format("【ERROR】ChangeToImgWorker_RunWorkerCompleted:{0}" + ex.Message, ex));
            }
        }

        private void ChangeToImgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Renders the next batch of at most MaxLenthPerPage pages, starting at pdfChangeBegin.
            // The UI thread set that to the thumbnail count before starting the worker. Example:
            // 15 thumbnails and a 40-page PDF render pages 15 to 29. Pages without a meta entry
            // are skipped.
            for (int i = this.pdfChangeBegin; i < this.pdfChangeBegin + this.MaxLenthPerPage && i < _curPdf.PageCount; i++)
            {
                // Skips indexes beyond the meta list, which is shorter than the page count when
                // the download loop returned early.
                if (i < this.imgShowItem.imgMetaList.Count)
                {
                    var imgmeta = this.imgShowItem.imgMetaList[i];

                    // SaveOnePdfImgPage also returns true for an image already on disk, so a
                    // reopened resource gets thumbnails without rendering again.
                    if (this.SaveOnePdfImgPage(i, imgmeta.m_sLocalSaveFullPath))
                    {
                        // AddImgPreviewItem marshals to the UI thread, so within a batch
                        // thumbnails are added in page order.
                        this.AddImgPreviewItem(imgmeta);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the old document and view on the calling UI thread and shows the overlay before
        /// it starts the worker. Nothing happens while a download is already running.
        /// </summary>
        private void DownloadPdf()
        {
            if (this.DownloadWorker.IsBusy == false)
            {

                // The old document is disposed and the thumbnails and preview are cleared before a
                // new download. Layout stays suspended until DownloadCwWorker_RunWorkCompleted
                // resumes it.
                if (_curPdf != null)
                {
                    _curPdf.Dispose();
                }
                this.flp_ImgMataList.Controls.Clear();

                LoadPbImage(null);

                flp_ImgMataList.SuspendLayout();
                // The overlay stays up until the worker calls HideOpaqueLayer after reading the
                // file.
                opcmd.ShowOpaqueLayer(this, 150, true, "正在获取文档...");
                this.DownloadWorker.RunWorkerAsync();
            }
        }

        private void DownloadCwWorker_RunWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Resumes the layout suspended by DownloadPdf, so the thumbnails added during the
            // download are laid out together.
            flp_ImgMataList.ResumeLayout();
        }

        private void DownloadCwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Favourite status is fetched first. The favourite button, hidden on Load, appears
            // only when this call succeeds.
            var response = TeacherFlatApi.LookRepositories(this._curRes.id);
            if (response.CurrentErrorType == SYNERELResultEnum.Sucess)
            {
                var teacherResource = response.finaleObj as TeacherResource;
                // The server's flag is copied into the shared resource, so the favourite toggle
                // later starts from it.
                this._curRes.isFavorite = teacherResource.isFavorite;
                try
                {
                    // The button changes run on the UI thread. A failure there is logged and does
                    // not stop the download.
                    this.Invoke((MethodInvoker)delegate {
                        btn_collection.Visible = true;
                        if (this._curRes.isFavorite)
                        {
                            btn_collection.Text = "取消收藏";
                        }
                        else
                        {
                            btn_collection.Text = "收藏";
                        }
                    });//更新父视图线程
                }
                catch (Exception ex)
                {
                    YxLogger.Error(string.Format("【ERROR】下载讲义异常DownloadCwWorker_DoWork:{0}" + ex.Message , ex));
                }

            }

            // Page images go into a directory named by the item id.
            var imgsaveDir = System.IO.Path.Combine(UtilityHelper.SysSettingBll.g_AifudaoCoursewareImgPath, this.imgShowItem.id);
            // The directory is created before any page image is saved into it.
            UtilityHelper.FileHelper.CreateDir(imgsaveDir);

            MemoryStream fileResourceStream = null;
            //本地文件存储，用此块逻辑处理,磁盘固态，提高读取效率
            if (File.Exists(_curRes.localSaveFullPath))
            {
                // A cached file is read into a memory stream, so PDFFile.Open below reads the same
                // kind of stream on either branch.
                fileResourceStream = FileHelper.ReadTargetFileToStream(_curRes.localSaveFullPath);
            }
            //本地不存在则请求接口
            else
            {
                //timeout设置大点可解决下图问题
                fileResourceStream = Utility.DownLoadFileToMemoryStream(_curRes.url, 30000);
                // The downloaded stream is written to the cache path, so a later open of this
                // resource can take the branch above.
                FileHelper.SafetySaveFile(fileResourceStream, _curRes.localSaveFullPath, false);
            }

            if (fileResourceStream != null)
            {
                try
                {
                    // _curPdf is set on the worker thread and read later by the render worker and
                    // by the UI.
                    this._curPdf = PDFFile.Open(fileResourceStream);
                }
                catch (Exception ex)
                {
                    // When the file cannot be opened, a toast reports the courseware as damaged
                    // and the error is logged.
                    var alertWin = new FrmAlert(AlertType.Toast, "课件已损坏", "课件已损坏，请重新转换pdf课件，再上传...", "", "");
                    alertWin.ShowDialog();
                    YxLogger.Error(string.Format("【ERROR】PDFFile.Open(filestream)异常：{0}"+ex.Message,ex));
                }
            }

            // The overlay shown by DownloadPdf is hidden once the file has been read, before any
            // page is rendered.
            opcmd.HideOpaqueLayer(null);
            // Rendering needs both the read stream and an opened document. If either is missing,
            // no meta or thumbnail is added.
            if (fileResourceStream != null && this._curPdf != null)
            {
                var beginPage = 0;
                var endPage = this._curPdf.PageCount - 1;
                for (int index = beginPage; index <= endPage; index++)
                {
                    // Disposal is checked only between pages, so a page already being rendered
                    // finishes first.
                    if (this.Disposing == true)
                    {
                        return;
                    }

                    //add meta list
                    var imgMeta = new LessonImgMeta();
                    // The id is "{item id}_{page index}", e.g. "pdf_42_3", and it also names the
                    // cached JPEG, so reopening the same resource finds the same files.
                    imgMeta.id = string.Format("{0}_{1}", this.imgShowItem.id, index);
                    imgMeta.m_eImgType = LessonImgType.PdfImg;
                    // The title is 1-based: the meta for index 0 is titled 第1页.
                    imgMeta.ShowTitle = string.Format("第{0}页", this.imgShowItem.imgMetaList.Count + 1);
                    // Rendered pages have no URL and are read from m_sLocalSaveFullPath instead.
                    imgMeta.m_sUrl = "";
                    // pageindex keeps the zero-based PDF page, while ShowTitle counts from one.
                    imgMeta.pageindex = index;
                    imgMeta.m_sLocalSaveFullPath = System.IO.Path.Combine(imgsaveDir, imgMeta.id + IMG_SAVE_EXTENSION);
                    this.imgShowItem.imgMetaList.Add(imgMeta);
                    // Every page gets a meta entry above, but only pages 0 to 14 are rendered
                    // here. pdfChangeBegin ends at 15, or at the page count if smaller, so the
                    // on-demand batches continue from there.
                    if (index < this.MaxLenthPerPage)//只处理前15页
                    {
                        this.pdfChangeBegin = index + 1;
                        if (this.SaveOnePdfImgPage(index, imgMeta.m_sLocalSaveFullPath))
                        {
                            this.AddImgPreviewItem(imgMeta);
                            // All metas are appended in this loop, so Count is 1 only for index 0.
                            // The first page is selected only when page 0 renders and its
                            // thumbnail is added.
                            if (this.imgShowItem.imgMetaList.Count == 1)//第一页加载到位了需要刷新界面
                            {
                                this.ShowAndHidePDF(true);
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached when the file could not be read or opened. The thumbnail list then stays
                // empty.
                YxLogger.Error("【ERROR】DownloadCwWorker_DoWork 资源文档数据有问题.");
            }


        }

        /// <summary>
        /// 保存pdf具体页数到文件
        /// </summary>
        private bool SaveOnePdfImgPage(int pageindex, string savepath)
        {
            // Returns true when the page image exists at savepath, whether it was there before or
            // is written now. It returns false for missing input or when rendering or saving
            // throws.
            if (_curPdf == null)
            {
                return false;
            }
            if (pageindex < 0 || pageindex > _curPdf.PageCount)
            {
                return false;
            }

            if (string.IsNullOrEmpty(savepath))
            {
                return false;
            }
            // An existing JPEG is reused as is, so a page is rendered once per cache path.
            // Refreshing does not delete these files.
            if (File.Exists(savepath))
            {
                return true;
            }

            try
            {
                Image image;
                // Renders the page with 96 as the library's resolution argument. The index is
                // zero-based, the same as the stored pageindex.
                image = _curPdf.GetPageImage(pageindex,96f);
                if (image.Width > MaxImgWidth)
                {
                    // Height is multiplied before dividing because integer division first would
                    // truncate, e.g. 3092 / 4000 = 0. Example: a 4000×5000 render becomes
                    // 3092×(5000×3092/4000) = 3092×3865, keeping the aspect ratio.
                    var hight = image.Height * MaxImgWidth / image.Width;
                    var toSignStatisticsImage = WhiteBoardDll.ImageHelper.ResizeImage(image, new Size(MaxImgWidth, hight));
                    // The full-size render is disposed as soon as the resized copy replaces it.
                    image.Dispose();
                    image = toSignStatisticsImage;
                }
                // The save result becomes this method's result, so a failed save adds no
                // thumbnail.
                var result = UtilityHelper.FileHelper.SafetySaveImg(image, savepath, true);
                image.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                // The inner exception is logged separately, so its message is kept next to the
                // wrapper's.
                if (ex.InnerException != null)
                {
                    LogManager.WriteError(ex.InnerException.Message, ex.InnerException);
                }
                LogManager.WriteError(ex.Message, ex);
            }
            return false;
        }

        /// <summary>
        /// Builds one thumbnail for a page meta on the UI thread and wires its click to load that
        /// page into the preview and to track the selection.
        /// </summary>
        private void AddImgPreviewItem(LessonImgMeta imgmeta)
        {
            // Calls that arrive after the form is disposed are dropped before Invoke, since Invoke
            // on a disposed control throws.
            if (this.Disposing || this.IsDisposed) { return; }
            if (this.InvokeRequired)
            {
                try
                {
                    // Exceptions from the marshalled call are caught and dropped.
                    this.Invoke((MethodInvoker)delegate {
                        // The re-entered call runs on the UI thread, so it takes the else branch.
                        AddImgPreviewItem(imgmeta);
                    });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                var itemctrl = new ImgPreviewItemCtrl(imgmeta);
                // The handler captures itemctrl, so each thumbnail can compare itself with
                // curSelectedImgPreviewCtrl.
                itemctrl.ItemClickCallBack += new ImgPreviewItemCtrl.ImgPreviewItemClickHandle(delegate (LessonImgMeta curmeta)
                {
                    // Style 1 is applied to the clicked thumbnail at once. Style 0 is the look
                    // used for deselection below and at creation.
                    itemctrl.SetBodyStyle(1);
                    // The bitmap built from this stream is resized and disposed inside LoadPbImage
                    // before the using block closes the stream. A GDI+ Bitmap made from a stream
                    // needs that stream open while it is in use.
                    using (MemoryStream stream = FileHelper.ReadTargetFileToStream(curmeta.m_sLocalSaveFullPath))
                    {
                        if (stream == null)
                        {
                            // A null stream clears the preview instead of leaving the previous
                            // page shown.
                            LoadPbImage(null);
                        }
                        else
                        {
                            try
                            {
                                var pmimg = new Bitmap(stream);
                                LoadPbImage(pmimg);
                            }
                            catch (Exception ex)
                            {
                                YxBase.Log.YxLogger.Error("【ERROR】加载图片失败:{0}" + ex.Message + curmeta.m_sLocalSaveFullPath, ex);
                            }
                        }
                    }
                    // Only a different, previously selected thumbnail is restyled as unselected.
                    if (curSelectedImgPreviewCtrl != itemctrl && curSelectedImgPreviewCtrl != null)
                    {
                        curSelectedImgPreviewCtrl.SetBodyStyle(0);
                    }
                    curSelectedImgPreviewCtrl = itemctrl;
                });
                // The thumbnail is as wide as the list panel minus its left padding and 25 pixels.
                // With the designer's 175-pixel panel and zero padding, that gives 150.
                itemctrl.Width = flp_ImgMataList.Width - flp_ImgMataList.Padding.Left -25;
                itemctrl.ShowImgOrHide(true);
                itemctrl.SetBodyStyle(0);
                // Adding the thumbnail raises the count that pdfChangeBegin, PreLoad and the
                // scroll threshold all depend on.
                this.flp_ImgMataList.Controls.Add(itemctrl);
            }
        }

        private void LoadPbImage(Image bi)
        {
            // LoadPbImage owns the image it is given: the previous background is disposed first,
            // and bi is disposed after being resized. Passing null only clears the preview.
            if (pB_page.BackgroundImage != null)
            {
                pB_page.BackgroundImage.Dispose();//释放图片资源
                pB_page.BackgroundImage = null;
            }
            if (bi != null)
            {
                if (pB_page.BackgroundImage != null)
                {
                    pB_page.BackgroundImage.Dispose();
                    pB_page.BackgroundImage = null;
                }
                var bb = 1.2f;
                // The preview is scaled to 1.2 times the body panel. Example: a 644×275 panel
                // gives 772×330.
                var pmimg = WhiteBoardDll.ImageHelper.ResizeImage(bi, new Size((int)(this.panel_body.Size.Width * bb), (int)(this.panel_body.Size.Height * bb)));
                bi.Dispose();
                // The picture box now holds pmimg. The next call to LoadPbImage, with or without
                // an image, disposes it.
                pB_page.BackgroundImage = pmimg;

            }
        }

        /// <summary>
        /// Press point inside pB_page, recorded on left-button down and used as the drag anchor.
        /// </summary>
        System.Drawing.Point MouseDownLocation = new Point();
        #region O2S.Components.PDFRender.pdf展示 拖拽 缩放
        private void pB_page_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }
        }

        private void pB_page_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // e.Location is relative to pB_page, which moves with the drag. Adding the offset
                // from the press point keeps that point under the cursor.
                pB_page.Left = e.X + pB_page.Left - MouseDownLocation.X;
                // For example, pressing at (100,50) and moving to (130,40) in box coordinates
                // moves the box 30 pixels right and 10 up.
                pB_page.Top = e.Y + pB_page.Top - MouseDownLocation.Y;
            }
        }
        private void pB_page_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel up calls the 10% enlarge handler and wheel down the 10% shrink handler, both
            // with a null sender.
            if (e.Delta > 0)
            {
                pic_ZoomOut_Click(null, null);
                return;
            }
            pic_ZoomIn_Click(null, null);
        }
        #endregion

        /// <summary>
        /// Logs a statistic that depends on the host's mode, then grows pB_page by 10% and
        /// recentres it.
        /// </summary>
        private void pic_ZoomOut_Click(object sender, EventArgs e)
        {
            // A null sender returns before any statistics or resizing.
            if (sender == null)
                return;
            // Preview and Course modes each log their own event. Any other mode, or no host, logs
            // nothing.
            if (this._resMain != null && this._resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_padwjyl_Bfd.ToString());
            }
            else
            {
                if (this._resMain != null && this._resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Course)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bfd.ToString());
                }
            }
               

            // Growth stops once either side exceeds 20 times the form's size. Each step multiplies
            // both sides by 1.1.
            if (pB_page.Width > this.Width * 20 || pB_page.Height > this.Height * 20)
                return;
            // Each step truncates: 644×275 becomes 708×302, then 778×332.
            pB_page.SuspendLayout();
            pB_page.Width = (int)(1.1 * pB_page.Width);
            pB_page.Height = (int)(1.1 * pB_page.Height);
            FrmManangerHelper.SetCenterScreen(pB_page);//设置居中
            pB_page.ResumeLayout();
        }

        /// <summary>
        /// Counterpart of the enlarge handler. It logs a mode-specific statistic, then shrinks
        /// pB_page to 90% and recentres it.
        /// </summary>
        private void pic_ZoomIn_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (this._resMain != null && this._resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_padwjyl_Bsx.ToString());
            }
            else
            {
                if (this._resMain != null && this._resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Course)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bsx.ToString());
                }
            }


            // Shrinking stops once both sides are under 80% of panel_body. Example: a width of 644
            // goes to 579, 521, then 468, which is under 515.2.
            if (pB_page.Width < this.panel_body.Width * 0.8 && pB_page.Height < this.panel_body.Height * 0.8)
                return;
            pB_page.SuspendLayout();
            // Truncation applies here too: 644×275 becomes 579×247.
            pB_page.Width = (int)(0.9 * pB_page.Width);
            pB_page.Height = (int)(0.9 * pB_page.Height);
            FrmManangerHelper.SetCenterScreen(pB_page);//设置居中
            pB_page.ResumeLayout();
        }

        /// <summary>
        /// Asks both workers to stop and disposes the thumbnails before the form goes away.
        /// </summary>
        private void PDFViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DownloadWorker.IsBusy && DownloadWorker.WorkerSupportsCancellation)
            {
                // CancelAsync only sets CancellationPending on the worker. It does not interrupt a
                // DoWork handler that is already running.
                DownloadWorker.CancelAsync();
            }
            if (ChangeToImgWorker.IsBusy && ChangeToImgWorker.WorkerSupportsCancellation)
            {
                ChangeToImgWorker.CancelAsync();
            }
            // Controls.Clear removes controls without disposing them, so each thumbnail is
            // disposed first.
            foreach (ImgPreviewItemCtrl ctrl in this.flp_ImgMataList.Controls)
            {
                ctrl.Dispose();
            }
            this.flp_ImgMataList.Controls.Clear();
            // GC.Collect forces a collection after the thumbnails are released, and DoEvents then
            // processes pending window messages.
            System.GC.Collect();
            System.Windows.Forms.Application.DoEvents();
        }

        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                // ReleaseCapture lets the system move loop take the mouse. When embedded in the
                // host, the host window moves instead of this control.
                if (this.Parent == _resMain && _resMain != null)
                {
                    Win32.SendMessage(_resMain.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
                }
                else
                {
                    // Standalone, the viewer's own window is moved in the same way.
                    Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
                }

            }
        }

        private void PDFViewer_ParentChanged(object sender, EventArgs e)
        {
            // Embedded in the host, it takes the host's full size and anchors to all sides.
            // Otherwise it is shrunk to fit its parent.
            if (this.Parent == _resMain && _resMain != null)
            {
                this.Height = _resMain.Height;
                this.Width = _resMain.Width;

                // Anchoring to all four sides keeps the viewer filling the host when the host is
                // resized.
                this.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right) | AnchorStyles.Top;
                this.Invalidate();
            }
            else
            {
                ChangeSizeAccordingToParent();
                // StartPosition only takes effect when the form is next shown. A form already on
                // screen does not move.
                this.StartPosition = FormStartPosition.CenterParent;
            }
        }
        private void ChangeSizeAccordingToParent()
        {
            if (this.Parent == null)
            {
                return;
            }
            // The form is left alone while both sides fit within 80% of the parent. Otherwise an
            // oversized width becomes 90% of the parent's and an oversized height 80%. Example:
            // parent 1000×800 with form 821×414 gives width 900 and leaves the height unchanged.
            var parentmax = 0.8;
            if (this.Parent.Height * parentmax > this.Height && this.Parent.Width * parentmax > this.Width)
            {
                return;
            }
            // Width is set to 90% although the test uses 80%. For example, a parent 1000 wide with
            // a form 850 wide sets the width to 900.
            if (this.Parent.Width * parentmax < this.Width) this.Width = (int)(this.Parent.Width * 0.9);
            // Height uses the same 80% as the test: a parent 800 tall with a form 700 tall gives
            // 640.
            if (this.Parent.Height * parentmax < this.Height) this.Height = (int)(this.Parent.Height * parentmax);
        }

        /// <summary>
        /// Runs the worker directly rather than through DownloadPdf. The cached PDF file and page
        /// JPEGs are reused, since neither is deleted here.
        /// </summary>
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            if (this.DownloadWorker.IsBusy == false)
            {
                // Thumbnails are cleared here without the overlay or the layout suspension that
                // DownloadPdf adds.
                this.flp_ImgMataList.Controls.Clear();
                // A fresh meta list lets the worker add one meta per page again from index 0, with
                // titles starting again at page 1.
                this.imgShowItem.imgMetaList = new List<LessonImgMeta>();
                this.imgShowItem.curShowIndex = 0;
                // The worker now finds the cache file and reopens the PDF from it.
                this.DownloadWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Handles both the cancel button and the close button in the top bar.
        /// </summary>
        private void cbt_cancel_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // The same statistic is logged whatever mode the host is in.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_tpwjyl_Bqx.ToString());

            if (this.Parent == this._resMain && this._resMain != null)
            {
                this._resMain.Controls.Remove(this);
                this._resMain.SetFocusResouceModeSubclassType(null, false);
                this.Close();
            }
            else
            {
                // Standalone, the viewer is only hidden, so its workers, thumbnails and PDF stay
                // alive.
                this.Visible = false;
            }
        }

        private void btn_Send_Click(object sender, EventArgs e)
        {
            if (curSelectedImgPreviewCtrl == null)
            {
                return;
            }
            // The index sent is the selected thumbnail's position in imgMetaList, found by meta
            // id. FindIndex gives -1 when no meta matches.
            var index = this.imgShowItem.curShowIndex;
            if (this.imgShowItem.imgMetaList != null && curSelectedImgPreviewCtrl != null && curSelectedImgPreviewCtrl.curMeta != null)
            {
                index = this.imgShowItem.imgMetaList.FindIndex(p => p.id == curSelectedImgPreviewCtrl.curMeta.id);
            }
            this.imgShowItem.curShowIndex = index;
            if (this.Parent == _resMain && _resMain != null)
            {
                this.Visible = false;
                // In course mode the host takes the item and is hidden. In other modes the
                // resource is selected, and this viewer is detached and disposed.
                if (_resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Course)
                {
                    _resMain.SelectedLessonImgShowItem(this.imgShowItem, this);
                    _resMain.Controls.Remove(this);
                    _resMain.Visible = false;
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bfs.ToString());
                }
                else
                {
                    _resMain.SetSelectedResource(this._curRes);
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_tpwjyl_Bfs.ToString());
                    _resMain.Controls.Remove(this);
                    // SendToBack moves the host behind its sibling controls before this viewer is
                    // hidden and disposed.
                    _resMain.SendToBack();
                    this.Hide();
                    this.Dispose();
                }
            }
            else
            {
                // Standalone, subscribers get the item before DialogResult is set.
                if (this.LessonImgShowItemSelectedCallBack != null)
                {
                    this.LessonImgShowItemSelectedCallBack(this.imgShowItem);
                }
                // Setting DialogResult on a form shown with ShowDialog closes that dialog.
                this.DialogResult = DialogResult.OK;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Opens the crop dialog on the selected page's image. The dialog returns crops through
        /// SelectDone.
        /// </summary>
        private void btn_Cut_Click(object sender, EventArgs e)
        {
            if (curSelectedImgPreviewCtrl == null)
            {
                return;
            }
            if (curSelectedImgPreviewCtrl.curMeta == null)
            {
                return;
            }
            var selctimg = new FrmImgSelector(ImgSelectorMode.Cut);
            selctimg.StartPosition = FormStartPosition.CenterScreen;
            var fileResourceStream = FileHelper.ReadTargetFileToStream(curSelectedImgPreviewCtrl.curMeta.m_sLocalSaveFullPath);
            try
            {
                var pmimg = new Bitmap(fileResourceStream);
                // The copy is independent of the stream, so the stream can be disposed below while
                // the dialog keeps its image.
                selctimg.OrignalImg = new Bitmap(pmimg);
                pmimg.Dispose();
            }
            catch { }
            if (fileResourceStream != null)
            {
                fileResourceStream.Dispose();
            }
            selctimg.selectDelegate = new FrmImgSelector.SelectDone(SelectDone);
            // Statistics are recorded only when there is no host or the host is in course mode.
            if (selctimg.ShowDialog() == DialogResult.OK)
            {
                if (_resMain == null || _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Course)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bjt.ToString());
                }
            }
            else
            {
                if (_resMain == null || _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Course)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bqx.ToString());
                }
            }
        }

        /// <summary>
        /// The crop and its scale go to ImgSendCallBack. With no subscriber they are dropped.
        /// </summary>
        private void SelectDone(Image selectImg, double scalex)
        {
            if (this.ImgSendCallBack != null)
            {
                this.ImgSendCallBack(selectImg, scalex);
            }
        }

        private void flp_ImgMataList_Scroll(object sender, ScrollEventArgs e)
        {
            // Loads more once the bottom of the visible area passes the top of the fourth-last
            // thumbnail, taking each thumbnail as ItemCtrlHeight pixels. Example: 15 thumbnails
            // give a threshold of (15 - 4) × 110 = 1210.
            if (this.flp_ImgMataList.VerticalScroll.Value + this.flp_ImgMataList.VerticalScroll.LargeChange > (this.flp_ImgMataList.Controls.Count - 4) * ItemCtrlHeight)
            {
                this.TransformPdfToLocalImg();
            }
        }

        /// <summary>
        /// Passes a null ScrollEventArgs. The scroll handler reads only the panel's scroll state,
        /// never e.
        /// </summary>
        private void flp_ImgMataList_MouseWheel(object sender, MouseEventArgs e)
        {
            flp_ImgMataList_Scroll(flp_ImgMataList, null);
        }

        /// <summary>
        /// Back link on the preview bar. Unlike Cancel, it does nothing when the viewer is not
        /// embedded.
        /// </summary>
        private void lable_back_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_padwjyl_Bfh.ToString());

            if (this.Parent == this._resMain && this._resMain != null)
            {
                this._resMain.Controls.Remove(this);
                this._resMain.SetFocusResouceModeSubclassType(null, false);
                this.Close();
            }
        }

        private void btn_collection_Click_1(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // The local favourite flag flips only after the server accepts the change. Otherwise a
            // toast is shown and the button text stays.
            var res = TeacherFlatApi.EditFavoriteStatus(_curRes, !this._curRes.isFavorite);
            if (res != null && res.CurrentErrorType == SYNERELResultEnum.Sucess)
            {
                this._curRes.isFavorite = !this._curRes.isFavorite;
                if (this._curRes.isFavorite)
                {
                    btn_collection.Text = "取消收藏";
                    //0B53 【我的资源】pad文件预览页面 点击未收藏按钮成功（增加）
                    if (_resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                    {
                        StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_padwjyl_Bsc.ToString());
                    }
                }
                else
                {
                    btn_collection.Text = "收藏";
                    //0B54 【我的资源】pad文件预览页面 点击已收藏按钮成功（删除）
                    if (_resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                    {
                        StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_padwjyl_Bqxsc.ToString());
                    }
                }
                return;
            }
            // The toast appears both when the response is null and when it reports an error.
            Global.ShowToastAlertFrm("提交有误", "更改资源收藏状态失败，请稍后重试!");
        }

        /// <summary>
        /// Releases the designer's component container, then disposes the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form at 821×414. Both top bars dock at the top, the 177-wide thumbnail
        /// panel docks left, the 59-high toolbar docks at the bottom, and panel_body fills the rest
        /// with pB_page inside. It wires every control event except the wheel handlers, and
        /// bt_close shares cbt_cancel_Click while carrying DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_body = new System.Windows.Forms.Panel();
            this.pB_page = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.flp_BtnTool = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Cut = new CCWin.SkinControl.SkinButton();
            this.btn_Send = new CCWin.SkinControl.SkinButton();
            this.cbt_cancel = new CCWin.SkinControl.SkinButton();
            this.flp_ZoomTool = new System.Windows.Forms.FlowLayoutPanel();
            this.pic_ZoomOut = new System.Windows.Forms.PictureBox();
            this.pic_ZoomIn = new System.Windows.Forms.PictureBox();
            this.panel_Left = new BralaRio.Component.PanelEx();
            this.flp_ImgMataList = new System.Windows.Forms.FlowLayoutPanel();
            this.p_topBarForPreview = new System.Windows.Forms.Panel();
            this.btn_collection = new CCWin.SkinControl.SkinButton();
            this.skinLine2 = new CCWin.SkinControl.SkinLine();
            this.lbl_previewtitle = new System.Windows.Forms.Label();
            this.lable_back = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.bt_close = new System.Windows.Forms.Button();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_page)).BeginInit();
            this.panel1.SuspendLayout();
            this.flp_BtnTool.SuspendLayout();
            this.flp_ZoomTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomIn)).BeginInit();
            this.panel_Left.SuspendLayout();
            this.p_topBarForPreview.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_body
            // 
            this.panel_body.Controls.Add(this.pB_page);
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(177, 80);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(644, 275);
            this.panel_body.TabIndex = 59;
            // 
            // pB_page
            // 
            this.pB_page.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pB_page.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pB_page.Location = new System.Drawing.Point(0, 0);
            this.pB_page.Name = "pB_page";
            this.pB_page.Size = new System.Drawing.Size(644, 275);
            this.pB_page.TabIndex = 12;
            this.pB_page.TabStop = false;
            this.pB_page.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_page_MouseDown);
            this.pB_page.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_page_MouseMove);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.skinLine1);
            this.panel1.Controls.Add(this.flp_BtnTool);
            this.panel1.Controls.Add(this.flp_ZoomTool);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(177, 355);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(644, 59);
            this.panel1.TabIndex = 0;
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(-5, 0);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(649, 10);
            this.skinLine1.TabIndex = 2;
            this.skinLine1.Text = "skinLine1";
            // 
            // flp_BtnTool
            // 
            this.flp_BtnTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_BtnTool.Controls.Add(this.btn_Cut);
            this.flp_BtnTool.Controls.Add(this.btn_Send);
            this.flp_BtnTool.Controls.Add(this.cbt_cancel);
            this.flp_BtnTool.Location = new System.Drawing.Point(388, 10);
            this.flp_BtnTool.Name = "flp_BtnTool";
            this.flp_BtnTool.Size = new System.Drawing.Size(246, 40);
            this.flp_BtnTool.TabIndex = 1;
            // 
            // btn_Cut
            // 
            this.btn_Cut.BackColor = System.Drawing.Color.White;
            this.btn_Cut.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Cut.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Cut.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Cut.DownBack = null;
            this.btn_Cut.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_Cut.FadeGlow = false;
            this.btn_Cut.ForeColor = System.Drawing.Color.White;
            this.btn_Cut.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Cut.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Cut.IsDrawGlass = false;
            this.btn_Cut.Location = new System.Drawing.Point(3, 5);
            this.btn_Cut.Margin = new System.Windows.Forms.Padding(3, 5, 15, 3);
            this.btn_Cut.MouseBack = null;
            this.btn_Cut.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Cut.Name = "btn_Cut";
            this.btn_Cut.NormlBack = null;
            this.btn_Cut.Radius = 4;
            this.btn_Cut.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Cut.Size = new System.Drawing.Size(64, 28);
            this.btn_Cut.TabIndex = 5;
            this.btn_Cut.Text = "截图";
            this.btn_Cut.UseVisualStyleBackColor = false;
            this.btn_Cut.Click += new System.EventHandler(this.btn_Cut_Click);
            // 
            // btn_Send
            // 
            this.btn_Send.BackColor = System.Drawing.Color.White;
            this.btn_Send.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Send.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Send.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Send.DownBack = null;
            this.btn_Send.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_Send.FadeGlow = false;
            this.btn_Send.ForeColor = System.Drawing.Color.White;
            this.btn_Send.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Send.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Send.IsDrawGlass = false;
            this.btn_Send.Location = new System.Drawing.Point(85, 5);
            this.btn_Send.Margin = new System.Windows.Forms.Padding(3, 5, 15, 3);
            this.btn_Send.MouseBack = null;
            this.btn_Send.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.NormlBack = null;
            this.btn_Send.Radius = 4;
            this.btn_Send.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Send.Size = new System.Drawing.Size(64, 28);
            this.btn_Send.TabIndex = 6;
            this.btn_Send.Text = "发送";
            this.btn_Send.UseVisualStyleBackColor = false;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // cbt_cancel
            // 
            this.cbt_cancel.BackColor = System.Drawing.Color.White;
            this.cbt_cancel.BaseColor = System.Drawing.Color.White;
            this.cbt_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.cbt_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_cancel.DownBack = null;
            this.cbt_cancel.DownBaseColor = System.Drawing.Color.Silver;
            this.cbt_cancel.FadeGlow = false;
            this.cbt_cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.cbt_cancel.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_cancel.InnerBorderColor = System.Drawing.Color.White;
            this.cbt_cancel.IsDrawGlass = false;
            this.cbt_cancel.Location = new System.Drawing.Point(167, 5);
            this.cbt_cancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.cbt_cancel.MouseBack = null;
            this.cbt_cancel.MouseBaseColor = System.Drawing.Color.White;
            this.cbt_cancel.Name = "cbt_cancel";
            this.cbt_cancel.NormlBack = null;
            this.cbt_cancel.Radius = 4;
            this.cbt_cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_cancel.Size = new System.Drawing.Size(64, 28);
            this.cbt_cancel.TabIndex = 4;
            this.cbt_cancel.Text = "取消";
            this.cbt_cancel.UseVisualStyleBackColor = false;
            this.cbt_cancel.Click += new System.EventHandler(this.cbt_cancel_Click);
            // 
            // flp_ZoomTool
            // 
            this.flp_ZoomTool.Controls.Add(this.pic_ZoomOut);
            this.flp_ZoomTool.Controls.Add(this.pic_ZoomIn);
            this.flp_ZoomTool.Location = new System.Drawing.Point(28, 10);
            this.flp_ZoomTool.Name = "flp_ZoomTool";
            this.flp_ZoomTool.Size = new System.Drawing.Size(88, 40);
            this.flp_ZoomTool.TabIndex = 0;
            // 
            // pic_ZoomOut
            // 
            this.pic_ZoomOut.Image = global::BralaRio.Properties.Resources.放大;
            this.pic_ZoomOut.Location = new System.Drawing.Point(0, 5);
            this.pic_ZoomOut.Margin = new System.Windows.Forms.Padding(0, 5, 20, 0);
            this.pic_ZoomOut.Name = "pic_ZoomOut";
            this.pic_ZoomOut.Size = new System.Drawing.Size(26, 26);
            this.pic_ZoomOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ZoomOut.TabIndex = 0;
            this.pic_ZoomOut.TabStop = false;
            this.pic_ZoomOut.Click += new System.EventHandler(this.pic_ZoomOut_Click);
            // 
            // pic_ZoomIn
            // 
            this.pic_ZoomIn.Image = global::BralaRio.Properties.Resources.缩小;
            this.pic_ZoomIn.Location = new System.Drawing.Point(46, 5);
            this.pic_ZoomIn.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pic_ZoomIn.Name = "pic_ZoomIn";
            this.pic_ZoomIn.Size = new System.Drawing.Size(26, 26);
            this.pic_ZoomIn.TabIndex = 1;
            this.pic_ZoomIn.TabStop = false;
            this.pic_ZoomIn.Click += new System.EventHandler(this.pic_ZoomIn_Click);
            // 
            // panel_Left
            // 
            this.panel_Left.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel_Left.BorderNoneColor = System.Drawing.Color.White;
            this.panel_Left.BorderSideVisual = 2;
            this.panel_Left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Left.BorderWidth = 1;
            this.panel_Left.Controls.Add(this.flp_ImgMataList);
            this.panel_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Left.Location = new System.Drawing.Point(0, 80);
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.Size = new System.Drawing.Size(177, 334);
            this.panel_Left.TabIndex = 58;
            // 
            // flp_ImgMataList
            // 
            this.flp_ImgMataList.AutoScroll = true;
            this.flp_ImgMataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_ImgMataList.Location = new System.Drawing.Point(0, 0);
            this.flp_ImgMataList.Name = "flp_ImgMataList";
            this.flp_ImgMataList.Size = new System.Drawing.Size(175, 332);
            this.flp_ImgMataList.TabIndex = 1;
            this.flp_ImgMataList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flp_ImgMataList_Scroll);
            // 
            // p_topBarForPreview
            // 
            this.p_topBarForPreview.BackColor = System.Drawing.Color.White;
            this.p_topBarForPreview.Controls.Add(this.btn_collection);
            this.p_topBarForPreview.Controls.Add(this.skinLine2);
            this.p_topBarForPreview.Controls.Add(this.lbl_previewtitle);
            this.p_topBarForPreview.Controls.Add(this.lable_back);
            this.p_topBarForPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBarForPreview.Location = new System.Drawing.Point(0, 40);
            this.p_topBarForPreview.Name = "p_topBarForPreview";
            this.p_topBarForPreview.Size = new System.Drawing.Size(821, 40);
            this.p_topBarForPreview.TabIndex = 58;
            this.p_topBarForPreview.Visible = false;
            // 
            // btn_collection
            // 
            this.btn_collection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_collection.BackColor = System.Drawing.Color.White;
            this.btn_collection.BaseColor = System.Drawing.Color.White;
            this.btn_collection.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_collection.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_collection.DownBack = null;
            this.btn_collection.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_collection.FadeGlow = false;
            this.btn_collection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_collection.GlowColor = System.Drawing.Color.Transparent;
            this.btn_collection.InnerBorderColor = System.Drawing.Color.White;
            this.btn_collection.IsDrawGlass = false;
            this.btn_collection.Location = new System.Drawing.Point(745, 6);
            this.btn_collection.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_collection.MouseBack = null;
            this.btn_collection.MouseBaseColor = System.Drawing.Color.White;
            this.btn_collection.Name = "btn_collection";
            this.btn_collection.NormlBack = null;
            this.btn_collection.Radius = 4;
            this.btn_collection.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_collection.Size = new System.Drawing.Size(64, 28);
            this.btn_collection.TabIndex = 39;
            this.btn_collection.Text = "收藏";
            this.btn_collection.UseVisualStyleBackColor = false;
            this.btn_collection.Click += new System.EventHandler(this.btn_collection_Click_1);
            // 
            // skinLine2
            // 
            this.skinLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine2.BackColor = System.Drawing.Color.Transparent;
            this.skinLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.skinLine2.LineHeight = 1;
            this.skinLine2.Location = new System.Drawing.Point(1, 37);
            this.skinLine2.Name = "skinLine2";
            this.skinLine2.Size = new System.Drawing.Size(816, 2);
            this.skinLine2.TabIndex = 38;
            this.skinLine2.Text = "skinLine2";
            // 
            // lbl_previewtitle
            // 
            this.lbl_previewtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_previewtitle.AutoEllipsis = true;
            this.lbl_previewtitle.BackColor = System.Drawing.Color.White;
            this.lbl_previewtitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_previewtitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_previewtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_previewtitle.Location = new System.Drawing.Point(205, 9);
            this.lbl_previewtitle.Name = "lbl_previewtitle";
            this.lbl_previewtitle.Size = new System.Drawing.Size(427, 24);
            this.lbl_previewtitle.TabIndex = 36;
            this.lbl_previewtitle.Text = "文件标题";
            this.lbl_previewtitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lable_back
            // 
            this.lable_back.AutoSize = true;
            this.lable_back.BackColor = System.Drawing.Color.White;
            this.lable_back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lable_back.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lable_back.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lable_back.Location = new System.Drawing.Point(6, 13);
            this.lable_back.Name = "lable_back";
            this.lable_back.Size = new System.Drawing.Size(48, 17);
            this.lable_back.TabIndex = 35;
            this.lable_back.Text = "〈 返回";
            this.lable_back.Click += new System.EventHandler(this.lable_back_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.btn_refresh);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(821, 40);
            this.p_topBar.TabIndex = 57;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.lbl_Title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(12, 9);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(65, 20);
            this.lbl_Title.TabIndex = 35;
            this.lbl_Title.Text = "文件标题";
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_close.BackgroundImage = global::BralaRio.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(791, 8);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(20, 20);
            this.bt_close.TabIndex = 11;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.cbt_cancel_Click);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_refresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_refresh.BackgroundImage = global::BralaRio.Properties.Resources.bt_fresh;
            this.btn_refresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_refresh.FlatAppearance.BorderSize = 0;
            this.btn_refresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.btn_refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_refresh.Location = new System.Drawing.Point(762, 8);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(20, 20);
            this.btn_refresh.TabIndex = 10;
            this.btn_refresh.TabStop = false;
            this.btn_refresh.UseVisualStyleBackColor = false;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // PDFViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(821, 414);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_Left);
            this.Controls.Add(this.p_topBarForPreview);
            this.Controls.Add(this.p_topBar);
            this.Name = "PDFViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PDFViewer_FormClosing);
            this.Load += new System.EventHandler(this.PDFViewer_Load);
            this.ParentChanged += new System.EventHandler(this.PDFViewer_ParentChanged);
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_page)).EndInit();
            this.panel1.ResumeLayout(false);
            this.flp_BtnTool.ResumeLayout(false);
            this.flp_ZoomTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomIn)).EndInit();
            this.panel_Left.ResumeLayout(false);
            this.p_topBarForPreview.ResumeLayout(false);
            this.p_topBarForPreview.PerformLayout();
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
