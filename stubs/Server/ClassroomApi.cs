// Replaces the classroom API of FenvaTix (SynerelRtcApi, base URL /rtc: /user, /room, /whiteboard,
// /qa, /version) and the end of a class (DELETE /v1/classroom of the teacher API). A lesson token is
// the lesson's key (GET /v1/classroom/token, Start.cs). A class session is opened by the first
// /room/join of a lesson and ends when the teacher deletes the classroom (heartbeats then answer 2003).
// The board history of a session is every board op (packet head 2/2/200) sent in its RTM channel,
// kept here through the RTM hub.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class State
    {
        /// <summary>Open and ended class sessions, by lesson key.</summary>
        [Newtonsoft.Json.JsonIgnore] public Dictionary<string, ClassroomApi.Session> classSessions = new Dictionary<string, ClassroomApi.Session>();
    }

    public static class ClassroomApi
    {
        public class Session
        {
            public int sessionId;
            public Lesson lesson;
            public bool ended;
            public long startTime;
            public string frontCover, channelData;
            /// <summary>Device facts of each user's last heartbeat (RT-Header of the client).</summary>
            public Dictionary<string, JObject> clients = new Dictionary<string, JObject>();
        }

        /// <summary>Session ids go on from the clock, so a restarted server gives none twice (a client keeps its board per session id).</summary>
        static int lastSessionId = (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1700000000);
        /// <summary>Board ops (base64 packets) of each RTM channel (= session id), in arrival order.</summary>
        static readonly Dictionary<string, List<string>> boardOps = new Dictionary<string, List<string>>();

        /// <summary>Called by the RTM hub for each channel message; keeps the board ops.</summary>
        public static void OnChannelMessage(string ch, string text)
        {
            byte[] p;
            try { p = Convert.FromBase64String(text ?? ""); } catch (FormatException) { return; }
            if (p.Length < 8 || p[0] != 2 || p[1] != 2 || p[2] != 0 || p[3] != 200) return;
            lock (boardOps)
            {
                if (!boardOps.TryGetValue(ch, out var list)) boardOps[ch] = list = new List<string>();
                list.Add(text);
            }
        }

        static int OpsId(string packet)
        {
            byte[] p = Convert.FromBase64String(packet);
            using (var ms = new MemoryStream(p, 8, p.Length - 8))
                return ProtoBuf.Serializer.Deserialize<Liveroom.BoardOps>(ms).opsID;
        }

        static User Me(Req req)
        {
            if (req.User == null) throw new ApiException(1101, "invalid cookie");
            return req.User;
        }

        static Session SessionOf(Req req)
        {
            int id = (int)req.ArgLong("sessionId");
            var s = req.State.classSessions.Values.FirstOrDefault(x => x.sessionId == id);
            if (s == null) throw new ApiException(5001, "no such class");
            return s;
        }

        static Lesson LessonOf(Req req, string token)
        {
            var l = req.State.lessons.FirstOrDefault(x => x.key == token);
            if (l == null) throw new ApiException(5001, "课程不存在");
            var me = Me(req);
            if (me.id != l.teacherId && me.id != l.studentId) throw new ApiException(5006, "没有上课关系");
            return l;
        }

        // ---- user ----

        /// <summary>The user of a login token (or session id) comes online; this sets the session cookie.</summary>
        [Route("POST", "/user/online", Api = "rtc")]
        static object Online(Req req)
        {
            string token = req.Arg("token") ?? "";
            if (req.State.tokens.TryGetValue(token, out var u)) { req.SessionId = State.NewId(); req.State.sessions[req.SessionId] = u; }
            else if (req.State.sessions.TryGetValue(token, out u)) req.SessionId = token;
            else throw new ApiException(1101, "invalid token");
            return new { appId = "fudao", uid = int.Parse(u.id) };
        }

        [Route("POST", "/user/heartbeat", Api = "rtc", Session = true)]
        static object UserHeartbeat(Req req) { return new { rtmState = req.ArgLong("rtmState") }; }

        [Route("POST", "/user/offline", Api = "rtc", Session = true)]
        static object Offline(Req req) { return new { }; }

        [Route("GET", "/user/rtm-token", Api = "rtc", Session = true)]
        static object RtmToken(Req req) { return new { rtmToken = State.NewId() }; }

        // ---- room ----

        [Route("POST", "/room/join", Api = "rtc")]
        static object Join(Req req)
        {
            var l = LessonOf(req, req.Arg("lessonToken"));
            var s = req.State;
            if (!s.classSessions.TryGetValue(l.key, out var cs))
                s.classSessions[l.key] = cs = new Session { sessionId = ++lastSessionId, lesson = l, startTime = State.Now() };
            if (cs.ended) throw new ApiException(5002, "该课已结束");
            User t = s.UserById(l.teacherId), st = s.UserById(l.studentId);
            return new
            {
                cs.sessionId,
                uid = cs.sessionId * 10 + (Me(req).id == l.teacherId ? 1 : 2),
                rtcToken = State.NewId(),
                lessonToken = l.key,
                desktop = new { maxPage = 50, maxWidth = 1000, maxHeight = 1414 },
                lessonInfo = new { lessonId = l.key, teacherUsername = t?.username, studentUsername = st?.username, lessonType = l.lessonType },
                startTime = cs.startTime,
            };
        }

        /// <summary>Duration in seconds and both clients' devices; 2003 once the class has ended.</summary>
        [Route("POST", "/room/heartbeat", Api = "rtc")]
        static object RoomHeartbeat(Req req)
        {
            var me = Me(req);
            var cs = SessionOf(req);
            if (cs.ended) throw new ApiException(2003, "课堂已结束");
            JObject header = null;
            try { header = JObject.Parse(System.Net.WebUtility.UrlDecode(req.Headers["RT-Header"] ?? "{}")); } catch (Exception) { }
            cs.clients[me.id] = new JObject { ["device"] = (string)header?["device"] ?? "", ["model"] = (string)header?["mode"] ?? "" };
            string other = me.id == cs.lesson.teacherId ? cs.lesson.studentId : cs.lesson.teacherId;
            cs.clients.TryGetValue(other, out var otherInfo);
            return new
            {
                duration = (int)((State.Now() - cs.startTime) / 1000),
                clientInfo = cs.clients[me.id],
                otherClientInfo = otherInfo ?? new JObject { ["device"] = "", ["model"] = "" },
            };
        }

        [Route("POST", "/room/join-rtc", Api = "rtc", Session = true)]
        static object JoinRtc(Req req) { SessionOf(req); return new { }; }

        [Route("POST", "/room/leave", Api = "rtc", Session = true)]
        static object Leave(Req req) { SessionOf(req); return new { }; }

        [Route("POST", "/room/rtc-token", Api = "rtc", Session = true)]
        static object RtcToken(Req req)
        {
            var cs = SessionOf(req);
            if (cs.ended) throw new ApiException(2003, "课堂已结束");
            return new { rtcToken = State.NewId() };
        }

        // ---- whiteboard ----

        /// <summary>The board ops of the session after opsId (all when -1 or unknown), limit at a time.</summary>
        [Route("POST", "/whiteboard/sync", Api = "rtc", Session = true)]
        static object Sync(Req req)
        {
            var cs = SessionOf(req);
            int after = (int)req.ArgLong("opsId", -1), limit = (int)req.ArgLong("limit", 100);
            List<string> ops;
            lock (boardOps) ops = boardOps.TryGetValue(cs.sessionId.ToString(), out var l) ? l.ToList() : new List<string>();
            int start = after == -1 ? 0 : ops.FindIndex(o => OpsId(o) == after) + 1;
            var page = ops.Skip(start).Take(Math.Max(1, limit)).ToList();
            int remain = ops.Count - start - page.Count;
            return new { last = remain == 0, remainCount = remain, ops = page };
        }

        [Route("POST", "/whiteboard/front-cover", Api = "rtc", Session = true)]
        static object FrontCover(Req req) { SessionOf(req).frontCover = req.Arg("url"); return new { }; }

        [Route("POST", "/whiteboard/channel", Api = "rtc", Session = true)]
        static object Channel(Req req) { SessionOf(req).channelData = req.Arg("url"); return new { }; }

        // ---- question and answer ----

        /// <summary>
        /// A student may call a teacher for questions and answers unless the two are bound formally (the
        /// client's QaSessionDeniedReason.ALREADY_BOUND, code 3003: such lessons are taken from the timetable).
        /// </summary>
        [Route("POST", "/qa/check", Api = "rtc", Session = true)]
        static object QaCheck(Req req)
        {
            var t = req.State.UserByName(req.Arg("teacher"));
            if (t == null || !t.IsTeacher) throw new ApiException(1006, "老师不存在");
            if (req.State.bindings.Any(b => b.studentId == Me(req).id && b.teacherId == t.id && b.relationship == 1))
                throw new ApiException(3003, "您已经与老师绑定正式关系，请更换老师答疑");
            return new { };
        }

        /// <summary>The teacher opens a question-and-answer lesson with the student, starting now.</summary>
        [Route("POST", "/qa/create-lesson", Api = "rtc", Session = true)]
        static object QaCreate(Req req)
        {
            var st = req.State.UserByName(req.Arg("student"));
            if (st == null || st.IsTeacher) throw new ApiException(1006, "学生不存在");
            long now = State.Now();
            var l = new Lesson { key = "QA" + State.NewId(), teacherId = Me(req).id, studentId = st.id, lessonType = 3, startTime = now, endTime = now + 30 * 60000 };
            req.State.lessons.Add(l);
            return new { lessonToken = l.key };
        }

        /// <summary>Every lesson here runs on the new classroom (version 2).</summary>
        [Route("POST", "/version/dispatch", Api = "rtc", Session = true)]
        static object Version(Req req) { return new { version = 2 }; }

        // ---- end of a class (teacher API) ----

        /// <summary>The teacher ends the class of a lesson token.</summary>
        [Route("DELETE", "/v1/classroom", Session = true)]
        static object EndClass(Req req)
        {
            var l = LessonOf(req, req.Arg("token"));
            if (req.State.classSessions.TryGetValue(l.key, out var cs)) cs.ended = true;
            return new { };
        }
    }
}
