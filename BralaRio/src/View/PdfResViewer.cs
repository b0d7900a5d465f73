/*
 * Gets a PDF resource from a cached copy or, failing that, from its url, and renders pages at 96
 * as the background of a draggable, zoomable picture box. DownloadResourceWorker_DoWork fills
 * _curstream, _pdf and _fstPdfImg off the UI thread. The completion handler reads those fields to
 * choose between an error text and enabling the toolbar. The paging handlers swap
 * pB_page.BackgroundImage and keep curPage and the arrow buttons in step, and refresh empties the
 * same fields and reruns the worker. The ok, crop and close paths detach the control from its
 * ResourceMain and dispose it, which releases the loaded file through ClearAll.
 */
using Newtonsoft.Json.Linq;
using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using BralaRio.UtilityHelper;
using BralaRio.Component;
using BralaRio.SynerelApi;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
    /// <summary>
    /// Preview panel for one teaching PDF. It loads the file on a background worker, then supports
    /// paging, zoom, drag and crop, and hands the result to its ResourceMain. Most handlers read
    /// curResourceMain without a null check, so it is expected to be set.
    /// </summary>
    public class PdfResViewer : UserControl
    {
        /// <summary>
        /// The same object is handed to SetSelectedResource on send. DoWork writes its
        /// localSaveFullPath, which refresh later reads to delete a failed cache file.
        /// </summary>
        private SynerelApi.TeacherResource _trRes;        // 资源基本信息
        /// <summary>
        /// Loading overlay over panel_pic. ParentChanged and refresh show it, and the completion
        /// handler either hides it or replaces its text with the failure message.
        /// </summary>
        private OpaqueCommand opcmd = new OpaqueCommand();

        // 资源
        private ResourceMain curResourceMain;           // 当前资源页面
        /// <summary>
        /// Null means nothing is loaded. The completion handler reads null as failure, and refresh
        /// reads it as a sign to drop the cache file.
        /// </summary>
        private PDFFile _pdf;                           // PDF文件
        /// <summary>
        /// After a successful load this is the same object as pB_page.BackgroundImage, so the two
        /// references must be released together.
        /// </summary>
        private Image _fstPdfImg;                       // 第一页图片
        /// <summary>
        /// Held until ClearAll or refresh disposes it.
        /// </summary>
        private Stream _curstream;                      // PDF文件流信息
        /// <summary>
        /// Zero-based. The label shows curPage + 1, and the arrow handlers keep it within 0 to
        /// PageCount - 1.
        /// </summary>
        private int curPage;                            // 当前页面
        /// <summary>
        /// A new selector is created on each crop click.
        /// </summary>
        private FrmImgSelector _frmImgSelector;         // 选择框


        /// <summary>
        /// The completion handler updates controls directly. That works because RunWorkerAsync is
        /// first called after InitializeComponent has created controls, so completion is raised on
        /// the UI thread.
        /// </summary>
        public BackgroundWorker DownloadResourceWorker = new BackgroundWorker();

        /// <summary>
        /// res supplies the url, id and title for DoWork. resmain is the host whose
        /// CurOpResourceFormType decides which buttons, statistics and handoff paths apply.
        /// </summary>
        public PdfResViewer(SynerelApi.TeacherResource res, ResourceMain resmain)
        {
            // Must run first, since every later line touches controls that it creates.
            InitializeComponent();

            // Both fields are set before the worker starts, because DoWork reads _trRes as soon as
            // it runs.
            this._trRes = res;
            this.curResourceMain = resmain;
            
            // Zoom keeps the page's aspect ratio whatever size the box is scaled to.
            pB_page.BackgroundImageLayout = ImageLayout.Zoom;
            // MouseDown and MouseMove are wired in InitializeComponent. The wheel is wired here.
            pB_page.MouseWheel += new MouseEventHandler(pB_page_MouseWheel);
            // 在聊天界面，pdf暂时不支持截图
            if (curResourceMain != null) switch (curResourceMain.CurOpResourceFormType)
                {
                    case ResourceMain.OpResourceForm.Chat:
                        bt_cut.Visible = false;
                        break;
                }

            // Every action stays disabled until the completion handler has a first page to show.
            bt_toLeft.Enabled = false;
            bt_toRight.Enabled = false;
            bt_cut.Enabled = false;
            bt_ok.Enabled = false;
            bt_magnify.Enabled = false;
            bt_shrink.Enabled = false;

            // 异步操作下载文件.
            DownloadResourceWorker.DoWork += new DoWorkEventHandler(DownloadResourceWorker_DoWork);
            // Both handlers are attached before the first RunWorkerAsync call, so the first load
            // is not missed. Refresh reuses the same subscriptions.
            DownloadResourceWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DownloadResourceWorker_RunWorkCompleted);

            // RunWorkerAsync throws if the worker is already running, hence the IsBusy check here
            // and in refresh.
            if (!DownloadResourceWorker.IsBusy) DownloadResourceWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 清理资源文件
        /// </summary>
        private void ClearAll()
        {
            if (DownloadResourceWorker.IsBusy && DownloadResourceWorker.WorkerSupportsCancellation)
                DownloadResourceWorker.CancelAsync();
            // 清理资源.
            if (_fstPdfImg != null) { _fstPdfImg.Dispose(); _fstPdfImg = null; }
            // 清理资源
            if (_curstream != null) { _curstream.Dispose(); _curstream = null; }
            // No other release is done on the PDF object here. Dropping the reference is all.
            if (_pdf != null) { _pdf = null; }
        }

        /// <summary>
        /// 下载操作函数.
        /// </summary>
        private void DownloadResourceWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and must not touch controls. An early return leaves _pdf
            // null, which the completion handler reports as a load failure.
            if (_trRes==null || string.IsNullOrEmpty(_trRes.url)) return;

            // Id and title are joined with no separator, e.g. id "12" and title "a.pdf" give
            // "12a.pdf" under the save folder.
            _trRes.localSaveFullPath = Path.Combine(SysSettingBll.g_ResourceFileSavePath, _trRes.id + _trRes.title);
            //读取资源
            if (File.Exists(_trRes.localSaveFullPath))
            {
                this._curstream = FileHelper.ReadTargetFileToStream(_trRes.localSaveFullPath);
            }

            // Also covers a cache file that exists but could not be read: it falls back to
            // downloading.
            if (this._curstream == null)
            {
                this._curstream = Utility.DownLoadFileToMemoryStream(_trRes.url, 30000);

            }
            if (this._curstream != null)
            {
                // The stream is cast to MemoryStream, so a stream read from the cache must be a
                // MemoryStream too, or this throws. A cached file is written back as well.
                FileHelper.SafetySaveFile((System.IO.MemoryStream)this._curstream, _trRes.localSaveFullPath, true);
                _pdf = PDFFile.Open(this._curstream);
                // The first page is rendered here, still on the worker thread, so the completion
                // handler only assigns an image and does no rendering on the UI thread.
                if (_pdf != null)
                    this._fstPdfImg = _pdf.GetPageImage(0, 96);
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// 下载完成操作函数.
        /// </summary>
        void DownloadResourceWorker_RunWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Success is judged from the fields rather than e.Result or e.Error. An exception in
            // DoWork leaves one of them null and lands here.
            if (_pdf == null || _fstPdfImg == null)
            {
                // The spinner is turned off but the layer stays over the picture to show the
                // failure text. Close and the top-bar refresh are the only actions left, since the
                // constructor or refresh had already disabled the rest.
                opcmd.SetLoadingVisible(false);
                opcmd.UpdateShowText("加载PDF失败，请关闭重试");
                bt_close.Enabled = true;

                bt_ok.Enabled = false;
                bt_cut.Enabled = false;
                return;
            }
            // 更新控件
            this.curPage = 0;
            // The first page image becomes the background. It is disposed on the first page turn,
            // not only in ClearAll.
            pB_page.BackgroundImage = this._fstPdfImg;
            // Removing the overlay reveals the page that was just assigned.
            opcmd.HideOpaqueLayer();
            // With curPage reset to 0, a 12-page file shows "1/12".
            this.UpdatePageindex();

            // 加载完成后激活按钮
            this.bt_toRight.Enabled = true;
            this.bt_ok.Enabled = true;
            this.bt_magnify.Enabled = true;
            this.bt_shrink.Enabled = true;
            // Crop is enabled only for the whiteboard. In Chat it stays hidden, and in Preview it
            // stays disabled.
            if (this.curResourceMain != null) switch (curResourceMain.CurOpResourceFormType)
                {
                    case ResourceMain.OpResourceForm.Chat:
                        this.bt_cut.Visible = false;
                        break;
                    case ResourceMain.OpResourceForm.DrawBoard:
                        this.bt_cut.Enabled = true;
                        break;
                }
            // Loading always resets to page 0, so going back is never possible right after a load.
            bt_toLeft.Enabled = false;
            // A one-page file leaves both paging buttons off.
            if (this._pdf.PageCount == 1) this.bt_toRight.Enabled = false;
        }

        /// <summary>
        /// 更新当前页码
        /// </summary>
        private void UpdatePageindex()
        {
            // Before a load succeeds, the label keeps its designer text "0/0".
            if (this._pdf != null)
                lbl_pageindex.Text = string.Format("{0}/{1}", curPage + 1, _pdf.PageCount);
        }

        /// <summary>
        /// 设置控件居中于父控件
        /// </summary>
        /// <param name="control"></param>
        private void SetCenterScreen(Control control)
        {
            int left;
            int top;
            // For pB_page the parent is panel_pic, so zoom re-centres it inside that panel. For
            // this control the parent is ResourceMain once attached, otherwise the primary
            // screen's working area.
            if (control.Parent == null)
            {
                int screenWith = Screen.PrimaryScreen.WorkingArea.Width;
                int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
                // With a 1920-wide area and a 620-wide control, left = 650. A control wider than
                // its container gets a negative offset, so it overhangs both sides equally.
                left = (screenWith - control.Width) / 2;
                top = (screenHeight - control.Height) / 2;
            }
            else
            {
                int parentWidth = control.Parent.Width;
                int parentHeight = control.Parent.Height;
                left = (parentWidth - control.Width) / 2;
                top = (parentHeight - control.Height) / 2;
            }
            control.Location = new Point(left, top);
        }

        //关闭界面.
        private void bt_close_Click(object sender, EventArgs e)
        {
            // Only a real event source proceeds, so the handler can be called with a null sender
            // to do nothing.
            if (sender== null) return;
            // Statistics are recorded only when opened from chat.
            if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bqx.ToString());

            // Removing this control sets Parent to null, which raises ParentChanged before Hide
            // and Dispose run.
            this.curResourceMain.Controls.Remove(this);
            this.Hide();
            // Dispose calls ClearAll through the override below, which releases the stream and
            // first-page image.
            this.Dispose();
        }

        
        #region

        /// <summary>
        /// Press point kept between MouseDown and MouseMove for dragging.
        /// </summary>
        private Point MouseDownLocation;
        private void pB_page_MouseDown(object sender, MouseEventArgs e)
        {
            // The press point is in pB_page client coordinates.
            if (e.Button == MouseButtons.Left) MouseDownLocation = e.Location;
        }
        
        /// <summary>
        /// Only moves with the left button held act as a drag. e.X and e.Y are relative to the
        /// box's current position, and that position changes with each step, so the offset is taken
        /// again from the press point each time.
        /// </summary>
        private void pB_page_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The box follows the cursor, so the grab point stays under it. A press at
                // (100,50) followed by a move to (110,55) shifts the box by (10,5).
                this.pB_page.Left = e.X + this.pB_page.Left - MouseDownLocation.X;
                this.pB_page.Top = e.Y + this.pB_page.Top - MouseDownLocation.Y;
            } 
        }
        
        /// <summary>
        /// Unlike the shrink button, the wheel has no 50-pixel floor.
        /// </summary>
        private void pB_page_MouseWheel(object sender, MouseEventArgs e)
        {
            // A positive delta zooms in. Zero or negative zooms out by the same 10%.
            if (e.Delta > 0)
            {
                this.pB_page.SuspendLayout();
                // Scale changes size and location, so the box is re-centred afterwards. One step
                // in and one out gives 1.1 × 0.9 = 0.99, e.g. 620 becomes about 614, not 620.
                this.pB_page.Scale(new SizeF() { Width = 1.1f, Height = 1.1f });
                this.SetCenterScreen(pB_page);
                this.pB_page.ResumeLayout();
            }
            else
            {
                this.pB_page.SuspendLayout();
                this.pB_page.Scale(new SizeF() { Width = 0.9f, Height = 0.9f });
                this.SetCenterScreen(pB_page);
                this.pB_page.ResumeLayout();
            }
        }
        
        private void pB_page_Click(object sender, EventArgs e)
        {
        }

        #endregion


        // 右拖动
        private void bt_toRight_Click(object sender, EventArgs e)
        {
            // Same null-sender guard as close.
            if (sender == null) return;
            if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bxyy.ToString());

            // Guards against a click that arrives on the last page before the button is disabled.
            if (curPage + 1 >= _pdf.PageCount) { bt_toRight.Enabled = false; return; }
            // curPage advances before rendering. The label and buttons are then updated from the
            // new value.
            curPage++;
            bt_toRight.Enabled = true;

            try
            {
                // Uses the same 96 as the first page, so every page renders at one resolution and
                // the box size alone sets the zoom.
                Image pgImg = _pdf.GetPageImage(curPage, 96);
                if (pgImg != null)
                {
                    // 释放
                    if (this.pB_page.BackgroundImage != null) this.pB_page.BackgroundImage.Dispose();
                    // The new page image is now owned by the picture box and is released on the
                    // next page turn or on refresh.
                    this.pB_page.BackgroundImage = pgImg;
                }

                UpdatePageindex();
                // 恢复可选状态
                if (this.curPage + 1 == _pdf.PageCount) this.bt_toRight.Enabled = false;
                if (this.curPage >= 1) this.bt_toLeft.Enabled = true;
            }
            catch (System.ArgumentException ex)
            {
                // Only ArgumentException is caught. The page number is appended so the log shows
                // which page failed to render.
                string error = ex.ToString() + " page number is :" + curPage;
                Utility.PrintInfo(error, true);
                LogManager.WriteError(error);
            }
        }
        
        // 左拖动.
        private void bt_toLeft_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bsyy.ToString());

            // Guards against a click on the first page.
            if (curPage - 1 < 0) { bt_toLeft.Enabled = false; return; }
            // Mirrors the forward handler: the index moves first, then the page is rendered and
            // the buttons are updated.
            curPage--;
            try
            {
                Image pgImg = _pdf.GetPageImage(curPage, 96);
                if (pgImg != null)
                {
                    // 释放
                    if (this.pB_page.BackgroundImage != null) this.pB_page.BackgroundImage.Dispose();
                    this.pB_page.BackgroundImage = pgImg;
                }
                
                UpdatePageindex();
                // Moving back from the last page of 3 to curPage 1 gives 2 < 3, so forward is
                // enabled again, and back stays on because curPage is not 0.
                if (this.curPage + 1 < _pdf.PageCount) this.bt_toRight.Enabled = true;
                if (this.curPage == 0) this.bt_toLeft.Enabled = false;
            }
            catch (System.ArgumentException ex)
            {
                string error = ex.ToString() + " page number is :" + curPage;
                Utility.PrintInfo(error, true);
                LogManager.WriteError(error);
            }
        }
        
        // 选择
        private void bt_ok_Click(object sender, EventArgs e)
        {
            // In Preview neither branch below matches, so the viewer stays open and nothing is
            // handed over.
            if (curResourceMain == null) return;
            // 直接发送
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                // Only the whiteboard path sets showMode before handing the resource over. The
                // chat path passes it as it is.
                this._trRes.showMode = ResShowMode.RGBimg;
                this.curResourceMain.SetSelectedResource(_trRes);

                // Handoff order: detach from the host, push the host behind its siblings, then
                // hide and dispose this control.
                this.curResourceMain.Controls.Remove(this);
                this.curResourceMain.SendToBack();
                this.Hide();
                this.Dispose();
            }
            // 聊天界面发送
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
            {
                // In chat, statistics are recorded after the resource is passed on.
                this.curResourceMain.SetSelectedResource(_trRes);
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bfs.ToString());
                this.curResourceMain.Controls.Remove(this);
                this.curResourceMain.SendToBack();
                this.Hide();
                this.Dispose();
            }
        }

        //剪切.
        private void bt_cut_Click(object sender, EventArgs e)
        {
            // Opens in Cut mode, maximised, as a modal dialog.
            _frmImgSelector = new FrmImgSelector(ImgSelectorMode.Cut);
            _frmImgSelector.StartPosition = FormStartPosition.CenterScreen;
            _frmImgSelector.WindowState = FormWindowState.Maximized;
            // A copy is handed over, so a later page turn that disposes the background leaves the
            // selector's image intact.
            if (pB_page.BackgroundImage != null) this._frmImgSelector.OrignalImg =new  Bitmap(pB_page.BackgroundImage);
            else this._frmImgSelector.OrignalImg = this._pdf.GetBWPageImage(curPage, 96);
            
            // In Preview no selectDelegate is set.
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard) 
                _frmImgSelector.selectDelegate = curResourceMain.SetCutAreaImage;
            else if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                _frmImgSelector.selectDelegate = curResourceMain.SetChatCurAreaImage;
            // ShowDialog blocks until the selector closes. On any result other than OK the viewer
            // stays as it was.
            if (_frmImgSelector.ShowDialog() == DialogResult.OK)
            {
                this.curResourceMain.Controls.Remove(this);
                // After a confirmed crop the whole ResourceMain is hidden, whereas the send paths
                // only send it to the back.
                this.curResourceMain.Visible = false;
                this.Visible = false;
                this.Dispose();
            }
        }

        //放大.
        private void bt_magnify_Click(object sender, EventArgs e)
        {
            // Each form type records its own statistic before the zoom is applied.
            if (sender == null) return;
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bfd.ToString());
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bfd.ToString());
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_tpwjyl_Bfd.ToString());

            // There is no upper limit. A 620-wide box becomes 682, then 750, and so on.
            this.pB_page.SuspendLayout();
            this.pB_page.Scale(new SizeF() { Width = 1.1f, Height = 1.1f });
            this.SetCenterScreen(pB_page);
            this.pB_page.ResumeLayout();
          
        }
        

        //缩小.
        private void bt_shrink_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bsx1.ToString());
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bsx.ToString());
            if (curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_tpwjyl_Bsx.ToString());

           
            // Stops once either side is under 50. One step from 50 leaves 45, so the box can end
            // up to 10% below the floor.
            if (pB_page.Width < 50 || pB_page.Height < 50) return;
            // Layout is suspended while the box is scaled and re-centred, and resumed once both
            // are done.
            this.pB_page.SuspendLayout();
            this.pB_page.Scale(new SizeF() { Width = 0.9f, Height = 0.9f });
            this.SetCenterScreen(pB_page);
            this.pB_page.ResumeLayout();


           
        }

        /// <summary>
        /// Raised both when attached to a host and when removed from it.
        /// </summary>
        private void PdfResViewer_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                // Fills the new parent. The centring below then puts this control at (0,0).
                this.Height = this.Parent.Height;
                this.Width = this.Parent.Width;
            }

            // With a width of 620 and a toolbar of 283, left = 168.
            int left = (this.Width - flp_tool.Width) / 2;
            // Only the toolbar's X is recomputed. Its Y keeps its designer value.
            flp_tool.Location = new Point(left, flp_tool.Location.Y);

            this.SetCenterScreen(this);

            // The loading layer is shown whenever the parent changes. The completion handler hides
            // it or replaces its text.
            opcmd.ShowOpaqueLayer(panel_pic, 150, true, "正在加载文件...");
        }

        /// <summary>
        /// Same handoff as the whiteboard branch of bt_ok, with no check of the form type.
        /// </summary>
        private void btn_SendDirectly_Click(object sender, EventArgs e)
        {
            this._trRes.showMode = ResShowMode.RGBimg;
            this.curResourceMain.SetSelectedResource(_trRes);

            this.curResourceMain.Controls.Remove(this);
            this.curResourceMain.SendToBack();
            this.Hide();
            this.Dispose();
        }

        /// <summary>
        /// Identical to btn_SendDirectly_Click: both set RGBimg and hand over the whole resource.
        /// </summary>
        private void btn_SplitToPage_Click(object sender, EventArgs e)
        {
            this._trRes.showMode = ResShowMode.RGBimg;
            this.curResourceMain.SetSelectedResource(_trRes);

            this.curResourceMain.Controls.Remove(this);
            this.curResourceMain.SendToBack();
            this.Hide();
            this.Dispose();
        }

        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Works only once attached, because the move is asked of the parent.
            if (e.Button == MouseButtons.Left && Parent != null)
            {
                // Capture is released before the parent is messaged, so this control is no longer
                // holding the mouse when the parent handles the press.
                Win32.ReleaseCapture();
                // WM_SYSCOMMAND with SC_MOVE plus HTCAPTION tells the parent window to start a
                // move as if its caption had been dragged, so the top bar acts as a title bar.
                Win32.SendMessage(Parent.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }

        private void bt_fresh_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (this.curResourceMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Chat)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bsx2.ToString());
            // Clicks during a load are ignored, because a second RunWorkerAsync would throw.
            if (!DownloadResourceWorker.IsBusy)
            {
                // 加载期间禁用按钮
                bt_toLeft.Enabled = false;
                bt_toRight.Enabled = false;
                bt_cut.Enabled = false;
                bt_ok.Enabled = false;
                bt_magnify.Enabled = false;
                bt_shrink.Enabled = false;
                // 上次加载失败时丢弃缓存文件, 重新下载
                if (_pdf == null && _trRes != null && !string.IsNullOrEmpty(_trRes.localSaveFullPath) && File.Exists(_trRes.localSaveFullPath))
                    File.Delete(_trRes.localSaveFullPath);
                // The background is detached before it is disposed, so the picture box never
                // paints a disposed image.
                Image oldImg = pB_page.BackgroundImage;
                pB_page.BackgroundImage = null;
                if (oldImg != null) oldImg.Dispose();
                // While still on page 1, _fstPdfImg is the same object as oldImg and was disposed
                // just above, so it is disposed again only if it differs.
                if (_fstPdfImg != null && _fstPdfImg != oldImg) _fstPdfImg.Dispose();
                _fstPdfImg = null;
                if (_curstream != null) { _curstream.Dispose(); _curstream = null; }
                // With _pdf null again, any failure on the next load is reported by the completion
                // handler.
                _pdf = null;
                opcmd.ShowOpaqueLayer(panel_pic, 150, true, "正在加载文件...");
                // DoWork reuses the same fields, and the completion handler re-runs the button and
                // page setup from page one.
                DownloadResourceWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Reached from close, ok, crop and the send handlers, which all call Dispose after
        /// detaching.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs before base disposal, whatever the disposing flag is.
            this.ClearAll();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件初始化

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt_cut;
        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.Button bt_toRight;
        private System.Windows.Forms.Button bt_magnify;
        private System.Windows.Forms.Button bt_shrink;
        private System.Windows.Forms.Button bt_toLeft;
        private System.Windows.Forms.Button bt_close;
        /// <summary>
        /// Pages are drawn as BackgroundImage, not Image, using the Zoom layout set in the
        /// constructor. Dragging and scaling move this box inside panel_pic.
        /// </summary>
        private System.Windows.Forms.PictureBox pB_page;
        /// <summary>
        /// Bottom toolbar, 283 wide. ParentChanged re-centres it horizontally against the control's
        /// width.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flp_tool;
        private System.Windows.Forms.Label lbl_pageindex;
        private System.Windows.Forms.Panel panel_pic;
        /// <summary>
        /// Top bar of 40 pixels that doubles as a drag handle through p_topBar_MouseDown.
        /// </summary>
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Top-bar close button. It shares bt_close_Click with the toolbar's close button.
        /// </summary>
        private System.Windows.Forms.Button Btn_close;
        private System.Windows.Forms.Button bt_fresh;
        /// <summary>
        /// Builds the 620×530 layout: the top bar is docked at the top, panel_pic sits below it at
        /// y 40 and holds pB_page, and flp_tool holds the toolbar buttons in flow order with the
        /// page label between the arrows. Layout is suspended for the duration and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_cut = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_toRight = new System.Windows.Forms.Button();
            this.bt_magnify = new System.Windows.Forms.Button();
            this.bt_shrink = new System.Windows.Forms.Button();
            this.bt_toLeft = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.pB_page = new System.Windows.Forms.PictureBox();
            this.flp_tool = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_pageindex = new System.Windows.Forms.Label();
            this.panel_pic = new System.Windows.Forms.Panel();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.Btn_close = new System.Windows.Forms.Button();
            this.bt_fresh = new System.Windows.Forms.Button();

            ((System.ComponentModel.ISupportInitialize)(this.pB_page)).BeginInit();
            this.flp_tool.SuspendLayout();
            panel_pic.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_cut
            // 
            this.bt_cut.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_cut.BackColor = System.Drawing.Color.Transparent;
            this.bt_cut.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_cut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_cut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_cut.ForeColor = System.Drawing.Color.Black;
            this.bt_cut.Location = new System.Drawing.Point(191, 3);
            this.bt_cut.Name = "bt_cut";
            this.bt_cut.Size = new System.Drawing.Size(25, 25);
            this.bt_cut.TabIndex = 4;
            this.bt_cut.Text = "□";
            this.bt_cut.UseVisualStyleBackColor = false;
            this.bt_cut.Click += new System.EventHandler(this.bt_cut_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_ok.BackColor = System.Drawing.Color.Transparent;
            this.bt_ok.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ok.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_ok.ForeColor = System.Drawing.Color.Black;
            this.bt_ok.Location = new System.Drawing.Point(222, 3);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(25, 25);
            this.bt_ok.TabIndex = 5;
            this.bt_ok.Text = "√";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // bt_toRight
            // 
            this.bt_toRight.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_toRight.BackColor = System.Drawing.Color.Transparent;
            this.bt_toRight.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_toRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_toRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_toRight.ForeColor = System.Drawing.Color.Black;
            this.bt_toRight.Location = new System.Drawing.Point(160, 3);
            this.bt_toRight.Name = "bt_toRight";
            this.bt_toRight.Size = new System.Drawing.Size(25, 25);
            this.bt_toRight.TabIndex = 6;
            this.bt_toRight.Text = ">";
            this.bt_toRight.UseVisualStyleBackColor = false;
            this.bt_toRight.Click += new System.EventHandler(this.bt_toRight_Click);
            // 
            // bt_magnify
            // 
            this.bt_magnify.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_magnify.BackColor = System.Drawing.Color.Transparent;
            this.bt_magnify.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_magnify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_magnify.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_magnify.ForeColor = System.Drawing.Color.Black;
            this.bt_magnify.Location = new System.Drawing.Point(3, 3);
            this.bt_magnify.Name = "bt_magnify";
            this.bt_magnify.Size = new System.Drawing.Size(25, 25);
            this.bt_magnify.TabIndex = 7;
            this.bt_magnify.Text = "+";
            this.bt_magnify.UseVisualStyleBackColor = false;
            this.bt_magnify.Click += new System.EventHandler(this.bt_magnify_Click);
            // 
            // bt_shrink
            // 
            this.bt_shrink.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_shrink.BackColor = System.Drawing.Color.Transparent;
            this.bt_shrink.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_shrink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_shrink.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_shrink.ForeColor = System.Drawing.Color.Black;
            this.bt_shrink.Location = new System.Drawing.Point(34, 3);
            this.bt_shrink.Name = "bt_shrink";
            this.bt_shrink.Size = new System.Drawing.Size(25, 25);
            this.bt_shrink.TabIndex = 8;
            this.bt_shrink.Text = "-";
            this.bt_shrink.UseVisualStyleBackColor = false;
            this.bt_shrink.Click += new System.EventHandler(this.bt_shrink_Click);
            // 
            // bt_toLeft
            // 
            this.bt_toLeft.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_toLeft.BackColor = System.Drawing.Color.Transparent;
            this.bt_toLeft.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_toLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_toLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_toLeft.ForeColor = System.Drawing.Color.Black;
            this.bt_toLeft.Location = new System.Drawing.Point(65, 3);
            this.bt_toLeft.Name = "bt_toLeft";
            this.bt_toLeft.Size = new System.Drawing.Size(25, 25);
            this.bt_toLeft.TabIndex = 9;
            this.bt_toLeft.Text = "<";
            this.bt_toLeft.UseVisualStyleBackColor = false;
            this.bt_toLeft.Click += new System.EventHandler(this.bt_toLeft_Click);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatAppearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_close.ForeColor = System.Drawing.Color.Black;
            this.bt_close.Location = new System.Drawing.Point(253, 3);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(25, 25);
            this.bt_close.TabIndex = 10;
            this.bt_close.Text = "×";
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // pB_page
            // 
            this.pB_page.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pB_page.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pB_page.Location = new System.Drawing.Point(0, 3);
            this.pB_page.Name = "pB_page";
            this.pB_page.Size = new System.Drawing.Size(620, 451);
            this.pB_page.TabIndex = 11;
            this.pB_page.TabStop = false;
            this.pB_page.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_page_MouseDown);
            this.pB_page.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_page_MouseMove);
            // 
            // flp_tool
            // 
            this.flp_tool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.flp_tool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.flp_tool.Controls.Add(this.bt_magnify);
            this.flp_tool.Controls.Add(this.bt_shrink);
            this.flp_tool.Controls.Add(this.bt_toLeft);
            this.flp_tool.Controls.Add(this.lbl_pageindex);
            this.flp_tool.Controls.Add(this.bt_toRight);
            this.flp_tool.Controls.Add(this.bt_cut);
            this.flp_tool.Controls.Add(this.bt_ok);
            this.flp_tool.Controls.Add(this.bt_close);
            this.flp_tool.Location = new System.Drawing.Point(171, 499);
            this.flp_tool.Name = "flp_tool";
            this.flp_tool.Size = new System.Drawing.Size(283, 30);
            this.flp_tool.TabIndex = 13;
            // 
            // lbl_pageindex
            // 
            this.lbl_pageindex.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.lbl_pageindex.Location = new System.Drawing.Point(96, 3);
            this.lbl_pageindex.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_pageindex.Name = "lbl_pageindex";
            this.lbl_pageindex.Size = new System.Drawing.Size(58, 25);
            this.lbl_pageindex.TabIndex = 15;
            this.lbl_pageindex.Text = "0/0";
            this.lbl_pageindex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_pic
            // 
            this.panel_pic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_pic.Controls.Add(this.pB_page);
            this.panel_pic.Location = new System.Drawing.Point(0, 40);
            this.panel_pic.Name = "panel_pic";
            this.panel_pic.Size = new System.Drawing.Size(620, 454);
            this.panel_pic.TabIndex = 15;
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.label2);
            this.p_topBar.Controls.Add(this.Btn_close);
            this.p_topBar.Controls.Add(this.bt_fresh);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(620, 40);
            this.p_topBar.TabIndex = 56;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(10, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 35;
            this.label2.Text = "文件预览";
            // 
            // Btn_close
            // 
            this.Btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Btn_close.BackgroundImage = global::BralaRio.Properties.Resources.close;
            this.Btn_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_close.FlatAppearance.BorderSize = 0;
            this.Btn_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.Btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_close.Location = new System.Drawing.Point(597, 8);
            this.Btn_close.Name = "Btn_close";
            this.Btn_close.Size = new System.Drawing.Size(20, 20);
            this.Btn_close.TabIndex = 11;
            this.Btn_close.TabStop = false;
            this.Btn_close.UseVisualStyleBackColor = false;
            this.Btn_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // bt_fresh
            // 
            this.bt_fresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_fresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_fresh.BackgroundImage = global::BralaRio.Properties.Resources.bt_fresh;
            this.bt_fresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_fresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_fresh.FlatAppearance.BorderSize = 0;
            this.bt_fresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.bt_fresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_fresh.Location = new System.Drawing.Point(571, 8);
            this.bt_fresh.Name = "bt_fresh";
            this.bt_fresh.Size = new System.Drawing.Size(20, 20);
            this.bt_fresh.TabIndex = 10;
            this.bt_fresh.TabStop = false;
            this.bt_fresh.UseVisualStyleBackColor = false;
            this.bt_fresh.Click += new System.EventHandler(this.bt_fresh_Click);
            // 
            // PdfResViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.panel_pic);
            this.Controls.Add(this.flp_tool);
            this.Name = "PdfResViewer";
            this.Size = new System.Drawing.Size(620, 530);
            this.ParentChanged += new System.EventHandler(this.PdfResViewer_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pB_page)).EndInit();
            this.flp_tool.ResumeLayout(false);
            panel_pic.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

    }
}
