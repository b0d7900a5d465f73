/*
 * Runs a device-check dialog: a start page, a waiting countdown, a detecting page, a question
 * about whether the user heard their own voice, a report of audio and network quality, two advice
 * pages, and an error page. Most Show methods toggle the same set of docked panels inside
 * panel_deviceDetect, then resize that panel and the form to the sum of the visible parts'
 * heights, so the window shrinks to fit each page. Button clicks mostly raise events outward and
 * leave the caller to pick the next Show method. circleTiming is shared across pages: the waiting
 * and detecting pages start it, the report and error pages stop it or switch it to error, and its
 * two events are forwarded outward.
 */
#region

using System;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

#endregion

namespace BralaRio.View
{
    public partial class DeviceDetection : CCWin.CCSkinMain, IDetector
    {
        //确认按钮点击事件委托
        public event DetectorSureHanlder DetectorSureEvent;
        //退出按钮点击事件委托
        public event DetectorExitHandler DetectorExitEvent;
        //开始检测按钮点击事件委托
        public event DetectorStartHandler DetectorStartEvent;
        //检测报告界面按钮点击事件委托
        public event DetectorReportHandler DetectorReportEvent;
        // 建议界面点击返回事件委托
        public event DetectorReturnHandler DetectorReturnEvent;
        // 计时结束事件委托
        public event TickFinishHandler TickFinishEvent;
        // 等待麦克风输入超时事件委托
        public event WaitTimeoutHandler WaitTimeoutEvent;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DeviceDetection(DetectSite site)
        {
            // InitializeComponent has to run before ColorInit, because it creates every control
            // that ColorInit recolors.
            InitializeComponent();
            // With ControlBox also off, the form has no visible close control, so the page buttons
            // are the way out.
            btn_close.Visible = false;
            // Applies the theme colors and chooses btn_sure's caption from the site.
            ColorInit(site);
            // 计时更新倒计时，计时到结束时处理事件一同上抛出去
            circleTiming.FinishTickEvent += CircleTiming_FinishTickEvent;

            // 等待麦克风输入信息是否发送到了服务器的等待时间被用完以后，界面按钮置灰
            circleTiming.WaitTimeOutEvent += CircleTiming_WaitTimeOutEvent;
        }

        //设置开始检测界面显示
        public void ShowStartDetectPage()
        {
            lbl_title.Text = "设备检测";
            panel_deviceDetect.Visible = true;
            panel_networkAbnormal.Visible = false;
            panel_audioAbnormal.Visible = false;
            panel_deviceDetect.BringToFront();
            lbl_userHint.Text = "戴上耳机调整音量，点击开始检测对着麦克风讲话";
            panel_result.Visible = false;
            panel_voice.Visible = false;
            panel_detecting.Visible = false;
            panel_start.Visible = true;
            panel_middle.Visible = false;
            panel_end.Visible = false;
            panel_Error.Visible = false;
            // The panel height counts only the parts shown on this page. With design sizes that is
            // 25 for the hint, 53 for the start buttons and 120 for the timer, so 198.
            panel_deviceDetect.Height = lbl_userHint.Height + panel_start.Height + panel_timing.Height;
            Height = panel_top.Height + panel_deviceDetect.Height;
        }

        //设置等待检测界面显示
        public void ShowWaitingPage()
        {
            lbl_title.Text = "设备检测";
            panel_deviceDetect.Visible = true;
            panel_networkAbnormal.Visible = false;
            panel_audioAbnormal.Visible = false;
            panel_deviceDetect.BringToFront();
            lbl_userHint.Visible = true;
            lbl_userHint.Text = "戴上耳机调整音量，倒计时开始后，对着麦克风讲话";
            panel_result.Visible = false;
            panel_voice.Visible = true;
            panel_detecting.Visible = false;
            panel_start.Visible = false;
            panel_middle.Visible = false;
            panel_end.Visible = false;
            panel_Error.Visible = false;
            // The waiting page passes true and the detecting page passes false to SetStaus before
            // Start. What the flag changes is decided inside CircleTiming.
            circleTiming.SetStaus(true);
            circleTiming.Start();
            // No bottom button panel is visible here, but panel_start's 53 is still counted, along
            // with 15 for the volume bar: 25 + 53 + 15 + 120 = 213.
            panel_deviceDetect.Height = lbl_userHint.Height + panel_start.Height + panel_voice.Height +
                                        panel_timing.Height;
            Height = panel_top.Height + panel_deviceDetect.Height;
        }

