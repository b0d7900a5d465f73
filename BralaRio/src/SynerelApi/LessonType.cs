namespace BralaRio.SynerelApi
{
    /// <summary>
    /// No member is 0, so a default LessonType names no lesson kind.
    /// </summary>
    public enum LessonType
    {
        FREE_LESSON = 1,
        FORMAL_LESSON = 2,
        QA_LESSON = 3,
        /// <summary>
        /// The names of the past-lessons list: a fixed lesson and a lesson of a course plan are
        /// both formal lessons.
        /// </summary>
        freelesson = FREE_LESSON,
        fixedlesson = FORMAL_LESSON,
        courselesson = FORMAL_LESSON
    }
}
