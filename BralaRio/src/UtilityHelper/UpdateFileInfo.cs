/*
 * Describes one file in an update: name, storage key, folder rule, MD5, size, a download flag that
 * defaults to true, and a local path left out of JSON.
 */
using Newtonsoft.Json;
namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// 更新的文件的元数据
    /// </summary>
    public class UpdateFileInfo
    {
        public string filename;
        public string filekey;
        public string folderrule;
        public string md5;
        public long filesize;
        public bool isNeedDownLoad = true;

        [JsonIgnore]
        public string localFullPath { get; set; }
    }
}
