using System;
using System.Collections.Generic;
using System.IO;

namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// The first-use guides of the classroom (QuickShowEnum): each is shown a given number of times,
    /// counted in a JSON file of the user's data folder. Deleting the file shows them all again.
    /// </summary>
    public static class QuickToastShowBll
    {
        public static string QuickToastShowSettingJsonFile
        {
            get { return Path.Combine(SysSettingBll.g_AifudaoInfoRootPath, "QuickToastShowSetting.json"); }
        }

        /// <summary>Times each guide may still be shown, by name; a guide not in it has not been shown yet.</summary>
        static Dictionary<string, int> Load()
        {
            return JsonHelper.DeserializeJsonFileToObject<Dictionary<string, int>>(QuickToastShowSettingJsonFile) ?? new Dictionary<string, int>();
        }

        public static bool IsNeedToShow(QuickShowEnum guide)
        {
            int left;
            return !Load().TryGetValue(guide.ToString(), out left) || left > 0;
        }

        /// <summary>Counts one showing of guide, which is shown times times in all.</summary>
        public static void ShowCertainQuickShow(QuickShowEnum guide, int times)
        {
            Dictionary<string, int> d = Load();
            int left;
            if (!d.TryGetValue(guide.ToString(), out left))
                left = times;
            d[guide.ToString()] = Math.Max(0, left - 1);
            JsonHelper.SerializeObjectToJsonFile(d, QuickToastShowSettingJsonFile);
        }
    }
}
