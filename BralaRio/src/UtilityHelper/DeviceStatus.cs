/*
 * Device states: USB unplugged or plugged in, connection failed, connected, and disconnected.
 */
namespace BralaRio.UtilityHelper
{
    public enum DeviceStatus
    {
        UsbOff = 0,
        UsbOn = 1,
        ConnectFail = 2,
        Connected = 3,
        ConnnectOff = 4
    }
}
