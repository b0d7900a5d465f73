namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 跟单关系
    /// </summary>
    public enum BoundRelationship
    {
        /// <summary>
        /// 普通绑定
        /// </summary>
        NORMAL = 1, 
        /// <summary>
        /// 自考绑定
        /// </summary>
        FREE = 2,
        /// <summary>
        /// 未绑定
        /// </summary>
        NOT_BOUND = 3,
        
    }
}
