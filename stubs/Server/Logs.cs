// Replaces the log server of the statistics log (BralaRio.ValvoLia.StaticLogInfoBll through
// TeacherFlatApi.PostStaticsLogInfo): POST /log/upload and /log/fetch_upload take one gzip-packed JSON batch
// (BaseLogInfo: baseinfo + log entries) with the user's token in the Token header, and keep it in State.statLogs.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class State
    {
        /// <summary>Statistics log batches received, each with the user its token names (or null).</summary>
        [JsonIgnore] public List<JObject> statLogs = new List<JObject>();
    }

    static class LogRoutes
    {
        [Route("POST", "/upload", Api = "log")]
        [Route("POST", "/fetch_upload", Api = "log")]
        static object Upload(Req req)
        {
            var batch = req.Body;
            var entries = batch == null ? null : batch["log"] as JArray;
            if (entries == null || entries.Count == 0) throw new ApiException(400, "no log entries");
            User user;
            req.State.tokens.TryGetValue(req.Headers["Token"] ?? "", out user);
            req.State.statLogs.Add(new JObject { ["user"] = user?.username, ["path"] = req.Path, ["baseinfo"] = batch["baseinfo"], ["log"] = entries });
            return null;
        }
    }
}