        // 设置正在检测页面显示
        public void ShowDetectingPage()
        {
            lbl_title.Text = "设备检测";
            panel_deviceDetect.Visible = true;
            panel_networkAbnormal.Visible = false;
            panel_audioAbnormal.Visible = false;
            panel_deviceDetect.BringToFront();
            lbl_userHint.Visible = true;
            lbl_userHint.Text = "戴上耳机调整音量后，对着麦克风讲话";
            panel_result.Visible = false;
            panel_voice.Visible = true;
            panel_detecting.Visible = true;
            panel_start.Visible = false;
            panel_middle.Visible = false;
            panel_end.Visible = false;
            panel_Error.Visible = false;
            circleTiming.SetStaus(false);
            circleTiming.Start();
            // Here panel_detecting is the visible bottom panel. Both it and panel_start are 53
            // tall in design, so the sum is again 213.
            panel_deviceDetect.Height = lbl_userHint.Height + panel_start.Height + panel_voice.Height +
                                        panel_timing.Height;
            Height = panel_top.Height + panel_deviceDetect.Height;
        }

        // 设置声音检测完成页面显示
        public void ShowFinishDetectPage()
        {
            lbl_title.Text = "设备检测";
            panel_deviceDetect.Visible = true;
            panel_networkAbnormal.Visible = false;
            panel_audioAbnormal.Visible = false;
            panel_deviceDetect.BringToFront();
            lbl_userHint.Visible = true;
            lbl_userHint.Text = "您是否可以听到刚才讲话的内容";
            panel_result.Visible = false;
            panel_voice.Visible = true;
            panel_detecting.Visible = false;
            panel_start.Visible = false;
            panel_middle.Visible = true;
            panel_end.Visible = false;
            panel_Error.Visible = false;
            // Uses panel_middle, which holds the can-hear and cannot-hear buttons: 25 + 53 + 15 +
            // 120 = 213.
            panel_deviceDetect.Height = lbl_userHint.Height + panel_middle.Height + panel_voice.Height +
                                        panel_timing.Height;
            Height = panel_top.Height + panel_deviceDetect.Height;
        }

