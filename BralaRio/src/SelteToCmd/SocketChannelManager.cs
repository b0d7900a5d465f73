/*
 * Keeps one TCP connection to the Gate server alive and routes what arrives on it. A periodic
 * caller drives SocketChannelSyncConn, which acts on GateTcpStatueNow. Begin starts a connection
 * through ConnectGateService and StartConnectGateServer. Connecting falls back to Begin after 15
 * seconds. Nomal sends heartbeats and drops to Begin after 90 seconds of silence. The connected
 * event sends Gate auth, and received frames are dispatched by their first byte to the IM or Gate
 * handlers. Gate auth success moves the state to Nomal and sends IM auth, and decoded IM objects
 * go out through the static dlg_SocketChannelManagerIm delegate, with progress shared through
 * Global flags.
 */
using System;
using System.Collections.Generic;
using BralaRio.ValvoLia;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using BralaRio.View;
using BralaRio.SynerelApi;
using BralaRio.Properties;
using BralaRio.SelteToCmd;
using BralaRio.UtilityHelper;

namespace BralaRio.SelteToCmd
{
    /// <summary>
    /// /服务器踢出下线
    /// </summary>
    class FudaoKickout
    {
        /// <summary>
        /// Checked at the top of SocketChannelSyncConn. Kickouted pins the connection state at
        /// Begin and stops every reconnect attempt. The field of this type is never assigned in
        /// this class, so it keeps its default UnKickout (0) unless set from outside.
        /// </summary>
        public enum KickoutStatus
        {
            UnKickout = 0x0000, //未被踢出下线
            Kickouted = 0x0001, //已被踢出下线
        }
    }

    class SocketChannelManager
    {
        private const int RECONNECT_TIME_INTERVAL = 30 * 1000; //重连时间间隔
        /// <summary>
        /// Starts far in the past, but Nomal is only reached after a Gate reply is received, and
        /// the receive handler refreshes this first. So the 90-second silence check never sees the
        /// 1970 value.
        /// </summary>
        private DateTime lastReceiveMsgTime = new DateTime(1970, 1, 1);         //收到信息时间
        /// <summary>
        /// Set by ConnectGateService and read only by the Connecting branch, which measures its
        /// 15-second timeout from here.
        /// </summary>
        private DateTime lastBeginConnectingTime = new DateTime(1970, 1, 1);    //开始连接时间
        private DateTime lastUpdateGateAddressTime = new DateTime(1970, 1, 1);  //更新Gate地址时间
        /// <summary>
        /// Starts at construction time, so the first timer-driven heartbeat comes at least 10
        /// seconds later. The immediate heartbeat sent on Gate auth success does not update it.
        /// </summary>
        private DateTime lastSendSynconn = DateTime.Now;                        //发送心跳时间
        private DateTime lastSendSynconnQos = DateTime.Now;                     //发送服务器探测时间
        private DateTime lastRecvSynconnAck = DateTime.Now;
        private DateTime lastServerLocalUnixTime = DateTime.Now;                //服务器时间

        /// <summary>
        /// Replaced on every connection attempt and set to null by Dispose. While null,
        /// SendMsgDirectly returns false without sending.
        /// </summary>
        private SocketManager socketManager;                                    //Socket管理者
        /// <summary>
        /// Subscribers receive decoded IM objects typed as Object: Kickout, MsgItem, MsgList,
        /// MsgRead, MsgReadResp, MsgDelivered or MsgDeliveredResp. They must check the runtime
        /// type.
        /// </summary>
        public delegate void SocketChannelManagerIm(Object instance);			//退出IM
        /// <summary>
        /// Static, so it is shared by every instance. A null value means IM messages are decoded
        /// and then dropped.
        /// </summary>
        public static SocketChannelManagerIm dlg_SocketChannelManagerIm;
        /// <summary>
        /// Written by the timer path and by socket event handlers and read on each tick. Volatile
        /// makes each read see the latest write.
        /// </summary>
        public volatile TcpStatue.TcpWorkStatue gateTcpStatueNow;               //Gate的Tcp状态
        public FudaoKickout.KickoutStatus isKickoutStatus;                      //服务器踢出下线

