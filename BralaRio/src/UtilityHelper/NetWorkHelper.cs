/*
 * Answers network questions for the client: whether Windows reports an internet connection and a
 * host answers ping, the local and external IP addresses, name resolution, and the address and
 * port of the signaling and gate services. GetNetConStatus and both ping methods leave their
 * latest results in the static NetStatus and PingResponseMs fields. Lookups fall back to empty
 * strings or a fixed address instead of throwing.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;

namespace BralaRio.UtilityHelper
{
    public class NetWorkHelper
    {
        /// <summary>
        /// Bit flags returned in dwFlag by InternetGetConnectedState; these two are the only ones
        /// examined.
        /// </summary>
        const int INTERNET_CONNECTION_MODEM = 1;
        const int INTERNET_CONNECTION_LAN = 2;

        public static string pingAddress = "www.baidu.com";
        /// <summary>
        /// Imports the WinINet connection check, which ties GetNetConStatus to Windows.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        static public NetWorkStatus NetStatus;
   

        /// <summary>
        /// 获取网络连接状态
        /// </summary>
        /// <returns></returns>
        static public NetWorkStatus GetNetConStatus(string strNetAddress="")
        {
            if (string.IsNullOrEmpty(strNetAddress))
            {
                strNetAddress = pingAddress;
            }
            NetWorkStatus stateFlag = NetWorkStatus.OFF;
            int Desc = 0;
            // Returns OFF when Windows reports no connection. The modem bit is tested before the
            // LAN bit, so a connection with both bits set counts as a modem one, and a connection
            // with neither bit stays OFF. The ping result then chooses between the _OK and _OFF
            // value.
            if (!InternetGetConnectedState(ref Desc, 0))
            {
                stateFlag = NetWorkStatus.OFF;
            }
            else if ((Desc & INTERNET_CONNECTION_MODEM) != 0)
            {
                if (PingNetAddress(strNetAddress))
                {
                    stateFlag = NetWorkStatus.MODEM_OK;
                }
                else
                {
                    stateFlag = NetWorkStatus.MODEM_OFF;
                }
            }
            else if ((Desc & INTERNET_CONNECTION_LAN) != 0)
            {
                if (PingNetAddress(strNetAddress))
                {
                    stateFlag = NetWorkStatus.LAN_OK;
                }
                else
                {
                    stateFlag = NetWorkStatus.LAN_OFF;
                }
            }
            // Keeps the outcome for callers that read NetStatus instead of repeating the check.
            NetStatus = stateFlag;
            return stateFlag;
        }
        /// <summary>
        /// Shared by both ping methods. PingNetAddress resets it to -1 and PingGateIpAddress
        /// presets it to 1000; each stores the round-trip time on success.
        /// </summary>
        public static int PingResponseMs = -1;
        /// <summary>
        /// Ping一个网络地址（ip或域名）
        /// </summary>
        /// <param name="strNetAdd"></param>
        /// <returns></returns>
        static public bool PingNetAddress(string strNetAdd)
        {
            bool isSuccess = false;
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            PingResponseMs = -1;
            try
            {
                // Waits up to 3000 ms, and only Success counts. Exceptions, such as a name that
                // cannot be resolved, also give false and leave PingResponseMs at -1.
                PingReply pingReply = ping.Send(strNetAdd, 3000);
                if (pingReply.Status == IPStatus.TimedOut)
                {
                    isSuccess = false; //ping不通
                }
                IPStatus status = pingReply.Status;

                if (status == IPStatus.Success)
                {
                    PingResponseMs = (int)pingReply.RoundtripTime;

                    isSuccess = true; //ping通
                }
                else
                {
                    isSuccess = false; //ping不通

                }
            }
            catch
            {
                isSuccess = false; //ping不通
            }
            return isSuccess;
        }
        /// <summary>
        /// Returns every address DNS lists for this machine's host name, IPv4 and IPv6 alike, in
        /// the order returned.
        /// </summary>
        public static string[] GetLocalIpAddress()
        {
            string name = Dns.GetHostName();
            IPAddress[] address = Dns.GetHostAddresses(name);
            string[] sAddress = new string[address.Length];
            for (int i = 0; i < address.Length; i++)
            {
                sAddress[i] = address[i].ToString();
            }
            return sAddress; 
        
        }
        public static string[] GetExtenalIpAddress()
        {
            // Takes the text between the first '[' and the next ']' of the fetched page as s[0].
            // It then takes the text from two characters after that ']' up to the next '<' as
            // s[1]. A parse failure leaves any entry not yet filled empty; for example, on an
            // empty page IndexOf yields -1 and Substring throws.
            string[] s = new string[2] { "", "" };
            string address = "http://1111.ip138.com/ic.asp";
            string str = GetWebStr(address);
            try
            {
                int start = str.IndexOf("[") + 1;
                int end = str.IndexOf("]");
                s[0] = str.Substring(start, end - start);
                start = end + 2;
                end = str.IndexOf("<", start);
                s[1] = str.Substring(start, end - start);
            }
            catch (Exception exc)
            { }
            return s;
        }
        private static string GetWebStr(string address)
        {
            string str = "";
            try
            {
                System.Net.WebClient wcDownLoad = new System.Net.WebClient();

                // Encoding.Default decodes the page with the system's ANSI code page; any failure
                // returns an empty string.
                wcDownLoad.Encoding = System.Text.Encoding.Default;

                str = wcDownLoad.DownloadString(address);
                wcDownLoad.Dispose();
            }
            catch (Exception exc)
            { }
            return str;
        }

        public static string GetIpFromHost(string hostname)
        {
            try
            {
                System.Net.IPAddress ipAddress;
                // A literal IPv4 or IPv6 address is returned unchanged without DNS, and a name
                // yields its first resolved address. A failed lookup is logged and gives an empty
                // string, as does an empty address list.
                if (System.Net.IPAddress.TryParse(hostname, out ipAddress))
                {
                    return hostname;
                }
                // Resole the host name to an IP address.
                System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(hostname);
                System.Net.IPAddress[] address = System.Net.Dns.GetHostAddresses(hostname);
                string[] sAddress = new string[address.Length];
                for (int i = 0; i < address.Length; i++)
                {
                    sAddress[i] = address[i].ToString();
                }
                if (sAddress.Length > 0)
                {
                    return sAddress[0];
                }
            }
            catch (Exception exc)
            {
                LogManager.WriteError("GetIpFromHost解析主机IP地址失败：" + exc.Message, exc);
            }
            return "";
        }
        /// <summary>
        /// 获取信令服务器ip地址
        /// </summary>
        /// <returns></returns>
        public static string GetXingLingServiceIP()
        {
            
                // Picks the test or production host by Global.IsTestEnv and resolves it. This
                // initial value is overwritten either way and matters only as the fallback when
                // resolution returns an empty string.
                string hostname = "10.10.254.7";
                if (Global.IsTestEnv())
                {
                    hostname = GetIpFromHost("test-signaling.tutoring.example");
                }
                else
                {
                    hostname = GetIpFromHost("signaling.tutoring.example");
                }
                if (hostname == "")
                {
                    hostname = "10.10.254.7";
                }
                return hostname;
        }
        /// <summary>
        /// Applies the same fixed-address fallback as the signaling lookup, for a caller-supplied
        /// domain name.
        /// </summary>
        public static string GetGateServiceIP(string domainName)
        {

            string hostname = "10.10.254.7";
            hostname = GetIpFromHost(domainName);
            if (hostname == "")
            {
                hostname = "10.10.254.7";
            }
            return hostname;
        }
        /// <summary>
        /// The signaling port is fixed, and no configuration is consulted.
        /// </summary>
        public static int GetXingLingServicePort()
        {
            int iPortNum = 0;
            iPortNum = 9800;
            return iPortNum;
        }
        /// <summary>
        /// 检测IP地址能否ping通，可用于测试与gate服务器是否连通
        /// </summary>
        /// <param name="ipAdd"></param>
        /// <returns></returns>
        static public int PingGateIpAddress(string ipAdd)
        {
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            int delayms = 1000;
            // Presetting the result to the timeout means any non-success reply or exception
            // returns 1000, the same as the timeout, rather than a negative value. A successful
            // ping returns the measured round trip.
            PingResponseMs = delayms;
            try
            {
                PingReply pingReply = ping.Send(ipAdd, delayms);
                IPStatus status = pingReply.Status;

                if (status == IPStatus.Success)
                {
                    PingResponseMs = (int)pingReply.RoundtripTime;
                    Console.WriteLine("ping Gate服务ip：{0}成功，用时{1}", ipAdd, PingResponseMs);
                }
                else if (pingReply.Status == IPStatus.TimedOut)
                {
                    //ping不通
                    Console.WriteLine("ping Gate服务ip：{0}超时", ipAdd);
                }
                else
                {
                    //ping不通
                    Console.WriteLine("ping Gate服务ip：{0}失败", ipAdd);
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError("ping Gate服务失败..." + e.Message, e);
            }
            return PingResponseMs;
        }
    }
}
