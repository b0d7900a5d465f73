using BralaRio.UtilityHelper;

namespace BralaRio.ValvoLia
{
    /// <summary>
    /// Statistics of what the user does (button clicks, tabs): each entry goes into the
    /// statistics log of StaticLogInfoBll as an "action" entry "type:name".
    /// </summary>
    public class StaticsBll
    {
        private static readonly StaticsBll instance = new StaticsBll();

        public static StaticsBll Instance
        {
            get { return instance; }
        }

        /// <summary>Records one event; isForce (false when not given) is not used: the entry waits for the next batch.</summary>
        public void AddNewStaticsMeta(StaticsMetaType type, string name, bool isForce = false)
        {
            StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Action), type + ":" + name);
        }
    }
}
