// Replaces the backends the client talks to (teacher API, student/parent API, update server, log/QoS
// upload, KS3 storage, classroom API, the TCP gate and the RTM hub) with one local program bound to
// 127.0.0.1. Start: `mono stubs/Server/bin/Debug/net48/Server.exe [seed.json]`; tests: Host.Start(null, true).
//
// HOW TO ADD AN ENDPOINT (in your own new file in this folder; no registration needed):
//   static class ChatRoutes {
//       [Route("GET", "/v1/messages/records-rpc/{user}", Session = true)]   // teacher + student APIs
//       static object Records(Req req) { ... req.Params["user"], req.Arg("limit"), req.User, req.State ... }
//       [Route("GET", "/release/releasePackageInfo", Api = "update")]        // another base URL
//   }
// - All HTTP is on one port (seed config.httpPort); each client base URL is a path prefix, one of
//   Host.Apis: /teacher (SYNEREL_TEACHER_URL), /be (SYNEREL_BE_URL), /update, /log, /qos, /monitor,
//   /rtc (classroom API), /bp (BP_URL_PREFIX), /ks3. Route paths are written without that prefix;
//   Api = null serves both /teacher and /be (req.Api tells which one was called).
// - The return value becomes `data` of {code:0,msg,data}; throw new ApiException(code, msg) for an
//   error code (ErrorCode of the client); return a Raw for a non-JSON answer (a file).
// - Session = true answers 1101 (INVALID_COOKIE) without a valid session cookie; req.User is the
//   logged-in user (or null). Req also has Method, Path, Query, Form, Headers, RawBody, Text, Json/Body.
// - Handlers run under lock(State): compute every answer from req and State, no canned answers.
// HOW TO ADD SEED DATA: see the top of State.cs (a partial State field + your own seed.<area>.json).
using System;
using System.Threading;

namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var h = Host.Start(args.Length > 0 ? args[0] : null);
            Console.WriteLine("Server on 127.0.0.1: http {0} (APIs {1}/<api>), gate {2}, rtm {3}", h.HttpPort, h.BaseUrl, h.GatePort, h.RtmPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
