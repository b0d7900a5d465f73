/*
 * Connects to a robot pen through the RobotpenGateway controller singleton and turns its raw point
 * reports into pen-state events for subscribers. Initial sets up the controller, listens for plug
 * and unplug events, opens a pen that is already attached, and registers the point callback. A
 * device-change event rebuilds _curOpRobotDevice, chooses coordinate extents by device type, opens
 * the connection and sends subscribers an Enable or Disabled notice. Each point report is
 * classified against curPenStatus, the last status sent, and is forwarded as a
 * RobotPenPointDataMeta carrying the device extents. RobotPenPointDataMeta then scales those raw
 * coordinates onto a screen rectangle, rotating them first if asked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BralaRio.UtilityHelper
{
    public class RobotPenHelper : IDisposable
    {
        public static RobotPenHelper instance = null;
        /// <summary>
        /// The first read creates the helper and runs Initial on it. The setter stores a value
        /// without calling Initial.
        /// </summary>
        public static RobotPenHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RobotPenHelper();
                    instance.Initial();
                }
                return instance;
            }
            set { instance = value; }
        }

        public delegate void RobotPenPositionDelegate(RobotPenPointDataMeta datameta);
        private RobotPenPositionDelegate hr;    //外界想要接收笔点变化
        /// <summary>
        /// Both accessors read hr, build the combined or reduced delegate, and swap it in with
        /// CompareExchange. If another thread changed hr in the meantime, the swap returns that
        /// newer value and the loop retries with it, so concurrent subscribe and unsubscribe calls
        /// don't overwrite each other.
        /// </summary>
        public event RobotPenPositionDelegate robotPenPostionCallBack
        {
            add
            {
                RobotPenPositionDelegate tmp = hr;
                RobotPenPositionDelegate orginal;
                do
                {
                    orginal = tmp;
                    RobotPenPositionDelegate newvalue = (RobotPenPositionDelegate)Delegate.Combine(orginal, value);
                    tmp = System.Threading.Interlocked.CompareExchange(ref hr, newvalue, orginal);
                } while (tmp != orginal);
            }
            remove
            {
                RobotPenPositionDelegate tmp = hr;
                RobotPenPositionDelegate orginal;
                do
                {
                    orginal = tmp;
                    RobotPenPositionDelegate newvalue = (RobotPenPositionDelegate)Delegate.Remove(orginal, value);
                    tmp = System.Threading.Interlocked.CompareExchange(ref hr, newvalue, orginal);
                } while (tmp != orginal);
            }
        }

        //记忆器
        private RobotDevice _curOpRobotDevice;
        private PenStatus curPenStatus;   //用于当前连线的打开关闭状态的开关
        /// <summary>
        /// This is the last status either sent to subscribers or set by a device change.
        /// </summary>
        public PenStatus CurPenStatus
        {
            get { return curPenStatus; }
        }

        /// <summary>
        /// Holds the callback passed to initDeletgate in a field, so it stays reachable as long as
        /// this helper does and not just during Initial.
        /// </summary>
        private RobotpenGateway.robotpenController.returnPointData date;
        /// <summary>
        /// The order matters. The device-change handler is attached before enumerating so a later
        /// plug-in is seen. A pen found at startup is handled by calling the plug-in handler for
        /// the first listed pid. The point callback is registered last.
        /// </summary>
        public void Initial()
        {
            RobotpenGateway.robotpenController.GetInstance()._ConnectInitialize(RobotpenGateway.eDeviceType.kNodeIdEnumRobotP1, IntPtr.Zero);
            RobotpenGateway.robotpenController.GetInstance().deviceChangeEvt += RobotPen_DeviceChangeEvt;

            List<RobotDevice> pens = GetCurrentRobotPens();
            if (pens.Count >= 1)
            {
                RobotPen_DeviceChangeEvt(true, pens[0].nPid);
            }
            date = new RobotpenGateway.robotpenController.returnPointData(RobotPen_bigDataReportEvt1);
            RobotpenGateway.robotpenController.GetInstance().initDeletgate(ref date);
        }

        //数据接收
        private void RobotPen_bigDataReportEvt1(byte bIndex, byte bPenStatus, short bx, short by, short bPress)
        {
            // bIndex is not used; only the status, coordinates and pressure are passed on, and
            // pressure is then dropped as well.
            RobotPen_returnP1PointDataEvt(bPenStatus, bx, by, bPress);
        }
        #region 笔部分
        //点数据接收
        private void RobotPen_returnP1PointDataEvt(byte bPenStatus, short sx, short sy, short sPress)
        {
            // Without a current device there are no extents to attach to the point, so the report
            // is ignored.
            if (_curOpRobotDevice == null)
            {
                return;
            }
           
            int t = Convert.ToInt32(bPenStatus);
            RobotPenPointDataMeta targetmeta = new RobotPenPointDataMeta();
            targetmeta.deviceWid = _curOpRobotDevice.deviceWidth;
            targetmeta.deviceHeight = _curOpRobotDevice.deviceHeight;
            targetmeta.px = sx;
            targetmeta.py = sy;
            // This is a small state machine keyed on the previous status. For example, the reports
            // down, down, up, up give DrawBegin, Drawing, DrawEnd, Hover. A down right after
            // DrawEnd continues as Drawing instead of starting a new DrawBegin.
            if (t == Convert.ToInt32(RobotpenGateway.PenState.KPenUpHover))
            {
                if (curPenStatus == PenStatus.Drawing || curPenStatus == PenStatus.DrawBegin)
                {
                    targetmeta.ePenStatus = PenStatus.DrawEnd;
                }
                else
                {
                    targetmeta.ePenStatus = PenStatus.Hover;
                }
            }
            else if (t == Convert.ToInt32(RobotpenGateway.PenState.KPenDown))
            {
                if (curPenStatus == PenStatus.Drawing || curPenStatus == PenStatus.DrawEnd || curPenStatus == PenStatus.DrawBegin)
                {
                    targetmeta.ePenStatus = PenStatus.Drawing;
                }
                else
                {
                    targetmeta.ePenStatus = PenStatus.DrawBegin;
                }
            }
            else
            {
                if (curPenStatus == PenStatus.Drawing || curPenStatus == PenStatus.DrawBegin)
                {
                    targetmeta.ePenStatus = PenStatus.DrawEnd;
                }
                else
                {
                    targetmeta.ePenStatus = PenStatus.Leave;
                }
            }
            // The status is stored before subscribers run, so the next report is classified
            // against this one.
            this.curPenStatus = targetmeta.ePenStatus;
            if (hr != null)
            {
                hr(targetmeta);
            }
        }
        #endregion

        #region 设备状态数据
        //插入和拔出设备
        private void RobotPen_DeviceChangeEvt(bool bStatus, ushort uPid)
        {
            // Only an event for the pid already in use reaches this block. Subscribers get a meta
            // with Disabled status; its coordinates and extents are left at zero.
            if (this._curOpRobotDevice != null && uPid == this._curOpRobotDevice.nPid)
            {
                this._curOpRobotDevice.eDeviceStatus = bStatus ? DeviceStatus.Connected : DeviceStatus.ConnnectOff;
                curPenStatus = PenStatus.Disabled;
                if (hr != null)
                {
                    RobotPenPointDataMeta targetmeta = new RobotPenPointDataMeta();
                    targetmeta.ePenStatus = curPenStatus;
                    hr(targetmeta);
                }
            }

            // On plug-in, a new RobotDevice replaces any previous one, even when the pid is the
            // same. Its vid and type are copied from the enumeration entry with that pid. If no
            // entry matches, the device is kept with status ConnectFail and no notice is sent.
            if (bStatus)
            {
                curPenStatus = PenStatus.Disabled;
                this._curOpRobotDevice = new RobotDevice();
                this._curOpRobotDevice.eDeviceStatus = DeviceStatus.UsbOn;
                this._curOpRobotDevice.nPid = uPid;
                List<RobotDevice> currentPens = GetCurrentRobotPens();
                RobotDevice tmp = currentPens.Find(p => { return p.nPid == this._curOpRobotDevice.nPid; });

                if (tmp != null)
                {
                    this._curOpRobotDevice.nVid = tmp.nVid;
                    this._curOpRobotDevice.eType = tmp.eType;

                    // Canvas type and extents are set per device type. The Jp1 case keeps
                    // RobotDevice's default extents and the default canvasType value. In the
                    // default branch, T7ETS gets 14335 by 8191 and every other type is treated as
                    // NODE with 22015 by 15359.
                    switch (_curOpRobotDevice.eType)
                    {
                        case RobotpenGateway.eDeviceType.kNodeIdEnumRobotP1:
                        case RobotpenGateway.eDeviceType.kNodeIdEnumRobotE:
                        case RobotpenGateway.eDeviceType.kNodeIdEnumRobotP1New:
                            this._curOpRobotDevice.eCanvasType = canvasType.P1;
                            _curOpRobotDevice.deviceWidth = 17407;
                            _curOpRobotDevice.deviceHeight = 10751;
                            break;
                        case RobotpenGateway.eDeviceType.kNodeIdEnumRobotCPen:
                            this._curOpRobotDevice.eCanvasType = canvasType.DONGLE;
                            _curOpRobotDevice.deviceWidth = 22015;
                            _curOpRobotDevice.deviceHeight = 15359;
                            break;
                        case RobotpenGateway.eDeviceType.kNodeIdEnumRobotJp1:
                            break;
                        default:
                            if (_curOpRobotDevice.eType == RobotpenGateway.eDeviceType.kNodeIdEnumRobotT7ETS)
                            {
                                this._curOpRobotDevice.eCanvasType = canvasType.T7E_TS;
                                _curOpRobotDevice.deviceWidth = 14335;
                                _curOpRobotDevice.deviceHeight = 8191;
                            }
                            else {
                                this._curOpRobotDevice.eCanvasType = canvasType.NODE;
                                _curOpRobotDevice.deviceWidth = 22015;
                                _curOpRobotDevice.deviceHeight = 15359;
                            }
                            break;
                    }
                    // Only a successful open moves the pen to Enable and notifies subscribers. On
                    // failure the status stays Disabled and nobody is told.
                    if (this.OpenDevice(this._curOpRobotDevice))
                    {
                        this._curOpRobotDevice.eDeviceStatus = DeviceStatus.Connected;
                        curPenStatus = PenStatus.Enable;
                       
                        if (hr != null)
                        {
                            RobotPenPointDataMeta targetmeta = new RobotPenPointDataMeta();
                            targetmeta.ePenStatus = curPenStatus;
                            hr(targetmeta);
                        }
                    }
                    else
                    {
                        this._curOpRobotDevice.eDeviceStatus = DeviceStatus.ConnectFail;
                    }
                }
                else
                {
                    this._curOpRobotDevice.eDeviceStatus = DeviceStatus.ConnectFail;
                }
            }
            else
            {
                // Any unplug event clears the current device, whatever its pid, so later point
                // reports are dropped until a new plug-in.
                this._curOpRobotDevice = null;
            }
        }
        #endregion

        #region 发送数据
        /// <summary>
        /// Asks the controller for a device count, then fills a new RobotDevice per index through
        /// ref parameters. Only the indices where _GetAvailableDevice returns true are added. A
        /// count of zero or less gives an empty list.
        /// </summary>
        public List<RobotDevice> GetCurrentRobotPens()
        {
            List<RobotDevice> list = new List<RobotDevice>();
            int iD = RobotpenGateway.robotpenController.GetInstance()._GetDeviceCount();
            if (iD > 0)
            {
                for (int i = 0; i < iD; i++)
                {
                    RobotDevice tmp = new RobotDevice();
                    if (RobotpenGateway.robotpenController.GetInstance()._GetAvailableDevice(i, ref tmp.nPid, ref tmp.nVid, ref tmp.sDeviceName, ref tmp.eType))
                    {
                        list.Add(tmp);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Re-initializes the controller for this device's actual type before opening, because
        /// Initial initialized it for P1 only. A nonzero _ConnectOpen result counts as failure.
        /// </summary>
        private bool OpenDevice(RobotDevice rd)
        {
            RobotpenGateway.robotpenController.GetInstance()._ConnectInitialize(rd.eType, IntPtr.Zero);

            int nStatus = RobotpenGateway.robotpenController.GetInstance()._ConnectOpen();
            if (nStatus != 0)
            {
                rd.eDeviceStatus = DeviceStatus.ConnectFail;
                return false;
            }

            // T9A devices are opened without this command; every other type is sent it.
            if (rd.eType != RobotpenGateway.eDeviceType.kNodeIdEnumRobotT9A)
            {
                RobotpenGateway.robotpenController.GetInstance()._Send(RobotpenGateway.cmdId.kCmdIdSendPointData);//设置为返回数据区
            }
            rd.eDeviceStatus = DeviceStatus.Connected;
            return true;
        }

        /// <summary>
        /// Closes the controller's single connection whatever rd is passed; _curOpRobotDevice and
        /// curPenStatus are left as they are.
        /// </summary>
        public void CloseDevice(RobotDevice rd)
        {
            RobotpenGateway.robotpenController.GetInstance()._CloseConnect();
            rd.eDeviceStatus = DeviceStatus.ConnnectOff;
        }

        /// <summary>
        /// Any exception from closing is swallowed so disposal does not throw.
        /// </summary>
        public void Dispose()
        {
            try
            {
                RobotpenGateway.robotpenController.GetInstance()._CloseConnect();
            }
            catch
            {
            }
        }

        #endregion
    }

    /// <summary>
    /// Describes one enumerated pen, plus the extents and statuses the helper assigns to it.
    /// </summary>
    public class RobotDevice
    {
        public ushort nPid;
        public ushort nVid;
        public string sDeviceName;
        public RobotpenGateway.eDeviceType eType;
        /// <summary>
        /// These extents remain when the device type matches no case that sets its own.
        /// </summary>
        public int deviceWidth = 14335;
        public int deviceHeight = 8191;
        public DeviceStatus eDeviceStatus;
        public canvasType eCanvasType;
        public RobotDevice()
        {
            //P1:    17407*10751
            //T7E: 14335*8191
        }
    }
    /// <summary>
    /// One pen report in raw device coordinates, together with the device extents needed to scale
    /// it. Status-only notices leave the coordinates and extents at zero.
    /// </summary>
    public class RobotPenPointDataMeta
    {
        public PenStatus ePenStatus;

        public int px;
        public int py;
        public int deviceHeight;
        public int deviceWid;

       /// <summary>
       /// Only ConvertToVerticalScreenStyle changes this field, so a new meta starts at the enum's
       /// default value.
       /// </summary>
       ScreenStyle deviceScreenType;
        /// <summary>
        /// Rotates the point a quarter turn and swaps the extents. For example, width 17407, height
        /// 10751 and point (1000, 2000) become point (2000, 16407) with width 10751 and height
        /// 17407. Setting Vertical afterwards makes a second call do nothing, so a meta is never
        /// rotated twice.
        /// </summary>
        public void ConvertToVerticalScreenStyle()
        {
            if (deviceScreenType == ScreenStyle.Horizon)
            {
                int tpx = this.py;
                int tpy = this.deviceWid - this.px;

                int tw = this.deviceHeight;
                int th = this.deviceWid;

                this.px = tpx;
                this.py = tpy;

                this.deviceWid = tw;
                this.deviceHeight = th;
                this.deviceScreenType = ScreenStyle.Vertical;
            }
        }

        /// <summary>
        /// In Vertical mode the meta itself is changed before scaling. The products are computed
        /// before dividing, in integer math: px 8703 on width 17407 to a 1920-wide screen gives
        /// 8703*1920/17407 = 959, then offset.X is added. A meta with zero extents, such as an
        /// Enable or Disabled notice, makes the division throw DivideByZeroException.
        /// </summary>
        public Point GetPointToDrawBoard(Point offset, Size localscreensize,ScreenStyle screentype=ScreenStyle.Horizon)
        {
            if (screentype == ScreenStyle.Vertical)
            {
                ConvertToVerticalScreenStyle();
            }
            Point p = new Point()
            {
                X = this.px * localscreensize.Width / this.deviceWid + offset.X,
                Y = this.py * localscreensize.Height / this.deviceHeight + offset.Y,
            };

            return p;
        }

        /// <summary>
        /// Compares only status and coordinates; extents and screen style are ignored. A null
        /// argument gives false.
        /// </summary>
        public bool IsSame(RobotPenPointDataMeta targetmeta)
        {
            if (targetmeta == null)
            {
                return false;
            }

            if (targetmeta.ePenStatus != this.ePenStatus)
            {
                return false;
            }

            if (targetmeta.px != this.px)
            {
                return false;
            }

            if (targetmeta.py != this.py)
            {
                return false;
            }
            return true;
        }

        public ScreenStyle DeviceScreenType
        {
            get { return this.deviceScreenType; }
        }
    }
}
