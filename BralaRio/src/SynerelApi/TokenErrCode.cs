namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 错误码后四位。消息码要求为4位，因此只取后4位。根据登录老师和学生分多个码（老师的暂未使用）。
    /// </summary>
    public enum TokenErrCode
    {
        /// <summary>
        /// 獲取老師session錯誤
        /// </summary>
        GET_TEACHER_CLASSROOM_TOKEN_ERR = 4902,
        /// <summary>
        /// 獲取學生session錯誤
        /// </summary>
        GET_STUDENT_CLASSROOM_TOKEN_ERR = 4002,

        /**
         * 未找到时间表(未排课, 请排课)
         */
        TIMETABLE_NOT_EXIST = 5001,

        /**
         * 课堂已关闭(课堂实例已过期)
         */
        CLASSROOM_CLOSED = 5002,  

        /**
         * 未在课堂时间内(已超过课程半个小时前)
         */
        BEYOND_CLASSROOM_ENTRANCE_RANGE = 5003,

        /**
         * 学生禁止使用
         */
        STUDENT_DISABLED = 5004,

        /**
         * 老师禁止使用
         */
        TEACHER_DISABLED = 5005,  

        /**
         * 未找到绑定关系(学生老师没有绑定关系)
         */
        NO_BOUND_RELATIONSHIP = 5006
    }
}
