namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 卡片来源
    /// </summary>
    public enum CardSource
    {
        /// <summary>
        /// 官方卡片
        /// </summary>
        KB = 1,
        /// <summary>
        /// 自定义上传卡片
        /// </summary>
        CUSTOM_UPLOAD_CARD = 2,
    
    }
}