        /// <summary>
        /// Created lazily by the Instance getter. Setting Instance to null makes the next read
        /// build a fresh manager with no socket and Begin state.
        /// </summary>
        private static SocketChannelManager _instance;                          //单例模式
        /// <summary>
        /// Gate的Tcp工作状态
        /// </summary>
        public TcpStatue.TcpWorkStatue GateTcpStatueNow
        {
            get { return gateTcpStatueNow; }
            set { gateTcpStatueNow = value; }
        }


        /// <summary>
        /// 单例模式
        /// </summary>
        public static SocketChannelManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SocketChannelManager();
                }
                return _instance;
            }
            set { _instance = value; }
        }

        /// <summary>
        /// 初始化登陆授权FLAG
        /// </summary>
        private void InitGoginAuthFlag()
        {
            // Cleared on every new attempt, so no heartbeat is sent and IM is not treated as
            // authenticated until the new connection's Gate and IM replies arrive.
            Global.g_isGateAuthSuccess = false;
            Global.g_isImAuthSuccess = false;
        }

        /// <summary>
        /// 自动查找Gate服务器的IP和端口进行链接
        /// </summary>
        public void ConnectGateService()
        {
            // Marks the attempt and its start time before the ping runs. A tick that arrives
            // meanwhile takes the Connecting branch, so no second connection is started.
            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Connecting;
            lastBeginConnectingTime = DateTime.Now;
            InitGoginAuthFlag();


            // The host and port read below come from ClassModeBll after this call. An empty host
            // puts the state back to Begin, so the next tick tries again.
            ClassModeBll.Instance.PingBestGateAddress();

            if (!string.IsNullOrEmpty(ClassModeBll.Instance.gateHostAdress))
            {
                StartConnectGateServer(ClassModeBll.Instance.gateHostAdress, ClassModeBll.Instance.gatePort);
                LogManager.WriteInfo(string.Format("【GateTcp连接】时间:{0}", DateTime.Now));
            }//end if
            else
            {
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
            }//end else
        }
        /// <summary>
        /// 开始连接Gate服务器
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public void StartConnectGateServer(string ip,int port)
        {
            // The old socket is disconnected and dropped before a new one is built. Its event
            // subscriptions are not carried over, so only the new socket's events reach the
            // handlers.
            if (socketManager != null)
            {
                socketManager.OnDisConnect();
                socketManager = null;
            }
            socketManager = new SocketManager(ip, port);
            socketManager.OnConnectedEvent += socketManager_OnConnectedEvent;
            socketManager.OnReceiveCompletedEvent += socketManager_OnReceiveCompletedEvent;
            // A false result returns to Begin at once. A true result leaves the state at
            // Connecting until the connected event, a disconnect, or the 15-second timeout changes
            // it.
            bool bFlag = socketManager.Start();
            if (!bFlag)
            {
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
            }//end if
        }


        /// <summary>
        /// 主循环Timer设置的地方
        /// </summary>
        public void SocketChannelSyncConn()
        {
            //被踢出下线
            if (isKickoutStatus == FudaoKickout.KickoutStatus.Kickouted)
            {
                // Re-asserts Begin on every tick and returns before the switch, so no connection
                // is attempted while kicked out.
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                Console.WriteLine("此刻【TCP的状态】是：{0},【踢出状态】：{1}", GateTcpStatueNow, isKickoutStatus);
                return;
            }//end if

            // Only Begin, Connecting and Nomal are handled. Any other state value is left
            // unchanged and the tick does nothing.
            switch (GateTcpStatueNow)
            {
                case TcpStatue.TcpWorkStatue.Begin:
                    {
                        Console.WriteLine("此刻【TCP的状态】是：{0}",GateTcpStatueNow);
                        ConnectGateService();
                        break;
                    }
                case TcpStatue.TcpWorkStatue.Connecting:
                    {
                        Global.RefreshNetworkDevice();
                        Console.WriteLine("此刻【TCP的状态】是：{0}", GateTcpStatueNow);
                        // Example: the attempt started at t=0 and a tick at t=16 s gives 16000 ms.
                        // That is at least 15000, so the state becomes Begin and the next tick
                        // reconnects.
                        double diff = TimeHelper.GetTwoTimeDiffMS(lastBeginConnectingTime, DateTime.Now);
                        if (diff >= 15 * 1000)
                        {
                            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                        }//end if
                        break;
                    }
                case TcpStatue.TcpWorkStatue.Nomal:
                    {
                        double diffCloseToLastSendSynconn = TimeHelper.GetTwoTimeDiffMS(lastSendSynconn, DateTime.Now);
                        // Heartbeats need both 10 seconds since the last timer heartbeat and a
                        // confirmed Gate auth. With auth pending, time keeps piling up and the
                        // heartbeat goes out on the first tick after auth succeeds.
                        if (diffCloseToLastSendSynconn >= (10 * 1000))
                        {
                            if (Global.g_isGateAuthSuccess)
                            {
                                Gate.Heartbeat heartbeat = new Gate.Heartbeat();
                                SendMsgDirectly(GateServiceCommand.GetClientHraetBeatCmdBytes(heartbeat));
                                lastSendSynconn = DateTime.Now;
                            }//end if
                        }//end if
                        // Any Receive event with bytes resets this clock, including Gate server
                        // heartbeats. Example: the last data arrived at t=0 and a tick at t=91 s
                        // gives 91000 > 90000, so the state returns to Begin and the next tick
                        // rebuilds the socket.
                        double diffNow = TimeHelper.GetTwoTimeDiffMS(lastReceiveMsgTime, DateTime.Now);
                        if (diffNow > (90 * 1000))
                        {
                            string info = String.Format("【TCP】90秒没收到任何指令!");
                            Console.WriteLine(info);
                            LogManager.WriteInfo(info);
                            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                        }//end if

                        break;
                    }
                default: break;
            }//end switch
        }//end method

        /// <summary>
        /// Socket连接事件
        /// </summary>
        /// <param name="msg"></param>
        public void socketManager_OnConnectedEvent(WriteMsgFormat msg)
        {
            // A failed connect returns to Begin for a retry on the next tick and reports the host
            // and port to the log service.
            if (msg.tag == WriteMsgFormat.WriteMsgType.Error)
            {
                Console.WriteLine("【连接Gate】服务失败!");
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;

                string message = string.Format("establish tcp failed, host ={0},port={1}", ClassModeBll.Instance.gateHostAdress, ClassModeBll.Instance.gatePort);
                BralaRio.ValvoLia.StaticLogInfoBll.Instance.SendLogMsg(StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), message);
            }
            else
            {
                Console.WriteLine("【连接Gate】服务器成功...");
                LogManager.WriteInfo(string.Format("连接Gate服务器成功...")); 
                
                // Gate auth carries only the login token. The reply comes back as
                // SERVER_AUTH_SUCCESS through AnalysisGateBytes.
                Gate.Auth auth = new Gate.Auth();
                auth.Token = Global.g_token;
                string message = string.Format("establish tcp success, host={0},port={1}", ClassModeBll.Instance.gateHostAdress, ClassModeBll.Instance.gatePort);
                BralaRio.ValvoLia.StaticLogInfoBll.Instance.SendLogMsg(StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), message);
                
                bool b = SendMsgDirectly(GateServiceCommand.GetAuthCmdBytes(auth));
                // After a successful send the state stays Connecting. If no auth reply comes
                // within 15 seconds of lastBeginConnectingTime, the Connecting branch restarts the
                // attempt.
                if (b == false)
                {
                    GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    LogManager.WriteInfo(string.Format("【ERROR】发送Gate认证失败..."));
                }
                else
                {
                    LogManager.WriteInfoAndPrintConsole(string.Format("【发送Gate认证】时间：{0}",DateTime.Now));
                }//end else
            }//end else
        }//end method

        /// <summary>
        /// 从Socket中接收回执
        /// </summary>
        /// <param name="msg"></param>
        public void socketManager_OnReceiveCompletedEvent(WriteMsgFormat msg)
        {
            // Only a Receive tag with a non-null payload counts as data. Any other tag, or Receive
            // with null bytes, is handled as a disconnect.
            if (msg.tag == WriteMsgFormat.WriteMsgType.Receive && msg.msgBytes != null)
            {
                // Refreshed before dispatch so the 90-second silence check also counts frames that
                // none of the handlers recognise.
                lastReceiveMsgTime = DateTime.Now;
                AnalysisReceiveBytes(msg.msgBytes);
            }//end if
            else
            {
                string info = String.Format("tcp disconnected, reason = {0}", msg.ToString());

                LogManager.WriteInfo("socketManager_OnReceiveCompletedEvent:" + info);

                // Setting Begin lets the next timer tick start a new connection. The socket itself
                // is replaced inside StartConnectGateServer.
                GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;

                BralaRio.ValvoLia.StaticLogInfoBll.Instance.SendLogMsg(StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), info);
            }//end else
        }//end method

        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="cmdBytes">字节流信息</param>
        /// <returns></returns>
        public bool SendMsgDirectly(byte[] cmdBytes)
        {
            // Returns false in three cases: when there is no socket, when the socket reports
            // failure, and when the send throws. A throw is logged as an error and then as a send
            // failure with an empty description.
            string sendErrorDesc = "";
            bool isSendSuccess = false;
            if (socketManager != null)
            {
                try
                {
                    isSendSuccess = socketManager.SendMsgDirectly(cmdBytes, ref sendErrorDesc);
                }
                catch (Exception ex)
                {
                    LogManager.WriteError($" SendMsgDirectly  {ex.Message}", ex);
                }
            }
            if (isSendSuccess == false)
            {
                LogManager.WriteInfoAndPrintConsole(string.Format("SendMsgDirectly Send Error:{0}", sendErrorDesc));
            }//end if
            return isSendSuccess;
        }//end method

        /// <summary>
        /// 解析收到的字节流
        /// </summary>
        /// <param name="bytesArray"></param>
        private void AnalysisReceiveBytes(byte[] bytesArray)
        {
            // The first byte picks the service: 0 and any value other than 3 or 4 drop the frame.
            // The array must hold at least one byte.
            if (bytesArray[0] == 0) return;

            if (bytesArray[0] == 3)         //IM服务
            {
                AnalysisImBytes(bytesArray);
            }
            else if (bytesArray[0] == 4)    //Gate服务
            {
                AnalysisGateBytes(bytesArray);
            }
        }//end method

        /// <summary>
        /// 处理IM返回的字节数据
        /// </summary>
        /// <param name="bytesArray"></param>
        private void AnalysisImBytes(byte[] bytesArray)
        {
            // The wrapper reads only the command type. Each case below decodes the full array
            // again with its own static decoder.
            IMServiceCommand cmd = new IMServiceCommand(bytesArray);

            switch (cmd.ImCmdType)
            {
                case Im.Type.KICKOUT:	// 服务端主动断掉客户端
                    {
                        Console.WriteLine("收到：服务端主动断【IM】客户端...");
                        // Kickout is only forwarded to the delegate. It does not change
                        // isKickoutStatus or the TCP state.
                        Im.Kickout iMKickout = IMServiceCommand.GetImKickoutFromBytes(bytesArray);
                        if (dlg_SocketChannelManagerIm != null)
                        {
                            dlg_SocketChannelManagerIm(iMKickout);
                        }// endif
                        break;
                    }
                case Im.Type.AUTH_ACK:			// 服务端认证回执-im
                    {
                        Console.WriteLine("收到登录IM服务回执:cmd.IMCmdService =={0}", Im.Type.AUTH_ACK);
                        Im.AuthAck im = IMServiceCommand.GetImAuthAckFromBytes(bytesArray);
                        // Success sets the IM auth flag and status. Failure records the failed
                        // status and logs the E9101 code with the connection hint, but does not
                        // touch the TCP connection.
                        if (im.result == Im.AuthAck.Result.SUCCESS)
                        {
                            Global.g_isImAuthSuccess = true;
                            Console.WriteLine("Im认证成功!");
                            LogManager.WriteInfo(string.Format("Im认证成功!"));

                            BralaRio.ValvoLia.StaticLogInfoBll.Instance.SendLogMsg(StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), "im auth success");

                            Global.g_ImNowStatus = ImServiceNowStatus.StatusAuthenticationSuccess.GetDescription();
                        }
                        else
                        {
                            Global.g_ImNowStatus = ImServiceNowStatus.StatusAuthenticationFailed.GetDescription();

                            Global.g_isImAuthSuccess = false;
                            LogManager.WriteInfo(string.Format("Im认证失败!"));

                            //弹框提示
                            string hintMessage = AbnormalCaseHint.HintConnectionException.GetDescription();
                            string errorCode = (AbnormalCaseCode.CodeE9101).GetDescription();
                            string message = string.Format("im auth failed,code = {0}, msg = {1}",
                                                           errorCode, hintMessage);

                            BralaRio.ValvoLia.StaticLogInfoBll.Instance.SendLogMsg(StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), message);
                            Console.WriteLine("Im认证失败！原因:{0}", im.Text);
                        }//end if
                        break;
                    }
                case Im.Type.AUTH_CANCEL:		// 客户端取消认证-im
                    {
                        // Decoded and then discarded. Only a console line records the cancel.
                        Im.CancelAuthAck im = IMServiceCommand.GetImCancelAuthAckFromBytes(bytesArray);
                        Console.WriteLine("取消(退出)Im认证...");
                        break;
                    }
                case Im.Type.MSG:
                    {
                        Console.WriteLine("收到MSG");
                        Im.MsgItem msgItem = IMServiceCommand.GetMsgItemFromBytes(bytesArray);
                        // Each received message is acknowledged at once with MSG_DELIVERED
                        // carrying its serverMsgID. The delegate still runs when decoding gives
                        // null, and it then receives null.
                        if (msgItem != null)
                        {
                            //收到MSG 情况下请回复MSG_DELIVERED
                            Im.MsgDelivered im2 = new Im.MsgDelivered();
                            im2.serverMsgIDs.Add(msgItem.serverMsgID);
                            SendMsgDirectly(IMServiceCommand.GetmsgDeliveredCmdBytes(im2));
                        }

                        if (dlg_SocketChannelManagerIm != null)
                        {
                            dlg_SocketChannelManagerIm(msgItem);
                        }// endif

                        break;
                    }
                case Im.Type.MSG_ACK:
                    {
                        Console.WriteLine("服务端收到发送者,发送消息的回执...");
                        break;
                    }             
                case Im.Type.MSG_LIST:
                    {
                        Im.MsgList msgList = IMServiceCommand.GetMsgListFromBytes(bytesArray);
                        if (dlg_SocketChannelManagerIm != null)
                        {
                            dlg_SocketChannelManagerIm(msgList);
                        }// endif

                        break;
                    }       
                case Im.Type.MSG_READ:
                    {
                        Im.MsgRead im = IMServiceCommand.GetMsgReadFromBytes(bytesArray);
                        if (dlg_SocketChannelManagerIm != null)
                        {
                            dlg_SocketChannelManagerIm(im);
                        }// endif

                        break;
                    }
                case Im.Type.MSG_READ_RESP:
                    {
                        Im.MsgReadResp im = IMServiceCommand.GetMsgReadRespFromBytes(bytesArray);
                        if (dlg_SocketChannelManagerIm != null)
                        {
                            dlg_SocketChannelManagerIm(im);
                        }// endif

                        break;
                    }
                case Im.Type.MSG_DELIVERED:
                    {
                        Im.MsgDelivered im = IMServiceCommand.GetMsgDeliveredFromBytes(bytesArray);
                        if (dlg_SocketChannelManagerIm != null)
                        {
                            dlg_SocketChannelManagerIm(im);
                        }// endif
                        break;
                    }
                case Im.Type.MSG_DELIVERED_RESP:
                    {
                        Im.MsgDeliveredResp im = IMServiceCommand.GetMsgDeliveredRespFromBytes(bytesArray);
                        if (dlg_SocketChannelManagerIm != null)
                        {
                            dlg_SocketChannelManagerIm(im);
                        }// endif
                        break;
                    }
                default:
                    break;
            }//end switch
        }

        /// <summary>
        /// 处理Gate返回的字节数据
        /// </summary>
        /// <param name="bytesArray"></param>
        private void AnalysisGateBytes(byte[] bytesArray)
        {
            // The wrapper exposes a group, a type and body bytes. Only the MSG group is handled,
            // so frames from other groups are ignored.
            GateServiceCommand cmd = new GateServiceCommand(bytesArray);
            Console.WriteLine("接收网关服务指令：cmd.GateCmdType={0}",cmd.GateCmdType);
            switch (cmd.GateCmdGroup)
            {
                case Gate.Group.MSG:
                    {
                        switch (cmd.GateCmdType)
                        {
                            case Gate.Type.SERVER_KICKOUT:  //服务器踢出下线指令
                                {
                                    BralaRio.ValvoLia.StaticLogInfoBll.Instance.SendLogMsg(StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), "gate kickout");

                                    YxBase.Log.YxLogger.Info("收到BHKickout异常指令");
                                    string hintMessage = AbnormalCaseHint.HintConnectionException.GetDescription();
                                    string errorCode = "";
                                    string btnMessage = AbnormalCaseButton.ButtonLogBackIn.GetDescription();

                                    // The message text depends on whether a draw board exists. The
                                    // template is split on '_' and the E9001 code is placed
                                    // between the two pieces: "A_B" becomes "A" + code + "B". Any
                                    // template that does not split into exactly two pieces leaves
                                    // errorCode empty.
                                    if (Global.g_CurDrawBoard == null)
                                    {
                                        // 1表示未进入教室之前出现异常
                                        List<String> strList = new List<string>(AbnormalCaseText.TextFudaoConnectException.GetDescription().Split('_'));
                                        if (strList.Count == 2)
                                        {
                                            errorCode = strList[0] + AbnormalCaseCode.CodeE9001.GetDescription() + strList[1];
                                        }//end if
                                    }
                                    else
                                    {
                                        // 2表示已进入教室之后出现异常
                                        List<String> strList = new List<string>(AbnormalCaseText.TextFudaoConnectException2.GetDescription().Split('_'));
                                        if (strList.Count == 2)
                                        {
                                            errorCode = strList[0] + AbnormalCaseCode.CodeE9001.GetDescription() + strList[1];
                                        }//end if
                                    }
                                    // Any open alert is closed first. ShowDialog blocks this
                                    // handler until the user dismisses the new alert, and the
                                    // empty YesHandler adds nothing to that.
                                    Global.closeAlertNode();
                                    Global.g_frmAlert = new FrmAlert(AlertType.Yes, hintMessage, errorCode, btnMessage, "");
                                    Global.g_frmAlert.YesHandler += delegate(object obj, EventArgs args)
                                    {
                                        ;
                                    };
                                    Global.g_frmAlert.ShowDialog();
                                    // Outside a classroom the main form logs out or reconnects
                                    // once the dialog closes. Inside a classroom only the dialog
                                    // is shown and the TCP state is left as it was.
                                    if (!Global.g_isInClassRooom)
                                    {
                                        Global.g_frmMain.isLogout = true;
                                        Global.g_frmMain.CloseOrReconnect();
                                    }//end if
                                    break;
                                }
                            case Gate.Type.SERVER_AUTH_SUCCESS:            //操作成功
                                {
                                    LogManager.WriteInfoAndPrintConsole(string.Format("【Gate认证成功】时间：{0}",DateTime.Now));

                                    BralaRio.ValvoLia.StaticLogInfoBll.Instance.SendLogMsg(StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), "gate auth success");

                                    // The order matters here. The flag enables timer heartbeats,
                                    // one heartbeat goes out at once, the state moves to Nomal so
                                    // the liveness checks start, and then IM auth is sent over the
                                    // same socket.
                                    Global.g_isGateAuthSuccess = true;

                                    //向服务器请求心跳
                                    Gate.Heartbeat iMHeartbeat = new Gate.Heartbeat();
                                    SendMsgDirectly(GateServiceCommand.GetClientHraetBeatCmdBytes(iMHeartbeat));

                                    GateTcpStatueNow = TcpStatue.TcpWorkStatue.Nomal;
                                    SendImAuthToServer();

                                    LogManager.WriteInfoAndPrintConsole(string.Format("发送IM服务认证..."));
                                    break;
                                }
                            case Gate.Type.SERVER_HEART_BEAT:              //服务器心跳请求
                                {
                                    Console.WriteLine("收到Gate服务端心跳...");
                                    break;
                                }
                            case Gate.Type.SERVER_EXCEPTION:
                                {
                                    Gate.Exception im = new Gate.Exception();
                                    // The exception details sit in the command body, not the whole
                                    // frame. The freshly constructed object above is replaced by
                                    // the decoded one.
                                    im = ProtobufHelper.bytesToObject<Gate.Exception>(cmd.GateCmdBodyBytes);

                                    string info = String.Format("receive cmd:[{0}], detail = {1}", cmd.GateCmdType, im.code);
                                    BralaRio.ValvoLia.StaticLogInfoBll.Instance.SendLogMsg(StaticLogInfoBll.LogType.LogType_Gate.GetDescription(), info);

                                    LogManager.WriteInfoAndPrintConsole("收到BHException异常指令" + info);
                                    // Only an IM_NOT_OPEN code from the IM auth connect service
                                    // changes the IM status. Every other exception is just logged.
                                    if(im.Service== Gen.Service.IMAuthConnectServerService && im.code ==  Gate.Exception.Code.IM_NOT_OPEN)
                                    {
                                        Global.g_ImNowStatus = ImServiceNowStatus.StatusDoNotUse.GetDescription();
                                    }
                                    break;
                                }
                            default: break;
                        }
                        break;
                    }
                default: break;
            }//end switch
        }//end method

        /// <summary>
        /// 向服务器发送IM认证
        /// </summary>
        private void SendImAuthToServer()
        {
            // IM stays UnAuthorized until an AUTH_ACK from the IM service sets it to success or
            // failure.
            Global.g_ImNowStatus = ImServiceNowStatus.StatusUnAuthorized.GetDescription();
            Im.Auth im = new Im.Auth();
            Im.DeviceInfo deviceInfo = new Im.DeviceInfo();
            Im.UserInfo userInfo = new Im.UserInfo();
            im.Version = 1;		
            // Uses the global device info when present and then sets appName and clears extraInfo
            // on the object used. Otherwise an empty DeviceInfo is sent with just those two fields
            // set.
            if (Global.g_deviceinfo != null)
            {
                deviceInfo = Global.g_deviceinfo;
            }
            deviceInfo.appName = string.Format("fudao");
            deviceInfo.extraInfo = null;

            // Teacher, student and parent all send the login token and a display name from the
            // login response. Any other user type sends ROLE_ANYONE with no token and no display
            // name.
            if (Global.utype == UserType.teacher)
            {
                im.Token = Global.g_token;
                userInfo.role = Im.UserInfo.Role.ROLE_TEACHER;
                userInfo.displayName = Global.g_oLoginResponseData.teacherBasic.familyName + "老师";
            }
            else if (Global.utype == UserType.student)
            {
                im.Token = Global.g_token;
                userInfo.role = Im.UserInfo.Role.ROLE_STUDENT;
                userInfo.displayName = Global.g_oLoginResponseData.beBasic.name;
            }
            else if (Global.utype == UserType.parent)
            {
                userInfo.role = Im.UserInfo.Role.ROLE_PARENT;
                im.Token = Global.g_token;
                userInfo.displayName = Global.g_oLoginResponseData.beBasic.name;
            }
            else
            {
                userInfo.role = Im.UserInfo.Role.ROLE_ANYONE;
            }
            im.userInfo = userInfo;
            im.deviceInfo = deviceInfo;

            SendMsgDirectly(IMServiceCommand.GetImAuthCmdBytes(im));
        }//end method

        /// <summary>
        /// 关闭Tcp连接 断开服务器
        /// </summary>
        public void Dispose()
        {
            // Closes the socket and returns to Begin, so the next SocketChannelSyncConn tick
            // reconnects unless kicked out. Auth flags are left as they are until
            // ConnectGateService resets them.
            if (socketManager != null)
            {
                socketManager.OnDisConnect();
                socketManager = null;
            }//end if
            GateTcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
        }//end method
    }


}
