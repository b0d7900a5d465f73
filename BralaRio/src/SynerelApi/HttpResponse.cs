/*
 * HttpResponse gives responses an overridable JSON formatter that indents by default. BPConfig
 * groups message servers, network-state thresholds and an audio echo server, each an address/port
 * or pair of integers.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BralaRio.SynerelApi
{
    public class HttpResponse
    {
       public virtual string GetFormatString(Object jsonObj,Formatting format = Formatting.Indented) {
            return JsonConvert.SerializeObject(jsonObj, format);
        }
    }


    public class BPConfig
    {
        public List<MsgServer> msgServer;
        public NetStateLevel netStateLevel;
        public AudioEchoServer audioEchoServer;


    }
    public class AudioEchoServer
    {
        public string ip;
        public int port;
    }
    public class NetStateLevel
    {
        public int net_state_good;
        public int net_state_ok;
    }
    public class MsgServer
    {
        public string ip;
        public int port;
    }
}
