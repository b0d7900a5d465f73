/*
 * Picks the gate and audio server endpoints the client connects to, and keeps them in public
 * fields on a shared instance. PingBestGateAddress fetches the gate list over HTTP, pings each
 * gate's host and sorts the list by ping time. It then walks the sorted list, resolving host names
 * to IPs, and takes the first entry whose gate and audio addresses both resolve and carry positive
 * ports. A timestamp throttles calls so that a second run within 30 seconds returns at once; the
 * timestamp is cleared when no usable gate is found. The ping, sort and resolve steps all read and
 * update one gate list held in a field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaRio.SynerelApi;
using BralaRio.ValvoLia;
using BralaRio.UtilityHelper;
using System.IO;
using System.Threading.Tasks;

namespace BralaRio.SelteToCmd 
{
    public class ClassModeBll
    {
        /// <summary>
        /// An empty address and port -1 mean no endpoint has been chosen yet. PingBestGateAddress
        /// overwrites all four fields together only when it finds a usable gate; otherwise the
        /// previous values stay.
        /// </summary>
        public string gateHostAdress = "";
        public int gatePort = -1;

        public string audioHostAdress = "";
        public int audioPort = -1;

        /// <summary>
        /// 两次ping和请求Gate地址的间隔不能少于30s,防止短时间内多次重连Gate引起登录问题
        /// </summary>
        private DateTime lastUpdateGateAddressTime = new DateTime(1970, 1, 1);
        /// <summary>
        /// Throttle window in milliseconds, compared against the time elapsed since
        /// lastUpdateGateAddressTime.
        /// </summary>
        const int REQUEST_TIME_INTERVAL = 30000;

        /// <summary>
        /// Replaced by each fetch; ping times, resolved IPs and ports are then written into its
        /// elements in place.
        /// </summary>
        private List<GateObj> curGateObjList = new List<GateObj>();

        public ClassModeBll()
        {
        }

        private static ClassModeBll _instance;
        /// <summary>
        /// Created on first read; the setter lets callers replace the shared instance.
        /// </summary>
        public static ClassModeBll Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ClassModeBll();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Gate记录最后一次开始课程的lastOpId的文件路径
        /// </summary>
        public string ClassModeLastOpIdRecordJsonFile
        {
            get
            {
                // Rebuilt on each read, so the path follows the current Global.g_sessionId.
                return Path.Combine(SysSettingBll.g_AifudaoBoardImgPath, Global.g_sessionId, "ClassModeLastOpIdData.json");
            }
        }

        /// <summary>
        /// Ping服务器并找到最优的Gate地址、Audio地址
        /// </summary>
        public void PingBestGateAddress()
        {
            LogManager.WriteInfoAndPrintConsole(string.Format("【开始ping最佳Gate】地址:{0}", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss fff")));           
            
            // With the 1970 initial value, the first call passes this check.
            double timeDiffMS = TimeHelper.GetTwoTimeDiffMS(lastUpdateGateAddressTime, DateTime.Now);
            if (timeDiffMS < REQUEST_TIME_INTERVAL)
            {
                LogManager.WriteInfoAndPrintConsole(string.Format("短时间内重新执行PingBestGateAddress：{0},{1},{2}", timeDiffMS, gateHostAdress, audioHostAdress));
                return;
            }            
            // The time is stamped before the fetch, so an empty or failed fetch still blocks
            // further runs for the next 30 seconds.
            lastUpdateGateAddressTime = DateTime.Now;

            curGateObjList = GateListResult();

            if (curGateObjList == null || curGateObjList.Count == 0)
            {
                LogManager.WriteInfoAndPrintConsole("PingBestGateAddress:获取gate地址有误!数据为空！");
                return;
            }

            string gateListJson = JsonHelper.SerializeObject(curGateObjList);
            string strLogContent = string.Format("get best host success, gate list = {0}", gateListJson);
            StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Gate, true), strLogContent);

            // The list must be sorted before DnsGetGateObj runs, because that method takes the
            // first usable entry in list order, so the lowest ping wins.
            PingAndSort(curGateObjList);

            try
            {
                GateObj newGate = DnsGetGateObj();
                if (newGate != null)
                {
                    gateHostAdress = newGate.gateAddressIp;
                    audioHostAdress = newGate.audioAddrIp;
                    gatePort = newGate.gateAdressPort;
                    audioPort = newGate.audioPort;
                }
                else
                {
                    // Resetting to the epoch lets the next call bypass the 30-second throttle,
                    // since no endpoint was chosen.
                    lastUpdateGateAddressTime = new DateTime(1970, 1, 1);
                }
                LogManager.WriteInfoAndPrintConsole(string.Format("最佳Gate服务host为:{0},port为:{1},Audio:{2},port:{3}", gateHostAdress, gatePort, audioHostAdress, audioPort));
            }
            catch (Exception ex)
            {
                LogManager.WriteError("HTTP请求获取Gate服务列表失败..." + ex.Message, ex);
            }
        }

        /// <summary>
        /// ping gate ip地址并排序
        /// </summary>
        /// <param name="gateResult"></param>
        private void PingAndSort(List<GateObj> gateResult)
        {
            // A list with a single gate needs no ordering, so that gate is neither pinged nor
            // sorted.
            if (gateResult == null || gateResult.Count <= 1)
            {
                return;
            }
            // Each iteration pings one host and writes only that element's pingTime. Parallel.For
            // returns only after every iteration finishes, so ArraySort sees all the results.
            Parallel.For(0, curGateObjList.Count, i =>
            {
                string[] gateAddrTemp = curGateObjList[i].address.Split(':');
                string[] gateAudioAddrTemp = curGateObjList[i].audioAddr.Split(':');
                // A gate not in host:port form keeps its pingTime of 1000; DnsGetGateObj skips it.
                if (gateAddrTemp.Length != 2 || gateAudioAddrTemp.Length != 2)
                {
                    return;
                }
                LogManager.WriteInfoAndPrintConsole(string.Format("Gate服务列表:第{0}个服务器域名：{1},端口号port:{2}", i, gateAddrTemp[0], gateAddrTemp[1]));
                curGateObjList[i].pingTime = NetWorkHelper.PingGateIpAddress(gateAddrTemp[0]);

                LogManager.WriteInfoAndPrintConsole(string.Format("Gate的Audio列表:第{0}个服务器域名：{1},端口号port:{2}", i, gateAudioAddrTemp[0], gateAudioAddrTemp[1]));
            });
            
            ArraySort(gateResult);
        }

        /// <summary>
        /// dns解析gate,返回最近的可用的gate服务器
        /// </summary>
        /// <returns></returns>
        private GateObj DnsGetGateObj()
        {
            if (curGateObjList == null || curGateObjList.Count == 0)
            {
                return null;
            }

            for (int i = 0; i < curGateObjList.Count; i++)
            {
                // Each gate gets up to three attempts (repeatTimes 0, 1 and 2) when a host name
                // resolves to an empty IP. A malformed address or a non-positive port instead
                // breaks out to the next gate.
                for (int repeatTimes = 0; repeatTimes <= 2; repeatTimes++)
                {
                    string[] gateAddrTemp = curGateObjList[i].address.Split(':');
                    string[] gateAudioAddrTemp = curGateObjList[i].audioAddr.Split(':');
                    if (gateAddrTemp.Length != 2 || gateAudioAddrTemp.Length != 2)
                    {
                        break;
                    }
                    curGateObjList[i].gateAddressIp = NetWorkHelper.GetIpFromHost(gateAddrTemp[0]);
                    curGateObjList[i].audioAddrIp = NetWorkHelper.GetIpFromHost(gateAudioAddrTemp[0]);
                    if (!string.IsNullOrEmpty(curGateObjList[i].gateAddressIp) && !string.IsNullOrEmpty(curGateObjList[i].audioAddrIp))
                    {
                        // Port text that cannot be parsed becomes -1, which fails the check below.
                        curGateObjList[i].gateAdressPort = StringUtility.ToInt32Default(gateAddrTemp[1], -1);
                        curGateObjList[i].audioPort = StringUtility.ToInt32Default(gateAudioAddrTemp[1], -1);
                        if (curGateObjList[i].gateAdressPort <= 0 || curGateObjList[i].audioPort <= 0)
                        {
                            break;
                        }
                        return curGateObjList[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Teachers and other users fetch the list from different APIs. Returns null, not an empty
        /// list, when the request errors or carries no payload.
        /// </summary>
        private List<GateObj> GateListResult()
        {
            List<GateObj> gateResult = new List<GateObj>();

            HttpResponseResult httResult = new HttpResponseResult();

            if (Global.utype == UserType.teacher)
            {
                httResult = TeacherFlatApi.GetGateServeList();
            }
            else
            {
                httResult = FudaoBeApi.GetGateServeList();
            }

            if (httResult.CurrentErrorType == HttpResponseResult.ErrorType.NoError && httResult.finaleObj != null)
            {
                gateResult = (List<GateObj>)httResult.finaleObj;
                return gateResult;
            }

            return null;
        }

        // 选择服务器最优方法
        private List<GateObj> ArraySort(List<GateObj> gateObjList)
        {
            // In-place exchange sort, ascending by pingTime. For example, pings [30, 10, 20]: at
            // i=0, 30 and 10 swap, giving [10, 30, 20]; at i=1, 30 and 20 swap, giving [10, 20,
            // 30]. Equal ping times are never swapped.
            for (int i = 0; i < gateObjList.Count - 1; i++)
            {
                for (int j = i + 1; j < gateObjList.Count; j++)
                {
                    if (gateObjList[i].pingTime > gateObjList[j].pingTime)
                    {
                        GateObj temp = gateObjList[i];
                        gateObjList[i] = gateObjList[j];
                        gateObjList[j] = temp;
                    }
                }
            }
            return gateObjList;
        }
    }
}
