/*
 * Forwards each FenvaTix log line into the statistics log queue, tagged with the agora type.
 */
using FenvaTix;
using BralaRio.UtilityHelper;

namespace BralaRio.ValvoLia
{
    public class FenvaTixStaticLog : StaticLog
    {
        public void Log(string log)
        {
            StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Agora, true), log);
        }
    }
}
