/*
 * Eight control point positions: the four corners first, then the midpoints of the top, bottom,
 * left and right edges.
 */
namespace BralaRio.View
{
    /// <summary>
    /// 控制点点的位置
    /// </summary>
    public enum ChartButtonPointType
    {
        LeftAndTop,
        LeftAndBottom,
        RightAndTop,
        RightAndBottom,
        MidAndTop,
        MidAndBottom,
        MidAndLeft,
        MidAndRight
    }
}
