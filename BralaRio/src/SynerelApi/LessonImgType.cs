namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 课件Type枚举
    /// </summary>
    public enum LessonImgType
    {
        /// <summary>
        /// pdf页
        /// </summary>
        PdfImg = 0,

        /// <summary>
        /// Values are contiguous from 0 (PdfImg) through 12, so add new kinds at the end.
        /// </summary>
        FirstPage = 1,

        /// <summary>
        /// 课程标题页
        /// </summary>
        LessonTitlePage = 2,

        /// <summary>
        /// 课前回顾标题页
        /// </summary>
        PreLesson = 3,

        /// <summary>
        /// 要点精讲标题页
        /// </summary>
        KnowledgePoint = 4,

        /// <summary>
        /// 光标随堂练标题页
        /// </summary>
        Question = 5,

        /// <summary>
        /// 光标随堂练习题
        /// </summary>
        Practice = 6,

        /// <summary>
        /// 光标解析题
        /// </summary>
        Analysis = 7,

        /// <summary>
        /// 课后小结标题
        /// </summary>
        PostLesson = 8,

        /// <summary>
        /// 互动问答标题页
        /// </summary>
        QAPage = 9,

        /// <summary>
        /// 小黑板用
        /// </summary>
        StuAnswer = 10,

        /// <summary>
        /// 小黑板用
        /// </summary>
        PerfectAnswer = 11,

        /// <summary>
        /// CheckType also has KAOFAKNOWLEDGEPOINT, but there it is the implicit value 2, not 12.
        /// </summary>
        KaofaKnowledgePoint = 12,

        /// <summary>
        /// A photo taken in class, a picture of the resource library, and the plain page image
        /// that PdfImg is.
        /// </summary>
        Face = 13,

        Res = 14,

        Default = PdfImg
    }
}
