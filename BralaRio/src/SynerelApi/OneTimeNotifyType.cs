/*
 * Numbers two one-time notice kinds, 1 and 2, with no zero member.
 */
namespace BralaRio.SynerelApi
{
    /**
     * 一次性通知类型
     * @enum {number}
     */
    public enum OneTimeNotifyType
    {
        EXCHANGE_FEE_TO_PERIOD = 1,
        CLASS_APPOINTMENT_RULE = 2
    }
}