        /// <summary>
        /// 设置报告界面显示,最开始没有错误，但是检测过程中出错，还是能显示结果，给个按钮自动触发
        /// </summary>
        /// <param name="isHeared">是否听到</param>
        /// <param name="netquality">当前网络状态</param>
        /// <param name="isError">检测过程中是否有错误</param>
        public void ShowDetectReportPage(bool isHeared, int netquality, bool isError = false)
        {
            // The timer is stopped normally on a good result, or switched to its error state when
            // isError is set.
            if (circleTiming != null)
            {
                if (isError)
                {
                    circleTiming.Error();
                }
                else
                {
                    circleTiming.Stop();
                }
            }
            lbl_title.Text = "设备检测";
            // Reset on every call because every other row on the report is positioned relative to
            // this label.
            lbl_voiceReport.Location = new System.Drawing.Point(20, 9);
            // Only values 1 to 4 (or any negative value) give true, which hides the network advice
            // link. For example, 2 hides it, while 0 or 6 show it.
            bool qualityFlag = false;
            //前置判断，网络状态为0或不小于5时给网络处理建议
            if (netquality == 0 || netquality >= 5)
            {
                qualityFlag = false;
            }
            else
            {
                qualityFlag = true;
            }
            if (isHeared)
            {
                lbl_voiceReport.Text = "声      音:";
                label1.Text = "音频正常";
                // The label is AutoSize, so its Width follows the new text. Placing label1 at X
                // plus Width puts the result right after the caption.
                label1.Location = new System.Drawing.Point(lbl_voiceReport.Location.X + lbl_voiceReport.Width,
                    lbl_voiceReport.Location.Y);
                linkLabel_voiceAdvise.Visible = false;

                lbl_netReport.Text = "网络质量:";
                // When the user heard their voice there is no voice advice link, so the network
                // row sits just 20 px below: rows at y 9 and 29, with the network link at 49.
                lbl_netReport.Location = new System.Drawing.Point(lbl_voiceReport.Location.X,
                    lbl_voiceReport.Location.Y + 20);
                // The int is cast to NetQuality as is, and the label shows that value's
                // description.
                label2.Text = EnumHelper.GetDescription((NetQuality)netquality, true);
                label2.Location = new System.Drawing.Point(lbl_netReport.Location.X + lbl_netReport.Width,
                    lbl_netReport.Location.Y);
                if (qualityFlag)
                {
                    linkLabel_netAdvise.Visible = false;
                }
                else
                {
                    linkLabel_netAdvise.Visible = true;
                    linkLabel_netAdvise.Location = new System.Drawing.Point(lbl_netReport.Location.X,
                        lbl_netReport.Location.Y + 20);
                }
            }
            else
            {
                lbl_voiceReport.Text = "声      音:";
                label1.Text = "音频可能存在问题，建议处理后上课";
                label1.Location = new System.Drawing.Point(lbl_voiceReport.Location.X + lbl_voiceReport.Width,
                    lbl_voiceReport.Location.Y);
                linkLabel_voiceAdvise.Visible = true;
                // When the user did not hear their voice, the advice link takes the second row.
                // The network row drops to y 49 and its link to y 69.
                linkLabel_voiceAdvise.Location = new System.Drawing.Point(lbl_voiceReport.Location.X,
                    lbl_voiceReport.Location.Y + 20);
                lbl_netReport.Text = "网络质量:";
                lbl_netReport.Location = new System.Drawing.Point(linkLabel_voiceAdvise.Location.X,
                    linkLabel_voiceAdvise.Location.Y + 20);
                label2.Text = EnumHelper.GetDescription((NetQuality)netquality, true);
                label2.Location = new System.Drawing.Point(lbl_netReport.Location.X + lbl_netReport.Width,
                    lbl_netReport.Location.Y);
                if (qualityFlag)
                {
                    linkLabel_netAdvise.Visible = false;
                }
                else
                {
                    linkLabel_netAdvise.Visible = true;
                    linkLabel_netAdvise.Location = new System.Drawing.Point(lbl_netReport.Location.X,
                        lbl_netReport.Location.Y + 20);
                }
            }
            //正常(好)和较差用绿色，其它红色
            if (label2.Text == EnumHelper.GetDescription(NetQuality.QUALITY_GOOD, true) || label2.Text == EnumHelper.GetDescription(NetQuality.QUALITY_POOR, true))
            {
                // The colour is chosen by comparing description strings, not enum values. Any
                // quality whose description matches one of these two also turns green.
                label2.ForeColor = System.Drawing.Color.FromArgb(63, 193, 125);
            }
            else
            {
                label2.ForeColor = System.Drawing.Color.FromArgb(255, 77, 43);
            }

            //如果有错误的话，提示检测失败
            if (isError)
            {
                // Only the text changes. label1 keeps the position computed for the voice line,
                // and the voice advice link still follows isHeared.
                label1.Text = "检测失败，建议重新检测";
            }
            panel_deviceDetect.Visible = true;
            panel_deviceDetect.BringToFront();
            panel_networkAbnormal.Visible = false;
            panel_audioAbnormal.Visible = false;
            lbl_userHint.Visible = false;
            panel_result.Visible = true;
            panel_voice.Visible = false;
            panel_detecting.Visible = false;
            panel_start.Visible = false;
            panel_middle.Visible = false;
            panel_end.Visible = true;
            panel_Error.Visible = false;
            // The hint label is hidden on this page, so the sum is 120 + 100 + 53 = 273.
            panel_deviceDetect.Height = panel_timing.Height + panel_result.Height + panel_end.Height;
            Height = panel_top.Height + panel_deviceDetect.Height;
        }

        //设置音频异常页面显示
        public void ShowAudioAbnormalPage()
        {
            lbl_title.Text = "音频异常处理建议";
            panel_audioAbnormal.Visible = true;
            panel_networkAbnormal.Visible = false;
            panel_deviceDetect.Visible = false;
            // The advice panels sit outside panel_deviceDetect at y 40 and are 200 tall, so the
            // height becomes 40 + 200. panel_deviceDetect is hidden rather than moved back.
            Height = panel_top.Height + panel_audioAbnormal.Height;
        }

