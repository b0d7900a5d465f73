namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 课件获取图片类型
    /// </summary>
    public enum CourseWareGetImageType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Auto = 0,
        /// <summary>
        /// 强制取url
        /// </summary>
        ForeUrl = 1,
        /// <summary>
        /// 强制取本地图片
        /// </summary>
        ForceLocalImage = 2,
        /// <summary>
        /// 先取url，不行再取本地图片
        /// </summary>
        SelectUrlThenLocal = 3,
        /// <summary>
        /// 先取本地图片，没有再取url
        /// </summary>
        SelectLocalThenUrl = 4,
    }
}
