/*
 * Drives several classroom features of the drawing board: the join/leave status toast, opening and
 * closing the session video window, praise and thanks reward animations, and inserting course
 * images onto the whiteboard. Video opens through btnVideo_Click and openSessionVideo and closes
 * through the video window's close event, which stamps closeVideoTime; that stamp throttles
 * reopening for six seconds. A praise or thanks choice from a GifItemToolBar popup is sent to the
 * session with SendGif, animated locally through ShadowGif, and posted to the server on a
 * BackgroundWorker. While a local animation runs, GifSendStatus blocks further clicks. Incoming
 * rewards arrive through ReceivedSyncSendRewardData. Inserted images are numbered by indexItem and
 * tracked by a lazily created TeacherScoreDataManager, whose upload callback sends the question
 * command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Util = BralaRio.UtilityHelper.UtilityMethod;
using BralaRio.UtilityHelper;
using AxWMPLib;
using BralaRio.ValvoLia;
using BralaRio.SynerelApi;
using FenvaTix.Core;
using FenvaTix.Core.Classroom;
using System.ComponentModel;
using BralaRio.Component;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using YxBase.Log;

namespace BralaRio.View
{
    public partial class DrawBoardMainForm : UserControl,IMessageFilter,ClassSessionListener
    {
        /// <summary>
        /// Records the wanted toast visibility in ClassToastVisible;
        /// classToastShadow_VisibleChanged applies it the next time the shadow becomes visible.
        /// </summary>
        private void setClassToastVisible(bool visible)
        {
            this.ClassToastVisible = visible;
        }

        /// <summary>
        /// Keeps the toast and its shadow in step: hiding the shadow always hides the toast, and
        /// showing it lets ClassToastVisible decide for both.
        /// </summary>
        private void classToastShadow_VisibleChanged(object sender, EventArgs e)
        {
            // Hidden shadow: the toast is hidden too and the flag is not consulted.
            if (!classToastShadow.Visible)
            {
                this.classToastFrm.Visible = false;
                return;
            }
            else
            {
                this.classToastFrm.Visible = this.ClassToastVisible;
                // When the flag is false this hides the shadow again, which re-raises this handler
                // and ends in the hidden branch above.
                this.classToastShadow.Visible = this.ClassToastVisible;
            }
        }

        /// <summary>
        /// 进入离开教室
        /// </summary>
        public void ClassJoinLeaveToast(string tip, int seconds = -1)
        {
            // In QA lessons every tip except the teacher or student class-over text is dropped, so
            // join and leave messages never appear there.
            if (Global.g_lessonType == SchedulingLessonType.QALESSON && tip != EnumHelper.GetDescription(SynerelApi.TeacherToastText.TextClassOver) && tip != EnumHelper.GetDescription(SynerelApi.StudentToastText.TextClassOver))
            {
                return;
            }
            // The toast is shown only while both controls exist and the toast form is neither
            // disposing nor disposed; seconds is passed through unchanged, so the default -1
            // reaches ShowToastStr as is.
            if (classToastShadow != null && classToastFrm != null && !classToastFrm.Disposing && !classToastFrm.IsDisposed)
            {
                classToastFrm.ShowToastStr(tip, seconds);
            }
        }

        /// <summary>
        /// Chooses the status toast from two inputs: whether Global.g_startTime is positive and
        /// whether the user is a teacher. A g_startTime of zero or less gives the waiting-for-entry
        /// text; a positive value gives the other-party-left text. Each choice passes -1 as the
        /// duration.
        /// </summary>
        private void UpdateToastStatusWithQos()
        {
            if (Global.g_startTime <= 0)
            {
                if (Global.utype == UserType.teacher)
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextWaitStudentEnterClassroom), -1);
                }
                else
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextWaiteTeacherEnterClassroom), -1);
                }
            }
            else
            {
                if (Global.utype == UserType.teacher)
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudentExitClassroom), -1);
                }
                else
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherExitClassRoom), -1);
                }
            }
        }

        /// <summary>
        /// Marks the clicked button as the current pen button and clears the other-operation
        /// button; the cast throws if the sender is not a Button.
        /// </summary>
        private void btnEraserRect_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button senderBtn = (System.Windows.Forms.Button)sender;
            this.curSeletedPenBtn = senderBtn;
            curOperateOtherBotton = null;
        }

        /// <summary>
        /// Closes any open pen, chart or shield popup and resets the toolbar icons before trying to
        /// open video. These reset steps run even when the throttle below refuses the request.
        /// </summary>
        private void btnVideo_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button handleBtn = (System.Windows.Forms.Button)sender;
            YxLogger.Info(string.Format("【Info】主动点击开启视频"));
            // All three popups are hidden together and their button icons restored, even if only
            // one of them was open.
            if (frmPenTool.Visible || mChartToolBarFrm.Visible || frmShield.Visible)
            {
                frmPenTool.Visible = false;
                mChartToolBarFrm.Visible = false;
                frmShield.Visible = false;
                this.btnSelect.Image = Properties.Resources.selectDefault;
                this.btnChart.Image = Properties.Resources.nav_icon_tx_default;
                this.btnShieldEye.Image = Properties.Resources.护眼模式未选;
            }
            SetFunctionBtnImageToDefault();
            HidePicVideoShow();
            // Refuses reopening within six seconds of the last close stamped by the video window's
            // close event. Example: closed at 10:00:00, a click at 10:00:04 gives 4 < 6 and shows
            // the busy toast; a click at 10:00:07 opens. Math.Abs also refuses when the clock has
            // been set back by less than six seconds.
            if (Math.Abs((System.DateTime.Now - closeVideoTime).TotalSeconds) < 6)
            {
                ShowToast("您操作太频繁啦，请稍后重试");
                return;
            }
            // The action log below is sent after this call whether or not openSessionVideo
            // actually changed anything.
            openSessionVideo();
            BralaRio.ValvoLia.StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Action), "click open video");
        }

        /// <summary>
        /// 初始化ClassDownUserVideoFrm变量
        /// </summary>
        private void initClassUserVideoFrm(ClassSession classSession)
        {
            // Creates the video window once; later calls leave the existing window untouched. It
            // must run before openSessionVideo or closeVideoFrm, which use videoFrm without a null
            // check.
            if (this.videoFrm == null)
            {
                this.videoFrm = new ClassUserVideoFrm(classSession);
                // Places the window 22 pixels in from this control's right edge and 80 pixels from
                // the top, measured with the window's own width.
                this.videoFrm.Location = new Point(this.Width - this.videoFrm.Width-22, 80);
                this.videoFrm.BringToFront();
                this.videoFrm.Owner = this.ParentForm;
                // Show followed by Visible = false creates the owned window but keeps it hidden
                // until openSessionVideo shows it.
                this.videoFrm.Show();
                this.videoFrm.Visible = false;
                // Closing from the window itself stops the session video and stamps
                // closeVideoTime, which btnVideo_Click uses to throttle reopening.
                videoFrm.classVideoClose += new ClassUserVideoFrm.ClassVideoClose((s, e) =>
                {
                    closeVideoFrm();
                    closeVideoTime = System.DateTime.Now;
                });
            }
        }

        private void openSessionVideo()
        {
            // visibleVideoFrm guards the open, so repeated calls while video is shown do nothing
            // and Video().Open() is not called twice.
            if (!this.visibleVideoFrm)
            {
                this.visibleVideoFrm = true;
                this.videoFrm.VisibleVideoFrm(visibleVideoFrm);
                this.videoFrm.Visible = visibleVideoFrm;
                this.classSession.Video().Open();
                YxLogger.Info(string.Format("【Info】开启视频"));
            }
        }

        private void closeVideoFrm()
        {
            // Mirror of openSessionVideo: it acts only while visibleVideoFrm is true, so a second
            // close does nothing. It hides the window before stopping the session video.
            if (this.visibleVideoFrm)
            {
                this.visibleVideoFrm = false;
                this.videoFrm.Visible = false;
                this.classSession.Video().Close();
                this.videoFrm.VisibleVideoFrm(visibleVideoFrm);
                this.videoFrm.Visible = visibleVideoFrm;
            }
        }
        //鼠标点击关闭按钮大图消失
        private void picVideoShow_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left click inside a 150-pixel square at the top-right corner closes the large
            // picture. Example: with a width of 800 the zone covers x 650 to 799 and y 0 to 149.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int iHeight = 150;
                System.Drawing.Rectangle clientRect = new Rectangle(picVideoShow.Width - iHeight, 0, iHeight, iHeight);
                if (clientRect.Contains(e.Location))
                {
                    HidePicVideoShow();
                }
            }
        }

        /// <summary>
        /// Hides the large video picture and also removes it from its parent's controls, so it must
        /// be added to a parent again before it can be shown.
        /// </summary>
        private void HidePicVideoShow()
        {
            this.picVideoShow.Visible = false;
            if (this.picVideoShow.Parent != null)
            {
                this.picVideoShow.Parent.Controls.Remove(this.picVideoShow);
            }
        }

        /// <summary>
        /// status 0 selects the default image and any other value the hover or pressed image. Only
        /// btn_Score gets a different image per state; the praise and thanks buttons get the same
        /// image for both values. Controls other than these three are left unchanged.
        /// </summary>
        public void SetTargetBtnBackImg(Control btn, int status)
        {
            if (btn == this.btn_Praise)
            {
                if (status == 0)
                {
                    btn_Praise.Image = Properties.Resources.表情互动;
                }
                else
                {
                    btn_Praise.Image = Properties.Resources.表情互动;
                }
            }
            else if (btn == this.btn_Thanks)
            {
                if (status == 0)
                {
                    btn_Thanks.Image = Properties.Resources.表情互动;
                }
                else
                {
                    btn_Thanks.Image = Properties.Resources.表情互动;
                }
            }
            else if (btn == this.btn_Score)
            {
                if (status == 0)
                {
                    btn_Score.Image = Properties.Resources.connectclass_img_btn_default;
                }
                else
                {
                    btn_Score.Image = Properties.Resources.connectclass_img_btn_pressed;
                }
            }
        }
        //课堂互动 表扬相关
        private void InitialPraiseRelated()
        {
            // The toolbar's send callback performs the praise, and its popup-visibility callback
            // keeps btn_Praise's image in step with the popup.
            this.praiseGifToolBar = new GifItemToolBar(true, mUserType);

            this.praiseGifToolBar.eventPraiseThanksSelectSendCallBack += new GifItemToolBar.PraiseThanksSelectSendHandle(praiseGifToolBar_eventPraiseThanksSelectSendCallBack);

            this.praiseGifToolBar.dlg_PopupVisibleDelegate += new GifItemToolBar.PopupVisibleDelegate(praiseGifToolBar_dlg_PopupVisibleDelegate);
        }

        /// <summary>
        /// Holds the praise button in its pressed look while the popup is open and restores the
        /// default look when it closes.
        /// </summary>
        private void praiseGifToolBar_dlg_PopupVisibleDelegate(bool visible)
        {
            if (visible)
            {
                SetTargetBtnBackImg(this.btn_Praise, 1);
            }
            else
            {
                SetTargetBtnBackImg(this.btn_Praise, 0);
            }
        }

        /// <summary>
        /// Shows the praise guide to teachers only, and only while QuickToastShowBll says it is
        /// still needed; each showing is then reported back to it.
        /// </summary>
        public void PraiseTeacherGuidShow()
        {
            if (mUserType == BralaRio.SynerelApi.UserType.teacher && BralaRio.UtilityHelper.QuickToastShowBll.IsNeedToShow(BralaRio.UtilityHelper.QuickShowEnum.Praise))
            {
                this.Toast_PraiseGuide.StartShow(this.Toast_PraiseGuide.Location);
                BralaRio.UtilityHelper.QuickToastShowBll.ShowCertainQuickShow(BralaRio.UtilityHelper.QuickShowEnum.Praise, 2);
            }
        }

        /// <summary>
        /// While GifSendStatus is true, which is the two seconds after ShadowGif starts an
        /// animation, the click is logged but opens nothing.
        /// </summary>
        private void btn_Praise_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            LogManager.WriteInfo("【课堂Info】:点击表扬学生...");
            if (!GifSendStatus)
            {
                if (sender == null)
                {
                    return;
                }
                // A statistics event is recorded before the popup opens, at an offset of (5, 30)
                // from the left of the button.
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, BralaRio.ValvoLia.StaticsEvent.course_skjm_Bfsryby.ToString(), false);
                this.praiseGifToolBar.ShowPopupAtLeft(btn_Praise, new Point(5, 30));
            }
        }

        /// <summary>
        /// Starts a local reward animation and opens a two-second window during which GifSendStatus
        /// blocks new praise or thanks clicks. Any animation still showing is closed at once, and a
        /// running timer thread is aborted, so a new reward restarts the window. Failures in this
        /// cleanup are written to the console and do not stop the new animation.
        /// </summary>
        public void ShadowGif(Image rewardgif, string info, Font font, System.Drawing.Color foreColor, System.Drawing.Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz, ShowLocation showlocate = ShowLocation.CenterParent, int showtime = 2)
        {
            try
            {
                if (gifItemMode != null)
                {
                    gifItemMode.CloseShowImmediately();
                }
                if (this.threadShadow.ThreadState == System.Threading.ThreadState.Running)
                {
                    this.threadShadow.Abort();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // The flag is raised before the animation appears; RunThreadCalcPlayTime clears it
            // from the new thread.
            GifSendStatus = true;
            gifItemMode = GifItemMode.ShowItemMode(rewardgif, info, font, foreColor, pageBackGroundColor, sz, gifSz, nameSz, ShowLocation.CenterScreen, 2);
            this.threadShadow = new System.Threading.Thread(RunThreadCalcPlayTime);
            // As a background thread it does not keep the process alive if the application exits
            // during the wait.
            this.threadShadow.IsBackground = true;
            this.threadShadow.Start();
        }

        /// <summary>
        /// Runs on threadShadow: waits two seconds and then clears GifSendStatus. It touches no
        /// controls, so no Invoke is needed.
        /// </summary>
        private void RunThreadCalcPlayTime()
        {
            System.Threading.Thread.Sleep(2 * 1000);
            GifSendStatus = false;
        }

        /// <summary>
        /// Shows the animation for a reward sent by the other side. Calls from other threads are
        /// moved to the UI thread with a blocking Invoke. Students and parents see the praise
        /// images with a credit message; teachers see the thanks images through ShadowGif.
        /// </summary>
        public void ReceivedSyncSendRewardData(BralaRio.UtilityHelper.SyncSendReward sendReawrd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { ReceivedSyncSendRewardData(sendReawrd); }));
                return;
            }
            if (mUserType == SynerelApi.UserType.student || mUserType == UserType.parent)
            {
                // The student branch uses a 16-pixel font where the teacher branches use 18; all
                // sizes are in pixels.
                Font font = new Font("Microsoft YaHei UI", 16, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
                System.Drawing.Color foreColor = System.Drawing.Color.FromArgb(51, 51, 3);
                Size sz = new Size(245, 255);
                Size gifSz = new Size(220, 200);
                Size nameSz = new Size(245, 25);
                Image rewardImg = null;
                // rewardType 1 to 5 pick the five praise images, and any other value falls back to
                // the image for 1.
                switch (sendReawrd.rewardType)
                {
                    case 1:
                        rewardImg = Properties.Resources.学生赞;
                        break;
                    case 2:
                        rewardImg = Properties.Resources.学生666;
                        break;
                    case 3:
                        rewardImg = Properties.Resources.学生棒棒哒;
                        break;
                    case 4:
                        rewardImg = Properties.Resources.学生Perfect;
                        break;
                    case 5:
                        rewardImg = Properties.Resources.学生VeryGood;
                        break;
                    default:
                        rewardImg = Properties.Resources.学生赞;
                        break;
                }
                string info = string.Format("老师表扬了你，奖励你2学分！");
                // This server call runs synchronously on the UI thread, so the animation waits for
                // its reply.
                HttpResponseResult httpResult = SynerelApi.FudaoBeApi.PostAFDTaskOperation(2001);
                // The cast runs before the success check; a null finaleObj gives a null list,
                // which the check below keeps from being read.
                List<TakeOperatioResult> takeOpetationResult = (List<TakeOperatioResult>)httpResult.finaleObj;
                // Only a successful reply changes the text: a first result with rewardNum of 5 or
                // less keeps the credit message, and any other list, including an empty one,
                // switches to the encouragement text. Example: rewardNum 3 keeps the credit text;
                // 6 gives the encouragement. A failed call keeps the credit text set above.
                if (httpResult.CurrentErrorType == HttpErrorType.Sucess && httpResult.finaleObj != null)
                {
                    if (takeOpetationResult.Count != 0 && takeOpetationResult[0].rewardNum <= 5)
                    {
                        info = string.Format("老师表扬了你，奖励你2学分！");
                    }
                    else
                    {
                        info = string.Format("老师表扬了你，要继续努力哦！");
                    }
                }
                // This branch bypasses ShadowGif, so it neither closes a running animation nor
                // sets GifSendStatus.
                BralaRio.View.GifItemMode itemMode = GifItemMode.ShowItemMode(rewardImg, info, font, foreColor, pageBackGroundColor, sz, gifSz, nameSz, ShowLocation.CenterScreen, 2);
            }
            else if (mUserType == SynerelApi.UserType.teacher)
            {
                Font font = new Font("Microsoft YaHei UI", 18, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
                System.Drawing.Color foreColor = System.Drawing.Color.FromArgb(51, 51, 3);
                Size sz = new Size(245, 255);
                Size gifSz = new Size(220, 200);
                Size nameSz = new Size(245, 25);
                Image rewardImg = null;
                // The teacher sees one of four thanks images for rewardType 1 to 4; any other
                // value falls back to the image for 1.
                switch (sendReawrd.rewardType)
                {
                    case 1:
                        rewardImg = Properties.Resources.老师送花;
                        break;
                    case 2:
                        rewardImg = Properties.Resources.老师送心;
                        break;
                    case 3:
                        rewardImg = Properties.Resources.老师太棒了;
                        break;
                    case 4:
                        rewardImg = Properties.Resources.老师谢谢;
                        break;
                    default:
                        rewardImg = Properties.Resources.老师送花;
                        break;
                }
                string info = string.Format("学生向你表示了感谢！");
                ShadowGif(rewardImg, info, font, foreColor, this.pageBackGroundColor, sz, gifSz, nameSz, ShowLocation.CenterScreen, 2);
            }
        }

        /// <summary>
        /// Handles the teacher's choice in the praise popup. A null item is ignored, and calls from
        /// other threads are moved to the UI thread. The reward is sent to the session first,
        /// tagged as coming from the teacher, and then played locally with the praised student's
        /// description. Finally the praise is posted to the server off the UI thread.
        /// </summary>
        private void praiseGifToolBar_eventPraiseThanksSelectSendCallBack(BralaRio.View.GifItemMode gifitem)
        {
            if (gifitem == null)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { praiseGifToolBar_eventPraiseThanksSelectSendCallBack(gifitem); }));
                return;
            }
            BralaRio.UtilityHelper.SyncSendReward sendReawrd = new BralaRio.UtilityHelper.SyncSendReward();
            sendReawrd.sendFrom = WhiteBoardDll.RewardSendRole.teacher;
            sendReawrd.rewardType = gifitem.rewardType;
            // The same rewardType values are used by the receiving side in
            // ReceivedSyncSendRewardData, so both ends pick matching praise images.
            classSession.RichMedia().SendGif(sendReawrd);
            {
                Font font = new Font("Microsoft YaHei UI", 18, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
                System.Drawing.Color foreColor = System.Drawing.Color.FromArgb(51, 51, 3);
                Size sz = new Size(245, 255);
                Size gifSz = new Size(220, 200);
                Size nameSz = new Size(245, 25);
                Image rewardImg = null;
                // Matches the student-side switch in ReceivedSyncSendRewardData, so the teacher
                // sees the same image the student receives.
                switch (sendReawrd.rewardType)
                {
                    case 1:
                        rewardImg = Properties.Resources.学生赞;
                        break;
                    case 2:
                        rewardImg = Properties.Resources.学生666;
                        break;
                    case 3:
                        rewardImg = Properties.Resources.学生棒棒哒;
                        break;
                    case 4:
                        rewardImg = Properties.Resources.学生Perfect;
                        break;
                    case 5:
                        rewardImg = Properties.Resources.学生VeryGood;
                        break;
                    default:
                        rewardImg = Properties.Resources.学生赞;
                        break;
                }
                string info = string.Format("已表扬学生{0}", gifitem.discripition);
                ShadowGif(rewardImg, info, font, foreColor, this.pageBackGroundColor, sz, gifSz, nameSz, ShowLocation.CenterParent, 2);
                AFDSessionIdPraise sessionPraise = new AFDSessionIdPraise();
                sessionPraise.afdSessionId = Global.g_afdId;
                sessionPraise.rewardType = gifitem.rewardType;
                // The praise is posted on a BackgroundWorker so the UI thread does not wait. The
                // session id is read from Global.g_afdId here on the UI thread, before the worker
                // starts.
                System.ComponentModel.BackgroundWorker workPraise = new System.ComponentModel.BackgroundWorker();
                workPraise.DoWork += new System.ComponentModel.DoWorkEventHandler((s, args) =>
                {
                    SynerelApi.TeacherFlatApi.PostAFDSessionIdPraise(sessionPraise);
                });
                workPraise.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The hover look is applied only while the popup is closed, so hovering does not change
        /// the pressed look set by the popup-visibility callback.
        /// </summary>
        private void btn_Praise_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            if (!praiseGifToolBar.PopupVisible)
            {
                SetTargetBtnBackImg(btn, 1);
            }

        }

        /// <summary>
        /// Same rule on leaving: while the popup is open, its visibility callback alone controls
        /// the button image.
        /// </summary>
        private void btn_Praise_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            if (!praiseGifToolBar.PopupVisible)
            {
                SetTargetBtnBackImg(btn, 0);
            }
        }

        //课堂互动 感谢相关
        public void InitialThanks()
        {
            // Sets up the thanks toolbar the same way as the praise toolbar, with its own send and
            // visibility handlers.
            this.thxGiftTolBar = new GifItemToolBar(true, mUserType);
            this.thxGiftTolBar.eventPraiseThanksSelectSendCallBack += new GifItemToolBar.PraiseThanksSelectSendHandle(thxGiftTolBar_eventPraiseThanksSelectSendCallBack);
            this.thxGiftTolBar.dlg_PopupVisibleDelegate += new GifItemToolBar.PopupVisibleDelegate(thxGiftTolBar_dlg_PopupVisibleDelegate);
        }

        private void thxGiftTolBar_dlg_PopupVisibleDelegate(bool visible)
        {
            if (visible)
            {
                SetTargetBtnBackImg(this.btn_Thanks, 1);
            }
            else
            {
                SetTargetBtnBackImg(this.btn_Thanks, 0);
            }
        }

        /// <summary>
        /// Shows the thanks guide to students and parents only, and only while QuickToastShowBll
        /// says it is still needed.
        /// </summary>
        private void ThanksGuidSHow()
        {
            if (mUserType == BralaRio.SynerelApi.UserType.student || mUserType == BralaRio.SynerelApi.UserType.parent)
            {
                if (BralaRio.UtilityHelper.QuickToastShowBll.IsNeedToShow(BralaRio.UtilityHelper.QuickShowEnum.Thanks))
                {
                    this.Toast_ThanksGuide.StartShow(this.Toast_ThanksGuide.Location);
                    BralaRio.UtilityHelper.QuickToastShowBll.ShowCertainQuickShow(BralaRio.UtilityHelper.QuickShowEnum.Thanks, 2);
                }
            }
        }

        private void btn_Thanks_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            YxLogger.Info("【课堂Info】:点击感谢老师...");
            // Blocked during the two-second animation window like the praise button. After a
            // statistics event, a counter of at least 10 shows a modal notice instead of the
            // popup.
            if (!GifSendStatus)
            {
                if (sender == null)
                {
                    return;
                }
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, BralaRio.ValvoLia.StaticsEvent.course_skjm_Bdz.ToString(), false);
                // thanksClickTimes is raised once per thanks actually sent, in
                // thxGiftTolBar_eventPraiseThanksSelectSendCallBack, so ten sent thanks block the
                // eleventh click.
                if (this.thanksClickTimes >= 10)
                {
                    BralaRio.View.FrmAlert alert = new BralaRio.View.FrmAlert(BralaRio.View.AlertType.Yes, "操作提示", "有点频繁哦，下节课再感谢吧~", "", "");
                    alert.ShowDialog();
                }
                else
                {
                    this.thxGiftTolBar.ShowPopupAtLeft(btn_Thanks, new Point(5, 30));
                }
            }
        }

        /// <summary>
        /// Handles the student's thanks choice: the reward is sent tagged as from the student and
        /// shown with the thanks images. It is counted for the ten-thanks limit, and a credit
        /// message is chosen from a synchronous task call. The thanks is then posted to the server
        /// off the UI thread.
        /// </summary>
        private void thxGiftTolBar_eventPraiseThanksSelectSendCallBack(BralaRio.View.GifItemMode gifitem)
        {
            if (gifitem == null)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { thxGiftTolBar_eventPraiseThanksSelectSendCallBack(gifitem); }));
                return;
            }
            BralaRio.UtilityHelper.SyncSendReward sendReawrd = new BralaRio.UtilityHelper.SyncSendReward();
            sendReawrd.sendFrom = WhiteBoardDll.RewardSendRole.student;
            sendReawrd.rewardType = gifitem.rewardType;
            classSession.RichMedia().SendGif(sendReawrd);
            {
                Font font = new Font("Microsoft YaHei UI", 18, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
                System.Drawing.Color foreColor = System.Drawing.Color.FromArgb(51, 51, 3);
                Size sz = new Size(245, 255);
                Size gifSz = new Size(220, 200);
                Size nameSz = new Size(245, 25);
                Image rewardImg = null;
                switch (sendReawrd.rewardType)
                {
                    case 1:
                        rewardImg = Properties.Resources.老师送花;
                        break;
                    case 2:
                        rewardImg = Properties.Resources.老师送心;
                        break;
                    case 3:
                        rewardImg = Properties.Resources.老师太棒了;
                        break;
                    case 4:
                        rewardImg = Properties.Resources.老师谢谢;
                        break;
                    default:
                        rewardImg = Properties.Resources.老师送花;
                        break;
                }
                // The count rises before the server call, so a thanks counts toward the limit even
                // if that call fails.
                thanksClickTimes++;
                // Starts empty, and only a successful reply sets text; a failed call leaves the
                // animation without a caption.
                string info = string.Format("");
                HttpResponseResult httpResult = SynerelApi.FudaoBeApi.PostAFDTaskOperation(2002);
                List<TakeOperatioResult> takeOpetationResult = (List<TakeOperatioResult>)httpResult.finaleObj;
                if (httpResult.CurrentErrorType == HttpErrorType.Sucess && httpResult.finaleObj != null)
                {
                    // Same rule as the praise credit: a first result with rewardNum of 5 or less
                    // gives the credit text, and anything else gives the received text.
                    if (takeOpetationResult.Count != 0 && takeOpetationResult[0].rewardNum <= 5)
                    {
                        info = string.Format("已发出感谢，奖励你2学分！");
                    }
                    else
                    {
                        info = string.Format("老师已收到你的感谢！");
                    }
                }
                ShadowGif(rewardImg, info, font, foreColor, this.pageBackGroundColor, sz, gifSz, nameSz, ShowLocation.CenterParent, 2);
                AFDSessionIdThanks sessionIdThanks = new AFDSessionIdThanks();
                // The session id is read on the UI thread and stored in the request before the
                // background post starts.
                sessionIdThanks.sessionId = Global.getSessionID();
                sessionIdThanks.rewardType = gifitem.rewardType;
                System.ComponentModel.BackgroundWorker workPraise = new System.ComponentModel.BackgroundWorker();
                workPraise.DoWork += new System.ComponentModel.DoWorkEventHandler((s, args) =>
                {
                    SynerelApi.FudaoBeApi.PostAFDSessionIdThanks(sessionIdThanks);
                });
                workPraise.RunWorkerAsync();
            }
        }

        private void btn_Thanks_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            if (!thxGiftTolBar.PopupVisible)
            {
                SetTargetBtnBackImg(btn, 1);
            }

        }

        private void btn_Thanks_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            if (!thxGiftTolBar.PopupVisible)
            {
                SetTargetBtnBackImg(btn, 0);
            }
        }

        #region 图片注释添加
        //老师端推送图片消息给学生端 回调函数，图像绘制在前
        public void InsertLessonImgData(BralaRio.SynerelApi.LessonImgMeta meta)
        {
            // A missing meta or image descriptor is ignored before anything is counted or drawn.
            if (meta == null || meta.insertImgMeta == null)
            {
                return;
            }
            // The height check uses the bottom the image will be drawn at, shifted for the teacher;
            // when it fails, the board shows itself as full and nothing is counted or sent.
            if (!classSession.Whiteborad().CheckSendable(mUserType == SynerelApi.UserType.teacher ? meta.insertImgMeta.targetRect.Bottom + whiteBoard.DrawBottom - meta.insertImgMeta.targetRect.Top : meta.insertImgMeta.targetRect.Bottom))
            {
                this.whiteBoard.ShowFull();
                return;
            }
            // indexItem only rises for images that pass the height check, so numbers count images
            // actually drawn: 1, 2, 3 and so on.
            this.indexItem++;
            // The score manager is created on the first inserted image and reused after that. Its
            // upload callback is wired to GenerateAndSendQuestionCmd, so each finished upload
            // sends a question command to the session.
            if (this._TeacherScoreDateManger == null)
            {
                _TeacherScoreDateManger = new UtilityHelper.TeacherScoreDataManager(mUserType);
                this._TeacherScoreDateManger.ImgUploadDelegateCallBack += new BralaRio.UtilityHelper.TeacherScoreDataManager.ImgUploadDelegate(GenerateAndSendQuestionCmd);
                this._TeacherScoreDateManger.Reset();
            }
            // A score model for the new index is created before the upload starts, and
            // currentScoreIndexMode then refers to it.
            this.currentScoreIndexMode = this._TeacherScoreDateManger.AddNewScoreModel(this.indexItem);
            this._TeacherScoreDateManger.UpLoadInsertImgMeta(meta, this.indexItem, mUserType);
            if (mUserType == SynerelApi.UserType.teacher)
            {
                // On the teacher side, inserting an image adds the score hint for the previous
                // image. Example: inserting image 3 adds the hint for image 2.
                ScoreIndexHintModel lastMeta = this._TeacherScoreDateManger.GetTargetModel(this.indexItem - 1);
                if (lastMeta != null)
                {
                    AddIndexScoreHint(lastMeta.index, UserType.teacher, currentScoreIndexMode, lastMeta);
                }
                AddQuestionDetailFrm(meta, indexItem);
                // Moves the rectangle down by DrawBottom minus Top, so the image starts at the
                // board's current drawing bottom. Example: Top 40 and DrawBottom 600 give an
                // offset of 560 and a new Top of 600. This is the same shift the height check
                // above uses.
                meta.insertImgMeta.targetRect.Offset(0, whiteBoard.DrawBottom - meta.insertImgMeta.targetRect.Top);
                classSession.Whiteborad().DrawImageURL(meta.insertImgMeta, meta.m_sUrl, FenvaTix.Core.Classroom.ImageDrawType.PicCourse);
                this.btn_Score.Visible = true;
                // The score button shows the newest image number, for example "第3张打分" after the
                // third image.
                this.btn_Score.ShowText = string.Format("第{0}张打分", indexItem.ToString());
                // isAlreadyEntered is set at the end of this method, so the score guide can only
                // appear for the first image drawn.
                if (!isAlreadyEntered)
                {
                    PicScoreGuidShow();
                }
                // bAppear makes the important-tip dialog appear at most once, and only for single-
                // or multi-choice questions.
                if (!bAppear && meta.questionObj != null && (meta.questionObj.QuesStyle == QuestionStyle.MULTI_CHOICE || meta.questionObj.QuesStyle == QuestionStyle.SINGLE_CHOICE))
                {
                    FrmImportantTipShow();
                    bAppear = true;
                }
            }
            else
            {
                // Students draw the image at the rectangle as received; the shift to the drawing
                // bottom is applied only on the teacher side.
                classSession.Whiteborad().DrawImageURL(meta.insertImgMeta, meta.m_sUrl, FenvaTix.Core.Classroom.ImageDrawType.PicCourse);
            }
            this.whiteBoard.SetNextFocus();
            isAlreadyEntered = true;
        }

        private void FrmImportantTipShow()
        {
            // Teacher only: shows the tip as a modal dialog while QuickToastShowBll says it is
            // still needed, then reports the showing.
            if (this.mUserType == BralaRio.SynerelApi.UserType.teacher && BralaRio.UtilityHelper.QuickToastShowBll.IsNeedToShow(BralaRio.UtilityHelper.QuickShowEnum.FrmImportantTip))
            {
                this.frmImportantTip.ShowDialog();
                BralaRio.UtilityHelper.QuickToastShowBll.ShowCertainQuickShow(BralaRio.UtilityHelper.QuickShowEnum.FrmImportantTip, 1);
            }
        }

        /// <summary>
        /// Runs as the score manager's upload callback. An empty or missing questionid falls back
        /// to meta.originId.
        /// </summary>
        private void GenerateAndSendQuestionCmd(BralaRio.SynerelApi.LessonImgMeta meta, string questionid = "")
        {
            if (meta == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(questionid))
            {
                questionid = meta.originId;
            }
            if (meta.questionObj != null)
            {
                // Choice questions send their options and answers comma-joined. Example: options
                // A, B and C become "A,B,C". Student answers are always sent empty, and the method
                // returns after sending.
                if (meta.questionObj.QuesStyle == BralaRio.SynerelApi.QuestionStyle.SINGLE_CHOICE || meta.questionObj.QuesStyle == BralaRio.SynerelApi.QuestionStyle.MULTI_CHOICE)
                {
                    BralaRio.UtilityHelper.SyncSendQuestion sendQuestion = new BralaRio.UtilityHelper.SyncSendQuestion();
                    sendQuestion.questionId = questionid;
                    sendQuestion.options = string.Join(",", meta.questionObj.options.ToArray());
                    sendQuestion.answers = string.Join(",", meta.questionObj.answers.ToArray());
                    sendQuestion.stuanswers = "";
                    classSession.RichMedia().SendQuestion(sendQuestion);
                    return;
                }
            }
            // Every other case, including a null questionObj, sends only the id with empty
            // options, answers and student answers.
            BralaRio.UtilityHelper.SyncSendQuestion simpleSendQuestion = new BralaRio.UtilityHelper.SyncSendQuestion();
            simpleSendQuestion.questionId = questionid;
            simpleSendQuestion.options = "";
            simpleSendQuestion.answers = "";
            simpleSendQuestion.stuanswers = "";
            classSession.RichMedia().SendQuestion(simpleSendQuestion);
        }
        #endregion

    }
}
