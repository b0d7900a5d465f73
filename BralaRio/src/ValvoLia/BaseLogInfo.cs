using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BralaRio.ValvoLia
{
    /// <summary>
    /// One batch of statistics log entries of one user, saved as one JSON file and uploaded to the
    /// log server (StaticLogInfoBll).
    /// </summary>
    public class BaseLogInfo
    {
        public BaseLogBaseInfo baseinfo = new BaseLogBaseInfo();
        public List<LogStaticsMeta> log = new List<LogStaticsMeta>();
    }

    public class BaseLogBaseInfo
    {
        /// <summary>The user name the batch belongs to.</summary>
        public string userId = Global.g_userName;
        /// <summary>Local DateTime ticks of the batch's start.</summary>
        public long createtime = DateTime.Now.Ticks;

        /// <summary>Name of the batch's file: user and start time.</summary>
        [JsonIgnore]
        public string JsonLogFileName
        {
            get { return string.Format("{0}_{1}.json", userId, createtime); }
        }
    }

    /// <summary>One statistics log entry.</summary>
    public class LogStaticsMeta
    {
        public string network;
        /// <summary>Unix time in ms, corrected by the server time offset.</summary>
        public long time;
        public string sessionId;
        public string logType;
        public string msg;
    }
}
