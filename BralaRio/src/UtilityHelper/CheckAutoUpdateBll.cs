/*
 * Talks to a remote update service and prepares file lists for publishing releases to it. Login,
 * package upload and release calls each send a JSON body, and the latest-version check sends a GET
 * query. All of them go through UpdateApiSyncHttpRequest, which retries until a reply parses into
 * HttpFudaoUpdateResponse, and callers then check CurrentErrorType. GetLastVersion reads user
 * details from Global and writes the server's publish and update types back into it.
 * GetAllFileInfoList and GetUpdateFileMeta walk a local folder and build per-file metadata, with
 * storage keys tied to the running application version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.AccessControl;
using BralaRio.SynerelApi;
using BralaRio;

namespace BralaRio.UtilityHelper
{
    public class CheckAutoUpdateBll
    {
        /// <summary>
        /// fudao更新的url
        /// </summary>
        public static string FudaoUpdateUrl
        {
            get
            {
                // The setting points the update check at another host; the built-in one is the default.
                string url = ConfigurationHelper.getSetting("UPDATE_URL");
                if (string.IsNullOrEmpty(url)) url = "http://fd-update.example";
                if (Global.IsTestEnv())
                {
                    url = url.Replace("http://", "http://test");
                }
                return url;
            }
        }

        /// <summary>
        /// Set once, when the class is first used. GetLastVersion uses it both as the versionName
        /// query value and as the client version it compares against.
        /// </summary>
        public static string curappversion = "V" + Utility.GetAppVersion().ToString();


        /// <summary>
        /// Returns true only for a parsed reply whose error type is SUCCESS. msg is overwritten
        /// only when a reply exists but is not a success; otherwise it keeps the caller's value.
        /// </summary>
        public static bool LoginFudaoUpdate(LoginFudaoUpdateParam loginparam, ref string msg)
        {
            string url = string.Format("{0}/login", FudaoUpdateUrl);
            string data = JsonHelper.SerializeObject(loginparam);
            HttpFudaoUpdateResponse que = UpdateApiSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (que != null && que.CurrentErrorType == UpdateApiError.SUCCESS)
            {
                return true;
            }
            else
            {
                if (que != null)
                    msg = que.msg;
            }

            return false;
        }

        //上传发布的应用程序信息
        public static bool PostPackage(PackageAppInfo packageinfo, ref string msg)
        {
            if (packageinfo == null)
                return false;

            string url = string.Format("{0}/package", FudaoUpdateUrl);
            string data = JsonHelper.SerializeObject(packageinfo);
            HttpFudaoUpdateResponse que = UpdateApiSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (que != null)
            {
                if (que.CurrentErrorType != UpdateApiError.SUCCESS)
                {
                    msg = que.msg;
                    return false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Behaves like PostPackage, but against the release endpoint: a null input returns false,
        /// and msg is set only from a non-success reply.
        /// </summary>
        public static bool ReleasePackage(RealseInfo releaseinfo, ref string msg)
        {
            if (releaseinfo == null)
                return false;

            string url = string.Format("{0}/release", FudaoUpdateUrl);
            string data = JsonHelper.SerializeObject(releaseinfo);
            HttpFudaoUpdateResponse que = UpdateApiSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (que != null)
            {
                if (que.CurrentErrorType != UpdateApiError.SUCCESS)
                {
                    msg = que.msg;
                    return false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// 检查程序的最新版本
        /// </summary>
        /// <returns></returns>
        public static LaststVersionData GetLastVersion()
        {
            LaststVersionData result = new LaststVersionData();
            string url = string.Format("{0}/release/releasePackageInfo", FudaoUpdateUrl);

            // For a user type other than teacher, student or parent, urlData stays empty and the
            // GET is sent with no query parameters. Teachers also send subject and type.
            string urlData = "";
            if (Global.utype == UserType.teacher)
            {
                urlData = string.Format("env=production&userName={0}&userId={1}&subject={2}&type={3}&versionName={4}&utype={5}&localIP={6}&rollback={7}", Global.g_userName, Global.g_userId, Global.g_subject, Global.g_type, curappversion, Global.utype, Global.g_localIP, Global.g_rollback);
            }
            else if (Global.utype == UserType.student || Global.utype == UserType.parent)
            {
                urlData = string.Format("env=production&userName={0}&userId={1}&versionName={2}&utype={3}&localIP={4}&rollback={5}", Global.g_userName, Global.g_userId, curappversion, Global.utype, Global.g_localIP, Global.g_rollback);
            }

            HttpFudaoUpdateResponse hresult = UpdateApiSyncHttpRequest(url, urlData, HttpRequestType.Get);
            // Any failure, including a success reply with no data, makes the method return null
            // rather than a partly filled object.
            if (hresult != null && hresult.data != null && hresult.CurrentErrorType == UpdateApiError.SUCCESS)
            {
                long clientversion = Utility.CalcuteVersionNumber(curappversion);

                ReleasePackageInfo rp = JsonHelper.DeserializeJsonObj<ReleasePackageInfo>(hresult.data.ToString());
                result.forceUpgrade = rp.isForce;
                result.version = rp.versionNum;
                result.versionStr = string.Join(".", Utility.ConvertBinaryStringTodecimalism(rp.versionNum));
                // A versionNum that does not parse as a number becomes 0, so it can only equal a
                // client version that also computes to 0.
                long versionnumber = StringUtility.ToLongDefault(result.version, 0);
                result.rollback = rp.rollback;

                // This side effect on Global happens on every successful check, before any
                // decision about updating.
                Global.g_publishType = rp.publishType;
                Global.g_updateType = rp.updateType;

                // needUpdate follows the server's bInstall flag alone; the version comparison
                // below does not change it.
                if (rp.bInstall)
                {
                    result.needUpdate = true;
                }
                else
                {
                    result.needUpdate = false;
                }

                // If the server's version equals the client's, the force flag is cleared, so an
                // install already at that version is not forced again. needUpdate is left as the
                // server set it.
                if (versionnumber == clientversion)
                {
                    result.forceUpgrade = false;
                }

                result.copy = rp.Remark;
                // No per-file list is returned here; callers get only the package URL.
                result.filemetas = new List<UpdateFileInfo>();
                result.url = rp.zipurl;
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Attempts stop at the first reply that parses to a non-null response; otherwise up to
        /// retrytime attempts are made. With retrytime 0 no request is sent, and the code-1
        /// fallback is returned. An unlisted functype leaves jsondata empty, which fails to parse
        /// and counts as a failed attempt. The method returns the fallback object rather than null.
        /// </summary>
        public static HttpFudaoUpdateResponse UpdateApiSyncHttpRequest(string url, string data, HttpRequestType functype, int retrytime = 3)
        {
            bool requestresult = false;
            HttpFudaoUpdateResponse hresult = new HttpFudaoUpdateResponse();
            hresult.code = 1;
            hresult.data = "请求异常";

            string originalJson = "";

            for (int i = 0; i < retrytime && !requestresult; i++)
            {
                string jsondata = "";
                switch (functype)
                {
                    case HttpRequestType.Get:
                        jsondata = BaseHttp.SyncGet(url, data);
                        break;
                    case HttpRequestType.PostJson:
                        {
                            jsondata = BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8", null);
                            break;
                        }
                    case HttpRequestType.Post:
                        jsondata = BaseHttp.SyncPost(url, data, "", null);
                        break;
                    case HttpRequestType.Put:
                        {
                            jsondata = BaseHttp.SyncPut(url, data, "application/json;charset=UTF-8");
                            break;
                        }
                }
                // Only the last attempt's raw text is kept, and it is logged once after the loop.
                originalJson = jsondata;
                hresult = GetHttpResonseResultFromJson(jsondata);

                if (hresult == null)
                {
                    hresult = new HttpFudaoUpdateResponse();
                    hresult.code = 1;
                    hresult.data = "请求异常";
                }
                else
                {
                    requestresult = true;
                }
            }

            LogManager.WriteInfo(string.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\nhresult={1}\r\n originaljson = {2}", url, hresult.ToString(), originalJson));

            return hresult;
        }

        /// <summary>
        /// Returns null for empty input, a null deserialization result or a thrown exception (whose
        /// message is logged). A parsed reply is returned whatever its code, so callers must check
        /// CurrentErrorType.
        /// </summary>
        public static HttpFudaoUpdateResponse GetHttpResonseResultFromJson(string jsondata)
        {
            if (string.IsNullOrEmpty(jsondata))
                return null;

            try
            {
                HttpFudaoUpdateResponse hr = JsonHelper.DeserializeToObject<HttpFudaoUpdateResponse>(jsondata);
                if (hr == null)
                    return null;
                return hr;
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取所有的文件更新
        /// </summary>
        /// <param name="folderfullpath"></param>
        /// <param name="rootpath"></param>
        /// <returns></returns>
        public static List<UpdateFileInfo> GetAllFileInfoList(string folderfullpath, string rootpath)
        {
            List<UpdateFileInfo> metalist = new List<UpdateFileInfo>();

            List<string> flist = FileHelper.GetAllFilesInDir(folderfullpath, true);

            // The filter is a substring test on the full path. A file under a folder such as
            // "MyLogsData", or any path containing ".pdb", is dropped as well.
            flist.RemoveAll(p => { return p.Contains("Logs") || p.Contains(".vshost.") || p.Contains(".pdb"); });

             for (int i = 0; i < flist.Count; i++)
            {
                // GetUpdateFileMeta returns null if a file vanished after listing, and that null
                // is still added to the list.
                UpdateFileInfo updata = GetUpdateFileMeta(flist[i], rootpath);
                metalist.Add(updata);
            }


            return metalist;
        }

        /// <summary>
        /// Returns null when either argument is empty or the file does not exist.
        /// </summary>
        public static UpdateFileInfo GetUpdateFileMeta(string filefullpath, string rootpath)
        {

            if (string.IsNullOrEmpty(filefullpath) || string.IsNullOrEmpty(rootpath))
            {
                return null;
            }

            if (!File.Exists(filefullpath))
            {
                return null;
            }

            FileInfo fl = new FileInfo(filefullpath);
            // Unlike curappversion, this version string has no "V" prefix.
            string appversion = Utility.GetAppVersion().ToString();
            // The key keeps the file's subfolder, so same-named files in two folders don't share it.
            string folderrule = filefullpath.Replace(rootpath, "").Replace("\\", "/");

            // Example: rootpath "C:\pub" and file "C:\pub\bin\a.dll" give folderrule "/bin/a.dll"
            // and filekey equal to the root key, then the version, then "/bin/a.dll". Replace
            // removes rootpath wherever it appears in the path, not only at the start. The MD5
            // step reads the whole file.
            UpdateFileInfo result = new UpdateFileInfo
            {
                filename = fl.Name,
                filesize = fl.Length,
                folderrule = folderrule,
                filekey = SysSettingBll.g_PublishFileRootKey + appversion + "/" + folderrule.TrimStart('/'),
                md5 = FileHelper.GetMD5Base64StringFromFile(filefullpath),
                localFullPath = filefullpath
            };

            return result;
        }
    }
}
