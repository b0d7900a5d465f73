using System;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    public class Courseware
    {
        /// <summary>
        /// <para  type="String">课件ID</para> 
        /// </summary> 
        public String id;
        /// <summary>
        /// <para  type="String">课件名称</para> 
        /// </summary> 
        public String name;
        /// <summary>
        /// <para  type="Integer (int)">学习阶段</para> 
        /// <para >0 未知</para>
        /// <para >1 初一上</para> 
        /// <para >2 初一下</para> 
        /// <para >3 初二上</para> 
        /// <para >4 初二下</para> 
        /// <para >5 初三</para> 
        /// <para >6 高一</para> 
        /// <para >7 高二</para> 
        /// <para >8 高三</para> 
        /// </summary> 
        public int studyPhase;
        /// <summary>
        /// <para  type="Integer (int)">科目类型</para> 
        /// <para >0 未知</para>
        /// <para >1 物理</para>
        /// <para >2 化学</para>
        /// <para >3 生物</para>
        /// <para >4 语文</para>
        /// <para >5 数学</para>
        /// <para >6 英语</para>
        /// <para >7 政治</para>
        /// <para >8 高中地理</para>
        /// <para >9 初中历史与社会</para>
        /// <para >10 初中语数英</para>
        /// </summary> 
        public int subject;
        /// <summary>
        /// <para  type="String">时间戳，修改时间，创建时间使用优先顺序</para> 
        /// </summary> 
        public long time;
        /// <summary>
        /// <para  type="String">课件所有学生  通过 老师来获取课件 这里返回学生为可用信息 </para> 
        /// </summary> 
        public String studentId;
        /// <summary>
        /// <para  type="String">学生昵称 这里返回学生为可用信息 </para> 
        /// </summary> 
        public string studentUsername;
        /// <summary>
        /// Maps studyPhase, not a grade field, onto StudyPhase. A code with no matching member
        /// reads as UNKNOWN.
        /// </summary>
        public StudyPhase eGrade
        {
            get
            {
                foreach (StudyPhase phase in Enum.GetValues(typeof(StudyPhase)))
                {
                    if (studyPhase == (int)phase)
                    {
                        return phase;
                    }
                }
                return StudyPhase.UNKNOWN;
            }
        }
        public string GradeStr { get { return EnumHelper.GetDescription(eGrade, true); } }
        /// <summary>
        /// A subject with no matching member reads as UNKNOWN.
        /// </summary>
        public Subject eSubject
        {
            get
            {
                foreach (Subject sub in Enum.GetValues(typeof(Subject)))
                {
                    if (subject == (int)sub)
                    {
                        return sub;
                    }
                }
                return Subject.UNKNOWN;

            }
        }
        public string SubjectDescription { get { return EnumHelper.GetDescription(eSubject, true); } }
        /// <summary>
        /// time is Unix milliseconds added to the local-converted epoch; 86,400,000 gives one day
        /// after it.
        /// </summary>
        public DateTime LastModifyTime
        {
            get
            {
                DateTime starttime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                return starttime.AddMilliseconds((double)time);
            }
        }
    }
}
