/*
 * Supplies the full paths of two JSON files kept in the folder
 * SysSettingBll.g_AifudaoInfoRootPath. Each getter rereads that root on every call, so a changed
 * root takes effect at once and no path is cached.
 */
using YxBase;
using System.IO;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

namespace BralaRio
{
    class NotifyBll
    {
        public static string FrmNotifyJsonFile
        {
            get
            {
                string localDir = SysSettingBll.g_AifudaoInfoRootPath;
                return Path.Combine(localDir, "FrmNotify.json");
            }
        }
        public static string FrmNotifyTodayCreditJsonFile
        {
            get
            {
                string localDir = SysSettingBll.g_AifudaoInfoRootPath;
                return Path.Combine(localDir, "FrmNotifyTodayCredi.json");
            }
        }
    }
}
