/*
 * Update API result: 0 means success, 1 means failure.
 */
namespace BralaRio.UtilityHelper
{
    public enum UpdateApiError
    {
        SUCCESS = 0,
        FAIL = 1
    }
}
