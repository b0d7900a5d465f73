// Replaces the backends' endpoints the classroom screens call beyond the classroom API: praise and
// thanks of a class, the ratings of both sides, the beans a Q&A lesson pays, the coursewares used, the
// student's credits of today, the free lesson hours of a student, the pictures shown in a class and their scores.
// A class's record is the playback of its session id (made from the class session when there is none yet).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class State
    {
        /// <summary>Praise (teacher) and thanks (student) sent in classes: session id, user id, reward type.</summary>
        [JsonIgnore] public List<string[]> classRewards = new List<string[]>();
        /// <summary>Coursewares a teacher used in a class, by session id.</summary>
        [JsonIgnore] public Dictionary<string, JToken> usedWares = new Dictionary<string, JToken>();
        /// <summary>Collected pictures' scores and answers, by picture id.</summary>
        [JsonIgnore] public Dictionary<string, JObject> collectedPictures = new Dictionary<string, JObject>();
    }

    static class ClassroomRoutes
    {
        /// <summary>The playback of a class session; a class that has none yet gets one from its lesson.</summary>
        static Playback PlaybackOf(Req req, string sessionId)
        {
            var s = req.State;
            var p = s.playbacks.FirstOrDefault(x => x.sessionId == sessionId);
            if (p != null) return p;
            var cs = s.classSessions.Values.FirstOrDefault(x => x.sessionId.ToString() == sessionId);
            if (cs == null) throw new ApiException(5001, "no such class");
            p = new Playback { sessionId = sessionId, lessonId = cs.lesson.key, teacherId = cs.lesson.teacherId, studentId = cs.lesson.studentId, type = cs.lesson.lessonType, startTime = cs.startTime };
            s.playbacks.Add(p);
            return p;
        }

        [Route("POST", "/v1/playbacks/{id}/praise", Api = "teacher", Session = true)]
        [Route("POST", "/v1/playbacks/{id}/reward", Api = "be", Session = true)]
        static object Reward(Req req)
        {
            var p = PlaybackOf(req, req.Params["id"]);
            req.State.classRewards.Add(new[] { p.sessionId, req.User.id, req.Arg("rewardType") });
            return new { };
        }

        [Route("POST", "/v1/playbacks/{id}/judgement", Session = true)]
        static object Judgement(Req req)
        {
            var p = PlaybackOf(req, req.Params["id"]);
            if (req.Api == "teacher")
            {
                p.teacherJudgementScore = (int)req.ArgLong("teacherJudgementScore");
                p.teacherJudgementComment = req.Arg("teacherJudgementComment") ?? "";
            }
            else
            {
                p.studentJudgementScore = (int)req.ArgLong("studentJudgementScore");
                p.studentJudgementComment = req.Arg("studentJudgementComment") ?? "";
            }
            return new { };
        }

        /// <summary>The student's own rating of the class, for the rating dialog to show again.</summary>
        [Route("GET", "/v1/playbacks/{id}/recent-judgement", Api = "be", Session = true)]
        static object RecentJudgement(Req req)
        {
            var p = PlaybackOf(req, req.Params["id"]);
            return new { judgementScore = p.studentJudgementScore, judgementComment = p.studentJudgementComment };
        }

        /// <summary>A Q&amp;A lesson paid in study beans by the student.</summary>
        [Route("POST", "/v1/playbacks/{id}/payoff", Api = "be", Session = true)]
        static object Payoff(Req req)
        {
            var p = PlaybackOf(req, req.Params["id"]);
            req.State.payments.Add(new Payment { userId = req.User.id, kind = "study-beans", remark = "答疑 " + p.sessionId, time = State.Now(), amount = -(int)req.ArgLong("amount") });
            return new { };
        }

        [Route("POST", "/v1/playbacks/{id}/coursewares", Api = "teacher", Session = true)]
        static object UsedWares(Req req)
        {
            var p = PlaybackOf(req, req.Params["id"]);
            req.State.usedWares[p.sessionId] = req.Body?["coursewaresInfo"] ?? new JArray();
            return new { };
        }

        /// <summary>Today's count and credits of each asked task operation of the user.</summary>
        [Route("GET", "/v1/user-center/today-credit-info", Api = "be", Session = true)]
        static object TodayCredits(Req req)
        {
            var s = req.State;
            string today = System.DateTime.Today.ToString("yyyyMMdd");
            return (req.Arg("operation") ?? "").Split(',').Where(op => op.Length > 0).Select(op =>
            {
                int n = s.taskLog.Count(x => x[0] == req.User.id && x[1] == op && x[2] == today), credit;
                s.taskCredits.TryGetValue(op, out credit);
                return new { operation = int.Parse(op), count = n, creditSum = credit * System.Math.Min(n, 5) };
            }).ToList();
        }

        /// <summary>A student's free lesson hours: the other hours per bound teacher and the standard packages by level.</summary>
        [Route("GET", "/v1/students/{id}/free-periods", Api = "teacher", Session = true)]
        static object FreePeriods(Req req)
        {
            var s = req.State;
            var st = s.AnyUser(req.Params["id"]);
            var a = st == null ? null : s.assets.FirstOrDefault(x => x.userId == st.id);
            return new
            {
                boundPeriod = st == null ? new object[0] : s.bindings.Where(b => b.studentId == st.id).Select(b => (object)new { b.teacherId, value = a?.other ?? 0 }).ToArray(),
                standardClassPackagePeriod = (a?.standard ?? new List<int>()).Select((v, i) => new { level = i + 1, value = v, freezeValue = 0 }).ToList(),
            };
        }

        /// <summary>A picture shown in a class (from the question or card library, a file, ...): collected under a new id.</summary>
        [Route("POST", "/v1/playbacks/{id}/used-picture", Session = true)]
        static object UsedPicture(Req req)
        {
            PlaybackOf(req, req.Params["id"]);
            string id = System.Guid.NewGuid().ToString("N");
            req.State.collectedPictures[id] = (JObject)req.Body?.DeepClone() ?? new JObject();
            return new { id };
        }

        /// <summary>The teacher's score and mark, or the student's answer, of a collected picture.</summary>
        [Route("PATCH", "/v1/session-resource/{id}/picture-info", Session = true)]
        static object PictureInfo(Req req)
        {
            JObject pic;
            if (!req.State.collectedPictures.TryGetValue(req.Params["id"], out pic)) req.State.collectedPictures[req.Params["id"]] = pic = new JObject();
            if (req.Body != null) pic.Merge(req.Body);
            return new { };
        }
    }
}
