/*
 * Two result enums: a five-way operation outcome with 0 as the default, and a success-or-fail flag
 * valued 1 and 2.
 */
namespace BralaRio.UtilityHelper
{
    public enum BaseResultType
    {
        Default = 0,
        Success = 1,
        Abort = 2,
        WebException = 3,
        OtherException = 4
    }
    
    public enum RunWorkerResult
    {
        sucess = 1,
        fail = 2
    }

}
