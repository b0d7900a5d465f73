/*
 * Server notice kinds 1 to 4: a student going to the background or returning, and network status
 * reports.
 */
namespace BralaRio.SynerelApi
{
    public enum ServerNotifyType
    {
        STUDENT_GO_INTO_BACKGROUND = 1,
        STUDENT_BACK_INTO_FOREFRONT = 2,
        SELF_CLIENT_NETWORK_STATUS_REPORT = 3,
        OTHER_CLIENT_NETWORK_STATUS_REPORT = 4
    }
}
