namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// OFF is 0 and the default. Later values follow list order.
    /// </summary>
    public enum NetWorkStatus
    {
        OFF,  //网络断开--->没有检测到本机连接到网络，
        MODEM_OFF,  //modem网断开
        MODEM_OK,   //modem网OK，但modem网未必能正常通信（具体通信情况由Detector检测）
        LAN_OFF,    //局域网断开
        LAN_OK,      //局域网可用，* LAN_OK 只判断本机是否与局域网连接，但局域网未必能访问外部网络，具体通信情况由Detector检测
    }
}
