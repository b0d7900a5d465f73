/*
 * Shapes the latest-version response: a code, a message and a data block describing the newest
 * build and the files to update.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    public class GetLaststVersionRes : HttpResponse
    {
        public int code;
        public LaststVersionData data;

        public string message;

        /// <summary>
        /// Casts to GetLaststVersionRes, so any other object serializes as "null"; the output
        /// starts with a newline.
        /// </summary>
        public override string GetFormatString(object jsonObj, Formatting format = Formatting.Indented)
        {
            string str = "\n";
            return str + JsonConvert.SerializeObject(jsonObj as GetLaststVersionRes, format);
        }
    }
    public class LaststVersionData
    {
        /// <summary>
        /// Converts the version text through StringUtility.ToLongDefault, with 0 as the fallback.
        /// </summary>
        public long VersionNum { get => StringUtility.ToLongDefault(version, 0); }
        public bool needUpdate;
        public string url;
        public bool forceUpgrade;
        public string copy;
        public string version;
        public string versionStr;
        public string rollback;
        public string versionName;
        // 更新时需要单独更新的文件
        public List<UpdateFileInfo> filemetas;
    }
}
