/*
 * Carries a reward to send: its sender role, type, URL and text.
 */
using WhiteBoardDll;

namespace BralaRio.UtilityHelper
{
    public class SyncSendReward
    {
        public RewardSendRole sendFrom { get; set; }
        public int rewardType;
        public string url;
        public string text;
    }
}
