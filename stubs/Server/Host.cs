// Replaces the backends the client talks to: the HTTP side (routing, envelope, session cookie) and the
// start/stop of the whole server. How to add an endpoint or seed data: see the top of Program.cs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    /// <summary>Marks a static method `object X(Req req)` as an endpoint. Path params are written {name}.
    /// Api is the base URL prefix it serves; null serves both the teacher and the student API.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class RouteAttribute : Attribute
    {
        public string Method, Path;
        /// <summary>One of Host.Apis ("teacher", "be", "update", "log", "qos", "monitor", "rtc", "bp", "ks3"); null = teacher and be.</summary>
        public string Api;
        /// <summary>When true a request without a valid session cookie gets 1101 (INVALID_COOKIE).</summary>
        public bool Session;
        public RouteAttribute(string method, string path) { Method = method; Path = path; }
    }

    /// <summary>An error answer: the envelope carries this code and msg (ErrorCode of the client).</summary>
    public class ApiException : Exception
    {
        public int Code;
        public ApiException(int code, string msg) : base(msg) { Code = code; }
    }

    /// <summary>Returned by a route that answers something other than the JSON envelope (a file, a page).</summary>
    public class Raw
    {
        public byte[] Body; public string ContentType = "application/octet-stream"; public int Status = 200;
        public Raw(byte[] body, string contentType) { Body = body; ContentType = contentType; }
    }

    /// <summary>One HTTP request as a route sees it.</summary>
    public class Req
    {
        public string Method, Path, Api;
        public Dictionary<string, string> Params = new Dictionary<string, string>();
        public NameValueCollection Query, Form, Headers;
        public byte[] RawBody;
        /// <summary>Body as text (a gzip body is unpacked).</summary>
        public string Text;
        /// <summary>The JSON body (object or array), or null.</summary>
        public JToken Json;
        public JObject Body { get { return Json as JObject; } }
        /// <summary>The logged-in user of the session cookie, or null.</summary>
        public User User;
        public string SessionId;
        public State State;
        public Host Host;
        /// <summary>A value from path params, then query, then form, then JSON body.</summary>
        public string Arg(string name)
        {
            string v;
            if (Params.TryGetValue(name, out v)) return v;
            v = Query[name] ?? Form[name];
            if (v == null && Body != null && Body[name] != null) v = Body[name].Type == JTokenType.String ? (string)Body[name] : Body[name].ToString(Formatting.None);
            return v;
        }
        public long ArgLong(string name, long def = 0) { long v; return long.TryParse(Arg(name), out v) ? v : def; }
    }

    /// <summary>The whole server: HTTP on one port with a path prefix per API, the TCP gate and the RTM hub.</summary>
    public class Host
    {
        public const string Cookie = "SESSION";
        public static readonly string[] Apis = { "teacher", "be", "update", "log", "qos", "monitor", "rtc", "bp", "ks3" };
        public State State;
        public int HttpPort, GatePort, RtmPort;
        public string BaseUrl { get { return "http://127.0.0.1:" + HttpPort; } }
        /// <summary>Base URL of one API, e.g. Url("teacher") = the client's SYNEREL_TEACHER_URL.</summary>
        public string Url(string api) { return BaseUrl + "/" + api; }

        /// <summary>
        /// "a=1&amp;b=x+y" as name/value pairs. Not System.Web's HttpUtility: under Mono, loading System.Web in a process
        /// resets its ConfigurationManager.AppSettings, so a client sharing the process (the tests) would lose its settings.
        /// </summary>
        public static NameValueCollection ParseQuery(string s)
        {
            var nv = new NameValueCollection();
            foreach (var p in (s ?? "").TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = p.IndexOf('=');
                Func<string, string> dec = x => Uri.UnescapeDataString(x.Replace('+', ' '));
                nv.Add(dec(i < 0 ? p : p.Substring(0, i)), i < 0 ? "" : dec(p.Substring(i + 1)));
            }
            return nv;
        }
        public TcpGate Gate;
        HttpListener listener;
        static List<Route> routes;
        static Host shared;

        class Route { public RouteAttribute A; public Regex Re; public MethodInfo M; public List<string> Names = new List<string>(); }

        /// <summary>Starts everything. seedFile null = seed.json beside the server; anyPorts picks free ports
        /// (for tests) instead of the seed's httpPort/gatePort/rtmPort.</summary>
        public static Host Start(string seedFile = null, bool anyPorts = false)
        {
            var h = new Host();
            h.State = State.Load(seedFile ?? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            var c = h.State.config;
            h.HttpPort = anyPorts ? FreePort() : (int)c["httpPort"];
            h.GatePort = anyPorts ? FreePort() : (int)c["gatePort"];
            h.RtmPort = anyPorts ? FreePort() : (int)c["rtmPort"];
            h.listener = new HttpListener();
            h.listener.Prefixes.Add(h.BaseUrl + "/");
            h.listener.Start();
            new Thread(h.Serve) { IsBackground = true }.Start();
            h.State.gate = h.Gate = new TcpGate(h.State, h.GatePort);
            h.Gate.Start();
            (h.State.rtm = new RtmHub(h.RtmPort)).Start();
            return h;
        }

        /// <summary>One server for the whole process on the seed's fixed ports (tests that go through the
        /// client's own settings use this one); started on first use, never stopped.</summary>
        public static Host Shared { get { lock (typeof(Host)) return shared ?? (shared = Start()); } }

        public void Stop()
        {
            try { listener.Close(); } catch { }
            Gate.Stop();
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop(); return p;
        }

        static List<Route> Routes()
        {
            if (routes != null) return routes;
            var list = new List<Route>();
            foreach (var t in typeof(Host).Assembly.GetTypes())
                foreach (var m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    foreach (RouteAttribute a in m.GetCustomAttributes(typeof(RouteAttribute), false))
                    {
                        var r = new Route { A = a, M = m };
                        string re = Regex.Replace(Regex.Escape(a.Path), @"\\\{(\w+)}", x => { r.Names.Add(x.Groups[1].Value); return "([^/]+)"; });
                        r.Re = new Regex("^" + re + "/?$", RegexOptions.IgnoreCase);
                        list.Add(r);
                    }
            return routes = list.OrderBy(r => r.Names.Count).ToList();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            var q = ctx.Request;
            object result = null; int code = 0; string msg = "success";
            string setCookie = null;
            try
            {
                string path = q.Url.AbsolutePath;
                string api = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? "";
                if (!Apis.Contains(api)) throw new ApiException(404, "no such api " + api);
                path = path.Substring(api.Length + 1);
                var req = new Req { Method = q.HttpMethod, Path = path, Api = api, Headers = q.Headers, State = State, Host = this };
                req.Query = ParseQuery(q.Url.Query);
                using (var ms = new MemoryStream()) { q.InputStream.CopyTo(ms); req.RawBody = ms.ToArray(); }
                byte[] body = req.RawBody;
                if (body.Length > 2 && body[0] == 0x1f && body[1] == 0x8b)
                    using (var gz = new GZipStream(new MemoryStream(body), CompressionMode.Decompress)) using (var ms = new MemoryStream()) { gz.CopyTo(ms); body = ms.ToArray(); }
                req.Text = Encoding.UTF8.GetString(body);
                req.Form = (q.ContentType ?? "").StartsWith("application/x-www-form-urlencoded") ? ParseQuery(req.Text) : new NameValueCollection();
                string t = req.Text.TrimStart();
                if (t.StartsWith("{") || t.StartsWith("[")) try { req.Json = JToken.Parse(t); } catch (JsonException) { }
                var cookie = q.Cookies[Cookie];
                Route route = null; Match m = null;
                foreach (var r in Routes())
                {
                    if (!string.Equals(r.A.Method, req.Method, StringComparison.OrdinalIgnoreCase)) continue;
                    if (r.A.Api == null ? api != "teacher" && api != "be" : r.A.Api != api) continue;
                    m = r.Re.Match(path);
                    if (m.Success) { route = r; break; }
                }
                if (route == null) throw new ApiException(404, "no route " + req.Method + " " + q.Url.AbsolutePath);
                for (int i = 0; i < route.Names.Count; i++) req.Params[route.Names[i]] = Uri.UnescapeDataString(m.Groups[i + 1].Value);
                lock (State)
                {
                    if (cookie != null && State.sessions.TryGetValue(cookie.Value, out req.User)) req.SessionId = cookie.Value;
                    if (route.A.Session && req.User == null) throw new ApiException(1101, "invalid cookie");
                    try { result = route.M.Invoke(null, new object[] { req }); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
                if (req.SessionId != null && (cookie == null || cookie.Value != req.SessionId)) setCookie = req.SessionId;
            }
            catch (ApiException e) { code = e.Code; msg = e.Message; }
            catch (Exception e) { code = 1000; msg = e.Message; Console.Error.WriteLine(e); }
            try
            {
                var resp = ctx.Response;
                if (setCookie != null) resp.Headers.Add("Set-Cookie", Cookie + "=" + setCookie + "; Path=/");
                var raw = result as Raw;
                byte[] bytes = raw != null ? raw.Body : Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { code, msg, data = result }));
                resp.StatusCode = raw != null ? raw.Status : 200;
                resp.ContentType = raw != null ? raw.ContentType : "application/json;charset=UTF-8";
                resp.ContentLength64 = bytes.Length;
                resp.OutputStream.Write(bytes, 0, bytes.Length);
                resp.Close();
            }
            catch (Exception e) { Console.Error.WriteLine(e.Message); }
        }
    }
}
