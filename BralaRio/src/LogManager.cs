/*
 * Writes diagnostics in two ways: SaveLog appends a timestamped entry to a per-day file in an
 * ErrorLog folder under the application base directory, and the static helpers pass messages to
 * the log4net loggers named loginfo and logerror. Static field initializers run in textual order,
 * so log4net is configured before the loggers and the first appender are fetched. Error writes
 * also raise a static flag that callers can poll.
 */
using log4net;
using System;
using System.IO;

namespace BralaRio
{
    class LogManager
    {
        public LogManager()
        {
            // Configures log4net from the application configuration file; the static initializers
            // below also configure it when no appender exists yet.
            log4net.Config.XmlConfigurator.Configure();
        }
        static object _lockerForError = new object();
        /// <summary>
        /// Appends one entry to ErrorLog\yyyyMMdd.log for the current local day and creates the
        /// folder if needed. The lock stops concurrent callers in this process from writing the
        /// file at once. Every exception is swallowed, so logging never throws to the caller.
        /// </summary>
        public static void SaveLog(string source, string type, string error)
        {
            try
            {
                lock (_lockerForError)
                {
                    string sCurrDirPath = AppDomain.CurrentDomain.BaseDirectory.ToString();
                    string sErrorLogDirPath = Path.Combine(sCurrDirPath, "ErrorLog");
                    string sFilePath = Path.Combine(sErrorLogDirPath, DateTime.Now.ToString("yyyyMMdd") + ".log");
                    if (Directory.Exists(sErrorLogDirPath) == false)
                    {
                        Directory.CreateDirectory(sErrorLogDirPath);
                    }
                    FileStream fileStream = new FileStream(sFilePath, FileMode.OpenOrCreate);
                    StreamWriter streamWriter = new StreamWriter(fileStream);
                    // OpenOrCreate starts at offset zero, so without this seek each entry would
                    // overwrite the start of the day's file instead of appending.
                    streamWriter.BaseStream.Seek(0, SeekOrigin.End);
                    streamWriter.WriteLine("[" + DateTime.Now.ToString() + "]\r\nSource : " + source + "\r\nError : [" + type + "]" + error + "\r\n");
                    streamWriter.Flush();
                    streamWriter.Close();
                    fileStream.Close();
                }
            }
            catch (IOException ioEx)
            {

            }
            catch (Exception ex)
            {
            }
        }
        // log4net is set up from the config file (log4net section) before the loggers below are read, when nothing set it up yet:
        // under Mono, once System.Web is loaded ConfigurationManager no longer hands out that section.
        private static readonly bool _configured = log4net.LogManager.GetRepository().GetAppenders().Length > 0 || log4net.Config.XmlConfigurator.Configure(new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)).Count >= 0;
        private static readonly log4net.ILog _Iloginfo = log4net.LogManager.GetLogger("loginfo");
        private static readonly log4net.ILog _IlogError = log4net.LogManager.GetLogger("logerror");
        /// <summary>
        /// Requires at least one configured appender, and the first in the list must be a
        /// FileAppender; otherwise the index or cast fails and the class cannot be initialized.
        /// </summary>
        public  static readonly log4net.Appender.FileAppender _fileappender = (log4net.Appender.FileAppender)log4net.LogManager.GetRepository().GetAppenders()[0];
        /// <summary>
        /// Set by both WriteError overloads; nothing in this class resets it.
        /// </summary>
        public static bool b_errorHappened = false;
        /// <summary>
        /// 写入错误
        /// </summary>
        /// <param name="strerror"></param>
        public static void WriteError(String strerror)
        {
            b_errorHappened = true;
            _IlogError.Error(strerror);
        }
        public static void WriteError(String strerror, Exception ex)
        {
            b_errorHappened = true;
            _IlogError.Error(strerror, ex);
        }
        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="strinfo"></param>
        public static void WriteInfo(string strinfo)
        {
            _Iloginfo.Info(strinfo);
        }
        public static void WriteInfo(string strinfo, Exception ex)
        {
            _Iloginfo.Info(strinfo, ex);
        }
        public static void WriteInfoAndPrintConsole(string strinfo)
        {
            _Iloginfo.Info(strinfo);
            Console.WriteLine(strinfo);
        }
    }
}
