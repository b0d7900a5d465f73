/*
 * Turns call-start and question-session failure codes into modal alert dialogs, plus a fixed alert
 * for when another device logs into the same account. Each Show method picks an
 * underscore-separated title_message_button string for the code and hands it to ShowErrorFrm.
 * ShowErrorFrm splits that string, puts the numeric reason into the message and opens an FrmAlert
 * on its own background thread. The re-login paths run a callback from the dialog's Yes button on
 * that same dialog thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenvaTix.Core;

namespace BralaRio.View
{
   public class ClientErrorHint
    {
       /// <summary>
       /// Parameterless callback that ShowErrorFrm runs only when the Yes button is clicked on an
       /// InvalidCookie alert.
       /// </summary>
       public delegate void InvalidCookieDelegate();

       /// <summary>
       /// Codes with no case here leave the description empty, so ShowErrorFrm shows no dialog for
       /// them. The handler matters only for InvalidCookie.
       /// </summary>
       public static void ShowClassCallStartErrorFrm(ClassCallStartErrorCode errorCode, int reason, InvalidCookieDelegate handler = null)
        {
            string errorDescription = "";

            switch (errorCode)
            {
                case ClassCallStartErrorCode.NetError:
                    errorDescription = "提示_网络异常（code），请检查网络后重试_知道了";
                    break;

                case ClassCallStartErrorCode.InvalidCookie:
                    errorDescription = "提示_登录状态失效，请重新登录后上课_重新登录";
                    break;

                case ClassCallStartErrorCode.ClassAlreadyOver:
                    errorDescription = "提示_该课已结束（code），不可以再次进入该课堂_知道了";
                    break;

                case ClassCallStartErrorCode.OtherError:
                    errorDescription = "提示_进入课堂失败（code），请稍后重试_知道了";
                    break;

                // Uses the same text as ClassAlreadyOver, so both codes look the same to the user.
                case ClassCallStartErrorCode.WaiJiaoClassAlreadyOver:
                    errorDescription = "提示_该课已结束（code），不可以再次进入该课堂_知道了";
                    break;

                case ClassCallStartErrorCode.ClassIdError:
                    errorDescription = "提示_该课不存在，请刷新课程表重试_知道了";
                    break;

                case ClassCallStartErrorCode.NoneOfClassTime:
                    errorDescription = "提示_不在上课时间内，不可以进入课堂_知道了";
                    break;

                case ClassCallStartErrorCode.MyAccountIsDisabled:
                    errorDescription = "提示_您的账户被禁用，不能进入课堂，请联系您的跟进人_知道了";
                    break;

                case ClassCallStartErrorCode.TeacherAccountIsDisabled:
                    errorDescription = "提示_老师账户被禁用，本节课不能进入课堂，请联系您的跟进人_知道了";
                    break;

                case ClassCallStartErrorCode.RelationIsAbnormal:
                    errorDescription = "提示_您还未和对方绑定上课关系，请联系学生跟进人绑定关系_知道了";
                    break;

                case ClassCallStartErrorCode.ReqTimeOut:
                    errorDescription = "提示_进入课堂超时，请稍后重试_知道了";
                    break;
                case ClassCallStartErrorCode.OldToNew:
                    errorDescription = "提示_该课堂是旧系统课堂，进入新系统课堂您需要联系您的学管师_知道了";
                    break;
                default: break;
            }

            ShowErrorFrm(errorDescription, errorCode, reason, handler);
        }

        /// <summary>
        /// Unlike the class-start variant, unknown codes fall to a default that shows the generic
        /// failure text, so this method opens a dialog for any code. No re-login handler is passed
        /// on.
        /// </summary>
        public static void ShowQACallErrorFrm(ClassCallStartErrorCode errorCode, int reason)
        {
            string errorDescription = "";

            switch (errorCode)
            {
                case ClassCallStartErrorCode.ReqError:
                    errorDescription = "提示_发起答疑失败（code），请稍后重试_知道了";
                    break;

                case ClassCallStartErrorCode.QAMyAccountIsDisabled:
                    errorDescription = "提示_您的账户被禁用，不能发起答疑，请联系您的跟进人_知道了";
                    break;

                case ClassCallStartErrorCode.QATeacherAccountIsDisabled:
                    errorDescription = "提示_老师账户被禁用，请更换老师答疑_知道了";
                    break;

                case ClassCallStartErrorCode.QANoneOfClassTime:
                    errorDescription = "提示_老师即将上课，请更换老师答疑_知道了";
                    break;

                case ClassCallStartErrorCode.InClass:
                    errorDescription = "提示_您已在老师名下排课，请在课表上课_知道了";
                    break;

                case ClassCallStartErrorCode.CoinIsNotEnough:
                    errorDescription = "提示_您的答疑豆不足，不能发起答疑_知道了";
                    break;

                case ClassCallStartErrorCode.TeacherOffline:
                    errorDescription = "提示_老师不在线，请更换老师答疑_知道了";
                    break;

                case ClassCallStartErrorCode.NoResponse:
                    errorDescription = "提示_老师无应答，请更换老师答疑_知道了";
                    break;

                case ClassCallStartErrorCode.TeacherRefuse:
                    errorDescription = "提示_老师拒绝了您的答疑，请更换老师答疑_知道了";
                    break;

                // Same text as ReqError, which keeps the error from being dropped when a code has
                // no case here.
                default:
                    errorDescription = "提示_发起答疑失败（code），请稍后重试_知道了";
                    break;
            }

            ShowErrorFrm(errorDescription, errorCode, reason);
        }

        /// <summary>
        /// OtherError, ClassAlreadyOver and any unlisted code all share one message. Only
        /// StudentQAIsCanceled has its own text.
        /// </summary>
        public static void ShowAcceptQACallErrorFrm(ClassCallStartErrorCode errorCode, int reason)
        {
            string errorDescription = "";
            switch (errorCode)
            {
                case ClassCallStartErrorCode.OtherError:
                    errorDescription = "提示_接收答疑失败（code），请让学生重新发起答疑_知道了";
                    break;

                case ClassCallStartErrorCode.ClassAlreadyOver:
                    errorDescription = "提示_接收答疑失败（code），请让学生重新发起答疑_知道了";
                    break;

                case ClassCallStartErrorCode.StudentQAIsCanceled:
                    errorDescription = "提示_学生取消了答疑_知道了";
                    break;

                default:
                    errorDescription = "提示_接收答疑失败（code），请让学生重新发起答疑_知道了";
                    break;
            }

            ShowErrorFrm(errorDescription, errorCode, reason);
        }

        /// <summary>
        /// The description must split on '_' into exactly three parts: title, message and button
        /// text. Any other count, including an empty string (one part) or text with extra
        /// underscores, shows nothing and gives no error.
        /// </summary>
        public static void ShowErrorFrm(string errorDescription, ClassCallStartErrorCode errorCode, int reason, InvalidCookieDelegate handler = null)
        {
            string frmTitle = "";
            string frmMessage = "";
            string buttonText = "";

            List<string> descList = errorDescription.Split('_').ToList();
            if (descList != null && descList.Count == 3)
            {
                frmTitle = descList[0];
                frmMessage = descList[1];
                buttonText = descList[2];

                // Replace changes every occurrence of "code". For example, a reason of 1002 turns
                // "（code）" into "（1002）". Messages without the placeholder drop the reason.
                if (frmMessage.Contains("code"))
                {
                    frmMessage = frmMessage.Replace("code", reason.ToString());
                }
                // The dialog opens on a new background thread, so the caller is not blocked. Its
                // ShowDialog loop runs on that thread, and being a background thread, it does not
                // keep the process alive on exit.
                new Thread(
                    new ThreadStart(delegate()
                        {
                            FrmAlert frmErrorHint = new FrmAlert(AlertType.Yes, frmTitle, frmMessage, buttonText);
                            // The handler runs on this dialog thread, not the caller's thread. Any
                            // UI it touches on other forms has to allow for that.
                            frmErrorHint.YesHandler += (sender, args) =>
                                {
                                    // Other error codes share this Yes handler, but clicking it
                                    // only closes the dialog.
                                    if (errorCode == ClassCallStartErrorCode.InvalidCookie)
                                    {
                                        if (handler != null)
                                        {
                                            handler();
                                        }
                                    }
                                };
                            // TopMost keeps the alert above the main window even though it has no
                            // owner form.
                            frmErrorHint.TopMost = true;
                            frmErrorHint.ShowDialog();
                        })) { IsBackground = true }.Start();
            }
        }

        //弹出提示框，设备被挤
        public static void ShowDeviceKickoutFrm()
        {
            // The title, message and button text are fixed here rather than passed through
            // ShowErrorFrm, so there is no split and no reason substitution.
            string frmTitle = "提示";
            string frmMessage = "其他设备登录了您的账号，如不是本人操作，请重置密码后重新登录";
            string buttonText = "重新登录";
            // Uses the same background-thread modal pattern as ShowErrorFrm, so the caller returns
            // at once.
            new Thread(
              new ThreadStart(delegate()
              {
                  FrmAlert frmErrorHint = new FrmAlert(AlertType.Yes, frmTitle, frmMessage, buttonText);
                  frmErrorHint.YesHandler += (sender, args) =>
                  {
                      // Global.g_frmMain may be null, and then the Yes click only closes the
                      // alert.
                      if (Global.g_frmMain != null)
                      {
                          // isLogout is set before CloseOrReconnect runs, so the flag is already
                          // in place during that call. Both run on the alert's thread.
                          Global.g_frmMain.isLogout = true;
                          Global.g_frmMain.CloseOrReconnect();
                      }
                  };
                  frmErrorHint.TopMost = true;
                  frmErrorHint.ShowDialog();
              })) { IsBackground = true }.Start();
        }

    }
}