        //设置网络异常页面显示
        public void ShowNetworkAbnormalPage()
        {
            lbl_title.Text = "网络异常处理建议";
            panel_networkAbnormal.Visible = true;
            panel_audioAbnormal.Visible = false;
            panel_deviceDetect.Visible = false;
            Height = panel_top.Height + panel_networkAbnormal.Height;
        }

        //设置检测出错页面显示
        public void ShowDetectErrorPage(string reason)
        {
            // The timer is put in its error state whatever the reason is.
            if (circleTiming != null)
            {
                circleTiming.Error();
            }
            lbl_title.Text = "设备检测";
            panel_deviceDetect.Visible = true;
            panel_networkAbnormal.Visible = false;
            panel_audioAbnormal.Visible = false;
            panel_deviceDetect.BringToFront();
            lbl_userHint.Visible = true;
            // A non-empty reason is shown in parentheses after the warning. A null or empty reason
            // gives the connection-timeout text instead.
            if (!string.IsNullOrEmpty(reason))
            {
                lbl_userHint.Text = string.Format("继续上课可能无法进入课堂，或上课中问题比较多({0})", reason);
            }
            else
            {
                lbl_userHint.Text = string.Format("连接超时，请重新检测或退出设备检测");
            }
            panel_result.Visible = false;
            panel_voice.Visible = false;
            panel_detecting.Visible = false;
            panel_start.Visible = false;
            panel_middle.Visible = false;
            // This page shows the report page's button row: re-detect, plus btn_sure with its
            // site-specific caption.
            panel_end.Visible = true;
            panel_Error.Visible = false;
            // 120 for the timer + 25 for the hint + 53 for the buttons = 198.
            panel_deviceDetect.Height = panel_timing.Height + lbl_userHint.Height + panel_end.Height;
            Height = panel_top.Height + panel_deviceDetect.Height;
        }

        #region 区域一：音频视频检测界面

        // 设置声音进度条的大小
        public void SetVolume(uint volume)
        {
            // Forwards the level to the volume bar. How the value is scaled, and what the true
            // flag does, are up to voiceProgressBar.
            volumeProgressBar.SetValue(volume, true);
        }

        #endregion

