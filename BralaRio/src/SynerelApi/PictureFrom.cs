namespace BralaRio.SynerelApi
{
    /// <summary>
    ///     图片来自那些地方
    /// </summary>
    public enum PictureFrom
    {
        /// <summary>
        ///     课件
        /// </summary>
        COURSEWARE_KB = 1,

        /// <summary>
        ///     个人上传
        /// </summary>
        COURSEWARE_SELF_UPLOAD = 2,

        /// <summary>
        ///     光标图片
        /// </summary>
        COURSEWARE_CARD = 3,

        /// <summary>
        ///     常用
        /// </summary>
        COMMON = 4,

        /// <summary>
        ///     都要
        /// </summary>
        BOTH_BEFORE_TWO = 5,

        /// <summary>
        /// Numbered 6 here, while QuestionSource and LessonPPTImageType give this source 3.
        /// </summary>
        COURSEWARE_IXLANO = 6,

        /// <summary>
        /// Values start at 1, so 0 names no source.
        /// </summary>
        COURSEWARE_CATEGORY = 7
    }
}
