/*
 * Each public method fixes its HTTP verb and body, then hands off to Send. GET puts data in the
 * query string, and the other verbs send it as a UTF-8 body, compressed in the gzip variant. Send
 * is the one place that applies the cookies, timeouts and headers and reads the reply as UTF-8
 * text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;

namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// Synchronous HTTP calls of the API layer. All calls share one cookie container, so the
    /// session cookie of the login goes with every later call. Each returns the response body, or
    /// "" when the request fails.
    /// </summary>
    public static class BaseHttp
    {
        /// <summary>Timeout of one request, in ms.</summary>
        public static int Timeout = 15000;

        /// <summary>
        /// Static and shared by every thread that calls this class, so a cookie set by one reply
        /// goes out with all later requests.
        /// </summary>
        static readonly CookieContainer cookies = new CookieContainer();

        public static string SyncGet(string url, string data)
        {
            // Joins with "&" when the URL already has a query, so "a?x=1" plus "y=2" gives
            // "a?x=1&y=2".
            if (!string.IsNullOrEmpty(data))
                url += (url.Contains("?") ? "&" : "?") + data;
            return Send("GET", url, null, null, null);
        }

        public static string SyncPost(string url, string data, string contentType, List<KeyValue<string, string>> headers = null)
        {
            // When a key repeats in the list, the last value wins.
            Dictionary<string, string> h = null;
            if (headers != null)
            {
                h = new Dictionary<string, string>();
                foreach (var kv in headers)
                    h[kv.Key] = kv.Value;
            }
            // Null data still sends a body of length 0, so the POST always carries ContentLength
            // and the content type.
            return Send("POST", url, Encoding.UTF8.GetBytes(data ?? ""), contentType, h);
        }

        public static string SyncPut(string url, string data, string contentType)
        {
            return Send("PUT", url, Encoding.UTF8.GetBytes(data ?? ""), contentType, null);
        }

        public static string syncPatch(string url, string data, string contentType)
        {
            return Send("PATCH", url, Encoding.UTF8.GetBytes(data ?? ""), contentType, null);
        }

        public static string SyncDelete(string url, string data, string contentType)
        {
            // Unlike PUT and PATCH, an empty or null data string sends no body here, so no content
            // type is set either.
            return Send("DELETE", url, string.IsNullOrEmpty(data) ? null : Encoding.UTF8.GetBytes(data), contentType, null);
        }

        /// <summary>POSTs data gzip-compressed; header carries the extra headers (Content-Encoding, Token, ...).</summary>
        public static string SyncPostGzip(string url, string data, string contentType, Dictionary<string, string> header)
        {
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                // leaveOpen keeps ms usable after the gzip stream is disposed, and disposing the
                // gzip stream first writes its final block, so ToArray must come after this block.
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    byte[] raw = Encoding.UTF8.GetBytes(data ?? "");
                    gz.Write(raw, 0, raw.Length);
                }
                body = ms.ToArray();
            }
            // Copies the caller's dictionary so that adding Content-Encoding leaves it unchanged.
            // Any Content-Encoding the caller passed is overwritten.
            var h = header == null ? new Dictionary<string, string>() : new Dictionary<string, string>(header);
            h["Content-Encoding"] = "gzip";
            return Send("POST", url, body, contentType, h);
        }

        static string Send(string method, string url, byte[] body, string contentType, Dictionary<string, string> headers)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.CookieContainer = cookies;
                request.Timeout = Timeout;
                request.ReadWriteTimeout = Timeout;
                if (headers != null)
                    foreach (var kv in headers)
                        request.Headers[kv.Key] = kv.Value;
                if (body != null)
                {
                    if (!string.IsNullOrEmpty(contentType))
                        request.ContentType = contentType;
                    request.ContentLength = body.Length;
                    using (Stream rs = request.GetRequestStream())
                        rs.Write(body, 0, body.Length);
                }
                // GetResponse throws a WebException on a non-success status, so the server's error
                // body is dropped and the catch returns "".
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                Utility.PrintInfo(string.Format("BaseHttp {0} {1}: {2}", method, url, ex.Message));
                // Callers cannot tell a failed request from a successful reply with an empty body.
                return "";
            }
        }
    }
}
