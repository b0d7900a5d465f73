// Replaces the backends' storage: all state of the local server, in memory, seeded from seed.json.
//
// To add a collection: in your own file write `public partial class State { public List<Foo> foos = new List<Foo>(); }`
// (or List<JObject>) and put its data in your own file `seed.<area>.json` beside seed.json, e.g.
// `{ "foos": [ ... ] }`. Every seed*.json of the folder is copied to the output and read into State
// by field name (Newtonsoft PopulateObject), seed.json first. Routes and the gate run under lock(State),
// so handlers need no locking of their own. A new User field the seed names lands in User.extra
// unless you declare it (partial class User).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class User
    {
        public string id, username, password, role, type = "1", subject, name, familyName, givenName, avatar = "", phone, schoolName;
        public int sex, grade;
        [JsonExtensionData] public IDictionary<string, JToken> extra = new Dictionary<string, JToken>();
        public bool IsTeacher { get { return role == "teacher"; } }
        /// <summary>Name shown to others: a teacher's family + given name, else name.</summary>
        public string DisplayName { get { return IsTeacher && !string.IsNullOrEmpty(familyName) ? familyName + givenName : name; } }
    }

    /// <summary>A lesson in the timetable. The seed may give inDays/hour/minute/minutes (from today) instead of times.</summary>
    public partial class Lesson
    {
        public string key, teacherId, studentId;
        public int lessonType = 2;
        public long startTime, endTime;
        public int? inDays; public int hour, minute, minutes = 60;
        [JsonExtensionData] public IDictionary<string, JToken> extra = new Dictionary<string, JToken>();
    }

    public partial class State
    {
        public List<User> users = new List<User>();
        public List<Lesson> lessons = new List<Lesson>();
        /// <summary>Client config and ports: httpPort, gatePort, rtmPort, bpConfig, fpServers, ...</summary>
        public JObject config = new JObject();
        /// <summary>The latest release (ReleasePackageInfo of the client).</summary>
        public JObject latestVersion = new JObject();
        [JsonIgnore] public Dictionary<string, User> sessions = new Dictionary<string, User>();
        [JsonIgnore] public Dictionary<string, User> tokens = new Dictionary<string, User>();

        public static State Load(string seedFile)
        {
            var s = new State();
            var ser = new JsonSerializer { ObjectCreationHandling = ObjectCreationHandling.Replace };
            string dir = Path.GetDirectoryName(Path.GetFullPath(seedFile)), name = Path.GetFileNameWithoutExtension(seedFile);
            var files = new[] { seedFile }.Concat(Directory.GetFiles(dir, name + ".*.json").OrderBy(f => f));
            foreach (var f in files)
                using (var r = new JsonTextReader(new StreamReader(f, Encoding.UTF8))) ser.Populate(r, s);
            foreach (var l in s.lessons.Where(l => l.inDays != null))
            {
                var start = DateTime.Today.AddDays(l.inDays.Value).AddHours(l.hour).AddMinutes(l.minute);
                l.startTime = Ms(start);
                l.endTime = Ms(start.AddMinutes(l.minutes));
            }
            return s;
        }

        public static long Ms(DateTime t) { return (long)(t.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds; }
        public static long Now() { return Ms(DateTime.Now); }
        public static string NewId() { return Guid.NewGuid().ToString("N"); }
        public static string Md5(string s) { using (var m = MD5.Create()) return string.Concat(m.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2"))); }

        public User UserById(string id) { return users.FirstOrDefault(u => u.id == id); }
        public User UserByName(string username) { return users.FirstOrDefault(u => u.username == username); }
    }
}
