/*
 * Gathers small helpers shared by the core: log4net wrappers, a thread-safe integer, a per-user
 * key-value store persisted as JSON, time and stack-trace formatting, a UI-thread subclass and a
 * download into memory. KVCache loads its file once in the constructor. After each change it
 * rewrites the whole file inside its lock, so memory and file stay in step across concurrent
 * callers. The download helper logs any failure and returns null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using log4net;
using Newtonsoft.Json;

namespace YxBase.Log
{
    /// <summary>
    /// The program's log (log4net logger "YxLogger"), shared by the core and the program.
    /// </summary>
    public static class YxLogger
    {
        /// <summary>
        /// Every wrapper below writes to this one named logger, so its level and appenders come
        /// from the log4net configuration.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("YxLogger");

        public static void Info(object msg) { log.Info(msg); }
        public static void Debug(object msg) { log.Debug(msg); }
        public static void Error(object msg) { log.Error(msg); }
        public static void Error(object msg, Exception e) { log.Error(msg, e); }
    }
}

namespace YxBase.Concurrent
{
    /// <summary>
    /// Starts at 0. Every operation is atomic, and Get sees the latest value written by any thread.
    /// </summary>
    public class AtomicInt
    {
        private int value;

        /// <summary>
        /// Returns the value after adding one, so the first call from 0 gives 1.
        /// </summary>
        public int Increment() { return Interlocked.Increment(ref value); }
        public void Set(int newValue) { Interlocked.Exchange(ref value, newValue); }
        public int Get() { return Volatile.Read(ref value); }
    }
}

namespace YxBase.Cache
{
    /// <summary>
    /// A small key-value store kept as a JSON file (one per user), written on every change.
    /// </summary>
    public class KVCache
    {
        private readonly string path;
        private readonly Dictionary<string, object> values;

        public KVCache(string path)
        {
            this.path = path;
            try
            {
                // A missing file gives null here, and a file that fails to read or parse lands in
                // the catch. A file holding JSON null also deserializes to null.
                values = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path)) : null;
            }
            catch (Exception)
            {
                values = null;
            }
            // All of these cases end with an empty store, so the object is usable after
            // construction.
            values = values ?? new Dictionary<string, object>();
        }

        public int GetInt(string key, int def)
        {
            // Json.NET reads whole numbers from the file as long, and Convert narrows them: a
            // stored 5 reads back as 5, while a value beyond int range throws OverflowException.
            // An absent key returns def.
            lock (values) return values.TryGetValue(key, out var v) ? Convert.ToInt32(v) : def;
        }

        public void PutInt(string key, int value) { put(key, value); }

        public bool GetBool(string key, bool def)
        {
            // A value read back from the file as JSON true comes back as true through Convert; an
            // absent key returns def.
            lock (values) return values.TryGetValue(key, out var v) ? Convert.ToBoolean(v) : def;
        }

        public void PutBool(string key, bool value) { put(key, value); }

        public void Clear()
        {
            lock (values)
            {
                // Empties the store, and the save that follows rewrites the file as {}, all while
                // holding the lock.
                values.Clear();
                save();
            }
        }

        private void put(string key, object value)
        {
            lock (values)
            {
                values[key] = value;
                // Saving while still holding the lock keeps two writers from interleaving their
                // file writes. If the write throws, the in-memory change stays and the exception
                // reaches the caller.
                save();
            }
        }

        private void save()
        {
            string dir = Path.GetDirectoryName(path);
            // Creates the folder on the first save; a bare file name has no folder part and is
            // written relative to the working directory.
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(path, JsonConvert.SerializeObject(values));
        }
    }
}

namespace FenvaTix.Core.Classroom
{
    public static class WBTimeHelper
    {
        private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>Milliseconds since 1970 (UTC).</summary>
        public static long ConvertDataTimeToLong(DateTime time)
        {
            // Local or unspecified times are shifted to UTC first, and the cast drops fractions:
            // one second after the epoch gives 1000, and half a millisecond later still gives
            // 1000.
            return (long)(time.ToUniversalTime() - epoch).TotalMilliseconds;
        }

        public static long GetTimeStampMs(DateTime time)
        {
            return ConvertDataTimeToLong(time);
        }
    }

    public static class StackTraceHelper
    {
        /// <summary>The methods that led here, for a log line.</summary>
        public static string GetStackTraceModelName()
        {
            // Skipping one frame leaves out this method, so the list starts at its caller.
            var frames = new StackTrace(1).GetFrames() ?? new StackFrame[0];
            var names = new List<string>();
            foreach (var frame in frames)
            {
                var m = frame.GetMethod();
                // Frames without a method are skipped; a method without a declaring type shows as
                // ".Name".
                if (m != null) names.Add(m.DeclaringType?.Name + "." + m.Name);
                // Keeps at most five names, innermost first, as in "Form1.OnClick <-
                // Control.OnClick".
                if (names.Count == 5) break;
            }
            return string.Join(" <- ", names);
        }
    }
}

namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// The name the session's Func delegate is read under.
    /// </summary>
    public class UIThread : FenvaTix.Core.UIThread
    {
        /// <summary>
        /// Hands the control straight to the core's UIThread and adds nothing else.
        /// </summary>
        public UIThread(System.Windows.Forms.Control control) : base(control) { }
    }
}

namespace BralaRio
{
    /// <summary>
    /// The download the board's picture ops use (the program has its own Utility).
    /// </summary>
    internal static class Utility
    {
        /// <summary>Downloads url into a MemoryStream at position 0; null on failure. timeout in ms.</summary>
        public static MemoryStream DownLoadFileToMemoryStream(string url, int timeout)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;
                // The same limit in milliseconds covers getting the response and each read from
                // its stream.
                request.ReadWriteTimeout = timeout;
                using (var response = request.GetResponse())
                using (var rs = response.GetResponseStream())
                {
                    var ms = new MemoryStream();
                    // The whole body is buffered in memory. The response is disposed here, but the
                    // returned stream belongs to the caller.
                    rs.CopyTo(ms);
                    ms.Position = 0;
                    return ms;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the URL and gives null. This includes an HTTP error
                // status, which GetResponse throws as a WebException.
                FenvaTix.Core.FenvaTixLogger.Error("DownLoadFileToMemoryStream " + url, ex);
                return null;
            }
        }
    }
}
