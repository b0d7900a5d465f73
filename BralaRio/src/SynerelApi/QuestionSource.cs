namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 图片来自那些地方
    /// </summary>
    public enum QuestionSource
    {

        /// <summary>
        /// 非ppt图片
        /// </summary>
        NotPpt = 0,

        /// <summary>
        ///  光标课件图片
        /// </summary>
        KB = 1,

        /// <summary>
        /// 老师自定义上传图片
        /// </summary>
        CUSTOM_UPLOAD_PIC = 2,

        /// <summary>
        /// Values 1 to 3 match LessonPPTImageType numerically, so keep the two in step.
        /// </summary>
        IXLANO = 3
    }
}
