/*
 * Holds the classroom API's shared types: the answer and request enums, the client facts sent as a
 * header, and a static HTTP client. Every request goes through one private send, which uses a
 * shared cookie jar, a 15-second timeout and the header value the caller passes. A request that
 * fails outright is logged and yields an empty string, while an HTTP error answer still yields its
 * body. A JSON converter rewrites property names at every depth through a settable function before
 * binding. A helper lists the machine's network interfaces and whether each is up.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenvaTix.Core.CoreApi
{
    /// <summary>
    /// The classroom API's answer codes the core tells apart; any other code reads as NO_ITEM_NOW.
    /// </summary>
    public enum ErrorCode
    {
        SUCCESS = 0,
        NO_ITEM_NOW = 1,
    }

    public enum HttpRequestType
    {
        Get,
        Post,
        PostJson,
        Put,
        Patch,
        Delete
    }

    public enum LessonType
    {
        FREE_LESSON = 1,
        FORMAL_LESSON = 2,
        QA_LESSON = 3
    }

    public enum Device
    {
        Windows = 1
    }

    public enum APP
    {
        Fudao = 1
    }

    /// <summary>
    /// A client of the class as the server reports it.
    /// </summary>
    public class CientInfo
    {
        public string device = "";
        public string model = "";
    }

    public class FudaoToken
    {
        public string token;

        public FudaoToken(string token)
        {
            this.token = token;
        }
    }

    /// <summary>
    /// The client facts sent with every classroom API request (header RT-Header, JSON, URL-encoded).
    /// </summary>
    public class RTHeaderValue
    {
        public Device device;
        public APP app;
        public string appVersion, mode;
        public Network network;
        public string hardwareID, systemVersion, extraInfo;

        public RTHeaderValue(Device device, APP app, string appVersion, string mode, Network network, string hardwareID, string systemVersion, string extraInfo)
        {
            this.device = device;
            this.app = app;
            this.appVersion = appVersion;
            this.mode = mode;
            this.network = network;
            this.hardwareID = hardwareID;
            this.systemVersion = systemVersion;
            this.extraInfo = extraInfo;
        }
    }

    public static class FudaoGlobal
    {
        /// <summary>
        /// The network kind for the whole process, starting as Wired; it is public and writable, so
        /// readers see whatever was set last.
        /// </summary>
        public static Network g_curNetWorkStatus = Network.Wired;
    }

    /// <summary>
    /// Plain HTTP for the classroom API. The cookies (the user's session) are kept for all calls;
    /// the program adds its session cookie here. Failures give "".
    /// </summary>
    public static class SynerelBaseHttp
    {
        public const string HeaderName = "RT-Header";
        /// <summary>
        /// One jar serves every request made through send, so cookies set by one answer, such as a
        /// session, go out with every later call.
        /// </summary>
        public static readonly CookieContainer Cookies = new CookieContainer();

        public static string SyncGet(string url, string data, string headerValue)
        {
            // Appends data as the query string: "/a" with data "x=1" becomes "/a?x=1", and
            // "/a?y=2" becomes "/a?y=2&x=1". Null or empty data leaves url unchanged.
            if (!string.IsNullOrEmpty(data))
                url += (url.Contains("?") ? "&" : "?") + data;
            // GET passes null data, so no body is written.
            return send("GET", url, null, null, headerValue);
        }

        public static string SyncPost(string url, string data, string contentType, string headerValue)
        {
            // A null or empty content type falls back to form encoding; PUT, PATCH and DELETE pass
            // theirs through unchanged.
            return send("POST", url, data, string.IsNullOrEmpty(contentType) ? "application/x-www-form-urlencoded" : contentType, headerValue);
        }

        public static string SyncPut(string url, string data, string contentType, string headerValue)
        {
            return send("PUT", url, data, contentType, headerValue);
        }

        public static string syncPatch(string url, string data, string contentType, string headerValue)
        {
            return send("PATCH", url, data, contentType, headerValue);
        }

        public static string SyncDelete(string url, string data, string contentType, string headerValue)
        {
            return send("DELETE", url, data, contentType, headerValue);
        }

        private static string send(string method, string url, string data, string contentType, string headerValue)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                // Fifteen seconds, in milliseconds, for getting the request stream and the
                // response.
                request.Timeout = 15000;
                request.CookieContainer = Cookies;
                request.Headers[HeaderName] = headerValue;
                // With null data, no body, content type or length is set.
                if (data != null)
                {
                    byte[] body = Encoding.UTF8.GetBytes(data);
                    request.ContentType = contentType;
                    // The length counts UTF-8 bytes, not characters: "é" is one char but two
                    // bytes.
                    request.ContentLength = body.Length;
                    using (var rs = request.GetRequestStream())
                        rs.Write(body, 0, body.Length);
                }
                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e) when (e.Response != null)
                {
                    // An HTTP error status still carries an answer, and its body is read and
                    // returned like a success; callers can tell the outcomes apart only by the
                    // content.
                    response = (HttpWebResponse)e.Response;
                }
                using (response)
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (Exception e)
            {
                // Any other failure (no answer, timeout, bad URL) is logged with the method and
                // URL and becomes "", which callers must treat as failure.
                FenvaTixLogger.Error(string.Format("SynerelBaseHttp {0} {1}", method, url), e);
                return "";
            }
        }
    }

    /// <summary>
    /// Reads JSON whose property names need mending first (e.g. "a-b" into the field a_b).
    /// </summary>
    public class CustomJsonConverter : JsonConverter
    {
        /// <summary>
        /// Must be set before reading: ReadJson calls it for every property name at every depth,
        /// and calling a null function throws.
        /// </summary>
        public Func<string, string> ProperyNameConverter { get; set; }

        public override bool CanWrite { get { return false; } }

        /// <summary>
        /// Accepts every type, so which types it handles depends only on where the converter is
        /// attached.
        /// </summary>
        public override bool CanConvert(Type objectType) { return true; }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken token = JToken.Load(reader);
            // The whole loaded tree is renamed first, and only then is it bound to objectType.
            return rename(token).ToObject(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        private JToken rename(JToken token)
        {
            if (token is JObject obj)
                return new JObject(obj.Properties().Select(p => new JProperty(ProperyNameConverter(p.Name), rename(p.Value))));
            if (token is JArray arr)
                return new JArray(arr.Select(rename));
            return token;
        }
    }

    /// <summary>
    /// 网络 (network): the machine's network cards.
    /// </summary>
    public static class 网络
    {
        public class 网卡信息
        {
            public NetworkInterfaceType 网卡类型;
            public bool 连接可用;
        }

        public static 网卡信息[] 获取本机所有网卡信息()
        {
            // One entry for each interface the system reports, in its order. 连接可用 is true only
            // when the operational status is Up, so Down, Testing or Unknown all count as false.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => new 网卡信息 { 网卡类型 = n.NetworkInterfaceType, 连接可用 = n.OperationalStatus == OperationalStatus.Up })
                .ToArray();
        }
    }
}

namespace FenvaTix.Core.CoreApi
{
    /// <summary>
    /// The answer kinds compared with SynerelHttpResult.CurrentErrorType.
    /// </summary>
    public static class SynerelHttpErrorType
    {
        /// <summary>
        /// Lets callers compare a result's error type with SUCCESS under this name.
        /// </summary>
        public const ErrorCode Success = ErrorCode.SUCCESS;
    }
}
