// Replaces the backends' login, client config and update server.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class User
    {
        /// <summary>The token of the user's latest login; a login elsewhere supersedes the ones before it.</summary>
        [Newtonsoft.Json.JsonIgnore] public string latestToken;
    }

    static class Account
    {
        /// <summary>Login (UserLoginSessionData): 1006 unknown user, 1007 wrong password; sets the session cookie.</summary>
        [Route("POST", "/v1/users/sessions")]
        static object Login(Req req)
        {
            var s = req.State;
            string name = req.Arg("username"), pwd = req.Arg("password") ?? "";
            var u = s.UserByName(name);
            if (u == null || u.IsTeacher != (req.Api == "teacher")) throw new ApiException(1006, "用户不存在");
            // The password comes as typed or as its MD5 (hex).
            if (pwd != u.password && !pwd.Equals(State.Md5(u.password), StringComparison.OrdinalIgnoreCase)) throw new ApiException(1007, "密码错误");
            req.SessionId = State.NewId();
            s.sessions[req.SessionId] = u;
            string token = State.NewId();
            s.tokens[token] = u;
            u.latestToken = token;
            return new
            {
                id = u.id, sid = req.SessionId, username = u.username, type = u.type, subject = u.subject, token,
                teacherBasic = u.IsTeacher ? new { id = u.id, name = u.name, avatar = u.avatar, familyName = u.familyName, givenName = u.givenName, sex = u.sex } : null,
                beBasic = u.IsTeacher ? null : new { avatar = u.avatar, name = u.name, sex = u.sex, grade = u.grade, schoolName = u.schoolName },
            };
        }

        /// <summary>BPConfig: the seed's config with the gate as message server.</summary>
        [Route("GET", "/v1/config/client", Session = true)]
        static object ClientConfig(Req req)
        {
            var c = (JObject)req.State.config["bpConfig"].DeepClone();
            c["msgServer"] = new JArray(JObject.FromObject(new { ip = "127.0.0.1", port = req.Host.GatePort }));
            return c;
        }

        /// <summary>GateObj list: this server's TCP gate (no audio server here, so audioAddr names the gate too).</summary>
        [Route("GET", "/v1/config/gates", Session = true)]
        static object Gates(Req req)
        {
            string addr = "127.0.0.1:" + req.Host.GatePort;
            return new[] { new { gateId = 1, address = addr, audioAddr = addr } };
        }

        [Route("GET", "/v1/config/fp-server-info", Session = true)]
        static object FpServers(Req req)
        {
            var list = (JArray)req.State.config["fpServers"];
            return new { server_count = list.Count, server_list = list };
        }

        /// <summary>ReleasePackageInfo of the latest version; bInstall when the client's versionName is older.</summary>
        [Route("GET", "/release/releasePackageInfo", Api = "update")]
        static object LatestVersion(Req req)
        {
            var rp = (JObject)req.State.latestVersion.DeepClone();
            long latest = VersionNumber((string)rp["versionName"]), client = VersionNumber(req.Arg("versionName"));
            rp["versionNum"] = latest.ToString();
            rp["bInstall"] = latest > client;
            rp["isForce"] = (bool?)rp["isForce"] == true && latest > client;
            return rp;
        }

        /// <summary>"V1.2.3.4" as the client encodes it: (1&lt;&lt;16 | 2&lt;&lt;8 | 3) * 10 + 4.</summary>
        static long VersionNumber(string v)
        {
            var p = (v ?? "").TrimStart('V', 'v').Split('.').Select(x => { int n; int.TryParse(x, out n); return n; }).Concat(new int[4]).ToArray();
            return ((long)p[0] << 16 | (long)p[1] << 8 | (long)p[2]) * 10 + p[3];
        }
    }
}
