// Replaces the teacher backend's endpoints of the certification test, the resource library and the
// online courseware. State: the fields below, seeded from seed.teach.json. Pictures and
// PDFs of the seed are made here from their text: GET /ks3/teach/{kind}/{id} draws a question, a
// resource or a courseware part into a PNG, or writes a resource's pages into a plain PDF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    /// <summary>A certification question: its text and options are drawn into its picture, analysis into another; answers is the key.</summary>
    public class CertQuestion { public string id, text, analysis = ""; public List<string> options = new List<string>(), answers = new List<string>(); public int style = 1, difficulty = 1; }
    /// <summary>One submitted test of a teacher, marked by the server.</summary>
    public class CertRecord { public string teacherId; public double accuracy; public long time; }
    /// <summary>A library resource (type 1 document, 2 picture). pages: the text of each PDF page or the picture's text.</summary>
    public class Resource
    {
        public string id, ownerId, fileType = "pdf", title, url; public int type = 1, subject, grade, status = 1; public bool isFavorite; public long createTime;
        public List<string> pages = new List<string>();
    }

    public partial class State
    {
        public List<CertQuestion> certQuestions = new List<CertQuestion>();
        /// <summary>section-status of each teacher by id (authStatus, examStatus, ...).</summary>
        public Dictionary<string, JObject> certStatus = new Dictionary<string, JObject>();
        public List<CertRecord> certRecords = new List<CertRecord>();
        public List<Resource> resources = new List<Resource>();
        /// <summary>Online coursewares (OnlineCoursewareDetail of the client, with teacherId); picture fields hold text.</summary>
        public List<JObject> coursewares = new List<JObject>();
    }

    public static class Teach
    {
        const double PassLine = 0.8;
        const long MaxUpload = 10 * 1024 * 1024;
        static readonly string[] UploadTypes = { "pdf", "jpg", "jpeg", "gif", "bmp", "png" };

        static string File(Req req, string kind, string id) { return req.Host.Url("ks3") + "/teach/" + kind + "/" + Uri.EscapeDataString(id); }
        static JObject Status(Req req)
        {
            JObject s;
            if (!req.State.certStatus.TryGetValue(req.User.id, out s))
                req.State.certStatus[req.User.id] = s = new JObject { ["authStatus"] = 2, ["examStatus"] = false };
            return s;
        }

        // ---- certification test ----
        [Route("GET", "/v1/authentication/section-status", Api = "teacher", Session = true)]
        static object SectionStatus(Req req) { return Status(req); }

        [Route("GET", "/v1/authentication/random-testing-questions", Api = "teacher", Session = true)]
        static object RandomQuestions(Req req)
        {
            var rnd = new Random();
            int n = (int)req.ArgLong("questionsNum", 20);
            var picked = req.State.certQuestions.OrderBy(q => rnd.Next()).Take(n);
            return new
            {
                questions = picked.Select(q => new { id = q.id, url = File(req, "question", q.id), answers = q.answers, alternativeAnswers = new string[0], difficulty = q.difficulty, style = q.style, analysis = File(req, "text", q.analysis) }).ToList()
            };
        }

        /// <summary>Marks each answer against the seeded key (as sets of letters; checkResult 1 right, 3 wrong); the record keeps the server's accuracy.</summary>
        [Route("POST", "/v1/authentication/testing-questions-status", Api = "teacher", Session = true)]
        static object PostAnswers(Req req)
        {
            var answers = req.Body["answers"] as JArray ?? new JArray();
            if (answers.Count == 0) throw new ApiException(1001, "没有作答");
            int right = 0;
            var marks = new List<object>();
            foreach (JObject a in answers)
            {
                var q = req.State.certQuestions.FirstOrDefault(x => x.id == (string)a["questionId"]);
                if (q == null) throw new ApiException(1006, "题目不存在");
                var given = (a["teacherAnswer"] as JArray ?? new JArray()).Select(t => ((string)t).ToUpper()).Distinct().OrderBy(t => t);
                bool ok = given.SequenceEqual(q.answers.Select(t => t.ToUpper()).Distinct().OrderBy(t => t));
                if (ok) right++;
                marks.Add(new { questionId = q.id, checkResult = ok ? 1 : 3 });
            }
            double accuracy = (double)right / answers.Count;
            req.State.certRecords.Add(new CertRecord { teacherId = req.User.id, accuracy = accuracy, time = State.Now() });
            if (accuracy >= PassLine) Status(req)["examStatus"] = true;
            return new { accuracy, answers = marks };
        }

        [Route("GET", "/v1/authentication/testing-records", Api = "teacher", Session = true)]
        static object Records(Req req)
        {
            return new { records = req.State.certRecords.Where(r => r.teacherId == req.User.id).Select(r => new { time = r.time, accuracy = r.accuracy }).ToList() };
        }

        // ---- resource library ----
        static object ResourceData(Req req, Resource r)
        {
            return new { id = r.id, type = r.type, fileType = r.fileType, url = r.url ?? File(req, "resource", r.id), title = r.title, subject = r.subject, grade = r.grade, isFavorite = r.isFavorite, createTime = r.createTime, status = r.status };
        }

        [Route("GET", "/v1/resources/list", Api = "teacher", Session = true)]
        static object Resources(Req req)
        {
            string type = req.Arg("type"), search = req.Arg("searchContent");
            bool fav = req.Arg("isFavorite") == "true";
            return req.State.resources.Where(r => r.ownerId == req.User.id && (type == null || r.type.ToString() == type) && (!fav || r.isFavorite)
                    && (string.IsNullOrEmpty(search) || (r.title ?? "").Contains(search)))
                .OrderByDescending(r => r.createTime).Skip((int)req.ArgLong("start")).Take((int)req.ArgLong("limit", 20)).Select(r => ResourceData(req, r)).ToList();
        }

        static Resource Mine(Req req)
        {
            var r = req.State.resources.FirstOrDefault(x => x.id == req.Params["id"] && x.ownerId == req.User.id);
            if (r == null) throw new ApiException(1006, "资源不存在");
            return r;
        }

        [Route("GET", "/v1/resources/{id}", Api = "teacher", Session = true)]
        static object GetResource(Req req) { return ResourceData(req, Mine(req)); }

        [Route("PUT", "/v1/resources/{id}/favorite-status", Api = "teacher", Session = true)]
        static object Favorite(Req req)
        {
            var r = Mine(req);
            r.isFavorite = (string)req.Body["isFavorite"] == "true";
            return new { isFavorite = r.isFavorite };
        }

        /// <summary>A file uploaded to KS3 becomes a resource: PDF, JPG, GIF, BMP or PNG of at most 10 MB.</summary>
        [Route("POST", "/v1/resources/resource", Api = "teacher", Session = true)]
        static object AddResource(Req req)
        {
            var b = req.Body;
            string fileType = ((string)b["fileType"] ?? "").ToLowerInvariant(), url = (string)b["url"];
            int type = (int?)b["type"] ?? 0;
            if (!UploadTypes.Contains(fileType) || type != (fileType == "pdf" ? 1 : 2)) throw new ApiException(1001, "不支持的文件类型");
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty((string)b["title"])) throw new ApiException(1001, "缺少文件或标题");
            int k = url.IndexOf("key=", StringComparison.Ordinal);
            byte[] f;
            if (k >= 0 && req.State.ks3Files.TryGetValue(Uri.UnescapeDataString(url.Substring(k + 4)), out f) && f.Length > MaxUpload)
                throw new ApiException(1001, "文件大小不能超过10M");
            var r = new Resource
            {
                id = State.NewId(), ownerId = req.User.id, type = type, fileType = fileType, url = url, title = (string)b["title"],
                subject = (int?)b["subject"] ?? 0, grade = (int?)b["grade"] ?? 0, createTime = State.Now(),
            };
            req.State.resources.Add(r);
            return new { id = r.id };
        }

        [Route("POST", "/v1/students/username-conversion", Api = "teacher", Session = true)]
        static object UsernameConversion(Req req)
        {
            var u = req.State.UserByName((string)req.Body["username"]);
            if (u == null || u.IsTeacher) throw new ApiException(1006, "学生不存在");
            return new { username = u.username, id = u.id, avatar = u.avatar, name = u.name };
        }

        // ---- online courseware ----
        static JObject Courseware(Req req, JObject c)
        {
            var s = req.State.UserById((string)c["studentId"]);
            var o = new JObject { ["id"] = c["id"], ["name"] = c["name"], ["studyPhase"] = c["studyPhase"], ["subject"] = c["subject"], ["time"] = c["time"] ?? State.Now(),
                ["studentId"] = c["studentId"], ["studentUsername"] = s == null ? null : s.username, ["studentName"] = s == null ? null : s.name };
            return o;
        }

        static bool MineCw(Req req, JObject c) { return (string)c["teacherId"] == req.User.id; }

        [Route("GET", "/v1/online-coursewares/list", Api = "teacher", Session = true)]
        static object Coursewares(Req req)
        {
            string name = req.Arg("coursewareName"), stu = req.Arg("studentUsername");
            var s = stu == null ? null : req.State.UserByName(stu);
            var all = req.State.coursewares.Where(c => MineCw(req, c) && (name == null || ((string)c["name"]).Contains(name)) && (stu == null || s != null && (string)c["studentId"] == s.id)).ToList();
            return new
            {
                total = all.Count, studentId = s == null ? null : s.id, studentName = s == null ? null : s.name,
                coursewares = all.Skip((int)req.ArgLong("start")).Take((int)req.ArgLong("limit", 20)).Select(c => Courseware(req, c)).ToList(),
            };
        }

        /// <summary>The detail with each picture field (image, questionPic, answerAnalysisPic) turned into the URL of its drawing.</summary>
        [Route("GET", "/v1/online-coursewares/{id}", Api = "teacher", Session = true)]
        static object CoursewareDetail(Req req)
        {
            var c = req.State.coursewares.FirstOrDefault(x => (string)x["id"] == req.Params["id"] && MineCw(req, x));
            if (c == null) throw new ApiException(1006, "课件不存在");
            var d = (JObject)c.DeepClone();
            var s = req.State.UserById((string)c["studentId"]);
            d["studentName"] = s == null ? null : s.name;
            foreach (var p in d.Descendants().OfType<JProperty>().Where(p => p.Name == "image" || p.Name == "questionPic" || p.Name == "answerAnalysisPic").ToList())
                p.Value = File(req, "text", (string)p.Value);
            return d;
        }

        // ---- the files of the seed ----
        [Route("GET", "/teach/{kind}/{id}", Api = "ks3")]
        static object TeachFile(Req req)
        {
            string kind = req.Params["kind"], id = Uri.UnescapeDataString(req.Params["id"]);
            if (kind == "question")
            {
                var q = req.State.certQuestions.FirstOrDefault(x => x.id == id);
                if (q == null) return new Raw(new byte[0], "text/plain") { Status = 404 };
                return Png(new[] { q.text }.Concat(q.options.Select((o, i) => (char)('A' + i) + ". " + o)));
            }
            if (kind == "text") return Png(new[] { id });
            var r = req.State.resources.FirstOrDefault(x => x.id == id);
            if (r == null) return new Raw(new byte[0], "text/plain") { Status = 404 };
            return r.fileType == "pdf" ? new Raw(Pdf(r.pages), "application/pdf") : Png(r.pages);
        }

        static Raw Png(IEnumerable<string> lines)
        {
            var text = string.Join("\n", lines);
            using (var font = new Font(FontFamily.GenericSansSerif, 16))
            using (var bmp = new Bitmap(640, 60 + 28 * text.Split('\n').Length))
            using (var g = Graphics.FromImage(bmp))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(text, font, Brushes.Black, new RectangleF(20, 20, 600, bmp.Height - 30));
                bmp.Save(ms, ImageFormat.Png);
                return new Raw(ms.ToArray(), "image/png");
            }
        }

        /// <summary>A plain PDF of A4 pages, one line of Helvetica text each (ASCII).</summary>
        public static byte[] Pdf(IList<string> pages)
        {
            var objs = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var kids = new List<string>();
            foreach (var p in pages)
            {
                string esc = p.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
                string content = "BT /F1 28 Tf 72 700 Td (" + esc + ") Tj ET 0 0 1 rg 72 400 450 150 re f";
                objs.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objs.Count + " 0 R >>");
                kids.Add(objs.Count + " 0 R");
            }
            objs[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
            var sb = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objs.Count; i++) { offsets.Add(sb.Length); sb.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n"); }
            int xref = sb.Length;
            sb.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offsets) sb.Append(o.ToString("D10")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(objs.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }
    }
}
