namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 课件展示类型
    /// </summary>
    public enum CourseWareContentType
    {
        /// <summary>
        /// 互动课件
        /// </summary>
        JSON = 1,
        /// <summary>
        /// 静态图片课件
        /// </summary>
        PIC = 2
    }
}
