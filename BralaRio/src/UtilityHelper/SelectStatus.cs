/*
 * Selection box states. Unknow is 0, so it is the default value.
 */
namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// 选择框状态
    /// </summary>
    public enum SelectStatus
    {
        Unknow,
        None,
        Selecting,
        Selected,
        Sizing,
        Moving
    }
}
