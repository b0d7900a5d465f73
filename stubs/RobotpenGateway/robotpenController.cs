// Stand-in for the Robotpen smart-pen gateway (RobotpenGateway.robotpenController and its enums):
// no pen device can be attached here, so the device list is always empty, opening fails and no
// point data or device change is ever reported. Only the members RobotPenHelper calls.
using System;

namespace RobotpenGateway
{
    public enum eDeviceType
    {
        kNodeIdEnumRobotP1, kNodeIdEnumRobotE, kNodeIdEnumRobotP1New, kNodeIdEnumRobotCPen,
        kNodeIdEnumRobotJp1, kNodeIdEnumRobotT7ETS, kNodeIdEnumRobotT9A
    }

    public enum PenState { KPenUpHover = 0x10, KPenDown = 0x11 }

    public enum cmdId { kCmdIdSendPointData }

    public class robotpenController
    {
        public delegate void returnPointData(byte bIndex, byte bPenStatus, short bx, short by, short bPress);
        public delegate void DeviceChangeHandler(bool bStatus, ushort uPid);

        static readonly robotpenController instance = new robotpenController();
        public static robotpenController GetInstance() { return instance; }

        /// <summary>Raised when a pen is plugged in or out; never, as no pen is attached.</summary>
        public event DeviceChangeHandler deviceChangeEvt;
        returnPointData pointData;
        eDeviceType deviceType;

        public void _ConnectInitialize(eDeviceType type, IntPtr hwnd) { deviceType = type; }
        public void initDeletgate(ref returnPointData callback) { pointData = callback; }
        public int _GetDeviceCount() { return 0; }

        public bool _GetAvailableDevice(int index, ref ushort pid, ref ushort vid, ref string name, ref eDeviceType type)
        {
            return false;
        }

        /// <summary>Nonzero: there is no device to open.</summary>
        public int _ConnectOpen() { return -1; }
        public void _Send(cmdId cmd) { }
        public void _CloseConnect() { }
    }
}
