// Replaces the backends' timetable and classroom token: the lessons of the logged-in user
// for the calendar, and the token that enters a lesson's classroom. The token is the lesson's key, so
// the teacher and the student of one lesson get the same token and meet in one classroom.
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    static class Start
    {
        /// <summary>The student whose lessons a user sees: a parent sees the child's (seed childId).</summary>
        static string StudentOf(User u)
        {
            Newtonsoft.Json.Linq.JToken child;
            return u.role == "parent" && u.extra.TryGetValue("childId", out child) ? (string)child : u.id;
        }

        static IEnumerable<Lesson> Mine(Req req)
        {
            var u = req.User;
            return req.State.lessons.Where(l => u.IsTeacher ? l.teacherId == u.id : l.studentId == StudentOf(u));
        }

        /// <summary>TimeTableMeta list of the lessons overlapping [startTime, endTime): a teacher's rows name
        /// the student, a student's rows name the teacher (teacherId set).</summary>
        [Route("GET", "/v2/lessons/timetable", Api = "teacher", Session = true)]
        [Route("GET", "/v1/lessons/timetable", Api = "be", Session = true)]
        static object Timetable(Req req)
        {
            long from = req.ArgLong("startTime"), to = req.ArgLong("endTime", long.MaxValue);
            var s = req.State;
            return Mine(req).Where(l => l.endTime > from && l.startTime < to).OrderBy(l => l.startTime).Select(l =>
            {
                User t = s.UserById(l.teacherId) ?? s.AnyUser(l.teacherId), st = s.UserById(l.studentId);
                var row = new Dictionary<string, object> { { "key", l.key }, { "lessonType", l.lessonType }, { "startTime", l.startTime }, { "endTime", l.endTime } };
                if (req.User.IsTeacher)
                {
                    row["studentId"] = l.studentId; row["studentUsername"] = st?.username; row["studentName"] = st?.name; row["avatar"] = st?.avatar ?? "";
                }
                else
                {
                    row["teacherId"] = l.teacherId; row["teacherUsername"] = t?.username; row["teacherFamilyName"] = t?.familyName;
                    row["teacherAvatar"] = t?.avatar ?? ""; row["teacherOnlineStatus"] = t != null && s.sessions.ContainsValue(t) ? 2 : 0;
                }
                return row;
            }).ToList();
        }

        /// <summary>EnterRoomResp of the caller's lesson with the other side (studentId or teacherId) at startTime.</summary>
        [Route("GET", "/v1/classroom/token", Session = true)]
        static object ClassroomToken(Req req)
        {
            string other = req.User.IsTeacher ? req.Arg("studentId") : req.Arg("teacherId");
            long start = req.ArgLong("startTime");
            var l = Mine(req).FirstOrDefault(x => (req.User.IsTeacher ? x.studentId : x.teacherId) == other && x.startTime == start);
            if (l == null) throw new ApiException(1006, "课程不存在");
            return new { lessonToken = l.key };
        }
    }
}
