/*
 * Screen orientation: Horizon is 0 and the default, Vertical is 1.
 */
namespace BralaRio.UtilityHelper
{
    public enum ScreenStyle
    {
        Horizon = 0,
        Vertical = 1
    }
}
