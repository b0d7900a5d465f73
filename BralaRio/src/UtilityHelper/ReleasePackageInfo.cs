/*
 * Describes one release: version, zip and exe paths with the zip's download URL and MD5, force and
 * popup flags, remark, env, publish type, update mode, install flag and rollback version, all as
 * public fields.
 */
using Newtonsoft.Json;
namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// 发布
    /// </summary>
    public class ReleasePackageInfo
    {
        public string versionName;
        public string versionNum;
        public string zipPath;
        public string zipurl;//zip包的下载地址
        public string exePath;
        public string zipMD5;
        public bool isForce;
        public bool isWindowPopup;
        public string Remark;
        public string env;

        public int publishType; //1课件，2训练，3安装包
        public int updateType; // 0 不必强制更新（除了最新版本之外全部不强制）  1强制更新（只更新最新版本其它版本强制更新）  2必须强制更新（全部强制更新）
        public bool bInstall;
        public string rollback;//回退版本号

    }
}
