namespace BralaRio.SynerelApi
{
    /// <summary>
    ///     标识课件从何而来
    /// </summary>
    public enum LessonPPTImageType
    {
        /// <summary>
        ///     无课件
        /// </summary>
        NoPPT = 0,

        /// <summary>
        ///     光标
        /// </summary>
        Kb = 1,

        /// <summary>
        ///     自定义 老师点击老师下原生图片按钮进行上传图片作为课件 或者自定义pdf
        /// </summary>
        Custom = 2,

        /// <summary>
        /// Kb, Custom and this member (1 to 3) match QuestionSource numerically. PictureFrom uses 6
        /// instead.
        /// </summary>
        Ixlano = 3
    }
}
