/*
 * Handles leaving or ending a class on the drawing board control and tears the board down
 * afterwards. The close button leads to ExitClass, which picks a confirmation flow by lesson type
 * and user type. The confirming choice in each flow calls CloseClassShow, sometimes after
 * StartRemark has shown an evaluation dialog. CloseClassShow stops the network-quality timer,
 * starts background uploads, calls ClearAll, detaches the board from its parent, resets shared
 * Global state and closes child forms, so it has to run last. The remaining members cover the
 * course detail panel and its timer, the class duration label, end-of-period tips, pen-to-mouse
 * forwarding and hint pictures.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.UtilityHelper;
using System.ComponentModel;
using System.Collections.Generic;
using BralaRio.SynerelApi;
using System.IO;
using FenvaTix.Core.Classroom;
using BralaRio.Properties;
using System.Linq;
using System.Threading.Tasks;
using BralaRio.ValvoLia;
using YxBase;
using YxBase.Log;

namespace BralaRio.View
{
    public partial class DrawBoardMainForm : UserControl, IMessageFilter, ClassSessionListener
    {
        /// <summary>
        /// Puts the hovered button back to image state 0 unless it is curOperateOtherBotton, the
        /// button in use, which keeps its current image.
        /// </summary>
        private void btnSelect_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button clickedBtn = (Button)sender;
            if (clickedBtn == curOperateOtherBotton)
            {
                return;
            }
            SetTargetBtnBackImg(clickedBtn, 0);
        }

        /// <summary>
        /// Exit flow for question-answer lessons. On confirm, the alert is closed before
        /// StartRemark so the evaluation dialog does not stack on it, then CloseClassShow(true)
        /// ends the class and deletes board images. Cancel does nothing and the modal call simply
        /// returns.
        /// </summary>
        private void CloseQAclass()
        {
            m_alert = new FrmAlert(AlertType.YesOrNo, "提示", "确认要结束本次辅导吗？", "确认结束", "取消");
            m_alert.bt_Close_Visible(false);
            m_alert.YesHandler += delegate (object obj, EventArgs args)
            {
                m_alert.InvokeClose();
                StartRemark();
                CloseClassShow(true);
            };
            m_alert.NoHandler += delegate (object obj, EventArgs args)
            {
            };
            m_alert.ShowDialog();
            m_alert.Close();
        }

        /// <summary>
        /// Used when a teacher leaves before the scheduled periods are used up. Confirming leaves
        /// only temporarily: CloseClassShow(false) keeps the class open for re-entry and skips the
        /// evaluation. The second button reports a problem instead, opening the error feedback form
        /// modally with this board passed in.
        /// </summary>
        private void CloseClassBeforeFiveMinu()
        {
            m_alert = new FrmAlert(AlertType.YesOrNo, "提示", "退出后本节课不会关闭，还可以进入该课堂，确认退出？", "确认", "报错");
            m_alert.bt_Close_Visible(true);
            m_alert.YesHandler += delegate (object obj, EventArgs args)
            {
                CloseClassShow(false);
                YxLogger.Info($"关闭课堂界面...");
                m_alert.InvokeClose();
            };
            m_alert.NoHandler += delegate (object obj, EventArgs args)
            {
                m_alert.InvokeClose();
                YxLogger.Info($"用户选择“报错”...");
                FudaoErrorFeedbackForm errorForm = new FudaoErrorFeedbackForm(this);
                errorForm.ShowDialog();
            };
            m_alert.ShowDialog();
        }

        private void CloseNormalclass()
        {
            if (Global.utype == UserType.teacher)
            {
                // numClass is the number of whole 45-minute periods between the scheduled start
                // and end. The millisecond difference is cast to int and then integer-divided by
                // 2,700,000 (45 × 60 × 1000). For example, a 100-minute slot gives 6,000,000 /
                // 2,700,000 = 2, so the ending dialog appears only once curTotalMinutes reaches
                // 90; before that the temporary-exit dialog is used.
                numClass = (int)TimeHelper.GetTwoTimeDiffMS(Global.g_startNormalTime, Global.g_endNormalTime) / 2700000;
                if (curTotalMinutes >= numClass * 45)
                {
                    // Once full time is reached, the first choice ends the class for good after a
                    // second confirmation, and the second choice leaves temporarily.
                    m_alert = new FrmAlert(AlertType.YesOrNo, "提示", "请选择并确认退出方式", "下课", "短暂退出");
                    m_alert.bt_Close_Visible(true);
                    m_alert.YesHandler += delegate (object obj, EventArgs args)
                    {
                        YxLogger.Info("【画板Info】:老师点击“下课”...");
                        m_alert.InvokeClose();
                        // m_alert is reassigned here, so the inner handlers below, which read the
                        // field, close this second dialog; the first dialog was already closed on
                        // the previous line.
                        m_alert = new FrmAlert(AlertType.YesOrNo, "提示", "选择下课后，本节课将被终止，不能再进入课堂，请确认是否要下课", "确认要下课", "我再想一想");
                        m_alert.bt_Close_Visible(false);
                        m_alert.YesHandler += delegate (object objtmp, EventArgs argstmp)
                        {
                            YxLogger.Info("【画板Info】:老师点击“确认要下课”...");
                            m_alert.InvokeClose();
                            //删除当前课堂
                            AsyncRealEndClass();
                            // The server delete runs in the background, so the evaluation dialog
                            // and local teardown do not wait for it. TeacherRealLeaveRoom has to
                            // be set before CloseClassShow, which passes it to ClearAll to force
                            // image deletion.
                            StartRemark();
                            TeacherRealLeaveRoom = true;
                            CloseClassShow(true);

                            //重置课程结束时间提示和课程结束评价展示状态
                            Global.g_isShowedTip = false;
                            Global.g_isShowedQATip = false;
                        };
                        m_alert.NoHandler += delegate (object objtmp, EventArgs argstmp)
                        {
                            YxLogger.Info("【画板Info】:老师点击“我再想一想”...");
                            m_alert.InvokeClose();
                        };
                        m_alert.ShowDialog();
                    };
                    m_alert.NoHandler += delegate (object obj, EventArgs args)
                    {
                        YxLogger.Info("【画板Info】:老师点击“短暂退出”...");
                        CloseClassShow(false);
                        m_alert.InvokeClose();
                    };
                    m_alert.ShowDialog();
                }
                else
                {
                    CloseClassBeforeFiveMinu();
                }
            }
            else
            {
                // Non-teachers get a single confirmation; confirming shows the evaluation first
                // and then leaves without deleting board images.
                m_alert = new FrmAlert(AlertType.YesOrNo, "提示", "确认退出课堂？", "确认", "取消");
                m_alert.bt_Close_Visible(false);
                m_alert.YesHandler += delegate (object obj, EventArgs args)
                {
                    m_alert.InvokeClose();
                    StartRemark();
                    CloseClassShow(false);
                };
                m_alert.NoHandler += delegate (object obj, EventArgs args)
                {
                    m_alert.InvokeClose();
                };
                m_alert.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes the classroom on the server through a BackgroundWorker so the UI thread is not
        /// blocked. DoWork stores true only for a RES_OK response, and the completed handler shows
        /// a topmost failure toast for any other result. The caller's teardown neither waits for
        /// nor depends on this outcome.
        /// </summary>
        private void AsyncRealEndClass()
        {
            BackgroundWorker endClassWork = new BackgroundWorker();
            endClassWork.DoWork += delegate (object s, DoWorkEventArgs r)
            {
                HttpResponseResult ress = TeacherFlatApi.DeleteClassroom(Global.g_lessonToken);
                if (ress.CurrentErrorType != HttpResponseErrType.RES_OK)
                {
                    r.Result = false;
                    YxLogger.Error("【ERROR】下课失败！");
                    return;
                }
                else
                {
                    r.Result = true;
                    YxLogger.Info("发送下课成功");
                }
            };

            // When the worker is started from the UI thread, BackgroundWorker raises
            // RunWorkerCompleted back on that thread, so the failure toast is created on the UI
            // thread.
            endClassWork.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs e)
            {
                //实际是没有下课成功
                if (!Convert.ToBoolean(e.Result))
                {
                    new FrmAlert(AlertType.Toast, "下课失败", "你目前的下课操作失败", "", "") { TopMost = true }.ShowDialog();
                }
            };


            endClassWork.RunWorkerAsync();
        }

        /// <summary>
        /// Teachers get the settings panel, placed 7 px right of the left toolbar with its bottom
        /// 25 px below the toolbar's bottom; everyone else goes straight to ExitClass.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (Global.utype == UserType.teacher)
            {
                classTeacherSetFrm.Location = new Point(flp_LeftDown.Right + 7, flp_LeftDown.Bottom - classTeacherSetFrm.Height + 25);
                classTeacherSetFrm.Visible = true;
            }
            else
            {
                ExitClass();
            }
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button clickedBtn = (Button)sender;
            if (clickedBtn == curOperateOtherBotton)
            {
                return;
            }
            // Unlike btnSelect_MouseLeave, this resets btnClose itself, whichever button raised
            // the event.
            SetTargetBtnBackImg(btnClose, 0);
        }

        /// <summary>
        /// Entry point for leaving. It does nothing unless isDurationEffective is set, and in local
        /// test mode it stops after the log line. Question-answer lessons and normal or trial
        /// lessons each have their own flow; any other type is only logged. closeAlertNode runs
        /// after the flow returns, which is after the modal dialogs have closed.
        /// </summary>
        private void ExitClass()
        {
            if (!isDurationEffective)
            {
                return;
            }
            YxLogger.Info("【画板Info】:点击退出课堂...");
            if (Global.IsLocalTest)
            {
                return;
            }
            // The statistic is recorded before any dialog, so it is counted even when the user
            // then cancels.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bjslx.ToString());
            if (Global.g_lessonType == SchedulingLessonType.QALESSON)
            {
                CloseQAclass();
            }
            else if (Global.g_lessonType == SchedulingLessonType.NORMALLESSON || Global.g_lessonType == SchedulingLessonType.TRIALLESSON)
            {
                //测试课或正式课退出
                CloseNormalclass();
            }
            else
            {
                YxLogger.Error("【ERROR】关闭课堂,课堂类型错误");
            }
            Global.closeAlertNode();
        }

        /// <summary>
        /// 关闭课堂展示
        /// </summary>
        /// <param name="deleImg"></param>
        public void CloseClassShow(bool deleImg = false)
        {
            // The timer is stopped and disposed first so it does not fire while the controls it
            // feeds are being torn down.
            if (tickTime != null)
            {
                tickTime.Stop();
                tickTime.Dispose();
            }
            // The log upload runs on the thread pool and is not awaited, so closing carries on
            // immediately; the zip path is the log path with .zip appended.
            Task.Run(() =>
            {
                string mesg = string.Format("agora log file upload, mode = {0}", "active close");
                StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Agora), mesg);
                string agora_rtc_log_path_zip = agora_rtc_log_path + ".zip";
                FileHelper.UploadAgoraLog(agora_rtc_log_path, agora_rtc_log_path_zip);
            }
            );
            if (classSession != null)
            {
                classSession.Close();
            }

            if (cwinfo != null)
            {
                // Courseware usage is posted only when the list is non-empty. It runs on its own
                // BackgroundWorker, and its outcome is only written to the console.
                if (cwinfo.CourseWaresInfoList.Count > 0)
                {
                    BackgroundWorker bgw = new BackgroundWorker();
                    bgw.DoWork += delegate (object s, DoWorkEventArgs r)
                    {
                        HttpResponseResult ress = TeacherFlatApi.PostUsedWares(cwinfo);
                        if (ress.CurrentErrorType == HttpResponseErrType.RES_OK)
                        {
                            Console.WriteLine("提交某个连线使用的课件,成功...");
                        }
                        else
                        {
                            Console.WriteLine("提交某个连线使用的课件,失败...");
                        }
                    };
                    bgw.RunWorkerAsync();
                }
            }

            // deleImg is forced to true when the teacher really ended the class, even if the
            // caller passed false.
            ClearAll(deleImg || TeacherRealLeaveRoom);

            //从控件中移除
            if (Global.g_CurDrawBoard != null)
            {
                if (Global.g_CurDrawBoard.Parent != null)
                {
                    Global.g_CurDrawBoard.Parent.Controls.Remove(Global.g_CurDrawBoard);
                }
            }
            // The global board reference is cleared after the board is detached, so later code
            // sees no current board.
            Global.g_CurDrawBoard = null;

            //回收垃圾
            GC.Collect();

            // Shared class state is reset here so the next board does not inherit this class's
            // data, in-class flag or start time.
            Global.CurrentFudaoData = null;
            Global.g_isInClassRooom = false;
            Global.g_startTime = 0;
            if (recoverFrmAlert != null && !recoverFrmAlert.IsDisposed && !recoverFrmAlert.Disposing)
            {
                recoverFrmAlert.Visible = false;
            }

            //关闭时，把课堂的透明度设置为0；
            frmShield_shieldTransparentValueCallBack(0);
            frmShield.Visible = false;
            // Child forms held in fields are closed, disposed and set to null, so a later close
            // pass skips them.
            if (frmShieldEye != null)
            {
                frmShieldEye.Visible = false;
                frmShieldEye.Close();
                frmShieldEye.Dispose();
                frmShieldEye = null;
            }
            if (_resPage != null)
            {
                _resPage.Close();
                _resPage.Dispose();
                _resPage = null;
            }
            if (Global.g_chatRoomFrm != null)
            {
                Global.g_chatRoomFrm.Visible = false;
                Global.g_chatRoomShadow.Visible = false;
                // The shadow outlives the class: drop the handlers SetClassImChatFrm added, so the
                // next class's board does not share it with this board and this chat form.
                Global.g_chatRoomShadow.MouseDown -= this.chatRoomShadow_MouseDown;
                Global.g_chatRoomShadow.MouseMove -= this.chatRoomShadow_MouseMove;
                Global.g_chatRoomShadow.MouseUp -= this.chatRoomShadow_MouseUp;
                Global.g_chatRoomShadow.VisibleChanged -= this.ChatRoomShadow_VisibleChanged;
                Global.g_chatRoomShadow.transferMouseWheelEventCallback -= Global.g_chatRoomFrm.textBoxMouseWheelEventCallback;
                Global.g_chatRoomShadow.transferMouseClickEventCallback -= Global.g_chatRoomFrm.textBoxMouseDownEventCallback;
                Global.g_chatRoomFrm.Dispose();
                Global.g_chatRoomFrm = null;
            }

            closeRotateFrm();
            if (frmEraserArea != null)
            {
                frmEraserArea.Close();
            }

            if (classToastShadow != null)
            {
                classToastShadow.Close();
                classToastFrm.Close();
            }
            // The free-period worker is cancelled and dropped only while it is still running.
            if (bgWorkerFreePeriods != null && bgWorkerFreePeriods.IsBusy)
            {
                bgWorkerFreePeriods.CancelAsync();
                bgWorkerFreePeriods.Dispose();
                bgWorkerFreePeriods = null;
            }
            closeVideoFrm();
            //结束拦截消息
            Application.RemoveMessageFilter(this);
            // The close handler is raised last, after the message filter is removed and the child
            // forms are closed.
            if (CloseNewDrwaBoardMainFormHandler != null)
            {
                CloseNewDrwaBoardMainFormHandler();
            }
        }

        /// <summary>
        /// Returns true only when both pen DLLs sit in the running root directory; ClearAll checks
        /// this before touching the pen helper.
        /// </summary>
        private bool IsRobotDllExist()
        {
            string robotGrpcDllPath = Path.Combine(SysSettingBll.g_AifudaoRunningRootPath, "RobotpenGateway.dll");
            string robotWrapperPath = Path.Combine(SysSettingBll.g_AifudaoRunningRootPath, "RobotUsbWrapper.dll");
            if (File.Exists(robotGrpcDllPath) && File.Exists(robotWrapperPath))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns pen events into mouse input on the board. Data identical to the last event, by
        /// IsSame, is dropped. Disabled and Enable each show a modal toast, and Leave only updates
        /// the stored state. Every other status moves the system cursor to the mapped point and,
        /// for DrawBegin or DrawEnd, sends a left button down or up, so the board receives ordinary
        /// mouse input.
        /// </summary>
        private void Instance_robotPenPostionCallBack(RobotPenPointDataMeta datameta)
        {
            // Width of the button strip left of the canvas; the mapping area is widened by it and
            // the origin is shifted left by it.
            int iTransBtnWidth = 55;
            if (datameta == null)
            {
                return;
            }
            if (curRobotPenPointData != null && curRobotPenPointData.IsSame(datameta))
            {
                return;
            }
            // Falls back to the primary screen's working-area height plus 30 when the board has no
            // parent.
            int iHeight = Screen.PrimaryScreen.WorkingArea.Height + 30;
            if (this.Parent != null)
            {
                iHeight = this.Parent.Height;
            }
            Size sizeDrawBoard = new Size(whiteBoard.RealPageSize.Width + iTransBtnWidth, iHeight);
            if (datameta.ePenStatus == PenStatus.Disabled)
            {
                curRobotPenPointData = datameta;
                FrmAlert toast = new FrmAlert(AlertType.Toast, "罗伯特手写笔-P1", "手写笔不可用", "", "");
                toast.ShowDialog();
            }
            else if (datameta.ePenStatus == PenStatus.Enable)
            {
                curRobotPenPointData = datameta;
                FrmAlert toast = new FrmAlert(AlertType.Toast, "罗伯特手写笔-P1", "手写笔已连接", "", "");
                toast.ShowDialog();
            }
            else if (datameta.ePenStatus != PenStatus.Leave)
            {
                Point canvasLocationPoint = datameta.GetPointToDrawBoard(new Point(-iTransBtnWidth, 0), sizeDrawBoard, ScreenStyle.Horizon);
                Point pointInScreen = this.PointToScreen(canvasLocationPoint);
                Win32.SetCursorPos(pointInScreen.X, pointInScreen.Y);
                if (datameta.ePenStatus == PenStatus.DrawBegin)
                {
                    Win32.mouse_event(Win32.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
                }
                if (datameta.ePenStatus == PenStatus.DrawEnd)
                {
                    Win32.mouse_event(Win32.MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
                }
            }
            // Stored for every status, including Leave, which the branches above do not handle.
            curRobotPenPointData = datameta;
        }

        /// <summary>
        /// 显示出来的画板，可以多次使用，因此把打开的课堂关闭掉
        /// </summary>
        public void ClearAll(bool deleImg = false)
        {
            // Leaves the board reusable: the answer selector is destroyed, the whiteboard is reset
            // (deleImg passes through to Reset), the pen callback is unsubscribed and the course
            // image component is cleared.
            if (ansSelectedComp != null)
            {
                ansSelectedComp.Visible = false;
                ansSelectedComp.Close();
                ansSelectedComp.Dispose();
                ansSelectedComp = null;
            }

            whiteBoard.Reset(deleImg);
            // Any exception from the DLL check or the unsubscribe is swallowed, so a pen problem
            // cannot stop the rest of the reset.
            try
            {
                if (IsRobotDllExist())
                {
                    RobotPenHelper.Instance.robotPenPostionCallBack -= Instance_robotPenPostionCallBack;
                }

            }
            catch
            {

            }
            loadCourseImgComp.ClearAll();

            // The exit-classroom log line is sent only when the chart frame exists, just before
            // that frame is disposed.
            if (mChartDrawBoardFrm != null)
            {
                StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Action), "exit classroom");
                mChartDrawBoardFrm.Dispose();
                mChartDrawBoardFrm = null;
            }
        }

        /// <summary>
        /// Shows the evaluation dialog that matches the lesson and user type. It is modal, so the
        /// caller's teardown waits until it closes. Teachers rate the student after trial and
        /// normal lessons. Others rate the teacher only when the value from classTotalSecond is
        /// above 1200 for a trial lesson or above 2400 for a normal one. In question-answer lessons
        /// only non-teachers get a dialog, and any other lesson type shows nothing.
        /// </summary>
        private void StartRemark()
        {
            Global.closeAlertNode();

            int classTotalMinutes = 0;
            // classTotalMinutes holds classTotalSecond unchanged; the thresholds below are
            // compared against that value.
            classTotalMinutes = classTotalSecond;

            if (Global.g_lessonType == SchedulingLessonType.TRIALLESSON)
            {
                if (mUserType == UserType.teacher)
                {
                    new FrmEvaluateStudent(this) { TopMost = true }.ShowDialog();
                }
                else if (classTotalMinutes > 1200)
                {
                    new FrmStuEvaluateTeacher() { TopMost = true }.ShowDialog();
                }
            }
            else if (Global.g_lessonType == SchedulingLessonType.NORMALLESSON)
            {
                if (mUserType == UserType.teacher)
                {
                    new FrmEvaluateStudent(this) { TopMost = true }.ShowDialog();
                }
                else if (classTotalMinutes > 2400)
                {
                    new FrmStuEvaluateTeacher() { TopMost = true }.ShowDialog();
                }
            }
            else if (Global.g_lessonType == SchedulingLessonType.QALESSON)
            {
                if (mUserType != UserType.teacher)
                {
                    FrmEvaluateTeacher fetp = new FrmEvaluateTeacher();
                    fetp.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shows the course detail panel, first creating it if it is missing or disposed; if
        /// creation fails, nothing else happens. The same click also counts toward revealing the
        /// video button.
        /// </summary>
        private void btn_CourseExtenInfo_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            YxLogger.Info("【画板Info】:点击课程详情...");
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bskxq.ToString());
            if (mCourseDetaiFrm == null || mCourseDetaiFrm.IsDisposed || mCourseDetaiFrm.Disposing)
            {
                if (!CreateCourseDetaiFrm())
                {
                    return;
                }
            }
            SetTargetBtnBackImg(btn_CourseExtenInfo, 1);
            if (!mCourseDetaiFrm.Visible)
            {
                mCourseDetaiFrm.BringToFront();
                mCourseDetaiFrm.BringSkinToFront();
                mCourseDetaiFrm.Visible = true;
            }

            whiteBoard.SetNextFocus();
            #region 课程详情3次点击显示视频按钮
            // Clicks are collected until three timestamps exist, and the check runs on the next
            // click. With clicks at 0, 0.6 and 1.2 s, the fourth click finds 1,200 ms between the
            // first and last stored times, within 2,000 ms, so the video button is enabled. The
            // list is not cleared on success, so later clicks keep the button enabled. A gap over
            // 2,000 ms clears the list and removes the button image.
            if (clickdtlist.Count >= 3)
            {
                double time = TimeHelper.GetTwoTimeDiffMS(clickdtlist[0], clickdtlist[clickdtlist.Count - 1]);
                if (time <= 2000)
                {
                    btnVideo.Visible = true;
                    btnVideo.Image = Resources.课堂视频按钮教师端;
                    btnVideo.Enabled = true;
                    // The video hint picture appears only while QuickToastShowBll reports it still
                    // needs showing.
                    if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.Video))
                    {
                        picVideoShow.Visible = true;
                        QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.Video, 1);
                    }
                }
                else
                {
                    clickdtlist.Clear();
                    btnVideo.Enabled = false;
                    btnVideo.Image = null;
                }
            }
            else
            {
                clickdtlist.Add(DateTime.Now);
                btnVideo.Enabled = false;
                btnVideo.Image = null; ;
            }
            #endregion
        }

        /// <summary>
        /// Hovering inside the button's client rectangle places the detail panel just right of the
        /// left toolbar, lifted by one close-button height, and shows it; moving outside hides it.
        /// </summary>
        private void btn_CourseExtenInfo_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            SetTargetBtnBackImg(btn_CourseExtenInfo, 1);
            Rectangle rt = new Rectangle(0, 0, btn_CourseExtenInfo.Width, btn_CourseExtenInfo.Height);
            if (!rt.Contains(e.Location))
            {
                mCourseDetaiFrm.Visible = false;
            }
            else
            {
                mCourseDetaiFrm.Location = new Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - mCourseDetaiFrm.Height - btnClose.Height);
                mCourseDetaiFrm.Visible = true;
                SetTargetBtnBackImg(btn_CourseExtenInfo, 1);
            }
            whiteBoard.SetNextFocus();
        }

        private void btn_CourseExtenInfo_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button clickedBtn = (Button)sender;
            if (clickedBtn == curOperateOtherBotton)
            {
                return;
            }
            SetTargetBtnBackImg(btn_CourseExtenInfo, 0);
        }

        /// <summary>
        /// Builds the course detail panel as a non-top-level child of this control and wires its
        /// events. The network star thresholds default to 80 and 30 unless the config supplies
        /// netStateLevel. Any exception returns false, and the caller then skips showing the panel.
        /// </summary>
        private bool CreateCourseDetaiFrm()
        {
            int uplv, downlv;
            try
            {
                //创建的时候先设置网络质量的星级评定数11-28
                uplv = 80;
                downlv = 30;
                if (Global.g_BpConfig.netStateLevel != null)
                {
                    uplv = Global.g_BpConfig.netStateLevel.net_state_good;
                    downlv = Global.g_BpConfig.netStateLevel.net_state_ok;
                }
                mCourseDetaiFrm = new CourseDetailForm(uplv, downlv, mUserType);
                mCourseDetaiFrm.SetClassSession(classSession);
                mCourseDetaiFrm.VisibleChanged += mCourseDetaiFrm_VisibleChanged;
                mCourseDetaiFrm.MuteHandle += delegate (bool muteflg)
                {
                    // The mute choice is mirrored to the teacher settings form for teachers and
                    // always stored in TeacherSetMicMute.
                    mute = muteflg;

                    //设置老师端麦克风静音
                    if (Global.utype == UserType.teacher)
                    {
                        classTeacherSetFrm.SetBtn_Mute(muteflg);
                    }
                    TeacherSetMicMute = muteflg;
                    SetTargetBtnBackImg(btnClose, 0);
                };
                //课程详情刷新框架中的时间显示,当网络质量发生变化时通知课程详情界面
                UpdateCourseDetaiFrm += new UpdateCourseDetaiFrmHandler(mCourseDetaiFrm.UpdateCourseDetailDuration);
                //课程详情关闭，让画板展示为主
                mCourseDetaiFrm.CloseHandler += delegate (object sd, EventArgs et)
                {
                    whiteBoard.SetNextFocus();
                };
                mCourseDetaiFrm.TopLevel = false;
                mCourseDetaiFrm.TopMost = true;
                this.Controls.Add(mCourseDetaiFrm);
                mCourseDetaiFrm.Location = new Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - mCourseDetaiFrm.Height - btnClose.Height);
                mCourseDetaiFrm.Visible = false;
                mCourseDetaiFrm.ShowInTaskbar = false;
                mCourseDetaiFrm.SetBasicInfo();
                //定时刷新，每两秒钟一次，动态的变更网络质量的变化，这种方案效果不是特别的好，因为在网络最好的情况下，不知道怎么判定，所以需要利用定时来处理。
                if (tickTime == null)
                {
                    // The timer is created only once and fires every 2,000 ms because AutoReset is
                    // true. System.Timers.Timer raises Elapsed on a thread-pool thread, so
                    // updateNetQuality runs off the UI thread.
                    tickTime = new System.Timers.Timer(2000);
                    tickTime.Elapsed += new System.Timers.ElapsedEventHandler(updateNetQuality);
                    tickTime.AutoReset = true;
                    tickTime.Enabled = true;
                }
                UpdateNetQuality += new UpdateCourseDetailNetQuality(mCourseDetaiFrm.refreshCourseDetailForm);
                tickTime.Start();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void mCourseDetaiFrm_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the current class duration to users other than students and parents, taking the
        /// text from curTotalMinutes. The update goes through Invoke and runs only once the handle
        /// exists. If the label's right edge plus a 28 px margin overflows the parent, the label
        /// moves left. For example, with an 800 px parent and a 200 px label ending at 790, 790 +
        /// 28 &gt; 800, so X becomes 800 - 28 - 200 = 572 and the icon sits just to its left.
        /// </summary>
        private void updateClassTotalTime(int totalSec)
        {
            if (mUserType == UserType.student || mUserType == UserType.parent)
            {
                return;
            }
            if (!lbl_TodayCourseTotalMin.Visible)
            {
                lbl_TodayCourseTotalMin.Visible = true;
            }
            if (!pictureBox_timeIcon.Visible)
            {
                pictureBox_timeIcon.Visible = true;
            }
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    lbl_TodayCourseTotalMin.Text = string.Format("本节课上课时长：{0}分钟", curTotalMinutes);
                    int rightSpace = 28;//每个的上课时长右侧空间是28px
                    if (lbl_TodayCourseTotalMin.Parent != null && lbl_TodayCourseTotalMin.Right + rightSpace > lbl_TodayCourseTotalMin.Parent.Width)
                    {
                        lbl_TodayCourseTotalMin.Location = new Point(lbl_TodayCourseTotalMin.Parent.Width - rightSpace - lbl_TodayCourseTotalMin.Width, lbl_TodayCourseTotalMin.Location.Y);
                        pictureBox_timeIcon.Location = new Point(lbl_TodayCourseTotalMin.Location.X - pictureBox_timeIcon.Width, lbl_TodayCourseTotalMin.Location.Y);
                    }
                }));
            }
        }

        /// <summary>
        /// Fires end-of-period tips once per class for teachers. In lessons other than
        /// question-answer, the free-period query starts when curTotalMinutes equals exactly
        /// numClass × 45, the same 45-minute division used by CloseNormalclass, and the worker is
        /// idle. g_isShowedTip is set only in the completion handler, so IsBusy is what blocks a
        /// second start in the meantime. In question-answer lessons a toast appears at exactly 15
        /// minutes.
        /// </summary>
        private void showEndClassTip(int curTotalMintus)
        {
            int numClass = (int)TimeHelper.GetTwoTimeDiffMS(Global.g_startNormalTime, Global.g_endNormalTime) / 2700000;
            if (Global.g_lessonType != SchedulingLessonType.QALESSON && mUserType == UserType.teacher && !Global.g_isShowedTip)
            {
                if (curTotalMinutes == (numClass * 45) && !bgWorkerFreePeriods.IsBusy)
                {
                    bgWorkerFreePeriods.RunWorkerAsync();
                }
            }
            else if (Global.g_lessonType == SchedulingLessonType.QALESSON && mUserType == UserType.teacher && !Global.g_isShowedQATip && curTotalMinutes == 15)
            {
                string curShowText = EnumHelper.GetDescription(TeacherToastText.TextQA15miniutes);
                ShowToast(curShowText);
                Global.g_isShowedQATip = true;
            }
        }

        /// <summary>
        /// 表示线程内要进行的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetFreePeriods_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sums the student's balance. Bound periods count only when their teacherId matches
            // the current user, while every non-null standard package period counts. A null
            // response or empty lists add 0.
            FreeClassBalance initFCB = TeacherFlatApi.GetStuFreeClassBalance(Global.g_peerId);
            int totalSum = 0;
            if (initFCB != null && initFCB.boundPeriod != null && initFCB.boundPeriod.Count != 0)
            {
                foreach (BoundPeriod bp in initFCB.boundPeriod)
                {
                    if (bp != null && bp.teacherId == Global.g_userId)
                    {
                        totalSum += bp.value;
                    }
                }
            }

            if (initFCB != null && initFCB.standardClassPackagePeriod != null && initFCB.standardClassPackagePeriod.Count != 0)
            {
                foreach (standardClassPackagePeriod scp in initFCB.standardClassPackagePeriod)
                {
                    if (scp != null)
                    {
                        totalSum += scp.value;
                    }
                }
            }
            e.Result = totalSum;
        }

        /// <summary> 
        /// 表示在异步操作完成时发生的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void freePeriodsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A zero total selects one end-of-class message and any other total the second.
            // Setting g_isShowedTip stops showEndClassTip from starting the query again;
            // CloseNormalclass clears it when the class really ends.
            int res = (int)e.Result;//异步线程向主线程传递参数
            if (res == 0)
            {
                ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOver), 5);
            }
            else
            {
                ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOver2), 5);
            }
            Global.g_isShowedTip = true;
        }

        /// <summary>
        /// The text is measured with an 18 px font so the toast can be sized to fit, then shown
        /// centred on the parent.
        /// </summary>
        private void ShowToast(string tip)
        {
            string curShowText = string.Format(tip);
            System.Drawing.Graphics gs = this.CreateGraphics();
            System.Drawing.Font ft = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            System.Drawing.SizeF stF = gs.MeasureString(curShowText, ft);
            ToastShowControl.ShowToast(ToastType.None, curShowText, stF, System.Drawing.Color.FromArgb(100, 0, 0, 0), System.Drawing.Color.Black, null, ShowLocation.CenterParent, 2);
        }

        /// <summary>
        /// Hides the hint picture and also removes it from its parent container.
        /// </summary>
        private void HidePicChartShow()
        {
            picChartShow.Visible = false;
            if (picChartShow.Parent != null)
            {
                picChartShow.Parent.Controls.Remove(picChartShow);
            }
        }

        /// <summary>
        /// Teachers get each hint picture only while QuickToastShowBll says it still needs showing;
        /// everyone else has both hints removed. Positions count up from the toolbar's bottom in
        /// close-button heights. With a bottom of 700 and a height of 50, the chart hint sits at y
        /// 400, the settings hint at 560 and the video hint at 490.
        /// </summary>
        public void ShowPicChartShow()
        {
            if (mUserType == UserType.teacher)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ChartBtn))
                {
                    picChartShow.Location = new Point(1, flp_LeftDown.Bottom - 6 * btnClose.Height);
                    picChartShow.Visible = true;
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ChartBtn, 1);
                }
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.TeacherSet))
                {
                    picSetShow.Location = new Point(1, flp_LeftDown.Bottom - 3 * btnClose.Height + 10);
                    picSetShow.Visible = true;
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.TeacherSet, 1);
                }
            }
            else
            {
                HidePicChartShow();
                HidePicSetShow();
            }

            picVideoShow.Location = new Point(1, flp_LeftDown.Bottom - 4 * btnClose.Height - 10);
        }



        /// <summary>
        /// Creates the eraser width picker, owned by the parent form. Picking a width stores it and
        /// replays a click on btnEraser so the new width takes effect at once.
        /// </summary>
        private void initEraserToolFrm()
        {
            frmEraserTool = new FrmEraserTool();
            frmEraserTool.BringToFront();
            //从画笔界面点击进入打开选择画笔宽度
            frmEraserTool.SetEraserWidthEvent = delegate (int eraserWidth)
            {
                selectEraserWidth = eraserWidth;
                btnEraser_Click(btnEraser, null);
                YxLogger.Info("【画板Info】:橡皮擦宽度：" + selectEraserWidth);
            };
            frmEraserTool.TopLevel = true;
            frmEraserTool.Owner = ParentForm;
        }
    }
}
