using System;
using System.IO;

namespace BralaRio.UtilityHelper
{
    public static partial class FileHelper
    {
        /// <summary>
        /// Zips the RTC log into zipPath and uploads it to KS3 under synerel/agoralog/{user}/, like
        /// the feedback log; the zip is deleted afterwards. Failures are only logged.
        /// </summary>
        public static void UploadAgoraLog(string logPath, string zipPath)
        {
            try
            {
                if (string.IsNullOrEmpty(logPath) || !File.Exists(logPath))
                    return;
                Compress.ZipFiles(new[] { logPath }, zipPath);
                string key = string.Format("synerel/agoralog/{0}/{1}.zip", Global.g_userName, DateTime.Now.ToString("yyyy-MM-dd-HHmmss"));
                KsManagerBll.KsClouStoreInstance.UpLoadFile(key, zipPath);
            }
            catch (Exception ex)
            {
                LogManager.WriteError("UploadAgoraLog " + logPath + ": " + ex.Message, ex);
            }
            finally
            {
                DeleteFile(zipPath);
            }
        }
    }
}
