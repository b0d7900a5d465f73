/*
 * Shows one resource as a row in a list, either a courseware deck (PPT modes) or a teacher
 * resource that is a document or a picture, and lets the user open it, download it or mark it as a
 * favorite. The constructor fills in the labels, then inital works out local save paths and wires
 * background workers for the item's kind, and SetGradePic picks the row icon from fields that
 * inital has just set. Clicks open an embedded viewer or an image selector hosted in the
 * ResourceMain passed in, downloading a picture first when it is not on disk. Download and
 * favorite labels start worker threads or call the API, and finished downloads come back through
 * DownLoadFinishedState, which moves to the UI thread. ClearAll, called from Dispose, cancels any
 * busy workers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BralaRio.SynerelApi;
using System.IO;
using BralaRio.Component;
using Utility = BralaRio.UtilityHelper.Utility;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    /// <summary>
    /// Row control for one ResItemData; the same instance handles both the courseware branch
    /// (CurCourseware) and the teacher-resource branch (_trRes), chosen by ResItem.resMode.
    /// </summary>
    public class ResourceItem : UserControl
    {
        /// <summary>
        /// Set by inital and again on click for every mode except PPT and CertainPPT; stays null
        /// for courseware rows, so code reading it must be on the non-PPT branch.
        /// </summary>
        private TeacherResource _trRes = null;
        /// <summary>
        /// Host that embedded viewers are added to and whose Visible flag is toggled while an image
        /// is being sent or cut.
        /// </summary>
        private ResourceMain curResourceMain = null;

        private ResItemData _resItem = null;
        public ResItemData ResItem
        {
            get
            {
                return this._resItem;
            }
        }

        /// <summary>
        /// For courseware, the folder holding the page images; for documents, the folder of the
        /// saved file.
        /// </summary>
        private String saveDir;
        private DownLoadLessonImgMetaMultiTask mDownLoadMutliTaskWorker;
        private Courseware CurCourseware;
        /// <summary>
        /// Description of what the viewer shows: id, title, type and the page metadata list filled
        /// in by DownloadCwWorker_DoWork.
        /// </summary>
        public LessonImgShowItem imgShowItem;

        //pdf用
        private string documentFileSaveFullPath = "";
        //图片用
        private string imageFileSaveFullPath = "";
        /// <summary>
        /// One worker per resource kind; only the worker matching the item's kind has handlers
        /// attached in inital.
        /// </summary>
        BackgroundWorker DownloadImgWorker = new BackgroundWorker();
        BackgroundWorker DownloadCwWorker = new BackgroundWorker();
        BackgroundWorker DownloadDocumentWorker = new BackgroundWorker();

        /// <summary>
        /// Static, so one subscription is shared by every ResourceItem instance; raised after a
        /// favorite click on UNKNOWN-mode items.
        /// </summary>
        public static event ResourceItem.RefreshMarkHandle RefreshMarkHandleCallBack;

        /// <summary>
        /// Parameterless form for the designer; leaves _resItem and curResourceMain null, so
        /// CanVisible returns false, hover does nothing and clicks return at once.
        /// </summary>
        public ResourceItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When itemdata is null, the labels keep their designer text and no workers are wired.
        /// </summary>
        public ResourceItem(ResItemData itemdata, ResourceMain resmain)
        {
            InitializeComponent();
            this.curResourceMain = resmain;
            this._resItem = itemdata;

            if (_resItem != null)
            {
                lb_title.Text = _resItem.title;
                lb_datetime.Text = string.Format("{0} 上传", _resItem.createTimeStr);

                // The action labels and name button start hidden and are only shown on hover by
                // setSubControlVisible.
                lb_collection.Hide();
                lb_collectionWords.Hide();
                lb_download.Hide();
                lb_downloadWords.Hide();
                this.btn_lblName.Hide();
                // inital must run before SetGradePic, because SetGradePic reads CurCourseware or
                // _trRes, which inital assigns.
                inital();
                SetGradePic();
            }
        }

        private void inital()
        {
            // Courseware branch: builds the show item, ids prefixed "cw_" (courseware id 42 gives
            // "cw_42"), and a save folder named after that id.
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                CurCourseware = (Courseware)_resItem.realResObj;
                btn_lblName.Visible = true;
                this.btn_lblName.Text = CurCourseware.studentUsername;
                imgShowItem = new LessonImgShowItem();
                imgShowItem.id = string.Format("cw_{0}", CurCourseware.id);
                imgShowItem.showTitle = CurCourseware.name;
                imgShowItem.type = LessonImgShowItem.ShowItemType.PPT;
                imgShowItem.dataItem = new CSItem();
                imgShowItem.dataItem.id = CurCourseware.id;
                imgShowItem.dataItem.type = 2;
                imgShowItem.dataItem.name = CurCourseware.name;
                // Each courseware gets its own folder under the courseware image path; whether it
                // holds any files later decides the "downloaded" state.
                saveDir = Path.Combine(SysSettingBll.g_AifudaoCoursewareImgPath, imgShowItem.id);
                // When the show item has no page list yet, the courseware worker and the
                // multi-task downloader are wired; the downloader's all-finished event updates the
                // download label.
                if (imgShowItem == null || imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
                {
                    DownloadCwWorker.DoWork += DownloadCwWorker_DoWork;
                    DownloadCwWorker.WorkerSupportsCancellation = true;
                    
                    this.mDownLoadMutliTaskWorker = new DownLoadLessonImgMetaMultiTask(null, false);
                    this.mDownLoadMutliTaskWorker.dlg_AllTaskFinished +=
                        new UtilityHelper.MultiTaskBll.CompleteAllTaskChangeHandle(
                            this.mDownLoadMutliTaskWorker_dlg_AllTaskFinished);
                }
                // Creates the folder up front so the page downloads have somewhere to write.
                FileHelper.CreateDir(saveDir);
            }
            else
            {
                // Teacher-resource branch: only DOCUMENT and PICTURE get paths and workers; other
                // types get neither.
                this._trRes = (TeacherResource)_resItem.realResObj;
                if (_trRes.ResType == ResourceType.DOCUMENT)
                {
                    // File name is id followed by title with invalid file-name characters
                    // replaced, e.g. id 17 and title "a/b.pdf" give "17a_b.pdf" in the resource
                    // folder.
                    _trRes.localSaveFullPath = Path.Combine(SysSettingBll.g_ResourceFileSavePath, ToFileName(_trRes.id + _trRes.title));
                    imgShowItem = new LessonImgShowItem();
                    imgShowItem.imgMetaList = new List<LessonImgMeta>();
                    imgShowItem.id = string.Format("pdf_{0}", _trRes.id);
                    imgShowItem.showTitle = _trRes.title;
                    imgShowItem.type = LessonImgShowItem.ShowItemType.PDFimg;
                    imgShowItem.curShowIndex = 0;//默认显示为0
                    imgShowItem.dataItem = new CSItem() { id = this._trRes.id, type = 1, name = this._trRes.title, resourceUrl = _trRes.url };
                    saveDir = Path.GetDirectoryName(_trRes.localSaveFullPath);
                    // documentFileSaveFullPath and _trRes.localSaveFullPath hold the same path;
                    // the worker writes to one and the checks read the other.
                    documentFileSaveFullPath = _trRes.localSaveFullPath;

                    if (imgShowItem == null || imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
                    {
                        DownloadDocumentWorker.DoWork += DownloadDocumentWorker_DoWork;
                        DownloadDocumentWorker.RunWorkerCompleted += DownloadDocumentWorker_RunWorkerCompleted;
                        DownloadDocumentWorker.WorkerSupportsCancellation = true;
                    }
                    // Ensures the resource folder exists before DownloadDocumentWorker saves into
                    // it.
                    FileHelper.CreateDir(saveDir);
                }
                else if (_trRes.ResType == ResourceType.PICTURE)
                {
                    // Pictures are saved as "<id><title>.jpg" in the global image folder, with the
                    // same character replacement as documents.
                    imageFileSaveFullPath = Path.Combine(Global.g_ImgSavePath, ToFileName(_trRes.id + _trRes.title) + ".jpg");
                    DownloadImgWorker.WorkerSupportsCancellation = true;
                    DownloadImgWorker.DoWork += DownloadImgWorker_DoWork;
                    DownloadImgWorker.RunWorkerCompleted += DownloadImgWorker_RunWorkerCompleted;
                }
            }
            // Download state: a courseware counts as downloaded when its folder holds at least one
            // file.
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                if (Directory.Exists(saveDir) && Directory.GetFiles(saveDir).Length > 0)
                {
                    //已经存在此课件，PPT存储是文件夹  
                    this.lb_downloadWords.Text = "已下载";
                    this.lb_download.Image = global::BralaRio.Properties.Resources.已下载;
                }
                else
                {
                    this.lb_downloadWords.Text = "下载";
                    this.lb_download.Image = global::BralaRio.Properties.Resources.下载2;
                }
            }
            else
            {
                // Star icon and text reflect the isFavorite flag as loaded; lbl_collection_Click
                // keeps them in step afterwards.
                if (_trRes.isFavorite)
                {
                    this.lb_collection.Image = global::BralaRio.Properties.Resources.Star_收藏;
                    this.lb_collectionWords.Text = "已收藏";
                }
                else
                {
                    this.lb_collection.Image = global::BralaRio.Properties.Resources.Star_不收藏;
                    this.lb_collectionWords.Text = "收藏";
                }
                // For documents this checks the saved file path built above.
                if (File.Exists(documentFileSaveFullPath))
                {                    
                    this.lb_downloadWords.Text = "已下载";
                    this.lb_download.Image = global::BralaRio.Properties.Resources.已下载;
                }
                else
                {
                    this.lb_downloadWords.Text = "下载";
                    this.lb_download.Image = global::BralaRio.Properties.Resources.下载2;
                }
            }

        }

        /// <summary>
        /// Replaces each character that Path.GetInvalidFileNameChars reports with '_' so the result
        /// can be used as one file name, e.g. "x:y?.pdf" becomes "x_y_.pdf"; null or empty input is
        /// returned unchanged.
        /// </summary>
        private static string ToFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            char[] invalid = Path.GetInvalidFileNameChars();
            string result = new string(name.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
            // A name of only "." or ".." would refer to a folder, so its dots become underscores,
            // e.g. ".." becomes "__".
            if (result == "." || result == "..")
            {
                result = result.Replace('.', '_');
            }
            return result;
        }

        /// <summary>
        /// Cancellation is cooperative: it only sets CancellationPending, which the DoWork handlers
        /// check; a busy courseware or document worker is also dropped from its field.
        /// </summary>
        public void ClearAll()
        {
            if (DownloadCwWorker != null && DownloadCwWorker.IsBusy && DownloadCwWorker.WorkerSupportsCancellation)
            {
                DownloadCwWorker.CancelAsync();
                DownloadCwWorker = null;
            }
            if (DownloadDocumentWorker != null && DownloadDocumentWorker.IsBusy && DownloadDocumentWorker.WorkerSupportsCancellation)
            {
                DownloadDocumentWorker.CancelAsync();
                DownloadDocumentWorker = null;
            }
            // The multi-task downloader is cancelled and disposed whenever it exists, busy or not.
            if (this.mDownLoadMutliTaskWorker != null)
            {
                this.mDownLoadMutliTaskWorker.CancelAllTask();
                this.mDownLoadMutliTaskWorker.Dispose();
            }
            if (DownloadImgWorker != null && DownloadImgWorker.IsBusy && DownloadImgWorker.WorkerSupportsCancellation)
            {
                DownloadImgWorker.CancelAsync();
            }
            
        }
        /// <summary>
        /// Chooses the row icon: courseware uses StudyPhase (junior grade 1 to senior grade 3 map
        /// to the grade 7 to 12 icons), teacher resources use GradeForTeacher.
        /// </summary>
        private void SetGradePic()
        {
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                switch (CurCourseware.eGrade)
                {
                    case StudyPhase.CHUYI: this.pic_box.Image = global::BralaRio.Properties.Resources.年级_7; break;
                    case StudyPhase.CHUER: this.pic_box.Image = global::BralaRio.Properties.Resources.年级_8; break;
                    case StudyPhase.CHUSAN: this.pic_box.Image = global::BralaRio.Properties.Resources.年级_9; break;
                    case StudyPhase.GAOYI: this.pic_box.Image = global::BralaRio.Properties.Resources.年级_10; break;
                    case StudyPhase.GAOER: this.pic_box.Image = global::BralaRio.Properties.Resources.年级_11; break;
                    case StudyPhase.GAOSAN: this.pic_box.Image = global::BralaRio.Properties.Resources.年级_12; break;

                    // Unknown grade: pictures get the image shortcut icon, everything else the
                    // folder icon.
                    default:
                        {
                            if (_resItem != null)
                            {
                                if (_resItem.resType == ResourceType.PICTURE)
                                {
                                    this.pic_box.Image = global::BralaRio.Properties.Resources.imgshortcut;
                                }
                                else
                                {
                                    this.pic_box.Image = global::BralaRio.Properties.Resources.文件夹;
                                }
                            }
                            else
                            {
                                this.pic_box.Image = global::BralaRio.Properties.Resources.文件夹;
                            }
                            break;
                        }
                }
            }
            else
            {
                switch (_trRes.eGrade)
                {
                    case (GradeForTeacher.XIAO_XUE):
                        {//小学6个年级  
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_小学;
                        }
                        break;
                    case (GradeForTeacher.CHU_ZHONG):
                        {//初中3个年级  
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_初中;
                        }
                        break;
                    case (GradeForTeacher.GAO_ZHONG):
                        {//高中 ，高二文理科是同一个年级对象  ，高三也是文理科同一个年级对象
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_高中;
                        }
                        break;
                    case (GradeForTeacher.SAN_XIA):
                        {//幼小衔接
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_低年级;
                        }
                        break;
                    case (GradeForTeacher.XIAO_YI):
                        {//小学1年级
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_1;
                        }
                        break;
                    case (GradeForTeacher.XIAO_ER):
                        {//小学二年级2
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_2;
                        }
                        break;
                    case (GradeForTeacher.XIAO_SAN):
                        {//小学三年级
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_3;
                        }
                        break;

                    case (GradeForTeacher.XIAO_SI):
                        {
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_4;
                        }
                        break;
                    case (GradeForTeacher.XIAO_WU):
                        {
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_5;
                        }
                        break;
                    case (GradeForTeacher.XIAO_LIU):
                        {
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_6;
                        }
                        break;
                    case (GradeForTeacher.CHU_YI):
                        {
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_7;
                        }
                        break;
                    case (GradeForTeacher.CHU_ER):
                        {
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_8;
                        }
                        break;
                    case (GradeForTeacher.CHU_SAN):
                        {
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_9;
                        }
                        break;
                    case (GradeForTeacher.GAO_YI):
                        {
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_10;
                        }
                        break;
                    // Arts and science streams of the same senior year share one icon, as do
                    // GAO_SAN_WEN and GAO_SAN_LI below.
                    case (GradeForTeacher.GAO_ER_WEN):
                    case (GradeForTeacher.GAO_ER_LI):
                        {
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_11;
                        }
                        break;
                    case (GradeForTeacher.GAO_SAN_WEN):
                    case (GradeForTeacher.GAO_SAN_LI):
                        {
                            this.pic_box.Image = global::BralaRio.Properties.Resources.年级_12;
                        }
                        break;
                    default://未知年级
                        {
                            if (_resItem != null)
                            {
                                if (_resItem.resType == ResourceType.PICTURE)
                                {
                                    this.pic_box.Image = global::BralaRio.Properties.Resources.imgshortcut;
                                }
                                else
                                {
                                    this.pic_box.Image = global::BralaRio.Properties.Resources.文件夹;
                                }
                            }
                            else
                            {
                                this.pic_box.Image = global::BralaRio.Properties.Resources.文件夹;
                            }
                        }
                        break;
                }

            }
            
        }
        
        /// <summary>
        /// Search filter: true when title, grade text or subject text contains the search text as
        /// an ordinal substring; with the default empty string every item that has data matches.
        /// </summary>
        public bool CanVisible(string searchstr = "")
        {
            if (ResItem == null)
            {
                return false;
            }

            if (ResItem.title.Contains(searchstr) ||
                ResItem.gradeStr.Contains(searchstr) ||
                 ResItem.subjectStr.Contains(searchstr))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Opens the item: courseware in an embedded CourseWareViewer, pictures in the image
        /// selector (downloading first if needed), documents in a PDF viewer chosen by the host's
        /// form type.
        /// </summary>
        private void ResourceItem_Click(object sender, EventArgs e)
        {
            if (curResourceMain == null)
            {
                return;
            }
            if (_resItem.realResObj == null)
            {//没有选中任何项目 
                return;
            }
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {//查看PPT
                Courseware cw= (Courseware)_resItem.realResObj;
                // The viewer is made a child control (TopLevel false) of the host so it appears
                // inside it rather than as a separate window.
                CourseWareViewer frm = new CourseWareViewer(cw, curResourceMain);
                frm.ImgSendCallBack += new CourseWareViewer.ImgSendHandle(this.cwviewer_ImgSendCallBack);
                frm.TopLevel = false;
                curResourceMain.Controls.Add(frm);
                frm.IsShowSkin = false;
                frm.BringToFront();
                frm.Show();

            }
            else
            {
                this._trRes = (TeacherResource)_resItem.realResObj;
                if (this._trRes.ResType == ResourceType.PICTURE)
                {//查看大图片
                    // A null result means the picture is not on disk (or could not be read), which
                    // starts a download instead of showing it.
                    System.Drawing.Image OrignalImg = FileHelper.GetImageFromLocalFile(imageFileSaveFullPath);
                    if (OrignalImg == null)
                    {
                        // Only one image download runs at a time; a second click while busy gets a
                        // toast instead of queuing.
                        if (!DownloadImgWorker.IsBusy)
                        {
                            if (curResourceMain != null)
                            {
                                // Loading indicator on the host;
                                // DownloadImgWorker_RunWorkerCompleted turns it off whatever the
                                // outcome.
                                curResourceMain.LoadingDuringDownloadImage(true);
                            }
                            DownloadImgWorker.RunWorkerAsync(_trRes.url);
                        }
                        else
                        {
                            this.ShowToast("正在执行下载图片资源任务，请稍后重试", ToastType.None);
                        }
                    }
                    else
                    {
                        this.ShowImgSelectorForm(OrignalImg);
                    }
                }
                else if (this._trRes.ResType == ResourceType.DOCUMENT)
                {//查看文档  
                    // Setting and Preview forms use PDFViewer, which can send page images back
                    // through ImgSendCallBack; other form types get PdfResViewer.
                    if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Setting || curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                    {
                        PDFViewer pdfView = new PDFViewer(_trRes, curResourceMain);
                        pdfView.TopLevel = false;
                        pdfView.ImgSendCallBack += new PDFViewer.ImgSendHandle(this.ImgSendCallBack);
                        pdfView.IsShowSkin = false;
                        pdfView.Visible = true;
                        curResourceMain.Controls.Add(pdfView);
                        pdfView.BringToFront();
                        pdfView.Show();


                    }
                    else
                    {
                        PdfResViewer res = new PdfResViewer(_trRes, curResourceMain);
                        curResourceMain.Controls.Add(res);
                        res.BringToFront();
                        res.Visible = true;
                    }


                }
                else
                {//不支持的资源类型   
                    // Unsupported types return here, so the download label below is left as it
                    // was.
                    MessageBox.Show("This kind of file type is not supported.");
                    Utility.PrintInfo("This kind of file type is not supported.");
                    return;
                }
            }
            
            // After opening, the download label is switched to "downloaded" whenever the network
            // is reachable, without checking the local file.
            if (Utility.IsInternetAvailable())
            {
                this.lb_downloadWords.Text = "已下载";
                this.lb_download.Image = global::BralaRio.Properties.Resources.已下载;
            }
            
        }

        /// <summary>
        /// Receives an image from PDFViewer and hands it to the host: Setting goes to
        /// SetCutAreaImage, Chat to SetChatCurAreaImage, and in both cases the host is hidden;
        /// other form types drop the image.
        /// </summary>
        void ImgSendCallBack(System.Drawing.Image targetImage, double scale = 0.8)
        {//点图片发送回调
            if (curResourceMain == null)
            {
                return;
            }
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Setting)
            {
                curResourceMain.SetCutAreaImage(targetImage, scale);
                curResourceMain.Visible = false;
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                curResourceMain.SetChatCurAreaImage(targetImage, scale);
                curResourceMain.Visible = false;
            }
        }

        /// <summary>
        /// Same routing as ImgSendCallBack, for images sent from CourseWareViewer.
        /// </summary>
        private void cwviewer_ImgSendCallBack(System.Drawing.Image targetImage, double scale = 0.8)
        {//点图片发送回调
            if (curResourceMain == null)
            {
                return;
            }
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Setting)
            {
                curResourceMain.SetCutAreaImage(targetImage, scale);
                curResourceMain.Visible = false;
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                curResourceMain.SetChatCurAreaImage(targetImage, scale);
                curResourceMain.Visible = false;
            }
        }


        #region 图形相关
        /// <summary>
        /// Runs on a worker thread: downloads the picture into memory with a 40 second timeout,
        /// saves it to imageFileSaveFullPath, then decodes an in-memory copy as the result.
        /// </summary>
        private void DownloadImgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string nativeUrl = (string)e.Argument;

            using (MemoryStream fileMs = Utility.DownLoadFileToMemoryStream(nativeUrl, timeout: 40 * 1000))
            {
                Image OrignalImg = null;
                // A null stream leaves e.Result null, which the completed handler reports as an
                // invalid picture.
                if (fileMs != null)
                {//已经下载到了内存
                    //先保存图片
                    FileHelper.SafetySaveFile(fileMs, imageFileSaveFullPath);
                    //再生成图片
                    // A copy: an image from a stream must keep it open, and this one is disposed below.
                    using (Image decoded = Image.FromStream(fileMs))
                        OrignalImg = new Bitmap(decoded);
                    e.Result = OrignalImg;

                }
                // Cancellation is only checked after the download has finished, so cancelling does
                // not stop the transfer; it only makes the completed handler ignore the result.
                if (DownloadImgWorker.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs on the thread that started the worker, so it can touch the host and show forms
        /// directly.
        /// </summary>
        private void DownloadImgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (curResourceMain != null)
            {
                curResourceMain.LoadingDuringDownloadImage(false);
            }
            // Cancelled must be checked first and Error before Result, because reading
            // RunWorkerCompletedEventArgs.Result throws when the work was cancelled or failed.
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null || e.Result == null)
            {
                this.ShowToast("该图片已失效，请重新上传后使用", ToastType.Error);
                return;
            }
            Image OrignalImg = (Image)e.Result;
            if (OrignalImg == null)
            {
                this.ShowToast("该图片已失效，请重新上传后使用", ToastType.Error);
                return;
            }
            this.ShowImgSelectorForm(OrignalImg);
        }
        #endregion

        #region 课件相关
        /// <summary>
        /// Worker thread: builds the page metadata list on first use, queues every page and then
        /// every related analysis item, and starts the multi-task downloader.
        /// </summary>
        private void DownloadCwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The metadata list is built only once; later runs reuse it and enqueue the same items
            // again.
            if (this.CurCourseware != null && imgShowItem.imgMetaList == null)
            {
                //保存课件图片原文件
                imgShowItem.imgMetaList = CoursewareBll.GetImageMetaListFromCourseware(CurCourseware, saveDir);
                imgShowItem.curShowIndex = 0;//默认显示为0
            }

            if (!DownloadCwWorker.CancellationPending)
            {
                // All pages are enqueued before any analysis item, so pages download first.
                imgShowItem.imgMetaList.ForEach(p =>
                {
                    this.mDownLoadMutliTaskWorker.Enqueue(p);
                });
                imgShowItem.imgMetaList.ForEach(p =>
                {
                    if (p.relatedAnalysisMeta != null)
                    {
                        this.mDownLoadMutliTaskWorker.Enqueue(p.relatedAnalysisMeta);
                    }
                });
            }
            if (!DownloadCwWorker.CancellationPending)
                {
                // One download thread; completion is reported through dlg_AllTaskFinished rather
                // than this worker's own completion.
                this.mDownLoadMutliTaskWorker.ThrNum = 1;
                this.mDownLoadMutliTaskWorker.Start(null, 0);
                
            }
        }
        /// <summary>
        /// 多线程执行完毕
        /// </summary>
        private void mDownLoadMutliTaskWorker_dlg_AllTaskFinished()
        {
            // Raised by the multi-task downloader, possibly off the UI thread, which
            // DownLoadFinishedState handles by marshalling.
            DownLoadFinishedState();
        }


        #endregion
        #region pdf相关
        /// <summary>
        /// Worker thread: downloads the document with a 30 second timeout only when it is not
        /// already saved.
        /// </summary>
        private void DownloadDocumentWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!File.Exists(this.documentFileSaveFullPath))
            {
                using (MemoryStream fileMs = Utility.DownLoadFileToMemoryStream(this._trRes.url, timeout: 30 * 1000))
                {
                    FileHelper.SafetySaveFile(fileMs, this._trRes.localSaveFullPath);
                }
            }
        }
        /// <summary>
        /// Success is judged only by the file now existing, so an exception, a null stream or a
        /// failed save all end in the failure toast.
        /// </summary>
        void DownloadDocumentWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!File.Exists(this.documentFileSaveFullPath))
            {
                ShowToast("下载失败！", ToastType.None);
                return;
            }
            DownLoadFinishedState();
        }
        #endregion
        /// <summary>
        /// 下载文档状态
        /// </summary>
        private void DownLoadFinishedState()
        {
            // Returning on a disposed control avoids touching its labels or calling Invoke on a
            // destroyed handle.
            if (this.Disposing || this.IsDisposed) return;
            // Invoke is synchronous; the delegate re-enters this method on the UI thread, where
            // InvokeRequired is false and the labels are updated.
            if (this.InvokeRequired)
            {
                MethodInvoker m = delegate
                    {
                        this.DownLoadFinishedState();
                    };
                this.Invoke(m);
                return;
            }
            this.lb_downloadWords.Text = "已下载";
            this.lb_download.Image = global::BralaRio.Properties.Resources.已下载;
            ShowToast("已下载", ToastType.None);
        }

        /// <summary>
        /// 收藏操作
        /// </summary>
        private void lbl_collection_Click(object sender, EventArgs e)
        {
            // Toggles the favorite through the API; the local flag and star only change when the
            // server answers OK.
            if (sender == null)
            {
                return;
            }
            // Only Image, File and UNKNOWN modes have a teacher resource to toggle; PPT items skip
            // the API call.
            if ((_resItem.resMode == ResouceMode.Image) ||
                (_resItem.resMode == ResouceMode.File) ||
                (_resItem.resMode == ResouceMode.UNKNOWN)
                )
            {
                // Sends the negated current flag, e.g. false becomes a request to set true, and
                // the flag is flipped locally only after success.
                HttpResponseResult result = TeacherFlatApi.EditFavoriteStatus(this._trRes, !this._trRes.isFavorite);
                if (result != null)
                {
                    if (result.CurrentErrorType == ErrorType.OK)
                    {
                        this._trRes.isFavorite = !this._trRes.isFavorite;
                        if (this._trRes.isFavorite)
                        {
                            this.lb_collection.Image = global::BralaRio.Properties.Resources.Star_收藏;
                            this.lb_collectionWords.Text = "已收藏";
                            ShowToast("已收藏", ToastType.None);

                        }
                        else
                        {
                            this.lb_collection.Image = global::BralaRio.Properties.Resources.Star_不收藏;
                            this.lb_collectionWords.Text = "收藏";
                            ShowToast("已取消收藏", ToastType.None);

                        }
                    }
                }
            }
            // For UNKNOWN mode the shared refresh event is raised whether or not the API call
            // succeeded.
            if (this._resItem.resMode == ResouceMode.UNKNOWN)
            {
                // 这里是为了解决 TeacherFavoruate 界面的 筛选功能，添加 FresouceMain 里 
                //response_All 的 FlowPanel 。
                ResourceItem.RefreshMarkHandleCallBack();
            }
        }
        /// <summary>
        /// 下载功能实现
        /// </summary>
        private void lb_download_Click(object sender, EventArgs e)
        {
            // Starts a background download for the item's kind, or just reports that it is already
            // downloaded.
            if (sender == null)
            {
                return;
            }

            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                // A non-empty courseware folder counts as downloaded, so nothing is started and
                // only a console line is written.
                if (Directory.Exists(saveDir) && Directory.GetFiles(saveDir).Length > 0)
                {
                    //已经存在此课件
                    Console.WriteLine("\n 资源已经存在 \n");
                }
                else
                {
                    // An already running courseware download is not restarted.
                    if (!DownloadCwWorker.IsBusy)
                    {
                        DownloadCwWorker.RunWorkerAsync();
                        Console.WriteLine("\n 正在获取讲义 \n");
                    }
                }
            }
            else
            {
                if (_trRes.ResType == ResourceType.PICTURE)
                {
                    //已经存储到本地
                    Image targetimg = FileHelper.GetImageFromLocalFile(imageFileSaveFullPath);
                    if (targetimg != null)
                    {//已经下载
                        this.lb_downloadWords.Text = "已下载";
                        this.lb_download.Image = global::BralaRio.Properties.Resources.已下载;
                        ShowToast("已下载", ToastType.None);
                        targetimg.Dispose();
                    }
                    else
                    {
                        Console.WriteLine("\n 正在获取资源 \n");
                        // A one-off worker, separate from DownloadImgWorker, so this download does
                        // not trigger the click handler's selector.
                        BackgroundWorker workCheck = new BackgroundWorker();
                        workCheck.DoWork += (s, r) =>
                        {
                            using (MemoryStream fileMs = Utility.DownLoadFileToMemoryStream(_trRes.url, 
                                timeout: 30 * 1000))
                            {
                                if (null == fileMs)
                                {
                                }
                                else//生成图片
                                {
                                    // The saved file is read back from disk, so targetimg is only
                                    // non-null when both saving and decoding worked.
                                    FileHelper.SafetySaveFile(fileMs, imageFileSaveFullPath);
                                    targetimg = FileHelper.GetImageFromLocalFile(imageFileSaveFullPath);
                                }
                            }
                                
                        };
                        // targetimg is captured by both lambdas: set on the worker thread, read
                        // here on the thread that started the worker.
                        workCheck.RunWorkerCompleted += (s, r) =>
                        {
                            if (targetimg != null)
                            {
                                //下载文档状态
                                DownLoadFinishedState();
                                targetimg.Dispose();
                                return;
                            }
                            ShowToast("下载失败！", ToastType.None);
                        };
                        workCheck.RunWorkerAsync();
                    }
                }
                else if (this._trRes.ResType == ResourceType.DOCUMENT)
                {
                    //已经存在
                    if (!File.Exists(this.documentFileSaveFullPath))
                    {
                        if (!DownloadDocumentWorker.IsBusy)
                        {
                            DownloadDocumentWorker.RunWorkerAsync();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Measures the text with 14-pixel Microsoft YaHei UI to size the toast, then shows it with
        /// white text on half-transparent black, centred on the parent.
        /// </summary>
        private void ShowToast(string tip, ToastType type = ToastType.None)
        {
            string showtxt = string.Format(tip);
            Graphics g = CreateGraphics();
            Font ft = new System.Drawing.Font("Microsoft YaHei UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            SizeF size = g.MeasureString(showtxt, ft);
            ToastShowControl.ShowToast(type, showtxt, size, 
                Color.FromArgb(125, 0, 0, 0), 
                Color.White, null, 
                ShowLocation.CenterParent, 1);
        }

        /// <summary>
        /// Hover state: true shows the action labels, false hides them; courseware rows show the
        /// student name button only while actions are hidden.
        /// </summary>
        private void setSubControlVisible(bool isVisible)
        {
            if (_resItem == null)
            {
                return;
            }
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                this.btn_lblName.Visible = !isVisible;
            }
            // Courseware rows have no favorite action, so only the download label and its text
            // change.
            if (_resItem.resMode == ResouceMode.PPT || _resItem.resMode == ResouceMode.CertainPPT)
            {
                this.lb_download.Visible = isVisible;
                this.lb_downloadWords.Visible = isVisible;
            }
            else
            {
                this.lb_download.Visible = isVisible;
                this.lb_collection.Visible = isVisible;
                this.lb_downloadWords.Visible = isVisible;
                this.lb_collectionWords.Visible = isVisible;
            }
        }

        /// <summary>
        /// MouseLeave also fires when the pointer moves onto a child control, so the actions are
        /// hidden only when the pointer is outside panel1; with panel1 at 517,12 sized 108x44, a
        /// point at 520,20 keeps them visible.
        /// </summary>
        private void ResourceItem_MouseLeave(object sender, EventArgs e)
        {
            Point position = this.PointToClient(Control.MousePosition);
            if (position.X < this.panel1.Left || position.X > this.panel1.Right
                || position.Y < this.panel1.Top || position.Y > this.panel1.Bottom)
            {
                setSubControlVisible(false);
            }
        }

        /// <summary>
        /// Any movement over the row or its labels shows the actions; MouseLeave hides them again.
        /// </summary>
        private void ResourceItem_MouseMove(object sender, MouseEventArgs e)
        {
            setSubControlVisible(true);
        }



        /// <summary>
        /// 显示图片选择器
        /// </summary>
        /// <param name="targetimg"></param>
        void ShowImgSelectorForm(Image targetimg)
        {
            //显示原图到选择器窗口进行剪切
            FrmImgSelector ifrm = new FrmImgSelector(ImgSelectorMode.Show);
            // The selector's send action calls back into the host with the picked area, and the
            // host is hidden while the modal selector is open.
            ifrm.OrignalImg = targetimg;//传进原始图片
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                ifrm.selectDelegate = new FrmImgSelector.SelectDone(curResourceMain.SetChatCurAreaImage);
                ifrm.SetCutImageEnable(true);
                ifrm.SetSendImageEnable(true);
                curResourceMain.Visible = false;

            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Setting || curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {//设置启动封面，课堂中发送到画板
                ifrm.selectDelegate = new FrmImgSelector.SelectDone(curResourceMain.SetCutAreaImage);
                ifrm.SetCutImageEnable(true);
                ifrm.SetSendImageEnable(true);
                curResourceMain.Visible = false;
            }
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {//课件预览
                ifrm.SetCutImageEnable(false);
                ifrm.SetSendImageEnable(false);

            }
            // Modal: blocks until the selector closes; any result other than OK makes the host
            // visible again.
            if (ifrm.ShowDialog() == DialogResult.OK)
            {
                if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                {
                    // The selector has sent its picture through SetChatCurAreaImage already.
                }
                else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Setting)
                {
                }
            }
            else
            {
                curResourceMain.Visible = true;
            }
        }
        /// <summary>
        /// 这里是为了解决 TeacherFavoruate 界面的 筛选功能，添加 FresouceMain 里 response_All 的 
        /// FlowPanel 。
        /// </summary>
        public delegate void RefreshMarkHandle();

        /// <summary>
        /// ClearAll runs before the base dispose, for both disposing and finalizer calls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.ClearAll();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer-managed container disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lb_datetime;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.PictureBox pic_box;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Label lb_collectionWords;
        private System.Windows.Forms.Label lb_download;
        private System.Windows.Forms.Label lb_downloadWords;
        private System.Windows.Forms.Label lb_collection;
        private CCWin.SkinControl.SkinButton btn_lblName;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Designer layout: clicks on the row, title, date and divider all open the item, while the
        /// icon only reacts to mouse movement; panel1 groups the action labels whose bounds
        /// MouseLeave checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceItem));
            this.lb_datetime = new System.Windows.Forms.Label();
            this.lb_title = new System.Windows.Forms.Label();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.pic_box = new System.Windows.Forms.PictureBox();
            this.lb_collectionWords = new System.Windows.Forms.Label();
            this.lb_download = new System.Windows.Forms.Label();
            this.lb_downloadWords = new System.Windows.Forms.Label();
            this.lb_collection = new System.Windows.Forms.Label();
            this.btn_lblName = new CCWin.SkinControl.SkinButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_box)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_datetime
            // 
            this.lb_datetime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_datetime.AutoSize = true;
            this.lb_datetime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_datetime.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.lb_datetime.Location = new System.Drawing.Point(69, 34);
            this.lb_datetime.Name = "lb_datetime";
            this.lb_datetime.Size = new System.Drawing.Size(131, 12);
            this.lb_datetime.TabIndex = 5;
            this.lb_datetime.Text = "2017年7月31日14:53:39";
            this.lb_datetime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_datetime.Click += new System.EventHandler(this.ResourceItem_Click);
            this.lb_datetime.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResourceItem_MouseMove);
            // 
            // lb_title
            // 
            this.lb_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_title.AutoEllipsis = true;
            this.lb_title.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_title.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lb_title.Location = new System.Drawing.Point(69, 12);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(252, 22);
            this.lb_title.TabIndex = 4;
            this.lb_title.Text = "020 电学实验综合专题Ver2.pdf";
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_title.Click += new System.EventHandler(this.ResourceItem_Click);
            this.lb_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResourceItem_MouseMove);
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(-11, 68);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(664, 2);
            this.skinLine1.TabIndex = 10;
            this.skinLine1.Text = "skinLine1";
            this.skinLine1.Click += new System.EventHandler(this.ResourceItem_Click);
            // 
            // pic_box
            // 
            this.pic_box.Location = new System.Drawing.Point(18, 14);
            this.pic_box.Name = "pic_box";
            this.pic_box.Size = new System.Drawing.Size(40, 40);
            this.pic_box.TabIndex = 9;
            this.pic_box.TabStop = false;
            this.pic_box.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResourceItem_MouseMove);
            // 
            // lb_collectionWords
            // 
            this.lb_collectionWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_collectionWords.ForeColor = System.Drawing.Color.FromArgb(174, 186, 204);
            this.lb_collectionWords.Location = new System.Drawing.Point(2, 27);
            this.lb_collectionWords.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_collectionWords.Name = "lb_collectionWords";
            this.lb_collectionWords.Size = new System.Drawing.Size(45, 14);
            this.lb_collectionWords.TabIndex = 13;
            this.lb_collectionWords.Text = "已收藏";
            this.lb_collectionWords.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_download
            // 
            this.lb_download.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_download.Image = ((System.Drawing.Image)(resources.GetObject("lb_download.Image")));
            this.lb_download.Location = new System.Drawing.Point(52, 0);
            this.lb_download.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_download.Name = "lb_download";
            this.lb_download.Size = new System.Drawing.Size(45, 24);
            this.lb_download.TabIndex = 12;
            this.lb_download.Click += new System.EventHandler(this.lb_download_Click);
            // 
            // lb_downloadWords
            // 
            this.lb_downloadWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_downloadWords.ForeColor = System.Drawing.Color.FromArgb(174, 186, 204);
            this.lb_downloadWords.Location = new System.Drawing.Point(52, 27);
            this.lb_downloadWords.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_downloadWords.Name = "lb_downloadWords";
            this.lb_downloadWords.Size = new System.Drawing.Size(45, 14);
            this.lb_downloadWords.TabIndex = 14;
            this.lb_downloadWords.Text = "下载";
            this.lb_downloadWords.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_collection
            // 
            this.lb_collection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_collection.Image = global::BralaRio.Properties.Resources.Star_收藏;
            this.lb_collection.Location = new System.Drawing.Point(2, 0);
            this.lb_collection.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_collection.Name = "lb_collection";
            this.lb_collection.Size = new System.Drawing.Size(45, 24);
            this.lb_collection.TabIndex = 11;
            this.lb_collection.Click += new System.EventHandler(this.lbl_collection_Click);
            // 
            // btn_lblName
            // 
            this.btn_lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_lblName.AutoSize = true;
            this.btn_lblName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_lblName.BackColor = System.Drawing.Color.White;
            this.btn_lblName.BaseColor = System.Drawing.Color.FromArgb(230, 236, 255);
            this.btn_lblName.BorderColor = System.Drawing.Color.White;
            this.btn_lblName.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_lblName.DownBack = null;
            this.btn_lblName.DownBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_lblName.FadeGlow = false;
            this.btn_lblName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_lblName.ForeColor = System.Drawing.Color.FromArgb(132, 160, 255);
            this.btn_lblName.GlowColor = System.Drawing.Color.Transparent;
            this.btn_lblName.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_lblName.IsDrawGlass = false;
            this.btn_lblName.Location = new System.Drawing.Point(54, 7);
            this.btn_lblName.Margin = new System.Windows.Forms.Padding(1);
            this.btn_lblName.MouseBack = null;
            this.btn_lblName.MouseBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_lblName.Name = "btn_lblName";
            this.btn_lblName.NormlBack = null;
            this.btn_lblName.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_lblName.Size = new System.Drawing.Size(53, 24);
            this.btn_lblName.TabIndex = 65;
            this.btn_lblName.Text = "示例用户";
            this.btn_lblName.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lb_collection);
            this.panel1.Controls.Add(this.btn_lblName);
            this.panel1.Controls.Add(this.lb_collectionWords);
            this.panel1.Controls.Add(this.lb_download);
            this.panel1.Controls.Add(this.lb_downloadWords);
            this.panel1.Location = new System.Drawing.Point(517, 12);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(108, 44);
            this.panel1.TabIndex = 66;
            // 
            // ResourceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.lb_datetime);
            this.Controls.Add(this.pic_box);
            this.Controls.Add(this.lb_title);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ResourceItem";
            this.Size = new System.Drawing.Size(640, 70);
            this.Click += new System.EventHandler(this.ResourceItem_Click);
            this.MouseLeave += new System.EventHandler(this.ResourceItem_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResourceItem_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pic_box)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

}