        //显示窗口
        public void ShowDetector()
        {
            //始终保持在最前面
            TopMost = true;
            // ShowDialog runs a modal loop and does not return until the dialog closes. Any page
            // change after this point has to come from handlers of the events this form raises.
            ShowDialog();
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        public void CloseAll()
        {
            // The timer's CloseAll runs before the form goes away. A form shown with ShowDialog is
            // not disposed by Close, hence the explicit Dispose afterwards.
            circleTiming.CloseAll();
            Close();
            Dispose();
        }

        //确认按钮点击事件
        private void btn_sure_Click(object sender, EventArgs e)
        {
            // Shared by btn_sure and btn_KeepOn. btn_sure also has DialogResult.OK set in the
            // designer.
            if (DetectorSureEvent != null)
            {
                DetectorSureEvent();
            }
        }

        /// <summary>
        /// Shared by btn_exitDetect and btn_Exit. btn_exitDetect also has DialogResult.Cancel set
        /// in the designer.
        /// </summary>
        private void btn_exitDetect_Click(object sender, EventArgs e)
        {
            if (DetectorExitEvent != null)
            {
                DetectorExitEvent();
            }
        }

        /// <summary>
        /// Wired to both the start button and the re-detect button, so re-detecting raises the same
        /// event as the first start.
        /// </summary>
        private void btn_startDetect_Click(object sender, EventArgs e)
        {
            if (DetectorStartEvent != null)
            {
                DetectorStartEvent();
            }
        }

        /// <summary>
        /// The answer goes out as false. The caller decides what report to show, typically through
        /// ShowDetectReportPage.
        /// </summary>
        private void cbt_cannotHear_Click(object sender, EventArgs e)
        {
            if (DetectorReportEvent != null)
            {
                DetectorReportEvent(false);
            }
        }

        /// <summary>
        /// The answer goes out as true, just like the false case above.
        /// </summary>
        private void btn_canHear_Click(object sender, EventArgs e)
        {
            if (DetectorReportEvent != null)
            {
                DetectorReportEvent(true);
            }
        }

        /// <summary>
        /// The advice links switch pages directly, without telling the caller.
        /// </summary>
        private void lbl_viewVioceAdvise_Click(object sender, EventArgs e)
        {
            ShowAudioAbnormalPage();
        }

        private void lbl_viewNetAdvise_Click(object sender, EventArgs e)
        {
            ShowNetworkAbnormalPage();
        }

        /// <summary>
        /// Shared by both advice pages' return buttons. Nothing here switches back, so the advice
        /// page stays until a handler shows another page.
        /// </summary>
        private void btn_return(object sender, EventArgs e)
        {
            if (DetectorReturnEvent != null)
            {
                DetectorReturnEvent();
            }
        }

        // 计时器倒计时结束回调
        private void CircleTiming_FinishTickEvent()
        {
            // Forwards the countdown's end outward. Nothing happens if no one has subscribed.
            if (this.TickFinishEvent != null)
            {
                this.TickFinishEvent();
            }
        }

        // 等待输入麦克风音频数据超时
        private void CircleTiming_WaitTimeOutEvent()
        {
            // Forwards the microphone-wait timeout outward. The page itself is left unchanged
            // here.
            if (this.WaitTimeoutEvent != null)
            {
                this.WaitTimeoutEvent();
            }
        }

        // 初始化颜色
        private void ColorInit(DetectSite site)
        {
            // The theme colors replace the fixed blue set in the designer.
            panel_top.BackColor = UIThemeColor.MainUIColor;
            linkLabel_netAdvise.LinkColor = UIThemeColor.MainUIColor;
            linkLabel_voiceAdvise.LinkColor = UIThemeColor.MainUIColor;
            linkLabel_netAdvise.ActiveLinkColor = UIThemeColor.MainUIColor;
            linkLabel_voiceAdvise.ActiveLinkColor = UIThemeColor.MainUIColor;
            // Changes only the hover colour of the hidden close button.
            btn_close.FlatAppearance.MouseOverBackColor = UIThemeColor.FrmMain_RightTopButton;
            // Only these five filled buttons get the theme. The grey and white buttons keep their
            // designer colors.
            SetButtonStyle(btn_aaReturn);
            SetButtonStyle(btn_naReturn);
            SetButtonStyle(btn_startDetect);
            SetButtonStyle(btn_canHear);
            SetButtonStyle(btn_sure);
            // A site that matches none of these three branches keeps the designer caption of
            // btn_sure.
            if (site == DetectSite.SETTINGS_SITE)
            {
                this.btn_sure.Text = "退出检测";
            }
            else if (site == DetectSite.CLASS_SITE)
            {
                this.btn_sure.Text = "开始上课";
            }
            else if (site == DetectSite.QA_SITE)
            {
                this.btn_sure.Text = "开始答疑";
            }
        }

        /// <summary>
        /// Raises the exit event and closes the timer. Setting DialogResult on a modal form then
        /// ends its ShowDialog loop.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            if (DetectorExitEvent != null)
            {
                DetectorExitEvent();
            }
            circleTiming.CloseAll();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Recolours one button's base, border and inner border with the main theme colour.
        /// </summary>
        private void SetButtonStyle(CCWin.SkinControl.SkinButton targetButton)
        {
            targetButton.BaseColor = UIThemeColor.MainUIColor;
            targetButton.BorderColor = UIThemeColor.MainUIColor;
            targetButton.InnerBorderColor = UIThemeColor.MainUIColor;
            // Users who are not teachers also get orange pressed and hover colors. Teachers keep
            // whatever those two colors already were.
            if (Global.utype != UserType.teacher)
            {
                targetButton.DownBaseColor = System.Drawing.Color.DarkOrange;
                targetButton.MouseBaseColor = System.Drawing.Color.OrangeRed;
            }
        }

        /// <summary>
        /// The title bar's mouse events are wired to these three handlers, which do nothing.
        /// </summary>
        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {

        }
    }
}
