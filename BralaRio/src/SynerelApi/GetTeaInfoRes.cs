namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Newtonsoft fills fields by key name, so names must match the reply's keys, misspellings such
    /// as usertpye included.
    /// </summary>
    public class GetTeaInfoRes
    {
        public int rinfores;
        /// <summary>
        /// 老师属性返回码  0 老师有效
        /// </summary>
        public int res;
        /// <summary>
        /// U201 1 教师 2 学生 16 家长
        /// </summary>
        public string usertpye;
        /// <summary>
        /// 1 限制老师可见职称 ,0 老师打开职称
        /// </summary>
        public int viewpm;
        public TeacherInfo teacher;
        /// <summary>
        /// 如果viewpm =1 请提示：“只有非应届生的老师才查看老师主页。”
        /// </summary>
        public string hint;
    }
}
