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
        /// The names of the past-lessons list: free and fixed lessons are the two kinds above,
        /// a course lesson belongs to a course plan.
        /// </summary>
        freelesson = FREE_LESSON,
        fixedlesson = FORMAL_LESSON,
        courselesson = 4
    }
}
