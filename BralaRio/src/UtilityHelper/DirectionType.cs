namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// 点相对于中心点的方向值枚举
    /// </summary>
    public enum DirectionType
    {
        /// <summary>
        /// Out is -1, so the eight directions keep 0 to 7, clockwise from N.
        /// </summary>
        Out = -1, //未知(不包含在以中心点为圆心的环形方向两种任意方向里了)
        N = 0,    //正上方
        NE = 1,   //右上方
        E = 2,    //正右方
        ES = 3,   //右下方
        S = 4,    //正下方
        SW = 5,   //左下方
        W = 6,    //正左方
        WN = 7    //左上方
    }
}
