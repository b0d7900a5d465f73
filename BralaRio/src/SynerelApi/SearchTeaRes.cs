/*
 * Shapes teacher search results: a keyword, a count and a list of TeacherInfo. Each teacher
 * carries profile strings, subject and grade lists, and a Summary of counts and ratings.
 */
using System.Collections.Generic;

namespace BralaRio.SynerelApi
{
    public class SearchTeaRes
    {
        public string teachersearchres;
        public string kw;
        public int count;
        public List<TeacherInfo> teachers;
    }

    /// <summary>
    /// Has the same members as SearchTeaRes, except that teachersearchres is a uint here and a
    /// string there; a payload must match whichever type is deserialized.
    /// </summary>
    public class Teachers
    {
        public uint teachersearchres;
        public string kw;
        public int count;
        public List<TeacherInfo> teachers;
    }

    public class TeacherInfo
    {
        public string username;
        public string familyname;
        public string realname;
        public string status;
        public string face;
        public string middleface;
        public string school;
        public string grade;
        public string isok;
        public string vip_flag;
        public string self_status;
        public string oauth_source;
        public string relation_type;
        public string gid;
        public string member;
        public string intro;
        public string rank;
        public string pay;
        /// <summary>
        /// Each AbleSubject and AbleGrade entry repeats the teacher's username alongside its own id
        /// and name.
        /// </summary>
        public List<AbleSubject> able_Subject;
        public List<AbleGrade> able_Grade;
        public string skilled_subject;
        public string skilled_subject_name;
        public Summary summary;
    }

    public class AbleSubject
    {
        public string username;
        public string sid;
        public string name;
    }

    public class AbleGrade
    {
        public string username;
        public string gid;
        public string name;
    }

    /// <summary>
    /// Every count, rating and time here is a string, so averages such as rating_avg must be parsed
    /// before any arithmetic.
    /// </summary>
    public class Summary
    {
        public string username;
        public string session_count;
        public string question_count;
        public string class_count;
        public string class_course_count;
        public string rating_total;
        public string rating_count;
        public string rating_avg;
        public string update_time;
        public string session_pay_count;
        public string student_count;
        public string student_pay_count;
        public string time_total;
    }
}
