/*
 * Turns a picked image into a classroom image, and drives the drawing board's left toolbar. Images
 * from the local file dialog or the resource page reach SelectImgCallback, which wraps them in a
 * LessonImgMeta and passes them to loadCourseImgComp_HandleLoadNextImgItemCallBack; that method
 * resizes, saves, compresses and uploads on a BackgroundWorker, then inserts the image or shows an
 * alert. The toolbar handlers share curOperateOtherBotton, curSeletedPenBtn, selectPenColor and
 * the popup forms, hiding each other's popups and resetting button images through
 * SetTargetBtnBackImg. Several click handlers first call JudgeChartEditStatusFirst or
 * JudgeRotateEditStatusFirst, which ask the user to leave chart or rotate editing and cancel the
 * action if refused. Rotate editing is built by initRotateFrm, entered from
 * TransferRotateMetaCallBack and left through the presenter's leave handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using YxBase;
using YxBase.Log;
using BralaRio.Component;
using BralaRio.SynerelApi;
using BralaRio.Properties;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;
using WhiteBoardDll;
using System.Runtime.InteropServices;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using FenvaTix.Core.Classroom;
using FenvaTix.Core;
using BralaRio.View;

namespace BralaRio.View
{
    public partial class DrawBoardMainForm : System.Windows.Forms.UserControl, System.Windows.Forms.IMessageFilter, FenvaTix.Core.Classroom.ClassSessionListener
    {
        /// <summary>
        /// Runs the file and upload work on a BackgroundWorker while an opaque layer covers
        /// panelDraw; the completion handler then either inserts the image or reports the failure.
        /// </summary>
        private void loadCourseImgComp_HandleLoadNextImgItemCallBack(BralaRio.SynerelApi.LessonImgMeta meta)
        {
            // A null meta returns before the overlay is shown, so there is nothing to hide
            // afterwards.
            if (meta == null)
                return;
            // imgurl and errormsg are captured by the DoWork lambda and filled by reference by the
            // upload call.
            string imgurl = "";
            string errormsg = "";
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += (s, r) =>
            {
                // An existing local file path is kept; otherwise a new GUID-named .jpg under the
                // temp root is used, so two images never write the same file.
                if (!File.Exists(meta.m_sLocalSaveFullPath))    //判断本地是否有对应图片
                    meta.m_sLocalSaveFullPath = Path.Combine(BralaRio.UtilityHelper.SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
                // The compressed copy always gets its own new GUID path, separate from the
                // full-size file.
                meta.m_sLocalCompressedSavePath = Path.Combine(BralaRio.UtilityHelper.SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
                // PerfectAnswer images are rendered by the meta and saved to the full path, and
                // Res images save their attached source image when insertImgMeta exists; other
                // types, such as the PdfImg items built by SelectImgCallback, skip this step.
                if (meta.m_eImgType == SynerelApi.LessonImgType.PerfectAnswer)
                {
                    Image img = meta.GetXbAnswerImage(false);
                    FileHelper.SafetySaveImg(img, meta.m_sLocalSaveFullPath);
                }
                else if (meta.m_eImgType == LessonImgType.Res)
                {
                    if (meta.insertImgMeta != null)
                    {
                        FileHelper.SafetySaveImg(meta.insertImgMeta.srcImg, meta.m_sLocalSaveFullPath);
                    }
                }
                // With no attached bitmap the image is loaded through GetImage; if it is still
                // null, Result is set to false, which the completion handler turns into the
                // empty-image toast.
                if (meta.insertImgMeta.srcImg == null)
                    meta.insertImgMeta.srcImg = meta.GetImage();
                if (meta.insertImgMeta.srcImg == null)
                {
                    r.Result = false;
                    return;
                }
                try
                {
                    // The board works out the area the image will take; the source is resized to
                    // it, the old bitmap is disposed and replaced, and targetRect takes the new
                    // width and height.
                    var area = whiteBoard.GenerateImageArea(meta.insertImgMeta);
                    Image newimg = WhiteBoardDll.ImageHelper.ResizeImage(meta.insertImgMeta.srcImg, area);
                    meta.insertImgMeta.srcImg.Dispose();
                    meta.insertImgMeta.srcImg = null;
                    meta.insertImgMeta.srcImg = newimg;
                    meta.insertImgMeta.targetRect.Width = area.Width;
                    meta.insertImgMeta.targetRect.Height = area.Height;
                    meta.insertImgMeta.scaleX = 0;      //scaleX与scaleY为零时，发送到客户端的图片大小采用imgtargetRect.Width与imgtargetRect.Height
                    meta.insertImgMeta.scaleY = 0;
                    // The resized bitmap overwrites the full-size file, and the lossless
                    // compressed copy is the file that gets uploaded.
                    FileHelper.SafetySaveImg(meta.insertImgMeta.srcImg, meta.m_sLocalSaveFullPath);
                    WhiteBoardDll.ImageHelper.LosslessCompressImage(meta.m_sLocalSaveFullPath, meta.m_sLocalCompressedSavePath);
                }
                catch (Exception ex)
                {
                    // If resizing, saving or compressing throws, the current bitmap is saved as it
                    // is and the compressed path is pointed at the full-size file, so the upload
                    // still has a file to send.
                    FileHelper.SafetySaveImg(meta.insertImgMeta.srcImg, meta.m_sLocalSaveFullPath);
                    meta.m_sLocalCompressedSavePath = meta.m_sLocalSaveFullPath;  
                }
                // Records on the image meta whichever path is actually uploaded, compressed or
                // fallback.
                meta.insertImgMeta.imgLocalPath = meta.m_sLocalCompressedSavePath;
                bool b_succ = false;
                // At most three upload attempts; the loop stops at the first success, e.g. fail
                // then succeed gives two calls.
                for (int i = 0; i < 3; i++)
                {
                    if (b_succ)
                        break;
                    b_succ = KsManagerBll.UploadImageAndGetUrl(meta.m_sLocalCompressedSavePath, ref imgurl, ref errormsg);
                }
                // Success needs both a true return and a non-empty URL; otherwise m_sUrl is
                // cleared, which the completion handler reads as a send failure. Result stays null
                // on this path, so the empty-image branch is not taken.
                if (b_succ && !string.IsNullOrEmpty(imgurl))
                {
                    meta.m_sUrl = imgurl;
                    return;
                }
                else
                {
                    meta.m_sUrl = "";
                }
                return;
            };
            bgw.RunWorkerCompleted += (s, r) =>
            {
                // The overlay shown before the worker started is hidden first, whatever the
                // outcome.
                opcmd.HideOpaqueLayer(null);
                // Only an explicit false Result means the image was missing; a null Result goes on
                // to the URL check.
                if (r.Result != null && !(bool)r.Result)
                {
                    ShowToast("图片为空，不能发送到课堂");
                    return;
                }
                else
                {
                    // A non-empty URL means the upload worked and the image goes to
                    // InsertLessonImgData; an empty URL shows a modal alert asking the user to
                    // check the network and retry.
                    if (!string.IsNullOrEmpty(meta.m_sUrl))
                    {
                        InsertLessonImgData(meta);
                        return;
                    }
                    else
                    {
                        //提示发送图片失败
                        FrmAlert frmAlert = new FrmAlert(AlertType.Toast, "发送失败", "请检查网络，稍后重试..");
                        frmAlert.ShowDialog();
                        return;
                    }
                }
            };
            // The overlay with the upload message is put over panelDraw before RunWorkerAsync
            // starts the work.
            opcmd.ShowOpaqueLayer(panelDraw, 150, true, "正在上传图片...");
            bgw.RunWorkerAsync();
        }

        #region 工具栏相关函数
        #region 画笔选择按钮
        /// <summary>
        ///     //  黑笔//红笔//蓝笔//绿笔
        /// </summary>
        /// <returns></returns>
        public Color GetCurrentSelectedPenColor()
        {
            // For btnBlack the cached selectPenColor is returned as it is, because btnBlack_Click
            // keeps it in step with penFlag.
            if (curSeletedPenBtn == btnBlack)
            {
                return selectPenColor;
            }
            // Other buttons are matched by control Name, and the matched color is also stored in
            // selectPenColor; btnEraser maps to Transparent, and anything unmatched returns Black
            // without touching the cache.
            if (curSeletedPenBtn.Name == "BlackPen")
            {
                return selectPenColor = Color.Black;
            }
            else if (curSeletedPenBtn.Name == "RedPen")
            {
                return selectPenColor = Color.Red;
            }
            else if (curSeletedPenBtn.Name == "BluePen")
            {
                return selectPenColor = Color.Blue;
            }
            else if (curSeletedPenBtn.Name == "GreenPen")
            {
                return selectPenColor = Color.FromArgb(255, 0, 255, 0);
            }
            else if (curSeletedPenBtn == btnEraser)
            {
                return selectPenColor = Color.Transparent;
            }
            return Color.Black;
        }
        /// <summary>
        /// Selects the pen: after the mode checks it makes the clicked button current, picks the
        /// color from penFlag, switches the board to line drawing with the previous width and
        /// toggles the pen popup.
        /// </summary>
        private void btnBlack_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // A false result means the user chose to stay in that editing mode, so the pen is not
            // selected.
            if (!JudgeChartEditStatusFirst())
                return;
            if (!JudgeRotateEditStatusFirst())
                return;
            YxLogger.Info("【画板Info】:点击画笔...");
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, "course_skjm_Bhb");
            Button targetBtn = (Button)sender;
            curSeletedPenBtn = targetBtn;            
            #region 图片选择逻辑
            // Color and image are refreshed only when the clicked button is named "btnBlack";
            // penFlag 0 to 3 maps to black, red, blue and green.
            if (curSeletedPenBtn.Name == "btnBlack")
            {
                btnEraser.Image = Resources.橡皮常态;
                if (penFlag == 0)
                {
                    selectPenColor = Color.Black;
                }
                else if (penFlag == 1)
                {
                    selectPenColor = Color.Red;
                }
                else if (penFlag == 2)
                {
                    selectPenColor = Color.Blue;
                }
                else if (penFlag == 3)
                {
                    selectPenColor = Color.FromArgb(255, 0, 255, 0);
                }
                // The button image follows the chosen color, e.g. penFlag 2 gives Blue and the
                // blue selected image.
                if (selectPenColor == Color.Red)
                {
                    btnBlack.Image = Resources.画笔选中红色;
                }
                else if (selectPenColor == Color.FromArgb(255, 0, 255, 0))
                {
                    btnBlack.Image = Resources.画笔选中绿色;
                }
                else if (selectPenColor == Color.Blue)
                {
                    btnBlack.Image = Resources.画笔选中蓝色;
                }
                else if (selectPenColor == Color.Black)
                {
                    btnBlack.Image = Resources.画笔选中黑色;
                }
            }
            #endregion
            // The new Pen keeps the width of lastPenRecord, so changing color does not reset the
            // line thickness.
            lastPenRecord = new Pen(selectPenColor, lastPenRecord.Width);
            whiteBoard.SwitchToDrawLineState(lastPenRecord.Color, lastPenRecord.Width);
            // The chart popup and its button images are reset so that only the pen popup stays
            // open.
            if (mChartToolBarFrm.Visible)
            {
                mChartToolBarFrm.Visible = false;
                btnSelect.Image = Resources.selectDefault;
                btnChart.Image = Resources.nav_icon_tx_default;
            }
            if (frmEraserTool.Visible)
            {
                frmEraserTool.Visible = false;
            }
            // A second click closes the pen popup; otherwise it opens 7 px right of flp_LeftTool
            // and 34 px below the clicked button's top.
            if (frmPenTool.Visible)
            {
                SetFunctionBtnImageToDefault();
                frmPenTool.Visible = false;
            }
            else
            {
                SetFunctionBtnImageToDefault();
                frmPenTool.Visible = true;
                frmPenTool.BringToFront();
                frmPenTool.Location = new Point(flp_LeftTool.Right + 7, targetBtn.Location.Y + 34);
            }
            setLeftPanelStyle(curSeletedPenBtn);
        }

        //画笔按钮获取鼠标进来。显示操作工具
        private void btnBlack_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button targetBtn = (Button)sender;
            #region 图片选择逻辑
            // Hovering opens the pen popup the way a click does, but it never closes it and does
            // not change the pen or its color; the position is taken from btnBlack.
            if (mChartToolBarFrm.Visible)
            {
                mChartToolBarFrm.Visible = false;
                btnSelect.Image = Resources.selectDefault;
                btnChart.Image = Resources.nav_icon_tx_default;
            }
            if (frmEraserTool.Visible)
            {
                frmEraserTool.Visible = false;
            }
            if (!frmPenTool.Visible)
            {
                SetFunctionBtnImageToDefault();
                frmPenTool.Visible = true;
                frmPenTool.BringToFront();
                frmPenTool.Location = new Point(flp_LeftTool.Right + 7, btnBlack.Location.Y + 34);
            }

            #endregion

        }
        #endregion
        #region 按钮样式(图片设置)
        /// <summary>
        /// Status 1 means highlighted and any other value means default, except for btnBlack, which
        /// shows its selected image for any status other than 0; several buttons pick between two
        /// image sets by whether Global.utype is teacher.
        /// </summary>
        public void SetTargetBtnBackImg(Button btn, int status)
        {
            if (btn == btnBlack)
            {
                if(status==0)
                    btn.Image = BralaRio.Properties.Resources.画笔常态黑色;
                else
                    btn.Image = BralaRio.Properties.Resources.画笔选中黑色;
                return;
            }
            if (btn == btnEraser)
            {
                if (status == 1)
                    btn.Image = BralaRio.Properties.Resources.橡皮选中;
                else
                    btn.Image = BralaRio.Properties.Resources.橡皮常态;
                return;
            }
            if (btn == btnSelect)
            {
                if (status == 1)
                    btn.Image = BralaRio.Properties.Resources.selectPressed;
                else
                    btn.Image = BralaRio.Properties.Resources.selectDefault;
                return;
            }
            if (btn == btnUpload)
            {
                if (status == 1)
                    btn.Image = BralaRio.Properties.Resources.nav_icon_wj__selected;
                else
                    btn.Image = BralaRio.Properties.Resources.nav_icon_wj__default;
                return;
            }
            if (btn == btnUploadImg)
            {
                if (status == 1)
                    btn.Image = Global.utype == UserType.teacher? BralaRio.Properties.Resources.nav_icon_zp__selected: BralaRio.Properties.Resources.图片选择_主题二;
                else
                    btn.Image = BralaRio.Properties.Resources.nav_icon_zp__default;
                return;
            }
            if (btn == btnChart)
            {
                if (status == 1)
                    btn.Image = BralaRio.Properties.Resources.nav_icon_tx__selected;
                else
                    btn.Image = BralaRio.Properties.Resources.nav_icon_tx_default;
                return;
            }
            // The btnShieldEye and btn_CourseExtenInfo branches do not return, so the later
            // comparisons still run but cannot match the same button.
            if (btn == btnShieldEye)
            {
                if (status == 1)
                    btn.Image = Global.utype == UserType.teacher? BralaRio.Properties.Resources.护眼模式选中:BralaRio.Properties.Resources.护眼模式选中_主题二;
                else
                    btn.Image = Global.utype == UserType.teacher? BralaRio.Properties.Resources.护眼模式未选: BralaRio.Properties.Resources.护眼模式常规_主题二;

            }
            if (btn == btn_CourseExtenInfo)
            {
                // The details button stays highlighted while mCourseDetaiFrm is visible, even with
                // status 0, so a mouse-leave does not dim it while the detail panel is open.
                if (status == 1||this.mCourseDetaiFrm.Visible)
                    btn.Image = Global.utype == UserType.teacher? BralaRio.Properties.Resources.课堂详情_主题1 : BralaRio.Properties.Resources.详情选中_主题二;
                else
                    btn.Image = Global.utype == UserType.teacher ? BralaRio.Properties.Resources.shangke_icon_xiangqing_disabled : BralaRio.Properties.Resources.详情_主题二;

            }
            // btnClose is updated only for teachers, and its image also reflects
            // TeacherSetMicMute, giving four combinations.
            if (btn == btnClose && Global.utype == UserType.teacher)
            {
                if (status == 1)
                {
                    if (this.TeacherSetMicMute)
                        btn.Image = BralaRio.Properties.Resources.课堂设置静音选中_主题1;
                    else
                        btn.Image = BralaRio.Properties.Resources.课堂设置选中_主题1;
                }
                else
                {
                    if (this.TeacherSetMicMute)
                        btn.Image = BralaRio.Properties.Resources.课堂设置静音_主题1;
                    else
                        btn.Image = BralaRio.Properties.Resources.课堂设置_主题1;
                }
            }
        }

        //恢复为默认图片状态
        private void SetFunctionBtnImageToDefault()
        {
            // Resets only the chart, upload-file and upload-image buttons; the pen, eraser and
            // select images are set by the callers themselves.
            btnChart.Image = Resources.nav_icon_tx_default;
            btnUpload.Image = Resources.nav_icon_wj__default;          
            btnUploadImg.Image = Resources.nav_icon_zp__default;
        }
        #endregion
        #region 图形绘制响应函数
        /// <summary>
        /// Called when a chart is finished: the meta is sent to the class session's whiteboard to
        /// be drawn as a chart, then focus goes back to btnChart.
        /// </summary>
        private void mChartDrawBoardFrm_ChartFinishedCallBack(InsertImageMeta meta)
        {
            #region 发送图形数据
            InsertImageMeta newMeta = meta.Clone();         
            //向服务器发送消息，让其他画板进行该图像的渲染
            classSession.Whiteborad().DrawImage(meta, ImageDrawType.showChart);
            newMeta.Dispose();
            #endregion
            btnChart.Focus();
        }
        #endregion
        #region 快捷图形相关函数
        /// <summary>
        /// The highlight stays while btnChart is the active button recorded in
        /// curOperateOtherBotton; otherwise the default image is restored.
        /// </summary>
        private void btnChart_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btnSelected = (Button)sender;
            if (btnSelected == curOperateOtherBotton)
                return;
            SetTargetBtnBackImg(btnChart, 0);
        }
        /// <summary>
        /// Only rotate mode is checked here; the handler marks btnChart as active, closes the pen,
        /// resource and select popups, and opens the chart toolbar.
        /// </summary>
        private void btnChart_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (!JudgeRotateEditStatusFirst())
                return;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, "course_skjm_Bkjtx");
            YxLogger.Info("【画板Info】:点击快捷图形...");
            HidePicChartShow();
            Button btnSelected = (Button)sender;
            curOperateOtherBotton = btnChart;
            if (frmPenTool.Visible)
            {
                frmPenTool.Visible = false;
                btnSelect.Image = Resources.selectDefault;
            }
            SetFunctionBtnImageToDefault();
            SetTargetBtnBackImg(btnChart, 1);
            mChartToolBarFrm.BringToFront();
            // The toolbar sits at x = 1 with its bottom three btnClose heights above
            // flp_LeftDown's bottom, e.g. bottom 600, height 200, btnClose 40 gives y = 600 - 200
            // - 120 = 280.
            mChartToolBarFrm.Location = new Point(1, flp_LeftDown.Bottom - mChartToolBarFrm.Height - 3 * btnClose.Height);
            mChartToolBarFrm.Visible = true;
			if (_resPage != null && _resPage.Visible)
            {
                _resPage.Visible = false;
            }
            if (this.mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
        }
        /// <summary>
        /// e.Location is relative to the button, so the rectangle at (0,0) is the button's own
        /// bounds; moving outside hides the chart toolbar, moving inside shows and repositions it.
        /// </summary>
        private void btnChart_MouseMove(object sender, MouseEventArgs e)
        {
            Rectangle targetBtnRect = new Rectangle(0, 0, btnChart.Width, btnChart.Height);
            if (!targetBtnRect.Contains(e.Location))
            {
                mChartToolBarFrm.Visible = false;
                return;
            }
            mChartToolBarFrm.Visible = true;
            mChartToolBarFrm.Location = new Point(1, flp_LeftDown.Bottom - mChartToolBarFrm.Height - 3 * btnClose.Height);
            SetTargetBtnBackImg(btnChart, 1);
        }

        /// <summary>
        /// Returns true when not editing a chart; otherwise a yes/no dialog appears, and OK leaves
        /// chart editing through LeaveEdit and lets the action go on, while any other answer
        /// cancels it.
        /// </summary>
        private bool JudgeChartEditStatusFirst()
        {
            if (IsInChartEditStatus)
            {
                FrmAlert alert = new FrmAlert(AlertType.YesOrNo, "退出编辑", "进行其他操作，请先退出发送图形，是否退出发送图形?", "退出", "取消");
                if (alert.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    mChartDrawBoardFrm.LeaveEdit();
                    return true;
                }
                return false;
            }
            return true;
        }
        #endregion
        #region 拖动功能区
        //工具栏拖动相关
        private void flp_LeftTool_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region 视力保护相关函数
        /// <summary>
        /// A left click inside the 25 by 25 square at the top-right corner hides the picture, e.g.
        /// width 300 gives x 275 to 299 and y 0 to 24.
        /// </summary>
        private void picChartShow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int singleWidth = 25;
                Rectangle rect = new Rectangle(picChartShow.Width - singleWidth, 0, singleWidth, singleWidth);
                if (rect.Contains(e.Location))
                {
                    HidePicChartShow();
                }
            }
        }
        #endregion
        #region 操作工具栏按钮响应函数
        private void OtherBtn_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btnSelected = (Button)sender;
            // Every button sharing this handler is highlighted on hover with status 1.
            SetTargetBtnBackImg(btnSelected, 1);
        }

        private void OtherBtn_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btnSelected = (Button)sender;
            //如果按钮正在操作其他页面，则按钮状态不改变
            if (btnSelected == curOperateOtherBotton)
                return;
            // The active button and btnBlack are left alone on leave, since btnBlack's image shows
            // the current pen color.
            if (btnSelected != btnBlack)
                SetTargetBtnBackImg(btnSelected, 0);
        }

        /// <summary>
        /// After the mode checks, other popups are closed and btnUploadImg is highlighted and
        /// marked active for as long as the modal dialogs are open.
        /// </summary>
        private void btnUploadImage_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            LogManager.WriteInfo("【画板Info】:点击本地图片选择发送...");
            if (!JudgeChartEditStatusFirst())
                return;
            if (!JudgeRotateEditStatusFirst())
                return;
			if (_resPage != null && _resPage.Visible)
            {
                _resPage.Visible = false;
            }
            if (this.mChartToolBarFrm != null && mChartToolBarFrm.Visible)
            {
                mChartToolBarFrm.Visible = false;
            }
            if (this.mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            SetFunctionBtnImageToDefault();
            SetTargetBtnBackImg(btnUploadImg, 1);
            curOperateOtherBotton = btnUploadImg;
            OpenFileDialog openImg = new OpenFileDialog();
            openImg.Filter = "JPG|*.jpg|Bmp|*.bmp|PNG|*.png|JPEG|*.jpeg";
            // ShowDialog blocks; on OK a maximised FrmImgSelector shows the chosen file and
            // reports the picked image through SelectImgCallback.
            if (openImg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FrmImgSelector imgSelector = new FrmImgSelector(ImgSelectorMode.Show);
                imgSelector.StartPosition = FormStartPosition.CenterScreen;
                imgSelector.WindowState = FormWindowState.Maximized;
                imgSelector.ImgName = openImg.FileName;
                imgSelector.selectDelegate = SelectImgCallback;
                imgSelector.ShowDialog();
                openImg.Dispose();
            }
            // Runs once the dialogs close, whether the user picked a file or cancelled, clearing
            // the active button and its highlight.
            curOperateOtherBotton = null;
            SetTargetBtnBackImg(btnUploadImg, 0);
        }
        /// <summary>
        ///     选取本地图片回调
        /// </summary>
        /// <param name="selectImg"></param>
        /// <param name="scalex"></param>
        public void SelectImgCallback(Image selectImg, double scalex = 0.6)
        {
            // When called from another thread, the call is marshalled to the UI thread with Invoke
            // and the re-entered call does the work.
            if (this.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(() =>
                {
                    SelectImgCallback(selectImg, scalex);
                });
                this.Invoke(method);
                return;
            }
            // The image is wrapped as a centered, Local PdfImg item; scaleX comes from the
            // argument (0.6 by default) and scaleY is fixed at 0.6. As a PdfImg, it skips the
            // type-specific save step in the upload worker.
            LessonImgMeta metaItem = new LessonImgMeta();
            metaItem.m_eImgType = SynerelApi.LessonImgType.PdfImg;
            InsertImageMeta meta = new InsertImageMeta();
            meta.srcImg = selectImg;
            meta.scaleX = scalex;
            meta.scaleY = 0.6;
            meta.positionType = InsertImagePositionType.center;
            meta.imgType = InsertImageType.Local;
            metaItem.insertImgMeta = meta;
            // From here the image follows the resize, compress and upload path on the background
            // worker.
            loadCourseImgComp_HandleLoadNextImgItemCallBack(metaItem);          
        }
        private void btnUploadFile_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            LogManager.WriteInfo("【画板Info】:点击上传文件...");
            if (!JudgeChartEditStatusFirst())
                return;
            if (!JudgeRotateEditStatusFirst())
                return;

            // Works as a toggle: when the resource page is already open it is hidden, the upload
            // button is reset and the handler returns.
            if (_resPage != null && _resPage.Visible)
            {
                if (_resPage != null)
                {
                    _resPage.Visible = false;
                }
                SetTargetBtnBackImg(btnUpload, 0);
                curOperateOtherBotton = null;
				panel_left.Refresh();
                return;
            }
            SetFunctionBtnImageToDefault();
            curOperateOtherBotton = btnUpload;
            SetTargetBtnBackImg(btnUpload, 1);
            // The resource page is created once, with its three callbacks subscribed, so later
            // openings reuse the same instance without adding the handlers again.
            if (_resPage == null)
            {
                _resPage = new ResourceMain(ResourceMain.OpResourceForm.DrawBoard);
                _resPage.ResourceSelectedCallBack += _resPage_ResourceSelectedCallBack;
                _resPage.CurAreaImageCallBack += _resPage_CurAreaImageCallBack;
                _resPage.LessonImgShowItemSelectedCallBack += _resPage_LessonImgShowItemSelectedCallBack;
                _resPage.Location = new Point(132, 20);
                if (!this.Controls.Contains(_resPage))
                {
                    this.Controls.Add(_resPage);
                }
            }
            // The page is shown above the other controls and the chart and select popups are
            // closed; the statistic is logged only on this opening path.
            _resPage.Visible = true;
            _resPage.BringToFront();
            if (this.mChartToolBarFrm != null && mChartToolBarFrm.Visible)
            {
                mChartToolBarFrm.Visible = false;
            }
            if (this.mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, "course_skjm_Bfszl");
        }
        /// <summary>
        /// An image captured from the resource page goes through SelectImgCallback with its own
        /// scale, and the upload button stops being active.
        /// </summary>
        void _resPage_CurAreaImageCallBack(Image targetImage, double scale = 0.6)
        {
            if (btnAddRes.Visible)
                btnAddRes.Visible = false;
            SelectImgCallback(targetImage, scale);
            SetTargetBtnBackImg(btnUpload, 0);
            curOperateOtherBotton = null;
        }
        void _resPage_ResourceSelectedCallBack(TeacherResource res)
        {
            // Only DOCUMENT resources are handled; RGBimg ones are added to the courseware list as
            // a type 1 CSItem and loaded into loadCourseImgComp, while other documents only reset
            // the button.
            if (res.ResType == ResourceType.DOCUMENT)
            {
                if(res.showMode == ResShowMode.RGBimg)
                {
                    loadCourseImgComp.Visible = true;       //若是RGB资源，则直接打开
                    CSItem cwitem = new CSItem();
                    cwitem.id = res.id;
                    cwitem.type = 1;
                    cwitem.name = res.title;
                    cwitem.resourceUrl = res.url;
                    cwinfo.CourseWaresInfoList.Add(cwitem);
                    loadCourseImgComp.AddResource(res);
                }
                SetTargetBtnBackImg(btnUpload, 0);
                curOperateOtherBotton = null;
            }
        }

        void _resPage_LessonImgShowItemSelectedCallBack(LessonImgShowItem item,object obj)
        {
            if (btnAddRes.Visible)
                btnAddRes.Visible = false;
            // dataItem is recorded only when present, but the item and obj are always passed to
            // loadCourseImgComp.
            if(item.dataItem!=null)
            {
                cwinfo.CourseWaresInfoList.Add(item.dataItem);
            }
            loadCourseImgComp.AddImgShowItem(item,obj);
            SetTargetBtnBackImg(btnUpload, 0);
            curOperateOtherBotton = null;
        }
        #endregion
        #region 圈旋转图相关函数
        private void btnRotate_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // Ignored while the rotate editor is already open; otherwise the board starts
            // selecting a rotate area and the select popup is closed.
            if (isInRotateEditStatus && rotateDrawBoard != null && rotateDrawBoard.Visible)
            {
                return;
            }
            YxLogger.Info("【Info】点击旋转图");
            //这个时候都可以开始发送旋转图
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, "course_skjm_Bfztp");
            this.whiteBoard.BeginToSelectRotateArea();
            if (mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                SetTargetBtnBackImg(btnSelect, 0);
                mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            curOperateOtherBotton = null;
        }

        /// <summary>
        /// Builds the hidden rotate board and its presenter and adds it to panelDish; the handlers
        /// are set here, so this must run before rotate editing can start.
        /// </summary>
        private void initRotateFrm()
        {
            rotateDrawBoard = new RotateDrawBoard();
            rotateDrawBoard.Visible = false;            
            rotateDrawBoardPresenter = new RotateDrawBoardPresenter(rotateDrawBoard);
            rotateDrawBoardPresenter.SetFinishRotateHandler((targetMeta, rotateType) =>
            {
                // The finished rotation is forwarded to the session whiteboard, and is skipped
                // when there is no session or meta.
                if(classSession == null || targetMeta == null)
                    return;
                classSession.Whiteborad().DrawRotate(targetMeta, rotateType);
            });
            rotateDrawBoardPresenter.SetLeaveRotateEidtHandler(() =>
            {
                // Leaving the editor hides the board, clears the active button and images, and
                // resets isInRotateEditStatus so that JudgeRotateEditStatusFirst stops prompting.
                whiteBoard.SetNextFocus();
                rotateDrawBoard.Visible = false;
                curOperateOtherBotton = null;
                SetFunctionBtnImageToDefault();
                isInRotateEditStatus = false;
            });
            panelDish.Controls.Add(rotateDrawBoard);
        }
        private void closeRotateFrm()
        {
            // Clears the presenter's state when both objects exist; the board control itself is
            // kept.
            if (rotateDrawBoard != null && rotateDrawBoardPresenter != null)
            {
                rotateDrawBoardPresenter.ClearAll();
            }
        }
        private void TransferRotateMetaCallBack(DrawMeta meta)
        {
            // A zero-length selection is ignored, e.g. start (10,10) and end (10,10).
            if (meta.startPoint.X == meta.endPoint.X && meta.startPoint.Y == meta.endPoint.Y)
                return;
            // The editor is entered only when the board exists and is hidden: a snapshot of the
            // visible board becomes the background, the rotate meta is loaded and the board is
            // shown above the rest.
            if (rotateDrawBoard != null && !rotateDrawBoard.Visible)
            {
                isInRotateEditStatus = true;
                #region 讲当前画板显示区域生成image  传输至显示组件
                InsertImageMeta meta2 = whiteBoard.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.Default);
                #endregion
                rotateDrawBoardPresenter.ResetBackgroundImage(meta2);
                rotateDrawBoardPresenter.ResetRotateMeta(meta);
                rotateDrawBoard.Visible = true;
                rotateDrawBoard.BringToFront();
                whiteBoard.SetNextFocus();
            }
        }

        private bool JudgeRotateEditStatusFirst()
        {
            // The flag alone is not enough; the rotate board must also be visible. OK cancels the
            // rotation through the presenter and lets the action go on, and any other answer
            // returns false.
            if (isInRotateEditStatus && rotateDrawBoard != null && rotateDrawBoard.Visible)
            {
                FrmAlert alert = new FrmAlert(AlertType.YesOrNo, "退出编辑", "进行其他操作，请先退出发送旋转图形，是否退出发送旋转图形?", "退出", "取消");
                if (alert.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (rotateDrawBoardPresenter != null && rotateDrawBoard != null)
                    {
                        rotateDrawBoardPresenter.doOnCancelRotate();
                    }
                    return true;
                }
                return false;
            }
            // When the editor is not open, any leftover flag is cleared before the action goes on.
            isInRotateEditStatus = false;
            return true;
        }
        #endregion
        #region 锁定黑板操作响应函数
        /// <summary>
        /// Only rotate mode is checked; the board starts selecting a dock area, and the select
        /// popup is closed and its button reset.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (!JudgeRotateEditStatusFirst())
                return;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, "course_skjm_Bsdhb");
            this.whiteBoard.BeginToSelectDockArea();
            if (mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                SetTargetBtnBackImg(btnSelect, 0);
                mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            curOperateOtherBotton = null;
            //随时可以对黑板进行框选操作
            YxLogger.Info("【Info】点击选择区域");
        }
        #endregion
        #region 选择块中隐藏按钮
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            YxLogger.Info("【画板Info】:点击锁定黑板...");
            if (!JudgeChartEditStatusFirst())
                return;
            // Only chart mode is checked; btnSelect becomes the active button and the upload
            // button is reset as well.
            curOperateOtherBotton = btnSelect;
            SetFunctionBtnImageToDefault();
            SetTargetBtnBackImg(btnUpload, 0);
            SetTargetBtnBackImg(btnSelect, 1);
            mToolboxItemSeletecdDrawSelectFrm.Visible = true;
            mToolboxItemSeletecdDrawSelectFrm.BringToFront();
            // The select popup sits four btnClose heights above flp_LeftDown's bottom, one more
            // than the chart toolbar uses.
            mToolboxItemSeletecdDrawSelectFrm.Location = new Point(1, flp_LeftDown.Bottom - mToolboxItemSeletecdDrawSelectFrm.Height - 4 * btnClose.Height);
			if (_resPage != null && _resPage.Visible)
            {
                _resPage.Visible = false;
            }
            if (this.mChartToolBarFrm != null && mChartToolBarFrm.Visible)
            {
                mChartToolBarFrm.Visible = false;
            }
        }

        private void btnSelect_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;
            // Same hover rule as for btnChart: outside the button's own bounds the select popup
            // hides, inside it is shown, repositioned and highlighted.
            Rectangle selectBtnRect = new Rectangle(0, 0, btnSelect.Width, btnSelect.Height);
            if (!selectBtnRect.Contains(e.Location))
            {
                mToolboxItemSeletecdDrawSelectFrm.Visible = false;
                return;
            }
            mToolboxItemSeletecdDrawSelectFrm.Visible = true;
            mToolboxItemSeletecdDrawSelectFrm.Location = new Point(1, flp_LeftDown.Bottom - mToolboxItemSeletecdDrawSelectFrm.Height - 4 * btnClose.Height);
            SetTargetBtnBackImg(btnSelect, 1);
        }
        #endregion
        #endregion
    }
}
