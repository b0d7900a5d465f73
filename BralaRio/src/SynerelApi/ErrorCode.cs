namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Negative codes are client-side failures: HTTP access (-1), local network (-100) and local
    /// parsing (-200). 0 is server success and 1 means there are no more items for paging. 1000 to
    /// 1101 are system errors. The service codes run from 2001 to 2604, grouped by hundreds per
    /// area. PARAM_ERROR (-1) and PARAM_ERR (1001) are separate codes whose names differ by one
    /// letter. StaticLogInfoBll.DoUpoadLogInfo deletes a log file only on SUCCESS, so every other
    /// value here, including NO_ITEM_NOW, leaves the file in place.
    /// </summary>
    public enum ErrorCode
    {
        #region 服务器返回code保留字
        /// <summary>
        /// Http访问失败
        /// </summary>
        PARAM_ERROR = -1,
        /// <summary>
        /// 本地网络强制错误
        /// </summary>
        NET_EXCEPTION = -100,
        /// <summary>
        /// 本地请求解析错误
        /// </summary>
        JSON_ERROR = -200,
        /// <summary>
        /// 服务器返回成功
        /// </summary>
        SUCCESS = 0,
        /// <summary>
        /// 下一页没有数据了
        /// </summary>
        NO_ITEM_NOW = 1,
        /// <summary>
        /// The names the API helpers use for the codes above: OK is success, RESULT_NULL and
        /// SERVER_INTERNAL_ERROR an empty or failed HTTP reply, SYSTEM_ERROR and ANALYS_JSON_ERR a
        /// reply that does not parse.
        /// </summary>
        OK = SUCCESS,
        RESULT_NULL = PARAM_ERROR,
        SERVER_INTERNAL_ERROR = PARAM_ERROR,
        SYSTEM_ERROR = JSON_ERROR,
        ANALYS_JSON_ERR = JSON_ERROR,
        #endregion

        #region	系统错误码	 
        /// <summary>
        /// 内部错误
        /// </summary>
        INTERNAL_ERR = 1000,
        /// <summary>
        /// 参数有误
        /// </summary>
        PARAM_ERR = 1001,

        /// <summary>
        /// 全局错误
        /// </summary>
        GLOBAL_ERR = 1002,
        /// <summary>
        /// 无权限
        /// </summary>
        NO_RIGHTS = 1003,
        /// <summary>
        /// 已存在
        /// </summary>
        ALREADY_EXISTS = 1004,
        /// <summary>
        /// 认证失败
        /// </summary>
        AUTH_FAIL = 1005,
        /// <summary>
        /// 找不到资源
        /// </summary>
        NOT_FOUND = 1006,
        /// <summary>
        /// 不匹配
        /// </summary>
        NOT_MATCH = 1007,
        /// <summary>
        /// 被占用
        /// </summary>
        OCCUPIED = 1008,
        /// <summary>
        /// 接口关闭
        /// </summary>
        API_CLOSED = 1009,
        /// <summary>
        /// 登录态失败
        /// </summary>
        INVALID_COOKIE = 1101,

        #endregion

        #region	migrant_worker 【2001-2199】
        /// <summary>
        /// 获取课程计划错误
        /// </summary>
        GET_COURSE_PLAN_ERR = 2001,
        /// <summary>
        /// 更改课程计划课程表错误
        /// </summary>
        PUT_COURSE_PLAN_COURSE_SCHEDULE_ERR = 2002,
        /// <summary>
        /// 创建课后报告错误
        /// </summary>
        POST_COURSE_PLAN_LESSON_POST_LESSON_REPORT_ERR = 2003,
        /// <summary>
        /// 获取课后报告错误
        /// </summary>
        GET_COURSE_PLAN_LESSON_POST_LESSON_REPORT_ERR = 2004,
        /// <summary>
        /// 创建课前准备错误
        /// </summary>
        POST_COURSE_PLAN_LESSON_PREPARATION_ERR = 2005,
        /// <summary>
        /// 获取课前准备错误
        /// </summary>
        GET_COURSE_PLAN_LESSON_PREPARATION_ERR = 2006,
        /// <summary>
        /// 获取课节错误
        /// </summary>
        GET_COURSE_PLAN_LESSON_ERR = 2007,
        /// <summary>
        /// 获取课件书本目录树错误
        /// </summary>
        GET_KB_BOOK_TREE_ERR = 2101,
        /// <summary>
        /// 获取课件书本知识点错误
        /// </summary>
        GET_KB_BOOK_KNOWLEDGE_POINTS_ERR = 2102,
        /// <summary>
        /// 获取课件知识点课件错误
        /// </summary>
        GET_KB_KNOWLEDGE_POINT_COURSEWARE_ERR = 2103,
        /// <summary>
        /// 获取用户课表错误
        /// </summary>
        GET_LESSONS_TIMETABLE_ERR = 2201,
        /// <summary>
        /// 获取历史课次错误
        /// </summary>
        GET_LESSONS_HISTORICAL_LESSONS_ERR = 2202,
        /// <summary>
        /// 获取用户当前课程错误
        /// </summary>
        GET_LESSONS_CURRENT_LESSON_ERR = 2203,
        /// <summary>
        /// 获取学生列表错误
        /// </summary>
        GET_STUDENTS_LIST_ERR = 2301,
        /// <summary>
        /// 获取学生基本信息错误
        /// </summary>
        GET_STUDENT_BASIC_INFO_ERR = 2302,
        /// <summary>
        /// 获取学生课程计划错误
        /// </summary>
        GET_STUDENT_COURSE_PLANS_ERR = 2303,
        /// <summary>
        /// 获取自考学生的自考课程
        /// </summary>
        GET_STUDENT_FREE_LESSONS_ERR = 2304,
        /// <summary>
        /// 获取学生错误
        /// </summary>
        GET_STUDENT_ERR = 2305,
        /// <summary>
        /// 建立用户session错误
        /// </summary>
        POST_USERS_SESSIONS_ERR = 2401,
        /// <summary>
        /// 删除用户session错误
        /// </summary>
        DELETE_USERS_SESSIONS_ERR = 2402,
        /// <summary>
        /// 获取用户中心用户基本信息错误
        /// </summary>
        GET_USER_CENTER_BASIC_INFO_ERR = 2501,
        /// <summary>
        /// 获取空闲时段错误
        /// </summary>
        GET_USER_CENTER_FREE_PERIOD_ERR = 2502,
        /// <summary>
        /// 创建空闲时段错误
        /// </summary>
        POST_USER_CENTER_FREE_PERIOD_ERR = 2503,
        /// <summary>
        /// 删除空闲时段错误
        /// </summary>
        DELETE_USER_CENTER_FREE_PERIOD_ERR = 2504,
        /// <summary>
        /// 自由学习课后报告接口：创建课后报告错误
        /// </summary>
        POST_FREE_LESSON_POST_LESSON_REPORT_ERR = 2601,
        /// <summary>
        /// 自由学习课后报告接口：获取课后报告错误
        /// </summary>
        GET_FREE_LESSON_POST_LESSON_REPORT_ERR = 2602,
        /// <summary>
        /// 自由学习课前准备：创建课前准备错误
        /// </summary>
        POST_FREE_LESSON_PREPARATION_ERR = 2603,
        /// <summary>
        /// 自由学习课前准备：获取课前准备错误
        /// </summary>
        GET_FREE_LESSON_PREPARATION_ERR = 2604
        #endregion
    }
}
