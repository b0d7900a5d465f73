namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 进入课堂的错误码
    /// </summary>
    public enum ClassRoomErrCode
    {
        /// <summary>
        /// 老师云课堂报错
        /// </summary>
        POST_TEACHER_CLASSROOM_CHECK_ERR=4901,
        /// <summary>
        /// 学生云课堂报错
        /// </summary>
        POST_STUDENT_CLASSROOM_CHECK_ERR = 4001,
        /// <summary>
        /// 课表不存在
        /// </summary>
        TIMETABLE_NOT_EXIST = 5001,
        /// <summary>
        /// 课堂已关闭
        /// </summary>
        CLASSROOM_CLOSED = 5002,
        /// <summary>
        /// 当前时间不允许进入
        /// </summary>
        BEYOND_CLASSROOM_ENTRANCE_RANGE = 5003,
        /// <summary>
        /// 学生被禁用
        /// </summary>
        STUDENT_DISABLED = 5004,
        /// <summary>
        /// 老师被禁用
        /// </summary>
        TEACHER_DISABLED = 5005,
        /// <summary>
        /// 无师生关系
        /// </summary>
        NO_BOUND_RELATIONSHIP = 5006


       

    }
}
