/*
 * Shapes a server-list response: a count plus entries, each giving an address, a domain and two
 * ports.
 */
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    public class GetFPServerRes
    {
        public int server_count;
        public ServerList[] server_list;
    }
    public class ServerList
    {
        public string ip = "";
        public string domain = "";
        private string _domainIp = "";

        /// <summary>
        /// Resolves the address once and caches it. Example: with domain set but resolving to
        /// empty, ip is used instead. Later changes to ip or domain aren't seen once cached; if
        /// both are empty, every read retries.
        /// </summary>
        public string FudaoIP
        {
            get
            {
                if (string.IsNullOrEmpty(_domainIp))
                {
                    _domainIp = ip;
                    if (!string.IsNullOrEmpty(domain))
                    {//如果域名存在优先采用域名
                        _domainIp = NetWorkHelper.GetIpFromHost(domain);
                    }
                }
                if (string.IsNullOrEmpty(_domainIp))
                {
                    _domainIp = ip;
                }
                return _domainIp;
            }
        }
        public int port;
        public int aPort;
    }
}
