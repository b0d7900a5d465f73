namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 课堂上关于正确题目统计
    /// </summary>
    public enum CheckQuestionResult
    {
        /// <summary>
        /// 正确
        /// </summary>
        RIGHT = 1,
        /// <summary>
        /// 半对
        /// </summary>
        HALFRIGHT = 2,
        /// <summary>
        /// 错误
        /// </summary>
        FAULT = 3,
        /// <summary>
        /// 未批改
        /// </summary>
        NOCHECK = 4,         
    }
}
