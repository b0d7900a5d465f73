/*
 * Shapes that can be drawn, numbered from 0 in order with Chinese labels: lines, rectangle,
 * circle, axes, semicircle, two triangles, parallelogram, diamond, and two trapezoids.
 */
using System.ComponentModel;

namespace BralaRio.View
{
    public enum ChartStyle
    {
        [Description("直线")]Line,
        [Description("虚线")]Dashed,
        [Description("矩形")]Rect,
        [Description("圆形")]Round,
        [Description("坐标系")]Coodinate,
        [Description("半圆")]SemiCircle,
        [Description("等边三角形")]RegularTriangle,
        [Description("直角三角形")]RaTriangle,
        [Description("平行四边形")]Parallelogram,
        [Description("菱形")]Diamond,
        [Description("等腰梯形")]DYTX,
        [Description("直角梯形")]ZJTX
    }
}
