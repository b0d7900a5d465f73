using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 教师端Toast文案枚举
    /// </summary>
    public enum TeacherToastText
    {
        /// <summary>
        /// 等待学生进入课堂，请勿退出
        /// </summary>
        [Description("等待学生进入课堂，请勿退出")]TextWaitStudentEnterClassroom = 1,

        /// <summary>
        /// 学生退出课堂，请保持在课堂无需退出！
        /// </summary>
        [Description("学生退出课堂，请保持在课堂无需退出！")]TextStudentExitClassroom = 2,

        /// <summary>
        /// 学生已在课堂等待，请开始上课
        /// </summary>
        [Description("学生已在课堂等待，请开始上课")]TextStudnetAlreadyInClassroom = 3,

        /// <summary>
        /// 学生账户课时已用完,请及时下课
        /// </summary>
        [Description("下课时间已到，学生账户课时已用完，请及时下课")]TextTimeToClassOver = 4,

        /// <summary>
        /// 下课时间已到，请及时下课
        /// </summary>
        [Description("下课时间已到，请及时下课")]TextTimeToClassOver2 = 5,

        /// <summary>
        /// 学生进入课堂，请开始上课！
        /// </summary>
        [Description("学生进入课堂，请开始上课！")]TextStudentEnteredClassroom = 6,

        /// <summary>
        /// 学生进入课堂，请继续上课！
        /// </summary>
        [Description("学生进入课堂，请继续上课！")]TextStudentEnterClassroom = 7,

        /// <summary>
        /// Values run 1 to 9 without gaps. TextClassOver is 9 here but 4 in StudentToastText, so
        /// map the two by meaning, not by value. TextStudentEnteredClassroom (6) and
        /// TextStudentEnterClassroom (7) differ by one letter.
        /// </summary>
        [Description("已答疑15分钟，记得下课哦")]
        TextQA15miniutes = 8,

        /// <summary>
        /// 学生已经退出答疑课堂！
        /// </summary>
        [Description("学生已经退出答疑课堂！")]TextClassOver = 9
    }
}
