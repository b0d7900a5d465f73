/*
 * A toolbar control that hands courseware pages, one at a time, to whatever listens on
 * HandleLoadNextImgItemCallBack. Page groups arrive in three ways: AddImgShowItem passes them in
 * directly or from a viewer, and AddResource renders a document resource to JPEG files on a worker
 * thread. Each group is added to a dropdown selector hosted in the parent control and becomes the
 * selected group. Each "next" click takes the selected group's next page, wraps it in an
 * InsertImageMeta scaled by the chosen display percentage and raises the event; screen captures
 * and viewer sends raise the same event through SelectDone. Load has to run before the other
 * members are used, because it creates the selector and the viewer lists, and calls made off the
 * UI thread are sent to it with Invoke.
 */
using System;//;
using System.Collections.Generic;//;
using System.Drawing;//;
using System.IO;//;
using System.Linq;//;
using System.Text;//;
using System.Windows.Forms;//;
using System.Threading;//;
using System.Diagnostics;//;
using BralaRio.UtilityHelper;//;
using BralaRio.SynerelApi;//;
using BralaRio.Component;//;
using O2S.Components.PDFRender4NET;//;
using WhiteBoardDll;//;

namespace BralaRio.View
{
    /// <summary>
    /// 下一张组件
    /// </summary>
    public class LoadCwComponent : UserControl
    {
        /// <summary>
        /// 课件保存时用的扩展名
        /// </summary>
        public const string IMG_SAVE_EXTENSION = ".jpg";

        /// <summary>
        /// 处理下一张的回调
        /// </summary>
        /// <param name="meta"></param>
        public delegate void LoadNextImgItemHandle(LessonImgMeta meta);
        /// <summary>
        /// Receivers get a meta whose insertImgMeta is already filled. It is raised from next-page,
        /// capture and viewer sends.
        /// </summary>
        public event LoadNextImgItemHandle HandleLoadNextImgItemCallBack = null;

        /// <summary>
        /// 选择课件组件
        /// </summary>
        ItemSelectedFrm CwSelectedFrm = null;

        /// <summary>
        /// 课件的图片存储根路径
        /// </summary>
        public string CoursewareImageSaveRootPath
        {
            get
            {
                // This reads the setting on every access, so a changed setting applies to the next
                // AddResource call.
                return SysSettingBll.g_AifudaoCoursewareImgPath;
            }
        }
        /// <summary>
        /// 当前选中的课件图片列表
        /// </summary>
        private List<LessonImgShowItem> lessonImgShowItemList = new List<LessonImgShowItem>();
        /// <summary>
        /// 显示课件(本地已确定好，远程需要确定好)
        /// </summary>
        private List<CourseWareViewer> cwviewerList;
        /// <summary>
        /// 展示PDF本地的
        /// </summary>
        private List<PDFViewer> pdfViewList;

