namespace BralaRio.SynerelApi
{
    /// <summary>
    /// No member is 0, so a default LessonType names no lesson kind.
    /// </summary>
    public enum LessonType
    {
        FREE_LESSON = 1,
        FORMAL_LESSON = 2,
        QA_LESSON = 3
    }
}
