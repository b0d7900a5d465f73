using System.Collections.Generic;
using BralaRio.SynerelApi;
using FenvaTix.Core;

namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// The uploader the classroom core is given: board recordings go to KS3 (KsManagerBll), QoS
    /// logs to the QoS upload of the teacher API.
    /// </summary>
    public class IFileUploaderImpl : IFileUploader
    {
        /// <summary>Uploads a file under the given name; the download URL, or null when it failed.</summary>
        public string Upload(string localPath, string remoteName)
        {
            string url = "", msg = "";
            if (KsManagerBll.UploadFile(localPath, remoteName, ref url, ref msg))
            {
                return url;
            }
            LogManager.WriteError(string.Format("上传文件失败:{0},{1}", localPath, msg));
            return null;
        }

        /// <summary>Posts a JSON array of QoS entries.</summary>
        public void UploadRTCLog(string log)
        {
            List<object> entries = JsonHelper.DeserializeJsonToList<object>(log);
            if (entries != null)
            {
                TeacherFlatApi.PostQosData(entries);
            }
        }
    }
}