        /// <summary>
        /// 组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 课件时候
        /// </summary>
        public double ImageXShowScale
        {
            // The getter writes back as well as reads. A stored value below 0.6 or above 1 is
            // replaced by 0.8 and kept, so 0.5 turns into 0.8, while 0.6 and 1 pass unchanged. The
            // percent buttons only store values from 0.6 to 0.99, which all pass.
            get
            {
                //考虑到清晰度
                if (_imgXShowScale < 0.6||_imgXShowScale>1)
                {
                    _imgXShowScale = 0.8;
                }
                return _imgXShowScale;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public LoadCwComponent()
        {
            // The designer code builds the child panels and hooks Load. The selector form is not
            // created until Load runs.
            InitializeComponent();
        }


        /// <summary>
        /// 组件加载时
        /// </summary>
        private void LoadCwComponent_Load(object sender, EventArgs e)
        {
            // The selector and viewer lists exist only after Load. Methods that use them need the
            // control to have loaded.
            CwSelectedFrm = new ItemSelectedFrm();
            // These are the same grey as lbl_SeletedItemName, so the open list matches the text of
            // the closed combo.
            CwSelectedFrm.ItemForeColor = Color.FromArgb(110, 115, 121);
            CwSelectedFrm.ItemOverForeColor = Color.FromArgb(110, 115, 121);
            CwSelectedFrm.ItemHeight = 50;
            // The dropdown is as wide as the combo panel it drops from.
            CwSelectedFrm.Size = new Size(panel_cb.Width, 50);
            CwSelectedFrm.HideAfterClickItem = true;
            CwSelectedFrm.IsKeepSelectedBackColor = false;
            CwSelectedFrm.ItemOverColor = Color.FromArgb(230, 230, 230);
            CwSelectedFrm.LeftPadding = 0;
            CwSelectedFrm.TxtAlign = ContentAlignment.MiddleLeft;
            CwSelectedFrm.ItemFont = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            // A Form must not be top level to be added to another control's Controls collection.
            CwSelectedFrm.TopLevel = false;
            CwSelectedFrm.ClearItems();
            CwSelectedFrm.BringToFront();
            // CwSelectedFrm_SelectedItem casts its sender to LessonImgShowItem, so it relies on
            // the selector passing the clicked item as the sender. A sender of another type throws
            // inside that handler's try and is absorbed there.
            CwSelectedFrm.ItemClickHandler += CwSelectedFrm_SelectedItem;
            // The visibility handler swaps the arrow image and the z-order, so every way of
            // opening or closing the list keeps the arrow in step.
            CwSelectedFrm.VisibleChanged += CwSelectedFrm_VisibleChanged;
            // Hosted in the parent rather than here, so the dropdown can extend below this
            // 78-pixel-high control. If there is no parent it is never placed.
            if (this.Parent != null)
            {
                this.Parent.Controls.Add(CwSelectedFrm);
            }
            cwviewerList = new List<CourseWareViewer>();
            pdfViewList = new List<PDFViewer>();
        }
        /// <summary>
        /// 清空全部
        /// </summary>
        public void ClearAll()
        {
            // Only the selector's items are cleared. lessonImgShowItemList keeps every group added
            // before, so AddImgShowItem's Contains check still finds them and takes its re-select
            // branch.
            CwSelectedFrm.ClearItems();
            if (cwviewerList != null)
            {
                // Each viewer is cleared and disposed, then the list is emptied.
                foreach (var cwview in cwviewerList)
                {
                    if (cwview != null)
                    {
                        cwview.ClearAll();
                        cwview.Dispose();
                    }
                }
                cwviewerList.Clear();
            }
            if (pdfViewList != null && pdfViewList.Count > 0)
            {
                foreach (var pdfviw in pdfViewList)
                {
                    if (pdfviw != null)
                    {
                        pdfviw.ClearAll();
                        pdfviw.Dispose();
                    }
                }
                pdfViewList.Clear();
            }
        }
        /// <summary>
        /// 显示时候
        /// </summary>
        private void CwSelectedFrm_VisibleChanged(object sender, EventArgs e)
        {
            if (CwSelectedFrm.Visible)
            {
                // The arrow points up while the list is open and down while it is closed.
                // pic_arrow_Click toggles the visibility, which brings control here.
                pic_arrow.Image = Properties.Resources.向上;
                // Brought to the front when shown so it overlays its siblings in the parent, and
                // sent back when hidden.
                CwSelectedFrm.BringToFront();
            }
            else
            {
                pic_arrow.Image = Properties.Resources.向下;
                CwSelectedFrm.SendToBack();
            }
        }

        /// <summary>
        /// 增加资源combox
        /// </summary>
        /// <param name="curres"></param>
        public void AddResource(TeacherResource curres)
        {
            // Each call starts its own thread, so rendering never holds up the UI. All UI work
            // from inside the thread goes through the Invoke-based helpers
            // AddLessonImgShowItemToList and UpdateIndex.
            Thread catchThread = new Thread(new ThreadStart(() =>
            {
                //添加图片组
                LessonImgShowItem resImgShowItem = new LessonImgShowItem();
                // This id also names the save folder and prefixes each page id. Resource 12 gives
                // folder res_12 and page files res_12_0.jpg, res_12_1.jpg and so on.
                resImgShowItem.id = string.Format("res_{0}", curres.id);//唯一标识
                resImgShowItem.showTitle = curres.title;
                resImgShowItem.type = LessonImgShowItem.ShowItemType.Pdf;//文档资源按PDF转换
                resImgShowItem.imgMetaList = new List<LessonImgMeta>();
                // The group is added and selected on the UI thread before any page exists. The
                // label starts at "0/0" and the total grows as each page is saved.
                AddLessonImgShowItemToList(resImgShowItem);
                // The folder is keyed only by resource id, so loading the same resource again
                // reuses it.
                string resImgSaveDir = Path.Combine(CoursewareImageSaveRootPath, resImgShowItem.id);
                FileHelper.CreateDir(resImgSaveDir);
                FileHelper.DeleteDir(resImgSaveDir, false);
                //获取资源数据
                Stream stream = null;
                // The local copy is used only when its path is set and the file exists. Otherwise
                // the resource url is downloaded into a memory stream. A null stream skips
                // conversion, and the group stays in the selector with no pages.
                if (!string.IsNullOrEmpty(curres.localSaveFullPath) && File.Exists(curres.localSaveFullPath))
                {
                    //打开本地的
                    stream = FileHelper.ReadTargetFileToStream(curres.localSaveFullPath);
                }
                else
                {
                    stream = Utility.DownLoadFileToMemoryStream(curres.url, 30000);
                }
                //转换为PDF
                if (stream != null)
                {
                    // Every resource is opened as a PDF whatever its source. Open and PageCount
                    // run outside the per-page try, so only failures inside a page are caught and
                    // logged.
                    O2S.Components.PDFRender4NET.PDFFile pdfFile = O2S.Components.PDFRender4NET.PDFFile.Open(stream);
                    int curShowIndex = 0;
                    // For a file with zero pages the last index is -1 and the loop never runs, so
                    // the label stays at "0/0".
                    int imgShowIndexLast = pdfFile.PageCount - 1;
                    // Pages wider than this many pixels are scaled down before saving. Narrower
                    // pages keep the size they were rendered at.
                    int maxImgsvWidth = 3092;
                    for (int imgIndex = curShowIndex; imgIndex <= imgShowIndexLast; imgIndex++)
                    {
                        // Checked before each page, so conversion stops early once the control is
                        // being disposed.
                        if (Disposing)
                        {
                            break;
                        }
                        // A page that fails to render or save is logged and skipped, and the loop
                        // goes on. The inner exception is logged first.
                        try
                        {
                            Image tempImg = pdfFile.GetPageImage(imgIndex, 96);//PDF图片
                            if (tempImg != null && tempImg.Width > maxImgsvWidth)
                            {
                                // Height is scaled by the same ratio as width, multiplying before
                                // dividing so integer math keeps precision. Example: 4000x3000
                                // becomes 3092 x (3000*3092/4000) = 3092x2319.
                                int tempImgHeight = tempImg.Height * maxImgsvWidth / tempImg.Width;
                                Image zoomImg = WhiteBoardDll.ImageHelper.ResizeImage(tempImg, new Size(maxImgsvWidth, tempImgHeight));
                                // The full-size render is disposed as soon as the resized copy
                                // exists, so the two are held together only briefly.
                                tempImg.Dispose();
                                tempImg = zoomImg;
                            }
                            LessonImgMeta meta = new LessonImgMeta();
                            meta.id = string.Format("{0}_{1}", resImgShowItem.id, imgIndex);//标识
                            meta.m_eImgType = LessonImgType.PdfImg;
                            // A page with no URL exists only as the saved local file.
                            meta.m_sUrl = "";
                            meta.m_sLocalSaveFullPath = System.IO.Path.Combine(resImgSaveDir, meta.id + LoadCwComponent.IMG_SAVE_EXTENSION);
                            // Only pages that saved are added. Page ids keep the PDF page number,
                            // so a failed page leaves a gap in the ids but not in the list.
                            if (FileHelper.SafetySaveImg(tempImg, meta.m_sLocalSaveFullPath, true))
                            {
                                // After the page is added, ShowNextPage on the UI thread can reach
                                // it, so pages become usable while later ones are still rendering.
                                resImgShowItem.imgMetaList.Add(meta);//添加入列表
                                // With no argument the label shows the currently selected group,
                                // which may be a different one than the group being filled.
                                UpdateIndex();
                            }
                            // The image is disposed whether or not the save worked. Later display
                            // goes through meta.GetImage and never through this object.
                            tempImg.Dispose();
                        }
                        catch (Exception ex)
                        {
                            if (ex.InnerException != null)
                            {
                                LogManager.WriteError(ex.InnerException.Message, ex.InnerException);
                            }
                            LogManager.WriteError(ex.Message, ex);
                        }
                    }
                }
                // A full collection is forced once the thread is finished, whether the loop ended,
                // broke off on Disposing or never ran because the stream was null.
                GC.Collect();
            }));
            // The null test runs after the lambda is built but before the thread starts. The
            // lambda reads curres only when it runs, so a null resource never reaches it.
            if (curres != null)
            {
                // A background thread does not keep the process alive after the main window
                // closes.
                catchThread.IsBackground = true;
                catchThread.Start();
            }
        }

        /// <summary>
        /// 添加图片集合
        /// </summary>
        /// <param name="imgshowitem"></param>
        public void AddImgShowItem(LessonImgShowItem imgshowitem, object otherinfo)
        {
            // If the group is already in the list, it is only re-selected. The viewer passed with
            // it is not recorded again.
            if (!lessonImgShowItemList.Contains(imgshowitem))
            {
                // Adding the group also selects it and refreshes the title and page label, so the
                // NextPage_Click below works on this group.
                AddLessonImgShowItemToList(imgshowitem);
                // An exact type comparison, so a subclass of either viewer is not recorded.
                if (otherinfo != null && otherinfo.GetType() == typeof(CourseWareViewer))
                {
                    // The viewer is recorded so that ClearAll can dispose it and so that
                    // ShowNextPage and tsb_ViewAllImg_Click can find it later by group guid.
                    CourseWareViewer cwviewer = (CourseWareViewer)otherinfo;
                    if (!cwviewerList.Contains(cwviewer))
                    {
                        cwviewerList.Add((CourseWareViewer)otherinfo);
                    }
                }
                else if (otherinfo != null && otherinfo.GetType() == typeof(PDFViewer))
                {
                    PDFViewer pdfviw = (PDFViewer)otherinfo;
                    if (!pdfViewList.Contains(pdfviw))
                    {
                        pdfViewList.Add(pdfviw);
                    }
                    pdfviw.ShowAndHidePDF(false);
                }
            }
            else
            {
                // The handler is called by hand so the title and label show the re-selected group.
                CwSelectedFrm.SetSelectedItem(imgshowitem);
                CwSelectedFrm_SelectedItem(imgshowitem, null);
            }
            // Every call advances one page, including a re-add of an existing group. It goes
            // through the same 800 ms throttle, and the null sender keeps the percent panel open.
            NextPage_Click(null, null);
        }

        /// <summary>
        /// 添加图片集合
        /// </summary>
        /// <param name="item"></param>
        public void AddLessonImgShowItemToList(LessonImgShowItem item)
        {
            MethodInvoker myInvoker = null;
            // Invoke blocks the background loader until the UI thread has run the call, so page
            // saving waits on the UI.
            if (this.InvokeRequired)
            {
                if (myInvoker == null)
                {
                    myInvoker = delegate ()
                    {
                        AddLessonImgShowItemToList(item);
                    };
                }
                this.Invoke(myInvoker);
                return;
            }
            // The null check comes after the marshalling, so a null item sent from the worker
            // still makes one round trip to the UI thread before it is dropped.
            if (item == null)
            {
                return;
            }
            // Adding a group always shows and enables the toolbar, even if it was hidden or
            // disabled before.
            if (this.Visible == false)
            {
                this.Visible = true;
            }
            if (this.Enabled == false)
            {
                this.Enabled = true;
            }
            // No duplicate check here. AddImgShowItem checks Contains first, but AddResource does
            // not.
            lessonImgShowItemList.Add(item);
            //添加item组
            CwSelectedFrm.AddItems(new List<object>() { item }, false);
            //被选中的项目需要下一个
            CwSelectedFrm.SetSelectedItem(item);
            // The handler is called directly so the title and page label refresh for the new
            // selection.
            CwSelectedFrm_SelectedItem(item, null);
        }

        /// <summary>
        /// 下一张
        /// </summary>
        private void NextPage_Click(object sender, EventArgs e)
        {
            // Clicks less than 800 ms after the last accepted one are refused with an alert. A
            // refused click does not reset the timer.
            double dis = TimeHelper.GetTwoTimeDiffMS(lastClickNextPageTime, System.DateTime.Now);
            // The log line is written before the throttle check, so a refused click logs twice.
            LogManager.WriteInfo("【画板Info】:点击【下一张】课件...");
            if (dis < 800)
            {
                // The dialog is modal. A call from AddImgShowItem that comes too soon also stops
                // here until the user closes the alert.
                FrmAlert frma = new FrmAlert(AlertType.Yes, "操作提示", "操作太频繁了，预览功能可快速找到页面", "", "");
                frma.ShowDialog();
                LogManager.WriteInfo("【画板Info】:点击【下一张】，提示太频繁了...");
                return;
            }
            // The timer restarts before the selection is checked, so a click with nothing selected
            // still opens a new 800 ms window.
            lastClickNextPageTime = DateTime.Now;
            LessonImgShowItem item = (LessonImgShowItem)CwSelectedFrm.SelectedItem;
            if (item == null)
            {
                return;
            }
            ShowNextPage(item);
            // A non-null sender means a real click, and only then does the percent panel collapse.
            if (sender != null)
            {
                if (Panel_percent.Visible)
                {
                    btn_HideAndShow_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 上课记录下一张
        /// </summary>
        private void ShowNextPage(LessonImgShowItem item)
        {
            MethodInvoker myInvoker = null;
            if (this.InvokeRequired)
            {
                if (myInvoker == null)
                {
                    myInvoker = delegate ()
                    {
                        ShowNextPage(item);
                    };
                }
                this.Invoke(myInvoker);
                return;
            }
            // An index past the last page, or negative, does nothing: the label is not refreshed
            // and no page is sent.
            if (item.curShowIndex >= item.imgMetaList.Count || item.curShowIndex < 0)
            {
                return;
            }
            // Post-increment: the page at curShowIndex is taken and the index moves past it before
            // the null check, so a null entry is used up without being shown. The index therefore
            // counts pages already handed out, and the label reads "1/10" after the first page of
            // ten.
            LessonImgMeta meta = item.imgMetaList[item.curShowIndex++];
            if (meta == null)
            {
                return;
            }
            // For PPT groups only captured pages (question, practice, knowledge point) reach the
            // board. Other page types still advance the index and the label, but nothing is sent.
            if (item.type == LessonImgShowItem.ShowItemType.PPT)
            {
                if (meta.m_eImgType == LessonImgType.Question || meta.m_eImgType == LessonImgType.Practice
                    || meta.m_eImgType == LessonImgType.KnowledgePoint || meta.m_eImgType == LessonImgType.KaofaKnowledgePoint)//截取的，知识点
                {
                    // The board gets the saved file path, not an image. The scale is read now, so
                    // a percent change applies to the next page sent, not to pages already on the
                    // board.
                    meta.insertImgMeta = GenereateImageMeta(meta.m_sLocalSaveFullPath, this.ImageXShowScale, meta.m_eImgType);
                    if (HandleLoadNextImgItemCallBack != null)
                    {
                        HandleLoadNextImgItemCallBack(meta);
                    }
                }
            }
            // For PDF groups every page type is sent, as an image taken from the meta rather than
            // a file path. The viewer that shares the group's guid is asked to preload first.
            if (item.type == LessonImgShowItem.ShowItemType.Pdf)
            {
                PDFViewer pdfviewer = pdfViewList.Find(p => p.imgShowItem.guid == item.guid);
                if (pdfviewer != null)
                {
                    pdfviewer.PreLoad();
                }
                // Unlike the PPT branch, this uses the Image overload: the image object goes into
                // srcImg and no local path is set.
                meta.insertImgMeta = GenereateImageMeta(meta.GetImage(true, 0), this.ImageXShowScale, meta.m_eImgType);
                if (HandleLoadNextImgItemCallBack != null)
                {
                    HandleLoadNextImgItemCallBack(meta);
                }
            }
            UpdateIndex(item);
        }

        /// <summary>
        /// 更新索引
        /// </summary>
        /// <param name="item"></param>
        private void UpdateIndex(LessonImgShowItem item = null)
        {
            MethodInvoker myInvoker = null;
            if (this.InvokeRequired)
            {
                if (myInvoker == null)
                {
                    myInvoker = delegate ()
                    {
                        UpdateIndex(item);
                    };
                }
                this.Invoke(myInvoker);
                return;
            }
            if (item == null)
            {
                item = (LessonImgShowItem)CwSelectedFrm.SelectedItem;
                if (item == null)
                {
                    return;
                }
            }
            // The format is shown/total, e.g. "3/12".
            lbl_pageindex.Text = string.Format("{0}/{1}", item.curShowIndex, item.imgMetaList.Count);
        }

        /// <summary>
        /// 选择item
        /// </summary>
        private void CwSelectedFrm_SelectedItem(object sender, EventArgs e)
        {
            // The try covers the cast, UpdateIndex and the title update. An exception in any of
            // them stops the refresh without notice, and a label already changed stays changed.
            try
            {
                LessonImgShowItem item = (LessonImgShowItem)sender;
                if (item == null)
                {
                    return;
                }
                UpdateIndex(item);
                // The title comes from item.ToString(), not from showTitle.
                lbl_SeletedItemName.Text = item.ToString();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 展示与隐藏
        /// </summary>
        private void btn_HideAndShow_Click(object sender, EventArgs e)
        {
            // At design size 94 + 20 = 114 collapsed and 114 + 276 = 390 expanded. Moving X by 276
            // in the opposite direction to the width change keeps the right edge fixed.
            int loadSys = this.panel_NextPage.Width + this.panel_HideAndShow.Width;
            int tResCount = loadSys + 276;
            //加列表的高度
            int tOptionHeight = 0;
            // Panel_percent's visibility serves as the expanded flag: visible means expanded, so
            // this branch collapses.
            if (Panel_percent.Visible)
            {
                this.Panel_percent.Visible = false;
                panel_cb.Visible = false;
                this.btn_HideAndShow.Image = BralaRio.Properties.Resources.展开;
                this.Location = new Point(Location.X + tResCount - loadSys, Location.Y);
                this.Width = loadSys;
                // tOptionHeight is 0, so the height stays the same in both directions.
                this.Height = Height - tOptionHeight;
                // Collapsing also closes the dropdown. Expanding does not open it again.
                CwSelectedFrm.Visible = false;
                LogManager.WriteInfo("【画板Info】:点击下一张展开...");
            }
            else
            {
                Panel_percent.Visible = true;
                panel_cb.Visible = true;
                this.btn_HideAndShow.Image = BralaRio.Properties.Resources.收起;
                this.Location = new Point(Location.X - tResCount + loadSys, Location.Y);
                this.Width = tResCount;
                this.Height = Height + tOptionHeight;
                LogManager.WriteInfo("【画板Info】:点击下一张收起...");
            }
        }
        /// <summary>
        /// 截图时候的snap
        /// </summary>
        public static Bitmap GetScreenSnapshot()
        {
            Bitmap image = null;
            try
            {
                Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
                // The capture size is the screen bounds times the PrimaryScreen scale factors.
                // 1280x720 at 1.5 gives 1920x1080.
                Rectangle rect = new Rectangle(0, 0, (int)(Screen.PrimaryScreen.Bounds.Width * PrimaryScreen.ScaleX), (int)(Screen.PrimaryScreen.Bounds.Height * PrimaryScreen.ScaleY));
                // The bitmap has the scaled size worked out above. It stays null if anything
                // before this line throws.
                image = new Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(image))
                {
                    // Copying starts at screen coordinate 0,0 and covers the whole rectangle,
                    // drawn at the bitmap's top-left corner.
                    g.CopyFromScreen(rect.X, rect.Y, 0, 0, rect.Size, CopyPixelOperation.SourceCopy);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteInfo(string.Format("ImageHelper GetScreenSnapshot异常:{0}" + ex.Message, ex));
            }
            // Null when capture fails, and the cut dialog receives it unchanged.
            return image;
        }
        /// <summary>
        /// 截图
        /// </summary>
        private void tsb_CutCurrentImg_Click(object sender, EventArgs e)
        {
            //截图
            Image img = GetScreenSnapshot();
            LogManager.WriteInfo("【画板Info】:点击【截图】...");
            // In Cut mode the user's selection comes back through SelectDone, together with the
            // scale the dialog chose.
            FrmImgSelector frm = new FrmImgSelector(ImgSelectorMode.Cut);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.selectDelegate = new FrmImgSelector.SelectDone(SelectDone);
            frm.OrignalImg = img;
            frm.Location = new System.Drawing.Point(0, 0);
            frm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // The dialog is maximised and modal, so the click handler waits until the cut is sent
            // or cancelled. The capture bitmap is not disposed here.
            frm.ShowDialog();
        }

        /// <summary>
        /// SELECT_DONE
        /// </summary>
        private void SelectDone(Image selectImg, double scalex)
        {
            // A capture has the same m_eImgType as a rendered PDF page, so receivers cannot tell
            // the two apart by that field.
            LessonImgMeta item4img = new LessonImgMeta();
            item4img.m_eImgType = LessonImgType.PdfImg;
            // A screen capture is always built as a Question type: Custom placement with scaleY
            // 0.6. It has no id or local path.
            item4img.insertImgMeta = GenereateImageMeta(selectImg, scalex, LessonImgType.Question);
            if (HandleLoadNextImgItemCallBack != null)
            {
                HandleLoadNextImgItemCallBack(item4img);
            }
        }

        /// <summary>
        /// 生成ImageMeta
        /// </summary>
        /// <param name="targetimg"></param>
        /// <param name="scalex"></param>
        /// <returns></returns>
        private InsertImageMeta GenereateImageMeta(Image targetimg, double scalex, LessonImgType lssimgtype)
        {
            InsertImageMeta lessonImgMeta = new InsertImageMeta();
            // srcImg refers to the same Image object the caller passed in.
            lessonImgMeta.srcImg = targetimg;
            lessonImgMeta.imgType = InsertImageType.Draw;
            lessonImgMeta.pointyType = PointYType.Center;
            // QAPage and FirstPage fill the board at 1:1. Every other type is placed as Custom
            // with the chosen X scale and a fixed 0.6 Y scale, e.g. 0.7 and 0.6 at the 70% button.
            if (lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage)
            {
                lessonImgMeta.positionType = InsertImagePositionType.Full;//提问单个图片的时候。
                lessonImgMeta.scaleX = 1;
                lessonImgMeta.scaleY = 1;
            }
            else
            {
                lessonImgMeta.positionType = InsertImagePositionType.Custom;//一般直接插入画板
                lessonImgMeta.scaleX = scalex;
                lessonImgMeta.scaleY = 0.6;
            }
            return lessonImgMeta;
        }
        /// <summary>
        /// 生成ImageMeta
        /// </summary>
        /// <returns></returns>
        private InsertImageMeta GenereateImageMeta(string imgfullpath, double scalex, LessonImgType lssimgtype)
        {
            InsertImageMeta lessonImgMeta = new InsertImageMeta();
            // srcImg stays null so the board takes the image from imgLocalPath.
            lessonImgMeta.srcImg = null;
            lessonImgMeta.imgLocalPath = imgfullpath;
            lessonImgMeta.imgType = InsertImageType.Draw;
            lessonImgMeta.pointyType = PointYType.Center;
            // The placement rule matches the Image overload. A FirstPage page gets Full at 1:1,
            // and a Practice page gets Custom with the toolbar's X scale and a Y scale of 0.6.
            if (lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage)
            {
                lessonImgMeta.positionType = InsertImagePositionType.Full;//提问单个图片的时候。
                lessonImgMeta.scaleX = 1;
                lessonImgMeta.scaleY = 1;
            }
            else
            {
                lessonImgMeta.positionType = InsertImagePositionType.Custom;//一般直接插入画板
                lessonImgMeta.scaleX = scalex;
                lessonImgMeta.scaleY = 0.6;
            }
            return lessonImgMeta;
        }

        /// <summary>
        /// 查看全部课件
        /// </summary>
        private void tsb_ViewAllImg_Click(object sender, EventArgs e)
        {
            //当前选中的内容
            LessonImgShowItem item = (LessonImgShowItem)CwSelectedFrm.SelectedItem;
            // With nothing selected, the button does nothing and nothing is logged.
            if (item == null)
            {
                return;
            }
            LogManager.WriteInfo("【画板Info】:点击下一张【查看所有课件眼睛】...");
            //pdffile
            if (item.type == LessonImgShowItem.ShowItemType.Pdf)
            {
                PDFViewer.LessonImgShowItemSelectedHandle lssi = null;
                PDFViewer.ImgSendHandle sm = null;
                PDFViewer.LessonImgShowItemSelectedHandle lssi2 = null;
                // One viewer per group, matched by guid and cached. Callbacks are attached when it
                // is created, and the selection callback is attached again when it is re-hosted
                // after losing its parent.
                PDFViewer pdfviewer = pdfViewList.Find(p => p.imgShowItem.guid == item.guid);
                if (pdfviewer == null)//未找到则创建对象
                {
                    pdfviewer = new PDFViewer(item);
                    // TopLevel has to be false before the viewer form can join the grandparent's
                    // Controls collection.
                    pdfviewer.TopLevel = false;
                    pdfviewer.StartPosition = FormStartPosition.CenterParent;
                    pdfViewList.Add(pdfviewer);
                    // The lambda captures pdfviewer. When the viewer sends a group back,
                    // AddImgShowItem records this viewer with it and then the viewer hides.
                    lssi = im =>
                    {
                        AddImgShowItem(im, pdfviewer);
                        pdfviewer.Visible = false;
                    };
                    pdfviewer.LessonImgShowItemSelectedCallBack += lssi;
                    sm = delegate (Image img, double s)
                    {
                        // The scale passed in by the viewer is ignored; the toolbar's own scale is
                        // used.
                        SelectDone(img, this.ImageXShowScale);
                        pdfviewer.Visible = false;
                    };
                    pdfviewer.ImgSendCallBack += sm;
                    // Viewers are hosted in this control's grandparent, not its parent.
                    if (this.Parent.Parent != null)
                    {
                        this.Parent.Parent.Controls.Add(pdfviewer);
                    }
                    // Size and position are worked out from the new host, if it was added to one.
                    AdjustCtrlSize(pdfviewer);
                }
                else
                {
                    // A viewer with no parent has been removed from its host. It is hosted again
                    // and re-centred before it is shown.
                    if (pdfviewer.Parent == null)
                    {
                        lssi2 = im =>
                        {
                            AddImgShowItem(im, pdfviewer);
                            pdfviewer.Visible = false;
                        };
                        pdfviewer.LessonImgShowItemSelectedCallBack += lssi2;
                        pdfviewer.TopLevel = false;
                        this.Parent.Parent.Controls.Add(pdfviewer);
                        FrmManangerHelper.SetCenterScreen(pdfviewer);
                        AdjustCtrlSize(pdfviewer);
                    }
                    pdfviewer.StartPosition = FormStartPosition.CenterParent;
                    pdfviewer.ShowAndHidePDF(true);
                }
                pdfviewer.IsShowSkin = false;
                // Visible, BringToFront and Show run on every click, whether the viewer is new or
                // cached, so it always ends up in front of its siblings.
                pdfviewer.Visible = true;
                pdfviewer.BringToFront();
                pdfviewer.Show();
            }
            else
            {
                // Every group type other than Pdf, PPT included, uses a CourseWareViewer. It is
                // matched by guid, cached and hosted the same way as the PDF viewers.
                CourseWareViewer.LessonImgShowItemSelectedHandle lssi3 = null;
                CourseWareViewer.ImgSendHandle sm = null;
                CourseWareViewer.LessonImgShowItemSelectedHandle lssi4 = null;
                CourseWareViewer cwviewer = cwviewerList.Find(p => p.imgShowItem.guid == item.guid);
                if (cwviewer == null)
                {
                    cwviewer = new CourseWareViewer(item);
                    cwviewer.TopLevel = false;
                    cwviewer.StartPosition = FormStartPosition.CenterParent;
                    cwviewerList.Add(cwviewer);
                    lssi3 = im =>
                    {
                        // The captured cwviewer is recorded by AddImgShowItem alongside the
                        // returned group, then hidden.
                        AddImgShowItem(im, cwviewer);
                        cwviewer.Visible = false;
                    };
                    cwviewer.LessonImgShowItemSelectedCallBack += lssi3;
                    sm = delegate (Image img, double s)
                    {
                        SelectDone(img, this.ImageXShowScale);
                        cwviewer.Visible = false;
                    };
                    cwviewer.ImgSendCallBack += sm;
                    if (this.Parent.Parent != null)
                    {
                        this.Parent.Parent.Controls.Add(cwviewer);
                    }
                    AdjustCtrlSize(cwviewer);
                }
                else
                {
                    if (cwviewer.Parent == null)
                    {
                        lssi4 = im =>
                        {
                            AddImgShowItem(im, cwviewer);
                            cwviewer.Visible = false;
                        };
                        cwviewer.LessonImgShowItemSelectedCallBack += lssi4;
                        cwviewer.TopLevel = false;
                        this.Parent.Parent.Controls.Add(cwviewer);
                        FrmManangerHelper.SetCenterScreen(cwviewer);
                        AdjustCtrlSize(cwviewer);
                    }
                    cwviewer.StartPosition = FormStartPosition.CenterParent;
                    cwviewer.ShowAndHideCw(false);
                }
                cwviewer.IsShowSkin = false;
                cwviewer.Visible = true;
                cwviewer.BringToFront();
                cwviewer.Show();
            }
        }

        /// <summary>
        /// 课件组件自适应家长控件大小
        /// </summary>
        private void AdjustCtrlSize(Control targetctrl)
        {
            // Without a parent the size stays as it is, but SetCenterScreen still runs.
            if (targetctrl.Parent != null)
            {
                // 25/32 of the width and 4/5 of the height, multiplying first. A 1280x800 parent
                // gives 1000x640.
                int width = targetctrl.Parent.Width * 25 / 32;
                int heigt = targetctrl.Parent.Height * 4 / 5;
                targetctrl.Size = new System.Drawing.Size(width, heigt);
            }
            FrmManangerHelper.SetCenterScreen(targetctrl);
        }

        /// <summary>
        /// 显示的百分比
        /// </summary>
        private void btn_Percent_Click(object sender, EventArgs e)
        {
            // If the sender is not a Button, btn is null: every button turns grey and the scale
            // stays as it was.
            Button btn = sender as Button;
            foreach (Control ctrl in Panel_percent.Controls)
            {
                // The check is an exact type match, so label1 and any Button subclass are left
                // alone.
                if (ctrl.GetType() == typeof(Button))
                {
                    Button btnper = (Button)ctrl;
                    // Every button is reset to grey first, so only the clicked one ends up blue.
                    btnper.ForeColor = Color.FromArgb(102, 102, 102);
                    if (btn != null && btn.Name == btnper.Name)
                    {
                        btnper.ForeColor = Color.FromArgb(29, 174, 248);
                        // The scale comes from the button name: "btn_70" gives 0.7. A name whose
                        // suffix does not parse falls back to 60, i.e. 0.6.
                        int choosePer = StringUtility.ToInt32Default(btn.Name.Replace("btn_", ""), 60);
                        _imgXShowScale = choosePer * 1.0 / 100.0;
                        // The 100% button is stored as 0.99, so the stored scale never reaches 1.
                        if (_imgXShowScale == 1)
                        {
                            _imgXShowScale = 0.99;
                        }
                        LogManager.WriteInfo(string.Format("【画板Info】:点击下一张课件显示百分比:{0}...", _imgXShowScale));
                    }
                }
            }
        }

        /// <summary>
        /// 反方向
        /// </summary>
        private void pic_arrow_Click(object sender, EventArgs e)
        {
            // Changing the visibility raises VisibleChanged, which updates the arrow and the
            // z-order.
            CwSelectedFrm.Visible = !CwSelectedFrm.Visible;
            // The dropdown lives in the parent, so its position is this control's offset plus
            // panel_cw's position. A control at 500,20 puts the list at 520,68, just under the
            // 48-pixel combo row.
            if (CwSelectedFrm.Visible)
            {
                //move to pos
                CwSelectedFrm.Location = new Point(panel_cw.Left + Left, panel_cw.Bottom + Top);
            }
        }

        /// <summary>
        ///拖动工具条
        /// </summary>
        private void panel_tool_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. Mouse capture is released before the message is
            // sent.
            if(e.Button==MouseButtons.Left)
            {
                // Releasing capture and then sending WM_SYSCOMMAND with SC_MOVE plus HTCAPTION
                // starts the system move loop, so this control follows the mouse until the button
                // is released.
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components held in the designer container are disposed here. The cached viewers
            // are disposed by ClearAll.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_NextPage = new System.Windows.Forms.Panel();
            this.lbl_Next = new System.Windows.Forms.Label();
            this.lbl_pageindex = new System.Windows.Forms.Label();
            this.panel_tool = new System.Windows.Forms.Panel();
            this.Panel_percent = new BralaRio.Component.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_100 = new System.Windows.Forms.Button();
            this.btn_90 = new System.Windows.Forms.Button();
            this.btn_80 = new System.Windows.Forms.Button();
            this.btn_70 = new System.Windows.Forms.Button();
            this.btn_60 = new System.Windows.Forms.Button();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.btn_PreView = new System.Windows.Forms.Button();
            this.bt_Cut = new System.Windows.Forms.Button();
            this.panel_cw = new System.Windows.Forms.Panel();
            this.panel_cb = new BralaRio.Component.PanelEx();
            this.lbl_SeletedItemName = new System.Windows.Forms.Label();
            this.pic_arrow = new System.Windows.Forms.PictureBox();
            this.panel_HideAndShow = new System.Windows.Forms.Panel();
            this.btn_HideAndShow = new System.Windows.Forms.Button();
            this.panel_NextPage.SuspendLayout();
            this.panel_tool.SuspendLayout();
            this.Panel_percent.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.panel_cw.SuspendLayout();
            this.panel_cb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).BeginInit();
            this.panel_HideAndShow.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_NextPage
            // 
            this.panel_NextPage.Controls.Add(this.lbl_Next);
            this.panel_NextPage.Controls.Add(this.lbl_pageindex);
            this.panel_NextPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_NextPage.Location = new System.Drawing.Point(276, 0);
            this.panel_NextPage.Name = "panel_NextPage";
            this.panel_NextPage.Size = new System.Drawing.Size(94, 48);
            this.panel_NextPage.TabIndex = 2;
            this.panel_NextPage.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // lbl_Next
            // 
            this.lbl_Next.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.lbl_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Next.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Next.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_Next.ForeColor = System.Drawing.Color.White;
            this.lbl_Next.Location = new System.Drawing.Point(0, 0);
            this.lbl_Next.Name = "lbl_Next";
            this.lbl_Next.Size = new System.Drawing.Size(94, 26);
            this.lbl_Next.TabIndex = 1;
            this.lbl_Next.Text = "下一张";
            this.lbl_Next.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lbl_Next.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // lbl_pageindex
            // 
            this.lbl_pageindex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.lbl_pageindex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_pageindex.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_pageindex.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_pageindex.ForeColor = System.Drawing.Color.White;
            this.lbl_pageindex.Location = new System.Drawing.Point(0, 26);
            this.lbl_pageindex.Name = "lbl_pageindex";
            this.lbl_pageindex.Size = new System.Drawing.Size(94, 22);
            this.lbl_pageindex.TabIndex = 2;
            this.lbl_pageindex.Text = "0/0";
            this.lbl_pageindex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_pageindex.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // panel_tool
            // 
            this.panel_tool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.panel_tool.Controls.Add(this.Panel_percent);
            this.panel_tool.Controls.Add(this.p_topBar);
            this.panel_tool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tool.Location = new System.Drawing.Point(20, 48);
            this.panel_tool.Name = "panel_tool";
            this.panel_tool.Size = new System.Drawing.Size(370, 30);
            this.panel_tool.TabIndex = 2;
            this.panel_tool.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_tool_MouseDown);
            // 
            // Panel_percent
            // 
            this.Panel_percent.BackColor = System.Drawing.Color.White;
            this.Panel_percent.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(233)))), ((int)(((byte)(248)))));
            this.Panel_percent.BorderNoneColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(233)))), ((int)(((byte)(248)))));
            this.Panel_percent.BorderSideVisual = ((byte)(5));
            this.Panel_percent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_percent.BorderWidth = 1;
            this.Panel_percent.Controls.Add(this.label1);
            this.Panel_percent.Controls.Add(this.btn_100);
            this.Panel_percent.Controls.Add(this.btn_90);
            this.Panel_percent.Controls.Add(this.btn_80);
            this.Panel_percent.Controls.Add(this.btn_70);
            this.Panel_percent.Controls.Add(this.btn_60);
            this.Panel_percent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_percent.IsRedrawBorder = true;
            this.Panel_percent.Location = new System.Drawing.Point(0, 0);
            this.Panel_percent.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.Panel_percent.Name = "Panel_percent";
            this.Panel_percent.Size = new System.Drawing.Size(276, 30);
            this.Panel_percent.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label1.Location = new System.Drawing.Point(-1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 21);
            this.label1.TabIndex = 47;
            this.label1.Text = "显示:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_100
            // 
            this.btn_100.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_100.BackColor = System.Drawing.Color.Transparent;
            this.btn_100.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_100.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_100.FlatAppearance.BorderSize = 0;
            this.btn_100.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_100.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_100.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn_100.Location = new System.Drawing.Point(229, 3);
            this.btn_100.Name = "btn_100";
            this.btn_100.Size = new System.Drawing.Size(46, 21);
            this.btn_100.TabIndex = 46;
            this.btn_100.TabStop = false;
            this.btn_100.Text = "100%";
            this.btn_100.UseVisualStyleBackColor = false;
            this.btn_100.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_90
            // 
            this.btn_90.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_90.BackColor = System.Drawing.Color.Transparent;
            this.btn_90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_90.FlatAppearance.BorderSize = 0;
            this.btn_90.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_90.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_90.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn_90.Location = new System.Drawing.Point(189, 3);
            this.btn_90.Name = "btn_90";
            this.btn_90.Size = new System.Drawing.Size(40, 21);
            this.btn_90.TabIndex = 45;
            this.btn_90.TabStop = false;
            this.btn_90.Text = "90%";
            this.btn_90.UseVisualStyleBackColor = false;
            this.btn_90.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_80
            // 
            this.btn_80.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_80.BackColor = System.Drawing.Color.Transparent;
            this.btn_80.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_80.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_80.FlatAppearance.BorderSize = 0;
            this.btn_80.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_80.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_80.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_80.Location = new System.Drawing.Point(144, 3);
            this.btn_80.Name = "btn_80";
            this.btn_80.Size = new System.Drawing.Size(40, 21);
            this.btn_80.TabIndex = 44;
            this.btn_80.TabStop = false;
            this.btn_80.Text = "80%";
            this.btn_80.UseVisualStyleBackColor = false;
            this.btn_80.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_70
            // 
            this.btn_70.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_70.BackColor = System.Drawing.Color.Transparent;
            this.btn_70.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_70.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_70.FlatAppearance.BorderSize = 0;
            this.btn_70.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_70.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn_70.Location = new System.Drawing.Point(99, 3);
            this.btn_70.Name = "btn_70";
            this.btn_70.Size = new System.Drawing.Size(40, 21);
            this.btn_70.TabIndex = 43;
            this.btn_70.TabStop = false;
            this.btn_70.Text = "70%";
            this.btn_70.UseVisualStyleBackColor = false;
            this.btn_70.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_60
            // 
            this.btn_60.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_60.BackColor = System.Drawing.Color.Transparent;
            this.btn_60.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_60.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_60.FlatAppearance.BorderSize = 0;
            this.btn_60.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_60.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn_60.Location = new System.Drawing.Point(53, 3);
            this.btn_60.Name = "btn_60";
            this.btn_60.Size = new System.Drawing.Size(40, 21);
            this.btn_60.TabIndex = 42;
            this.btn_60.TabStop = false;
            this.btn_60.Text = "60%";
            this.btn_60.UseVisualStyleBackColor = false;
            this.btn_60.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(201)))), ((int)(((byte)(255)))));
            this.p_topBar.Controls.Add(this.btn_PreView);
            this.p_topBar.Controls.Add(this.bt_Cut);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.p_topBar.Location = new System.Drawing.Point(276, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(94, 30);
            this.p_topBar.TabIndex = 55;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_tool_MouseDown);
            // 
            // btn_PreView
            // 
            this.btn_PreView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PreView.BackColor = System.Drawing.Color.Transparent;
            this.btn_PreView.BackgroundImage = BralaRio.Properties.Resources.shangke_icon_yulan;
            this.btn_PreView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_PreView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PreView.FlatAppearance.BorderSize = 0;
            this.btn_PreView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_PreView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PreView.Location = new System.Drawing.Point(15, 3);
            this.btn_PreView.Name = "btn_PreView";
            this.btn_PreView.Size = new System.Drawing.Size(30, 25);
            this.btn_PreView.TabIndex = 41;
            this.btn_PreView.TabStop = false;
            this.btn_PreView.UseVisualStyleBackColor = false;
            this.btn_PreView.Click += new System.EventHandler(this.tsb_ViewAllImg_Click);
            // 
            // bt_Cut
            // 
            this.bt_Cut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cut.BackColor = System.Drawing.Color.Transparent;
            this.bt_Cut.BackgroundImage = BralaRio.Properties.Resources.shangke_icon_jietu;
            this.bt_Cut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_Cut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Cut.FlatAppearance.BorderSize = 0;
            this.bt_Cut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_Cut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cut.Location = new System.Drawing.Point(57, 3);
            this.bt_Cut.Name = "bt_Cut";
            this.bt_Cut.Size = new System.Drawing.Size(30, 25);
            this.bt_Cut.TabIndex = 40;
            this.bt_Cut.TabStop = false;
            this.bt_Cut.UseVisualStyleBackColor = false;
            this.bt_Cut.Click += new System.EventHandler(this.tsb_CutCurrentImg_Click);
            // 
            // panel_cw
            // 
            this.panel_cw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.panel_cw.Controls.Add(this.panel_cb);
            this.panel_cw.Controls.Add(this.panel_NextPage);
            this.panel_cw.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_cw.Location = new System.Drawing.Point(20, 0);
            this.panel_cw.Name = "panel_cw";
            this.panel_cw.Size = new System.Drawing.Size(370, 48);
            this.panel_cw.TabIndex = 1;
            // 
            // panel_cb
            // 
            this.panel_cb.BorderColor = System.Drawing.Color.Black;
            this.panel_cb.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_cb.BorderSideVisual = ((byte)(15));
            this.panel_cb.BorderWidth = 1;
            this.panel_cb.Controls.Add(this.lbl_SeletedItemName);
            this.panel_cb.Controls.Add(this.pic_arrow);
            this.panel_cb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cb.IsRedrawBorder = true;
            this.panel_cb.Location = new System.Drawing.Point(0, 0);
            this.panel_cb.Name = "panel_cb";
            this.panel_cb.Size = new System.Drawing.Size(276, 48);
            this.panel_cb.TabIndex = 3;
            // 
            // lbl_SeletedItemName
            // 
            this.lbl_SeletedItemName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SeletedItemName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SeletedItemName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_SeletedItemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(115)))), ((int)(((byte)(121)))));
            this.lbl_SeletedItemName.Location = new System.Drawing.Point(0, 0);
            this.lbl_SeletedItemName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_SeletedItemName.Name = "lbl_SeletedItemName";
            this.lbl_SeletedItemName.Size = new System.Drawing.Size(253, 48);
            this.lbl_SeletedItemName.TabIndex = 2;
            this.lbl_SeletedItemName.Text = "这里是上课课件哦";
            this.lbl_SeletedItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_SeletedItemName.Click += new System.EventHandler(this.pic_arrow_Click);
            // 
            // pic_arrow
            // 
            this.pic_arrow.Dock = System.Windows.Forms.DockStyle.Right;
            this.pic_arrow.Image = BralaRio.Properties.Resources.向下;
            this.pic_arrow.Location = new System.Drawing.Point(256, 0);
            this.pic_arrow.Name = "pic_arrow";
            this.pic_arrow.Size = new System.Drawing.Size(20, 48);
            this.pic_arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_arrow.TabIndex = 1;
            this.pic_arrow.TabStop = false;
            this.pic_arrow.Click += new System.EventHandler(this.pic_arrow_Click);
            // 
            // panel_HideAndShow
            // 
            this.panel_HideAndShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.panel_HideAndShow.Controls.Add(this.btn_HideAndShow);
            this.panel_HideAndShow.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_HideAndShow.Location = new System.Drawing.Point(0, 0);
            this.panel_HideAndShow.Name = "panel_HideAndShow";
            this.panel_HideAndShow.Size = new System.Drawing.Size(20, 78);
            this.panel_HideAndShow.TabIndex = 5;
            // 
            // btn_HideAndShow
            // 
            this.btn_HideAndShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(235)))), ((int)(((byte)(249)))));
            this.btn_HideAndShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_HideAndShow.FlatAppearance.BorderSize = 0;
            this.btn_HideAndShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_HideAndShow.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_HideAndShow.Image = BralaRio.Properties.Resources.收起;
            this.btn_HideAndShow.Location = new System.Drawing.Point(0, 0);
            this.btn_HideAndShow.Name = "btn_HideAndShow";
            this.btn_HideAndShow.Size = new System.Drawing.Size(20, 78);
            this.btn_HideAndShow.TabIndex = 5;
            this.btn_HideAndShow.UseVisualStyleBackColor = false;
            this.btn_HideAndShow.Click += new System.EventHandler(this.btn_HideAndShow_Click);
            // 
            // LoadCwComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_tool);
            this.Controls.Add(this.panel_cw);
            this.Controls.Add(this.panel_HideAndShow);
            this.Name = "LoadCwComponent";
            this.Size = new System.Drawing.Size(390, 78);
            this.Load += new System.EventHandler(this.LoadCwComponent_Load);
            this.panel_NextPage.ResumeLayout(false);
            this.panel_tool.ResumeLayout(false);
            this.Panel_percent.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.panel_cw.ResumeLayout(false);
            this.panel_cb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).EndInit();
            this.panel_HideAndShow.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private Panel panel_NextPage;
        private Label lbl_Next;
        /// <summary>
        /// Shows the handed-out/total count that UpdateIndex writes. Clicking it advances a page,
        /// the same as the panel and lbl_Next.
        /// </summary>
        private Label lbl_pageindex;
        private Panel panel_HideAndShow;
        private Button btn_HideAndShow;
        /// <summary>
        /// Its Left and Bottom set where the dropdown opens in pic_arrow_Click.
        /// </summary>
        private Panel panel_cw;
        /// <summary>
        /// This starts at construction, so a page request within 800 ms of creation is refused too.
        /// </summary>
        private DateTime lastClickNextPageTime = System.DateTime.Now;
        private Panel panel_tool;
        private Panel p_topBar;
        private Button btn_PreView;
        private Button bt_Cut;
        /// <summary>
        /// Its visibility serves as the expanded or collapsed flag for btn_HideAndShow_Click and
        /// NextPage_Click.
        /// </summary>
        private BralaRio.Component.PanelEx Panel_percent;
        private Button btn_60;
        private Button btn_100;
        private Button btn_90;
        private Button btn_80;
        private Button btn_70;
        /// <summary>
        /// Its width at Load sets the dropdown's width, and it is hidden while the toolbar is
        /// collapsed.
        /// </summary>
        private PanelEx panel_cb;
        private PictureBox pic_arrow;
        private Label lbl_SeletedItemName;
        private Label label1;
        /// <summary>
        /// 0.8 matches btn_80, which the designer colours as selected.
        /// </summary>
        private double _imgXShowScale = 0.8;
    }
}
