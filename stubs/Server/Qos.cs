// Replaces the class quality (QoS) server of TeacherFlatApi.PostQosData (through IFileUploaderImpl.UploadRTCLog of the
// classroom core's QosReportImpl): POST /qos/qos takes one gzip-packed JSON array of QoS entries with the user's token in
// the Authorization header, and keeps it in State.qosLogs.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class State
    {
        /// <summary>QoS batches received, each with the user its token names (or null).</summary>
        [JsonIgnore] public List<JObject> qosLogs = new List<JObject>();
    }

    static class QosRoutes
    {
        [Route("POST", "/qos", Api = "qos")]
        static object Upload(Req req)
        {
            var entries = req.Json as JArray;
            if (entries == null) throw new ApiException(400, "no qos entries");
            User user;
            req.State.tokens.TryGetValue(req.Headers["Authorization"] ?? "", out user);
            req.State.qosLogs.Add(new JObject { ["user"] = user?.username, ["entries"] = entries });
            return null;
        }
    }
}
