/*
 * Reacts to class-session callbacks for the drawing board: recovery of the board's history, class
 * end, token expiry, room state, errors and warnings, the other party leaving or switching video
 * or camera, and audio-quality reports. Most alerts and toasts are shown on the UI thread.
 * Progress updates use Invoke, and the error, warning and camera handlers post themselves back
 * through BeginInvoke. Audio-quality samples are queued under two separate locks and read one per
 * queue on each tick of updateNetQuality, a System.Timers handler. Dispose clears the course image
 * component before it disposes the designer components.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using YxBase.Log;
using FenvaTix.Core;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.CoreApi;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
    /// <summary>
    /// 画板
    /// </summary>
    public partial class DrawBoardMainForm : UserControl, IDisposable, IMessageFilter, ClassSessionListener
    {
        #region ClassSessionListener 实现方法

        /// <summary>
        /// Invoke is synchronous, so the calling thread waits until the alert text changes. The
        /// percentage is truncated to an int: curr 3 and total 8 give 37.5, shown as 37.
        /// </summary>
        public void OnClassSessionSyncProgress(int curr, int total)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                recoverFrmAlert.UpdateMessgage(string.Format("正在恢复本节课画板的历史内容，请稍等...{0}%", (int)(curr * 1.0f / total * 100)));
            }));
            YxLogger.Info(string.Format("【同步画板】进行中..."));
        }

        /// <summary>
        /// Each failed sync costs one retry. While retries remain, the user picks between exiting
        /// and retrying. When the count lands on zero, only an exit choice is offered.
        /// </summary>
        public void OnClassSessionSyncError()
        {
            FrmAlert frmAlert;
            YxLogger.Info(string.Format("【画板同步】错误！"));

            // The exit-only alert appears only when the decrement gives exactly zero. If the count
            // starts at 3, the third error shows it.
            retryRecoverTimes--;
            if (retryRecoverTimes == 0)
            {
                frmAlert = new FrmAlert(AlertType.Yes, "提示", "画板历史内容多次同步失败，无法上课，建议您及时联系跟进老师，对本节课结算做合适处理", "退出课堂");
            }
            else
            {
                frmAlert = new FrmAlert(AlertType.YesOrNo, "提示", "画板历史内容同步失败，请检查当前网络质量", "退出课堂", "继续同步");
            }
            // The sync is stopped before the class view closes, so no further sync callbacks
            // arrive for a form that is closing.
            frmAlert.YesHandler += new EventHandler((obj, args) =>
            {
                classSession.StopSync();
                frmAlert.InvokeClose();
                CloseClassShow(false);
            });
            // Only the YesOrNo alert offers this retry button. RetrySync starts another attempt,
            // and a further failure comes back here with one fewer retry.
            frmAlert.NoHandler += new EventHandler((obj, args) =>
            {
                classSession.RetrySync();
                frmAlert.InvokeClose();
            });
            frmAlert.TopMost = true;
            frmAlert.Show();
        }

        /// <summary>
        /// Setting TeacherRealLeaveRoom here for students and parents makes a later
        /// OnClassSessionOtherLeaveRoom show "class over" instead of "teacher left".
        /// </summary>
        public void OnClassSessionClassFinished()
        {
            //是否时间有效
            isDurationEffective = true;
            otherReallyCorrectJoinClass = false;
            YxLogger.Info(string.Format("【ClassSession】课堂结束"));

            if (this != null)
            {
                if (mUserType == SynerelApi.UserType.student || mUserType == SynerelApi.UserType.parent)
                {
                    TeacherRealLeaveRoom = true;
                    ClassJoinLeaveToast(
                         EnumHelper.GetDescription(StudentToastText.TextClassOver),
                          -1
                  );
                }
            }

        }

        /// <summary>
        /// Acknowledging the reminder re-authenticates the session. It then clears
        /// refreshTokenFrmAlert, which OnClassSessionError checks so that a token-expired error
        /// does not stack a second dialog on an open one.
        /// </summary>
        public void OnClassSessionWillExpire()
        {
            YxBase.Log.YxLogger.Info("【RTC Token】即将过期");
            string title = "温馨提示";
            string message = string.Format("您保持在课堂时间很久了，注意保护眼睛哦！");
            refreshTokenFrmAlert = new FrmAlert(AlertType.Yes, title, message, "我知道了");
            refreshTokenFrmAlert.YesHandler += new EventHandler((sed, args) =>
            {
                refreshTokenFrmAlert.InvokeClose();
                classSession.ReAuth();
                refreshTokenFrmAlert = null;
            });
            refreshTokenFrmAlert.TopMost = true;
            // ShowDialog is modal and blocks the caller until the user presses the button.
            refreshTokenFrmAlert.ShowDialog();
        }

        /// <summary>
        /// roomState.duration is in seconds. Integer division gives the minute count, so 125
        /// seconds gives 2 minutes for showEndClassTip.
        /// </summary>
        public void OnClassSessionRefreshRoomState(RoomStatusResult roomState)
        {
            YxLogger.Info(string.Format("【房间状态】，对方设备信息：{0},本地设备信息:{1}", roomState.otherClientInfo.model.ToString(), roomState.clientInfo.model.ToString()));
            isDurationEffective = true;
            YxLogger.Info(string.Format("【ClassSession】持续时长:{0}", roomState.duration));
            classTotalSecond = roomState.duration;
            curTotalMinutes = roomState.duration / 60; 
            //获取上课时长；
            updateClassTotalTime(classTotalSecond);
            showEndClassTip(curTotalMinutes);
            if (UpdateCourseDetaiFrm != null)
            {
                // The detail callback is passed the current joined flag, which
                // OnClassSessionClassFinished and OnClassSessionOtherLeaveRoom reset to false.
                UpdateCourseDetaiFrm(roomState, otherReallyCorrectJoinClass);
            }

        }

        /// <summary>
        /// The Agora log upload is started on a thread-pool task, so the zipping and upload never
        /// block the UI thread that shows the alert.
        /// </summary>
        public void OnClassSessionError(ClassSessionErrorCode errorCoder, int reason)
        {

            #region show error window
            YxLogger.Error(string.Format("【ERROR】OnClassSessionError,errorCoder:{0}，reason:{1}", errorCoder, reason));

            Task.Run(() => {
                string note = string.Format("agora log file upload, mode = {0}", "class session error");
                StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Agora), note);
                //记录文件上传
                var agoraLogfile = agora_rtc_log_path + ".zip";
                FileHelper.UploadAgoraLog(agora_rtc_log_path, agoraLogfile);
            });

            // When called from a non-UI thread, the method posts itself to the UI thread and the
            // else branch runs there.
            if (this.InvokeRequired)
            {
                MethodInvoker errorInvoker = new MethodInvoker(() =>
                {
                    OnClassSessionError(errorCoder, reason);
                });
                this.BeginInvoke(errorInvoker);
            }
            else
            {
                AlertType type = AlertType.Yes;

                // GetClassErrorDescription picks the alert type through the ref argument. An empty
                // description means the error is only logged and no UI is shown.
                string text = YxErrorCode.GetClassErrorDescription(errorCoder, reason, ref type);
                if (String.IsNullOrEmpty(text))
                {
                    return;
                }

                // Only Toast and Yes are handled, so any other type the lookup returns shows
                // nothing.
                if (type == AlertType.Toast)
                {
                    ShowToast(text);
                }
                else if (type == AlertType.Yes)
                {
                    // For a login from elsewhere, the close button is hidden so the user must
                    // choose "重新登录". That closes the class and raises
                    // KickOutNewDrwaBoardMainFormHandler for the owner to react.
                    if (errorCoder == ClassSessionErrorCode.Session_Error_Other_Login)
                    {

                        FrmAlert frmAlert = new FrmAlert(AlertType.Yes, "提示", text, "重新登录");
                        frmAlert.bt_Close_Visible(false);
                        frmAlert.YesHandler += new EventHandler((object sender, EventArgs args) =>
                        {
                            frmAlert.InvokeClose();
                            CloseClassShow(false);
                            if (KickOutNewDrwaBoardMainFormHandler != null) { KickOutNewDrwaBoardMainFormHandler.Invoke(); }
                        });
                        frmAlert.TopMost = true;
                        frmAlert.ShowDialog();
                    }
                    else if (errorCoder == ClassSessionErrorCode.Session_Error_Token_Expired)
                    {
                        // A token-expired error reuses the expiry reminder, whose button
                        // re-authenticates. The null check avoids opening it twice.
                        if (refreshTokenFrmAlert == null)
                        {
                            OnClassSessionWillExpire();
                        }
                    }
                    else
                    {
                        // Any other Yes-type error forces leaving the class. The close button is
                        // hidden, so the dialog can only end through "退出课堂".
                        FrmAlert frmAlert = new FrmAlert(AlertType.Yes, "提示", text, "退出课堂");
                        frmAlert.bt_Close_Visible(false);
                        frmAlert.YesHandler += new EventHandler((object obj, EventArgs args) =>
                        {
                            frmAlert.InvokeClose();
                            CloseClassShow(false);
                        });
                        frmAlert.TopMost = true;
                        frmAlert.ShowDialog();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// The toast depends on whether the teacher is known to have ended the class and on the
        /// local role. A QA lesson adds a class-over toast after that. The remote video window is
        /// always closed at the end.
        /// </summary>
        public void OnClassSessionOtherLeaveRoom()
        {
            otherReallyCorrectJoinClass = false;
            // If the class did not end normally, the toast names who left. Students then see
            // "teacher left" and teachers see "student left".
            if (false == TeacherRealLeaveRoom)
            {
                if (Global.utype == SynerelApi.UserType.teacher)
                {
                    ClassJoinLeaveToast(
                          EnumHelper.GetDescription(TeacherToastText.TextStudentExitClassroom),
                          -1
                  );

                }
                else
                {
                    ClassJoinLeaveToast(
                          EnumHelper.GetDescription(StudentToastText.TextTeacherExitClassRoom),
                          -1
                  );

                }
            }
            else
            {
                if (Global.utype != SynerelApi.UserType.teacher)
                {
                    ClassJoinLeaveToast(
                         EnumHelper.GetDescription(StudentToastText.TextClassOver),
                          -1
                  );
                }
            }
            // In a QA lesson, the other party leaving also means the class is over, so a second
            // toast follows the one above.
            if (Global.g_lessonType == SchedulingLessonType.QALESSON)
            {
                if (Global.utype == SynerelApi.UserType.teacher)
                {
                    ClassJoinLeaveToast(
                       EnumHelper.GetDescription(TeacherToastText.TextClassOver),
                        -1
                );
                }
                else
                {
                    ClassJoinLeaveToast(
                       EnumHelper.GetDescription(StudentToastText.TextClassOver),
                        -1
                );
                }
            }
            closeVideoFrm();
        }

        /// <summary>
        /// The remote video window is opened or closed to match the other party's video state.
        /// </summary>
        public void OnClassSessionOtherEnableVideo(bool enable)
        {
            if (enable)
            {
                openSessionVideo();
            }
            else
            {
                closeVideoFrm();
            }
        }

        public void OnClassSessionOtherEnableCamera(bool enable)
        {
            YxLogger.Info(String.Format("对方开启摄像头:{0}", enable));
            String text;
            // The handler re-posts itself to the UI thread and returns, so the toast and cover
            // change run only there.
            if (InvokeRequired)
            {
                MethodInvoker cameraInvoker = new MethodInvoker(() =>
                {
                    OnClassSessionOtherEnableCamera(enable);
                });
                BeginInvoke(cameraInvoker);
                return;
            }

            if (enable)
            {
                text = "对方开启了摄像头";
            }
            else
            {
                text = "对方关闭了摄像头";
            }

            ShowToast(text);

            if (videoFrm != null)
            {
                // The remote cover is shown while the other party's camera is off.
                videoFrm.SetRemoteCover(!enable);
            }
        }

        /// <summary>
        /// Producer side of the local quality queue. Each enqueue is locked because
        /// updateNetQuality dequeues on a timer thread.
        /// </summary>
        public void OnClassSessionLocalAudioQuality(AudioQuality quality)
        {
            lock (lockmyQueue)
            {
                myQualityQueue.Enqueue(quality);
            }
        }
        public void OnClassSessionRemoteAudioQuality(AudioQuality quality)
        {
            lock (lockotherQueue)
            {
                otherQualityQueue.Enqueue(quality);
            }
        }

        /// <summary>
        /// Reads the count inside the same lock the producers use.
        /// </summary>
        private int getQueueCount(Queue<AudioQuality> queue, object lockobject)
        {
            int n = 0;
            lock (lockobject)
            {
                n = queue.Count;
            }
            return n;
        }
        /// <summary>
        /// An empty queue yields Default instead of throwing on Dequeue. Otherwise one sample is
        /// taken and converted to NetAudioQuality.
        /// </summary>
        private ClassRoom.NetQuality.NetAudioQuality getQueueElm(Queue<AudioQuality> queue, object lockobject)
        {
            if (getQueueCount(queue, lockobject) > 0)
            {
                lock (lockobject)
                {
                   return ClassRoom.NetQuality.AudioQuality2NetQuality(queue.Dequeue());
                }
            }
            else { return ClassRoom.NetQuality.NetAudioQuality.Default; }
            
        }

        /// <summary>
        /// Each tick consumes at most one sample per queue. The initial Good values are always
        /// replaced by getQueueElm's result.
        /// </summary>
        private void updateNetQuality(object sender, System.Timers.ElapsedEventArgs e)
        {
            ClassRoom.NetQuality.NetAudioQuality myNetQuality = ClassRoom.NetQuality.NetAudioQuality.Good;
            ClassRoom.NetQuality.NetAudioQuality otherNetQuality = ClassRoom.NetQuality.NetAudioQuality.Good;

            myNetQuality = getQueueElm(myQualityQueue, lockmyQueue);
            otherNetQuality = getQueueElm(otherQualityQueue, lockotherQueue);

            if (UpdateNetQuality != null)
            {
                float myNetQualityFloat = 0;
                float otherNetQualityFloat = 0;
                myNetQualityFloat = ClassRoom.NetQuality.enum2Float(myNetQuality);
                otherNetQualityFloat = ClassRoom.NetQuality.enum2Float(otherNetQuality);
                // The arguments are ordered by role so the teacher's quality always comes first.
                // The teacher passes its own value first, and students and parents pass the other
                // side's value first.
                if (mUserType == SynerelApi.UserType.teacher)
                {
                    UpdateNetQuality(myNetQualityFloat, otherNetQualityFloat);

                }
                else
                {
                    UpdateNetQuality(otherNetQualityFloat, myNetQualityFloat);
                }
            }
            
        }


        /// <summary>
        /// Warnings are always logged. Only those whose description maps to a Toast reach the user,
        /// and everything else is silent.
        /// </summary>
        public void OnClassSessionWarning(ClassSessionWarningCode errorCoder, int reason)
        {
            YxLogger.Error(string.Format("【ERROR】OnClassSessionWarning,errorCoder:{0},reasom:{1}", errorCoder, reason));

            if (this.InvokeRequired)
            {
                MethodInvoker warningInvoker = new MethodInvoker(() =>
                {
                    OnClassSessionWarning(errorCoder, reason);
                });
                this.BeginInvoke(warningInvoker);
            }
            else
            {
                AlertType type = AlertType.Yes;

                string text = YxErrorCode.ClassVideoErrorCode(errorCoder, reason, ref type);

                if (String.IsNullOrEmpty(text))
                {
                    return;
                }
                if (type == AlertType.Toast)
                {
                    ShowToast(text);
                }

            }
        }


        #endregion

        /// <summary>
        /// loadCourseImgComp.ClearAll runs whether or not disposing is true, so it is also called
        /// on a finalizer-driven dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            loadCourseImgComp.ClearAll();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
