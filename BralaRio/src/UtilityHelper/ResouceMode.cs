/*
 * Resource modes numbered from 0 in order. UNKNOWN is last, with value 5, not zero.
 */
namespace BralaRio.UtilityHelper
{
    public enum ResouceMode
    {
        Mark,
        Image,
        File,
        PPT,
        CertainPPT,
        UNKNOWN
    }
}
