/*
 * Checks the helpers behind login and the update check. INI values are read back per section, and
 * the last write of a key wins. Release info survives a JSON round trip, and version strings
 * become numbers that can be compared. Files with one name in different folders get different
 * keys, and HTTP calls to a port with no listener return an empty string.
 */
using System.IO;
using System.Linq;
using BralaRio.UtilityHelper;
using Xunit;

namespace Tests
{
    /// <summary>The helpers the login (User.ini, "" → no server) and the update check rest on.</summary>
    public class FoundationHelpersTests
    {
        [Fact]
        public void IniKeepsValuesPerSectionAndOverwrites()
        {
            // The file sits in a random folder that does not exist yet, so nothing from an earlier
            // run can be read back.
            string ini = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "User.ini");
            Utility.WriteIniData("User", "userName", "student", ini);
            Utility.WriteIniData("Login", "REM", "1", ini);
            Utility.WriteIniData("User", "password", "p=1", ini);
            // Rewrites REM in Login, so the read below must see 0, the last value written.
            Utility.WriteIniData("Login", "REM", "0", ini);
            Assert.Equal("student", Utility.ReadIniData("User", "userName", "0", ini));
            Assert.Equal("p=1", Utility.ReadIniData("User", "password", "0", ini));
            Assert.Equal("0", Utility.ReadIniData("Login", "REM", "x", ini));
            // userName exists only in the User section, so reading it from Login gives the
            // default.
            Assert.Equal("d", Utility.ReadIniData("Login", "userName", "d", ini));
            // A file that does not exist also gives the default.
            Assert.Equal("d", Utility.ReadIniData("User", "x", "d", ini + ".missing"));
        }

        [Fact]
        public void UpdateInfoRoundTripsAndVersionNumbersCompare()
        {
            // The version number is stored as a string derived from the name, and the leading V is
            // accepted.
            var rp = new ReleasePackageInfo { versionName = "V1.2.3.4", versionNum = Utility.CalcuteVersionNumber("V1.2.3.4").ToString(), isForce = true, publishType = 3 };
            var back = JsonHelper.DeserializeJsonObj<ReleasePackageInfo>(JsonHelper.SerializeObject(rp));
            Assert.Equal(rp.versionNum, back.versionNum);
            Assert.True(back.isForce);
            // Converting the stored number back yields the four parts 1, 2, 3 and 4.
            Assert.Equal("1.2.3.4", string.Join(".", Utility.ConvertBinaryStringTodecimalism(back.versionNum)));
            Assert.True(Utility.CalcuteVersionNumber("V1.3.0.0") > Utility.CalcuteVersionNumber("1.2.9.9"));
            // Malformed JSON yields null rather than an exception.
            Assert.Null(JsonHelper.DeserializeJsonObj<ReleasePackageInfo>("{not json"));

            // A release's files of one name in two folders go to two storage keys.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            foreach (string sub in new[] { "zh-CN", "en" })
            {
                Directory.CreateDirectory(Path.Combine(dir, sub));
                File.WriteAllText(Path.Combine(dir, sub, "App.resources.dll"), sub);
            }
            var metas = CheckAutoUpdateBll.GetAllFileInfoList(dir, dir);
            Assert.Equal(2, metas.Select(m => m.filekey).Distinct().Count());
        }

        [Fact]
        public void HttpFailureGivesEmptyText()
        {
            // Binds port 0 to get a free port and then stops, so nothing listens on it when the
            // requests are made.
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // A refused connection gives an empty string for both POST and GET, not an exception.
            Assert.Equal("", BaseHttp.SyncPost("http://127.0.0.1:" + port + "/v1/users/sessions", "{}", "application/json;charset=UTF-8", null));
            Assert.Equal("", BaseHttp.SyncGet("http://127.0.0.1:" + port + "/v1/config/client", "device=pc"));
        }
    }
}
