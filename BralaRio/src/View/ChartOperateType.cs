namespace BralaRio.View
{
    /// <summary>
    /// 图形buttion预设置状态
    /// </summary>
    public enum ChartOperateType
    {
        /// <summary>
        /// None is 0 and the default. Later values follow list order.
        /// </summary>
        None,//准备进入绘制
        Moving,
        Rotate,
        Closed,
        XScale,//按一定比例缩放
        YScale,//按一定比例缩放
        XYScale,
        FixedPointOp//按中心点缩放
    }
}
