/*
 * Callback delegates for detector events. All take no arguments except the report handler, which
 * passes a bool, isheared.
 */
namespace BralaRio.View
{
    public delegate void DetectorExitHandler();
    public delegate void DetectorReportHandler(bool isheared);
    public delegate void DetectorReturnHandler();
    public delegate void DetectorStartHandler();
    public delegate void DetectorSureHanlder();
}
