/*
 * Runs a device check for a detector view, driving the RTC test from YxFudao.Test() in response to
 * the view's events and updating the view's pages and volume meter from the test's callbacks.
 * Results from the test and the user are collected in one shared DetectResult, which every report
 * page reads. The presenter registers itself as a test listener on construction and removes itself
 * only when the user confirms or exits, which then raises OKEvent or NOEvent.
 */
using System;
using FenvaTix;
using FenvaTix.Core;
using FenvaTix.Core.RTC;

namespace BralaRio.View
{
    /// <summary>
    /// 设备检测类
    /// </summary>
    public class DeviceDetectorPresenter : RTCTestListener
    {
        private IDetector detectorView;

        public event OKHandler OKEvent;
        public event NOHandler NOEvent;

        public delegate void OKHandler();
        public delegate void NOHandler();

        /// <summary>
        /// One instance is reused for the presenter's lifetime; the start handler resets its fields
        /// before each new run.
        /// </summary>
        private DetectResult lastDetectResult = new DetectResult();
        /// <summary>
        /// Becomes true once playback has begun, so a finished tick shows the finish page instead
        /// of the report.
        /// </summary>
        private bool isReturnResult = false;
        /// <summary>
        /// Selects which volume callback reaches the meter: recording while true, playback while
        /// false.
        /// </summary>
        private bool isNowRecord = true;

        private DetectSite detectSite;
        /// <summary>
        /// Gates all volume updates and is cleared once the user submits a report, so late
        /// callbacks leave the meter alone.
        /// </summary>
        private bool isNeedSetVolume = false;

        public DeviceDetectorPresenter(DetectSite site)
        {
            detectSite = site;
            detectorView = new DeviceDetection(site);
            detectorView.DetectorStartEvent += new DetectorStartHandler(detectorView_DetectorStartEvent);
            detectorView.DetectorExitEvent += new DetectorExitHandler(detectorView_DetectorExitEvent);
            detectorView.DetectorSureEvent += new DetectorSureHanlder(detectorView_DetectorSureEvent);
            detectorView.DetectorReportEvent += new DetectorReportHandler(detectorView_DetectorReportEvent);
            detectorView.DetectorReturnEvent += new DetectorReturnHandler(detectorView_DetectorReturnEvent);
            detectorView.TickFinishEvent += new TickFinishHandler(detectorView_FinishTickEvent);
            detectorView.WaitTimeoutEvent += new WaitTimeoutHandler(detectorView_WaitTimeoutEvent);
            // Without this registration, none of the OnRTCTest callbacks below would reach this
            // presenter.
            YxFudao.Test().AddRTCTestListener(this);
        }

        public void ShowDetector()
        {
            isNeedSetVolume = true;
            detectorView.ShowWaitingPage();
            // The restart handler passes 0x7530 (30000) instead of 45000.
            YxFudao.Test().Start(45000);
            detectorView.ShowDetector();
        }

        void detectorView_FinishTickEvent()
        {
            YxFudao.Test().Stop();
            // If playback never started, the report shows whatever quality was received so far,
            // with the third argument true.
            if (isReturnResult)
            {
                detectorView.ShowFinishDetectPage();
            }
            else
            {
                detectorView.ShowDetectReportPage(lastDetectResult.isheared, lastDetectResult.netQuality, true);
            }
        }

        void detectorView_WaitTimeoutEvent()
        {
            detectorView.ShowDetectReportPage(lastDetectResult.isheared, lastDetectResult.netQuality, true);
            YxFudao.Test().Stop();
        }

        /// 
        /// 检测开始事件
        /// 
        void detectorView_DetectorStartEvent()
        {
            // Clears the previous run's answer and quality so a report from this run cannot show
            // old values.
            isNeedSetVolume = true;
            isNowRecord = true;
            isReturnResult = false;
            lastDetectResult.isheared = false;
			lastDetectResult.netQuality = 0;
            detectorView.ShowWaitingPage();
            YxFudao.Test().Start(0x7530);
        }

        /// 
        /// 检测退出事件
        /// 
        void detectorView_DetectorExitEvent()
        {
            YxFudao.Test().Stop();
            YxFudao.Test().RemoveRTCTestListener(this);
            // Checking for null avoids a NullReferenceException when nothing has subscribed.
            if (this.NOEvent != null)
            {
                this.NOEvent();
            }
        }

        /// 
        /// 检测确定事件
        /// 
        void detectorView_DetectorSureEvent()
        {
            YxFudao.Test().Stop();
            YxFudao.Test().RemoveRTCTestListener(this);
            if (this.OKEvent != null)
            {
                this.OKEvent();
            }
        }

        /// 
        /// 检测报告事件
        /// 
        void detectorView_DetectorReportEvent(bool isheared)
        {
            // The listener stays registered here, so the user can still start another run from the
            // report page.
            isNeedSetVolume = false;
            YxFudao.Test().Stop();
            lastDetectResult.isheared = isheared;
            detectorView.ShowDetectReportPage(lastDetectResult.isheared,lastDetectResult.netQuality, false);
        }

        /// 
        /// 检测报告界面返回事件
        /// 
        void detectorView_DetectorReturnEvent()
        {
            detectorView.ShowDetectReportPage(lastDetectResult.isheared, lastDetectResult.netQuality, false);
        }

        #region 设备检测回调
        public void OnRTCTestStartRecord()
        {
            Console.WriteLine("设备检测开始录音");
            isNowRecord = true;
            detectorView.ShowDetectingPage();
        }

        public void OnRTCTestStartPlay()
        {
            detectorView.ShowFinishDetectPage();
            isNowRecord = false;
            isReturnResult = true;
            Console.WriteLine("设备检测开始播放");
            // Sets a default quality of 3 when playback starts; a later non-zero quality callback
            // replaces it.
            lastDetectResult.netQuality = 3;
        }

        public void OnRTCTestRecordingVolume(uint volume)
        {
            if (isNeedSetVolume && isNowRecord)
            {
                Console.WriteLine("设备检测录制音量为："+volume);
                detectorView.SetVolume(volume);
            }
        }

        public void OnRTCTestPlayingVolume(uint volume)
        {
            if (isNeedSetVolume && !isNowRecord)
            {
                Console.WriteLine("设备检测播放音量为：" + volume);
                detectorView.SetVolume(volume);
            }
        }

        public void OnRTCTestLastmileQuality(int type)
        {
            Console.WriteLine("设备检测网络质量：" + type);
            // A zero report is ignored so the last real value is kept; for example, 3 followed by
            // 0 leaves netQuality at 3.
            if (type != 0)
            {
                lastDetectResult.netQuality = type;
            }
        }

        public void OnRTCTestTestError(int reason)
        {
            Console.WriteLine("设备检测异常：" + reason);
            // Stops the test but keeps the listener registered, so a new start can still receive
            // callbacks.
            YxFudao.Test().Stop();
            detectorView.ShowDetectErrorPage(reason.ToString());
        }

        public void OnRTCTestTestCompalted()
        {
            Console.WriteLine("设备检测完成");
            // Resets the meter to zero once the test reports completion.
            detectorView.SetVolume(0);
        }
        #endregion
    }

    /// <summary>
    /// Holds whether the user heard the playback and the last non-zero quality value, starting at
    /// false and 0.
    /// </summary>
    class DetectResult
    {
        public bool isheared = false;
        public int netQuality = 0;
        public DetectResult()
        {
        }
    }
}
