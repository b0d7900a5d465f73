/*
 * Contract for a device-check window. Events carry user actions and timer results back to the
 * caller, and the Show methods switch between the start, detecting, finish, report, error, waiting
 * and abnormal pages.
 */
namespace BralaRio.View
{
    public interface IDetector
    {
        
        event DetectorSureHanlder DetectorSureEvent;

        event DetectorExitHandler DetectorExitEvent;

        event DetectorStartHandler DetectorStartEvent;

        event DetectorReportHandler DetectorReportEvent;

        event DetectorReturnHandler DetectorReturnEvent;

        event TickFinishHandler TickFinishEvent;

        event WaitTimeoutHandler WaitTimeoutEvent;

        void ShowAudioAbnormalPage();


        void ShowNetworkAbnormalPage();


        void ShowStartDetectPage();


        void ShowDetectingPage();


        void ShowFinishDetectPage();


        /// <summary>
        /// isError defaults to false, so a call with only the hearing result and network quality
        /// gets the ordinary report page.
        /// </summary>
        void ShowDetectReportPage(bool isHeared, int netquality, bool isError = false);


        void ShowDetectErrorPage(string reason);

        void ShowWaitingPage();


        void SetVolume(uint volume);


        void ShowDetector();

        void CloseAll();
    }
}
