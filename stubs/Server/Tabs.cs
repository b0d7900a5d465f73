// Replaces the backends' endpoints of the main window's tabs: my account (payments),
// the teacher list, lesson booking, playbacks and the watch reward, chat contacts and records, user
// info, the head teacher (follower), and KS3 storage. State: the fields below, seeded from seed.tabs.json.
// KS3 here: GET post-policy names this server's /ks3 as the upload host; a form POST to /ks3 (the client's
// direct upload) or PUT /ks3/object?key=/bucket/key stores a file; POST .../urls gives /ks3/object?key=... URLs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    /// <summary>One account record: kind is study-beans, credits, fees or periods; time 0 = daysAgo days before today.</summary>
    public class Payment { public string userId, kind, remark; public long time; public int amount, daysAgo; }
    /// <summary>A student's bond to a teacher (BoundRelationship: 1 normal, 2 free, 3 not bound).</summary>
    public class Binding { public string studentId, teacherId; public int relationship = 1; }
    /// <summary>Lesson hours bought: per standard package level (1..3) and other hours.</summary>
    public class Assets { public string userId; public List<int> standard = new List<int>(); public int other; }
    /// <summary>The head teacher (follower) of a user, as /v1/user-center/follower-info gives it.</summary>
    public class Follower { public string userId, id, name, phone, username; public int type = 1; }
    /// <summary>A teacher's daily free hours, "HH:mm".</summary>
    public class FreePeriod { public string teacherId, from, to; }
    /// <summary>A recorded lesson; startTime from inDays/hour like Lesson when 0.</summary>
    public class Playback
    {
        public string sessionId, lessonId, lessonName, teacherId, studentId, url, imageUrl = "", subjectText, studentJudgementComment = "", teacherJudgementComment = "";
        public int type = 2, inDays, hour, minutes = 60, studentJudgementScore, teacherJudgementScore;
        public long startTime;
    }

    public partial class State
    {
        public List<User> listedTeachers = new List<User>();
        public List<Binding> bindings = new List<Binding>();
        public List<Payment> payments = new List<Payment>();
        public List<Assets> assets = new List<Assets>();
        public List<Follower> followers = new List<Follower>();
        public List<FreePeriod> freePeriods = new List<FreePeriod>();
        public List<Playback> playbacks = new List<Playback>();
        /// <summary>ecrConfig, clConfig, alConfig of /v1/config/appointment-lesson.</summary>
        public JObject appointmentConfig = new JObject();
        /// <summary>Credits each task operation gives (operation code → credits).</summary>
        public Dictionary<string, int> taskCredits = new Dictionary<string, int>();
        [JsonIgnore] public List<string[]> taskLog = new List<string[]>();
        [JsonIgnore] public HashSet<string> reserved = new HashSet<string>(), ruleSeen = new HashSet<string>();
        [JsonIgnore] public Dictionary<string, byte[]> ks3Files = new Dictionary<string, byte[]>();

        public IEnumerable<User> Teachers { get { return users.Where(u => u.IsTeacher).Concat(listedTeachers); } }
        public User AnyUser(string idOrName) { return users.Concat(listedTeachers).FirstOrDefault(u => u.id == idOrName || u.username == idOrName); }
    }

    static class Tabs
    {
        static JToken X(User u, string name) { JToken t; return u.extra.TryGetValue(name, out t) ? t : null; }
        static long DayMs(int daysAgo) { return State.Ms(DateTime.Today.AddDays(-daysAgo).AddHours(10)); }

        // ---- my account ----
        [Route("GET", "/v1/payments/{kind}/records", Api = "be", Session = true)]
        static object Records(Req req)
        {
            string kind = req.Params["kind"];
            var all = req.State.payments.Where(p => p.userId == StudentId(req.User) && p.kind == kind)
                .Select(p => { if (p.time == 0) p.time = DayMs(p.daysAgo); return p; }).OrderByDescending(p => p.time).ToList();
            int start = (int)req.ArgLong("start"), limit = (int)req.ArgLong("limit", 20);
            var page = all.Skip(start).Take(limit).Select(p => kind == "credits"
                ? (object)new { remark = p.remark, time = p.time, credit = p.amount } : new { remark = p.remark, time = p.time, amount = p.amount });
            var a = AssetsOf(req);
            return new
            {
                total = all.Count, remainValue = kind == "periods" ? a.standard.Sum() + Other(req, a) : all.Sum(p => p.amount), records = page,
                otherRemainPeriod = Other(req, a), standardClassPackagePeriod = a.standard.Select((v, i) => new { level = i + 1, remainValue = v }),
            };
        }

        static Assets AssetsOf(Req req) { return req.State.assets.FirstOrDefault(a => a.userId == StudentId(req.User)) ?? new Assets(); }
        /// <summary>Periods of the student's booked lessons still to come (frozen until taught); a parent's are the child's.</summary>
        static int Frozen(Req req) { return req.State.lessons.Where(l => l.studentId == StudentId(req.User) && l.startTime > State.Now() && l.extra.ContainsKey("period")).Sum(l => (int)l.extra["period"]); }
        static int Other(Req req, Assets a) { return a.other - Frozen(req); }

        [Route("GET", "/v1/payments/assets-brief", Api = "be", Session = true)]
        static object AssetsBrief(Req req)
        {
            var a = AssetsOf(req);
            return new
            {
                standardClassPackagePeriod = Enumerable.Range(0, 3).Select(i => new { level = i + 1, value = i < a.standard.Count ? a.standard[i] : 0, freezeValue = 0 }),
                otherRemainPeriod = Other(req, a), freezeOtherRemainPeriod = Frozen(req),
            };
        }

        // ---- teacher list ----
        static int Relation(State s, string studentId, string teacherId)
        {
            var b = s.bindings.FirstOrDefault(x => x.studentId == studentId && x.teacherId == teacherId);
            return b == null ? 3 : b.relationship;
        }

        static object TeacherData(State s, User me, User t)
        {
            return new
            {
                id = t.id, username = t.username, familyName = t.familyName, avatar = t.avatar, onlineStatus = s.OnlineStatus(t),
                teachingAge = (string)X(t, "teachingAge"), subjects = X(t, "subjects"), subjectTexts = X(t, "subjectTexts"), grades = X(t, "grades"),
                periodTexts = X(t, "periodTexts"), levelText = (string)X(t, "levelText"), locale = "zh_CN", judgementScore = (double?)X(t, "judgementScore") ?? 0,
                boundRelationship = Relation(s, StudentId(me), t.id),
            };
        }

        [Route("GET", "/v1/teachers/filtered-list", Api = "be", Session = true)]
        [Route("GET", "/v1/teachers/searched-list", Api = "be", Session = true)]
        static object TeacherList(Req req)
        {
            string grade = req.Arg("grade"), search = req.Arg("search");
            var list = req.State.Teachers.Where(t => grade == null || (X(t, "grades") ?? new JArray()).Any(g => (string)g == grade));
            if (req.Path.Contains("searched")) list = list.Where(t => !string.IsNullOrEmpty(search) && t.username.Contains(search));
            return list.Skip((int)req.ArgLong("start")).Take((int)req.ArgLong("limit", 20)).Select(t => TeacherData(req.State, req.User, t)).ToList();
        }

        // ---- booking ----
        [Route("GET", "/v1/config/appointment-lesson", Session = true)]
        static object AppointmentConfig(Req req) { return req.State.appointmentConfig; }

        [Route("GET", "/v1/user-center/basic-info", Api = "be", Session = true)]
        static object BasicInfo(Req req)
        {
            var u = req.User;
            return new { avatar = u.avatar, name = u.name, sex = u.sex, grade = u.grade, locale = "zh_CN", schoolName = u.schoolName, notify = new[] { new { type = 2, isNeed = !req.State.ruleSeen.Contains(u.id) } } };
        }

        /// <summary>The one-time booking-rule notice has been seen (SubscribeNotify).</summary>
        [Route("PUT", "/v1/user-center/notify", Api = "be", Session = true)]
        static object Notify(Req req) { req.State.ruleSeen.Add(req.User.id); return null; }

        [Route("GET", "/v1/user-center/follower-info", Session = true)]
        static object FollowerInfo(Req req)
        {
            var f = req.State.followers.FirstOrDefault(x => x.userId == req.User.id);
            return f == null ? (object)new JObject() : new { id = f.id, type = f.type, name = f.name, phone = f.phone, username = f.username };
        }

        /// <summary>The student's teachers of one relationship (a parent sees the child's).</summary>
        [Route("GET", "/v1/teachers/relationship/list", Api = "be", Session = true)]
        static object Relationships(Req req)
        {
            string sid = StudentId(req.User), rel = req.Arg("boundRelationship") ?? "1";
            return req.State.bindings.Where(b => b.studentId == sid && b.relationship.ToString() == rel).Select(b => req.State.AnyUser(b.teacherId)).Where(t => t != null)
                .Select(t => new { id = t.id, username = t.username, familyName = t.familyName, subject = (int?)X(t, "subjectId") ?? Array.IndexOf(Subjects, t.subject) }).ToList();
        }

        /// <summary>Subject names of the seed in the order of the client's Subject enum (1 = chinese).</summary>
        static readonly string[] Subjects = { "", "chinese", "math", "english", "physics", "chemistry", "biology", "politics", "history", "geography" };

        static string StudentId(User u) { var c = X(u, "childId"); return c != null ? (string)c : u.id; }

        [Route("GET", "/v1/appointments/info", Api = "be", Session = true)]
        static object AppointmentInfo(Req req) { return new { isReserved = req.State.reserved.Contains(req.User.id) }; }

        /// <summary>A trial lesson asked for (AppointmentsLightweight).</summary>
        [Route("POST", "/v1/appointments/light-weight", Api = "be", Session = true)]
        static object AppointmentLight(Req req)
        {
            if (string.IsNullOrEmpty(req.Arg("name"))) throw new ApiException(1001, "请填写姓名");
            req.State.reserved.Add(req.User.id);
            return null;
        }

        [Route("GET", "/v1/teachers/{id}/timetable", Api = "be", Session = true)]
        static object TeacherTimetable(Req req)
        {
            long from = req.ArgLong("startTime"), to = req.ArgLong("endTime", long.MaxValue);
            return req.State.lessons.Where(l => l.teacherId == req.Params["id"] && l.endTime > from && l.startTime < to).OrderBy(l => l.startTime)
                .Select(l => new { key = l.key, lessonType = l.lessonType, studentId = l.studentId, startTime = l.startTime, endTime = l.endTime }).ToList();
        }

        /// <summary>The teacher's free periods of the next 98 days, keyed "yyyy_M_d".</summary>
        [Route("GET", "/v1/teachers/{id}/free-period/exact", Api = "be", Session = true)]
        static object FreePeriods(Req req)
        {
            var res = new Dictionary<string, object>();
            var mine = req.State.freePeriods.Where(f => f.teacherId == req.Params["id"]).ToList();
            if (mine.Count == 0) return res;
            for (int d = 0; d < 98; d++)
            {
                var day = DateTime.Today.AddDays(d);
                res[day.ToString("yyyy_M_d")] = mine.Select(f => new
                {
                    key = f.teacherId + day.ToString("yyyyMMdd") + f.from, dayOfWeek = day.DayOfWeek.ToString().ToUpper(), startOfDay = State.Ms(day), startOfDayText = day.ToString("yyyy-MM-dd"),
                    startOffsetMilliseconds = (long)TimeSpan.Parse(f.from).TotalMilliseconds, endOffsetMilliseconds = (long)TimeSpan.Parse(f.to).TotalMilliseconds,
                }).ToList();
            }
            return res;
        }

        /// <summary>SubscribeClass: each class (begin ms, period × 45 min) becomes a formal lesson of the student and the teacher.</summary>
        [Route("POST", "/v1/formal-lessons", Api = "be", Session = true)]
        static object Book(Req req)
        {
            var s = req.State;
            string sid = StudentId(req.User), tid = req.Arg("teacherId");
            if (Relation(s, sid, tid) != 1) throw new ApiException(1003, "没有绑定该老师");
            var classes = (req.Body["classes"] as JArray ?? new JArray()).Select(c => new { begin = (long)c["begin"], period = (int)c["period"] }).ToList();
            if (classes.Count == 0) throw new ApiException(1001, "没有选择课程");
            var a = s.assets.FirstOrDefault(x => x.userId == sid) ?? new Assets();
            int left = a.other - s.lessons.Where(l => l.studentId == sid && l.startTime > State.Now() && l.extra.ContainsKey("period")).Sum(l => (int)l.extra["period"]);
            if (classes.Sum(c => c.period) > left) throw new ApiException(1004, "剩余课时不足");
            var added = new List<Lesson>();
            foreach (var c in classes)
            {
                var l = new Lesson { key = State.NewId(), teacherId = tid, studentId = sid, lessonType = 2, startTime = c.begin, endTime = c.begin + c.period * 45 * 60000L };
                if (l.startTime <= State.Now() || c.period < 1) throw new ApiException(1001, "时间不可预约");
                if (s.lessons.Concat(added).Any(o => (o.studentId == sid || o.teacherId == tid) && o.startTime < l.endTime && l.startTime < o.endTime))
                    throw new ApiException(1005, "所选时间与已有课程冲突");
                l.extra["period"] = c.period;
                added.Add(l);
            }
            s.lessons.AddRange(added);
            return null;
        }

        // ---- playback and the watch reward ----
        [Route("GET", "/v1/playbacks/list", Api = "be", Session = true)]
        static object Playbacks(Req req)
        {
            var types = (req.Arg("types") ?? "").Split(',').Where(t => t != "").ToList();
            string sid = StudentId(req.User);
            var all = req.State.playbacks.Where(p => p.studentId == sid && (types.Count == 0 || types.Contains(p.type.ToString())))
                .Select(p => { if (p.startTime == 0) p.startTime = State.Ms(DateTime.Today.AddDays(p.inDays).AddHours(p.hour)); return p; })
                .OrderByDescending(p => p.startTime).ToList();
            var list = all.Skip((int)req.ArgLong("start")).Take((int)req.ArgLong("limit", 20)).Select(p =>
            {
                var t = req.State.AnyUser(p.teacherId); var st = req.State.UserById(p.studentId);
                // The client reads every field of this list as a string.
                return new Dictionary<string, string>
                {
                    { "sessionId", p.sessionId }, { "type", p.type.ToString() }, { "studentId", p.studentId }, { "teacherId", p.teacherId },
                    { "startTime", p.startTime.ToString() }, { "endTime", (p.startTime + p.minutes * 60000L).ToString() }, { "url", p.url }, { "imageUrl", p.imageUrl },
                    { "studentJudgementScore", p.studentJudgementScore.ToString() }, { "studentJudgementComment", p.studentJudgementComment },
                    { "teacherJudgementScore", p.teacherJudgementScore.ToString() }, { "teacherJudgementComment", p.teacherJudgementComment },
                    { "lessonId", p.lessonId }, { "lessonName", p.lessonName }, { "studentName", st == null ? "" : st.name },
                    { "teacherFamilyName", t == null ? "" : t.familyName }, { "teacherAvatar", t == null ? "" : t.avatar }, { "subjectText", p.subjectText }, { "reportGenerated", "false" },
                };
            }).ToList();
            return new { total = all.Count.ToString(), playbacks = list };
        }

        /// <summary>A task done (e.g. 2007, a playback watched for a minute): its credits go to the account (a parent's to the child's);
        /// rewardNum counts today's rewards of this operation, this one included.</summary>
        [Route("POST", "/v1/tasks/task-operation", Api = "be", Session = true)]
        static object TaskOperation(Req req)
        {
            var s = req.State;
            string op = req.Arg("operation"), today = DateTime.Today.ToString("yyyyMMdd");
            int credit;
            if (op == null || !s.taskCredits.TryGetValue(op, out credit)) throw new ApiException(1001, "unknown operation");
            s.taskLog.Add(new[] { req.User.id, op, today });
            int n = s.taskLog.Count(x => x[0] == req.User.id && x[1] == op && x[2] == today);
            if (n <= 5) s.payments.Add(new Payment { userId = StudentId(req.User), kind = "credits", remark = "任务奖励" + op, time = State.Now(), amount = credit });
            return new[] { new { operation = int.Parse(op), credit = n <= 5 ? credit : 0, rewardNum = n } };
        }

        // ---- chat ----
        static object UserInfo(User u)
        {
            return new { id = u.id, username = u.username, avatar = u.avatar, realname = u.name, displayName = u.DisplayName, name = u.name, familyName = u.familyName };
        }

        [Route("GET", "/v1/students/{username}/user-info", Api = "teacher", Session = true)]
        [Route("GET", "/v1/teachers/{username}/user-info", Api = "be", Session = true)]
        static object UserInfoRoute(Req req)
        {
            var u = req.State.AnyUser(req.Params["username"]);
            if (u == null) throw new ApiException(1006, "用户不存在");
            return UserInfo(u);
        }

        static object LastMsg(ImMessage m)
        {
            return m == null ? null : new { msgId = m.serverMsgID, sender = m.sender, receiver = m.receiver, content = m.content, msgType = m.type.ToString(), msgTime = (m.serverTimestamp * 1000L).ToString() };
        }

        /// <summary>The user's contacts: the other side of their lessons and of their messages, newest message first.</summary>
        [Route("GET", "/v1/messages/contacts-rpc", Session = true)]
        static object Contacts(Req req)
        {
            var s = req.State; var me = req.User;
            var ids = s.lessons.Where(l => l.teacherId == me.id || l.studentId == me.id).Select(l => l.teacherId == me.id ? l.studentId : l.teacherId)
                .Select(id => s.AnyUser(id)).Where(u => u != null).Select(u => u.username)
                .Concat(s.messages.Where(m => m.sender == me.username || m.receiver == me.username).Select(m => m.sender == me.username ? m.receiver : m.sender)).Distinct();
            return ids.Select(n => s.AnyUser(n)).Where(u => u != null).Select(u =>
            {
                var last = s.messages.LastOrDefault(m => (m.sender == u.username && m.receiver == me.username) || (m.sender == me.username && m.receiver == u.username));
                return new { u, last };
            }).OrderByDescending(x => x.last == null ? 0 : x.last.serverTimestamp).Take((int)req.ArgLong("size", 20))
            .Select(x => new { id = x.u.id, avatar = x.u.avatar, username = x.u.username, realname = x.u.name, displayName = x.u.DisplayName, lastMsg = LastMsg(x.last) }).ToList();
        }

        /// <summary>Messages between the user and another, before (prev) or after (next) startTime (ms).</summary>
        [Route("GET", "/v1/messages/records-rpc/{user}", Session = true)]
        static object ChatRecords(Req req)
        {
            string me = req.User.username, other = req.Params["user"];
            long t = req.ArgLong("startTime", long.MaxValue) / 1000;
            bool prev = req.Arg("order") != "next";
            var all = req.State.messages.Where(m => (m.sender == me && m.receiver == other) || (m.sender == other && m.receiver == me))
                .Where(m => prev ? m.serverTimestamp <= t : m.serverTimestamp >= t).ToList();
            int limit = (int)req.ArgLong("limit", 30);
            var page = prev ? all.Skip(Math.Max(0, all.Count - limit)) : all.Take(limit);
            return page.Select(m => new { msgId = m.serverMsgID, sender = m.sender, receiver = m.receiver, content = m.content, msgType = m.type.ToString(), msgTime = (m.serverTimestamp * 1000L).ToString(), isRead = m.isRead.ToString().ToLower() }).ToList();
        }

        // ---- KS3 storage ----
        const string Bucket = "prc";

        [Route("GET", "/v1/config/ks3/authorization/post-policy", Session = true)]
        static object Ks3Policy(Req req)
        {
            string prefix = req.Arg("keyPrefix") ?? "";
            string policy = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { bucket = Bucket, keyPrefix = prefix, user = req.User.username })));
            // In this stub the signature is the lowercase hex MD5 of the Base64 policy text, with
            // no secret key, and the access key is the fixed string "local"; KS3 instead signs a
            // post policy with HMAC-SHA1 under the account's secret key and gives that signature
            // in Base64.
            return new { ak = "local", policy, signature = State.Md5(policy), bucket = Bucket, host = req.Host.Url("ks3") + "/", keyPrefix = prefix };
        }

        /// <summary>The form upload of KsManagerBll.UploadFileByHttpDirectly: fields key, KSSAccessKeyId, Policy, Signature, file.</summary>
        [Route("POST", "/", Api = "ks3")]
        static object Ks3FormUpload(Req req)
        {
            var b = req.RawBody;
            string ct = req.Headers["Content-Type"] ?? "", boundary = "--" + ct.Substring(ct.IndexOf("boundary=", StringComparison.Ordinal) + 9).Trim('"');
            var text = Encoding.GetEncoding(28591).GetString(b); // one char per byte, so indices are byte offsets
            var fields = new Dictionary<string, string>(); byte[] file = null;
            int p = text.IndexOf(boundary, StringComparison.Ordinal);
            while (p >= 0)
            {
                int hs = p + boundary.Length, he = text.IndexOf("\r\n\r\n", hs, StringComparison.Ordinal), next = he < 0 ? -1 : text.IndexOf(boundary, he, StringComparison.Ordinal);
                if (he < 0 || next < 0) break;
                string head = text.Substring(hs, he - hs);
                int ds = he + 4, de = next;
                if (text.Substring(0, de).EndsWith("\r\n\n")) de -= 3; else if (text.Substring(0, de).EndsWith("\r\n")) de -= 2;
                var name = System.Text.RegularExpressions.Regex.Match(head, "name=\"([^\"]*)\"").Groups[1].Value;
                if (head.Contains("filename=")) { file = new byte[de - ds]; Array.Copy(b, ds, file, 0, de - ds); }
                else fields[name] = Encoding.UTF8.GetString(b, ds, de - ds);
                p = next;
            }
            string key;
            if (file == null || !fields.TryGetValue("key", out key)) throw new ApiException(400, "key and file needed");
            if (fields.ContainsKey("Policy") && State.Md5(fields["Policy"]) != fields["Signature"]) throw new ApiException(403, "bad signature");
            req.State.ks3Files["/" + Bucket + "/" + key] = file;
            return null;
        }

        /// <summary>An upload by the KS3 SDK replacement: the body is the file, key = "/bucket/key".</summary>
        [Route("PUT", "/object", Api = "ks3")]
        static object Ks3Put(Req req) { req.State.ks3Files[req.Arg("key")] = req.RawBody; return null; }

        [Route("GET", "/object", Api = "ks3")]
        static object Ks3Get(Req req)
        {
            byte[] f;
            if (!req.State.ks3Files.TryGetValue(req.Arg("key") ?? "", out f)) return new Raw(new byte[0], "text/plain") { Status = 404 };
            return new Raw(f, "application/octet-stream");
        }

        [Route("POST", "/v1/config/ks3/authorization/urls", Session = true)]
        static object Ks3Urls(Req req)
        {
            var keys = (req.Body["keys"] as JArray ?? new JArray()).Select(k => (string)k).ToList();
            if (keys.Any(k => !req.State.ks3Files.ContainsKey(k))) throw new ApiException(1404, "文件不存在");
            return new { urls = keys.Select(k => req.Host.Url("ks3") + "/object?key=" + Uri.EscapeDataString(k)).ToList() };
        }
    }
}
