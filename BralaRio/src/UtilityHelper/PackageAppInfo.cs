/*
 * Describes one application package by version, zip and exe paths, uploader, platform and zip MD5,
 * with an env string set from a PublishEnv.
 */
namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// 打包应用信息
    /// </summary>
    public class PackageAppInfo
    {
        public string versionName;
        public string versionNum;
        public string zipPath;
        public string exePath;
        public string uploader;
        public string platform;
        public string env;
        public string zipMD5;

        /// <summary>
        /// Only Pro gives "production"; every other PublishEnv value, Test included, gives "test".
        /// </summary>
        public void SetEnv(PublishEnv e)
        {
            if (e == PublishEnv.Pro)
            {
                this.env = "production";
            }
            else
            {
                this.env = "test";
            }
        }
    }
}
