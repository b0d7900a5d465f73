using System;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// String fields start empty rather than null, unless a caller or a reply sets them to null.
    /// </summary>
    public class FudaoModelMeta
    {
        public  int need_pay_doudou;
          
        /// <summary>
        /// 课程类型，标记是“QA_Lesson”课程还是“Exercise_Lesson”课程
        /// </summary>
        public LessonType CurLessonType = LessonType.QA_LESSON;

        /// <summary>
        /// 该辅导课程是否免费，yes:免费，no:收费
        /// </summary>
        public bool isFree;

        /// <summary>
        /// 学生登陆帐户ID
        /// </summary>
        public string stuUserName = "";

        /// <summary>
        /// 辅导类型
        /// </summary>
        public int fudaoType;

        /// <summary>
        /// 进行中的课程实体
        /// </summary>
        public LessonBLL curLessonBLLItem;

        /// <summary>
        /// 辅导订单，通信时访问ID
        /// </summary>
        public string sessionID = "";

        /// <summary>
        /// 当前辅导订单的学生ID
        /// </summary>
        public string stuLoginName = "";

        /// <summary>
        /// 当前辅导订单的学生真实姓名
        /// </summary>
        public string stuRealName = "";

        /// <summary>
        /// 老师登陆帐户ID
        /// </summary>
        public string teaLoginName = "";

        /// <summary>
        /// 当前辅导订单的老师ID
        /// </summary>
        public string teaUserName = "";

        /// <summary>
        /// 当前辅导订单的老师真实姓名
        /// </summary>
        public string teaRealName = "";

        /// <summary>
        /// 当前辅导订单的老师姓
        /// </summary>
        public string teaFamilyName = "";

        public string stuId = "";
        public string teacherId = "";

        /// <summary>
        /// Captured in local time when the object is constructed, including for the placeholder
        /// built by Global.CurrentFudaoData.
        /// </summary>
        public DateTime beginTime = DateTime.Now;

    }

}
