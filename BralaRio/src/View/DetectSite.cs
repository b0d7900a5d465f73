/*
 * Screens where detection runs, numbered 0 to 2: settings, class, or Q&A.
 */
using System.ComponentModel;

namespace BralaRio.View
{
    public enum DetectSite
    {
        [Description("设置界面")]SETTINGS_SITE,
        [Description("上课界面")]CLASS_SITE,
        [Description("答疑界面")]QA_SITE
    }
}
