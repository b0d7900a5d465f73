/*
 * Wraps the real-time service's HTTP endpoints as blocking static calls. Each endpoint method
 * builds its URL from GetSynerelRtcUrl, serializes a request object with ValvadorJsonHelper and
 * hands it to SyncHttpRequest. SyncHttpRequest attaches a URL-encoded device header, sends through
 * SynerelBaseHttp, parses the reply envelope with GetHttpResonseResultFromJson, and retries only
 * when no envelope can be parsed. Back in the endpoint, a successful envelope's data field is
 * often deserialized a second time into a typed result stored in finaleObj, and the outcome is
 * logged. SyncHttpRequest never returns null; a failed transport or parse shows up as code -100,
 * and GetSystemVersion alone turns the envelope into a SysSelectRes.
 */
using System;
using System.Web;
using YxBase.Log;

namespace FenvaTix.Core.CoreApi
{
    /// <summary>
    /// Stateless static class: every call reads the shared LorroRo and FudaoGlobal values at call
    /// time, so changes to them take effect on the next request.
    /// </summary>
    public class SynerelRtcApi
    {
        #region 实例化Http
        /// <summary>
        /// Resolves the base address that every endpoint path is appended to. It uses
        /// LorroRo.rtcUrl when that is not null and a built-in default otherwise. The test address
        /// overrides both whenever LorroRo.isCurrentTestEnv is true.
        /// </summary>
        public static string GetSynerelRtcUrl()
        {
            string url = LorroRo.rtcUrl ?? "https://rtc.example";
            if (LorroRo.isCurrentTestEnv)
            {
                url = "http://test-rtc.example";
            }
            return url;
        }
        #endregion

        #region 基本的http访问
        /// <summary>
        /// 框架同步网络请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="functype"></param>
        /// <returns></returns>
        public static SynerelHttpResult SyncHttpRequest(string url, string data, HttpRequestType functype, int retrytime = 3)
        {
            // Loop flag, set once any attempt yields a parseable envelope, whatever code that
            // envelope carries.
            bool requestsuccsse = false;
            // Placeholder envelope; it is returned unchanged when retrytime is zero or negative,
            // because the loop then never runs.
            SynerelHttpResult result = new SynerelHttpResult();
            result.code = -100;
            result.data = "请求异常";
            // The header object is built and serialized once per call and shared by all attempts,
            // so values such as the network status are captured before the first attempt.
            string headerValue = ValvadorJsonHelper.SerializeObject(new RTHeaderValue(Device.Windows, APP.Fudao, LorroRo.fudaoConfig.appVersion, LorroRo.fudaoConfig.mode, FudaoGlobal.g_curNetWorkStatus, LorroRo.fudaoConfig.hardwareID, LorroRo.fudaoConfig.systemVersion, LorroRo.fudaoConfig.extraInfo));
            // URL-encoded so the JSON can travel as a header value; SynerelBaseHttp receives only
            // the encoded form.
            string encodeheadervalue = System.Web.HttpUtility.UrlEncode(headerValue);
            // Example: with retrytime 3, a server that returns unparseable text twice and valid
            // JSON on the third try gives three requests and the third envelope. Three failures
            // give the -100 placeholder.
            for (int i = 0; i < retrytime && !requestsuccsse; i++)
            {
                string restult = "";
                // An HttpRequestType that is not listed leaves restult empty. That parses to null,
                // so it is retried like a failed request.
                switch (functype)
                {
                    case HttpRequestType.Get:
                        restult = SynerelBaseHttp.SyncGet(url, data,encodeheadervalue);
                        break;
                    case HttpRequestType.PostJson:
                        restult = SynerelBaseHttp.SyncPost(url, data, "application/json;charset=UTF-8", encodeheadervalue);
                        break;
                    // Plain Post passes an empty content type, unlike the verbs that send a JSON
                    // body.
                    case HttpRequestType.Post:
                        restult = SynerelBaseHttp.SyncPost(url, data, "",encodeheadervalue);
                        break;
                    case HttpRequestType.Put:
                        restult = SynerelBaseHttp.SyncPut(url, data, "application/json;charset=UTF-8", encodeheadervalue);
                        break;
                    case HttpRequestType.Patch:
                        restult = SynerelBaseHttp.syncPatch(url, data, "application/json;charset=UTF-8", encodeheadervalue);
                        break;
                    case HttpRequestType.Delete:
                        restult = SynerelBaseHttp.SyncDelete(url, data, "application/json;charset=UTF-8", encodeheadervalue);
                        break;
                }
                // Only whether the envelope can be parsed decides retrying; a server error code
                // inside valid JSON ends the loop and is returned to the caller as is.
                result = GetHttpResonseResultFromJson(restult);
                // Reset to the placeholder so that a failed final attempt returns code -100 rather
                // than null.
                if (result == null)
                {
                    result = new SynerelHttpResult();
                    result.code = -100;
                    result.data = "请求异常";
                }
                else
                {
                    requestsuccsse = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="jsondata"></param>
        /// <returns></returns>
        public static SynerelHttpResult GetHttpResonseResultFromJson(string jsondata)
        {
            // Null or empty text, as when a request produced no body, maps to null, which
            // SyncHttpRequest treats as a failed attempt.
            if (string.IsNullOrEmpty(jsondata))
            {
                return null;
            }
            try
            {
                // Plain deserialization without name rewriting; text that fails the validity check
                // comes back as null from DeserializeToObject instead of throwing.
                var data = ValvadorJsonHelper.DeserializeToObject<SynerelHttpResult>(jsondata);
                if(data==null)
                {
                    return null;
                }
                return data;
            }
            catch (Exception ex)
            {
                // Exceptions from deserialization, such as valid JSON that does not fit
                // SynerelHttpResult, are logged at debug level and reported as null.
                YxLogger.Debug(ex);
                return null;
            }
        }
        #endregion

        #region Api接口
        /// <summary>
        /// 上报客户端在线
        /// </summary>
        /// <param name="userToken"></param>
        public static SynerelHttpResult PostUserOnline(string userToken)
        {
            string url = string.Format("{0}/user/online", GetSynerelRtcUrl());
            // Body is the token wrapped in a FudaoToken and serialized to JSON.
            string data = ValvadorJsonHelper.SerializeObject(new FudaoToken(userToken));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson,3);
            // The typed payload is read only after a success type; data.ToString() turns whatever
            // the envelope holds into text for a second JSON parse.
            if (result.CurrentErrorType == SynerelHttpErrorType.Success && !string.IsNullOrEmpty(result.data.ToString()))
            {
                // A null finaleObj here means data was not valid JSON or could not be read as
                // FudaoTokenResult; the envelope is still returned unchanged.
                result.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<FudaoTokenResult>(result.data.ToString());
                if (result.finaleObj != null)
                {
                    FenvaTixLogger.Debug(string.Format("设置客户端在线,POST成功..."));
                }
                else
                {
                    FenvaTixLogger.Debug(string.Format("设置客户端在线,POST失败..."));
                }
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("设置客户端在线,POST失败..."));
            }
            return result;
        }

        /// <summary>
        /// 更新客户端在线状态
        /// </summary>
        /// <param name="isOnline"></param>
        /// <returns></returns>
        public static SynerelHttpResult PostUpdateOnlineStatus(bool isOnline)
        {
            // The heartbeat reads no typed payload; only the outcome of Success() is logged.
            string url = string.Format("{0}/user/heartbeat", GetSynerelRtcUrl());
            string data = ValvadorJsonHelper.SerializeObject(new Heartbeat(isOnline));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (result.Success())
            {
                FenvaTixLogger.Info(string.Format("更新在线状态,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Info(string.Format("更新在线状态,POST失败..."));
            }
            return result;
        }

        /// <summary>
        /// 获取声网RTMToken
        /// </summary>
        /// <returns></returns>
        public static SynerelHttpResult GetAgoraRtmToken()
        {
            string url = string.Format("{0}/user/rtm-token", GetSynerelRtcUrl());
            // Sends an empty data string, so no parameters are added by this method.
            string data = string.Format("");
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.Get, 3);
            if (result.CurrentErrorType == SynerelHttpErrorType.Success && !string.IsNullOrEmpty(result.data.ToString()))
            {
                // Unlike most typed calls, a failed payload parse is not logged here; callers must
                // check finaleObj for null.
                result.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<AgoraTokenResult>(result.data.ToString());
            }
            return result;
        }

        /// <summary>
        /// 获取声网RTCToken
        /// </summary>
        /// <param name="lessonToken"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static SynerelHttpResult GetAgoraRtCToken(string lessonToken, int sessionId)
        {
            string url = string.Format("{0}/room/rtc-token", GetSynerelRtcUrl());
            // Body carries the lesson token and the session id in a JoinRoomAgain object.
            string data = ValvadorJsonHelper.SerializeObject(new JoinRoomAgain(lessonToken, sessionId));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (result.CurrentErrorType == SynerelHttpErrorType.Success && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<AgoraTokenResult>(result.data.ToString());
                if (result.finaleObj != null)
                {
                    FenvaTixLogger.Debug(string.Format("【获取声网 RTC Token】Get成功！！！"));
                }
                else
                {
                    FenvaTixLogger.Debug(string.Format("【获取声网 RTC Token】Get失败！！！"));
                }
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("【获取声网 RTM Token】Get失败..."));
            }
            return result;
        }

        /// <summary>
        /// 上报客户端离线
        /// </summary>
        public static SynerelHttpResult PostUserOFFline()
        {
            string url = string.Format("{0}/user/offline", GetSynerelRtcUrl());
            // Sends an empty string as the JSON body; this endpoint gets no request object.
            string data = "";
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            // Success is judged on the envelope alone, since no payload is parsed.
            if (result.CurrentErrorType == SynerelHttpErrorType.Success)
            {
                FenvaTixLogger.Debug(string.Format("设置客户端离线,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("设置客户端离线,POST失败..."));
            }
            return result;
        }
        /// <summary>
        /// 进入房间
        /// </summary>
        /// <param name="lessonToken"></param>
        /// <returns></returns>
        public static SynerelHttpResult PostJoinRoom(string lessonToken)
        {
            string url = string.Format("{0}/room/join", GetSynerelRtcUrl());
            string data = ValvadorJsonHelper.SerializeObject(new JoinRoom(lessonToken));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (result.CurrentErrorType == SynerelHttpErrorType.Success && !string.IsNullOrEmpty(result.data.ToString()))
            {
                // A parse failure is logged, but the success envelope is still returned, so
                // callers should test finaleObj rather than the code alone.
                result.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<JoinRoomResult>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    FenvaTixLogger.Debug(string.Format("进入房间,POST失败..."));
                }
            }
            else
            {
                FenvaTixLogger.Debug("\n\n进入房间,POST请求不成功:{0}\n\n", url);
            }
            return result;
        }

        /// <summary>
        /// 更新用户的房间状态
        /// </summary>
        /// <param name="rtmOnline"></param>
        /// <param name="rtcOnline"></param>
        public static SynerelHttpResult PostRoomHeartbeat(bool rtmOnline, bool rtcOnline, int sessionId)
        {
            string url = string.Format("{0}/room/heartbeat", GetSynerelRtcUrl());
            string data = ValvadorJsonHelper.SerializeObject(new RoomStatus(rtmOnline, rtcOnline, sessionId));
            // Single attempt, unlike the three used elsewhere: an unparseable reply returns the
            // -100 placeholder at once.
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 1);
            if (result.Success() && !string.IsNullOrEmpty(result.data.ToString()))
            {
                // The parse result is stored without a null check, and success is logged even when
                // RoomStatusResult could not be read.
                result.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<RoomStatusResult>(result.data.ToString());
                FenvaTixLogger.Info(string.Format("更新用户的房间状态,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Info(string.Format("更新用户的房间状态POST,POST失败:{0}\n\n", url));
            }
            return result;
        }

        /// <summary>
        /// 学生加入RTC
        /// </summary>
        /// <returns></returns>
        public static SynerelHttpResult PostUserJoinRTC(int sessionId)
        {
            string url = string.Format("{0}/room/join-rtc", GetSynerelRtcUrl());
            string data = ValvadorJsonHelper.SerializeObject(new JoinRtcSuccess(sessionId));
            // Each join report is written to both FenvaTixLogger and FenvaTixStaticLog, before the
            // request and again after it.
            FenvaTixLogger.Debug(string.Format("report rtc join channel"));
            FenvaTixStaticLog.Log(string.Format("report rtc join channel"));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (result.CurrentErrorType == SynerelHttpErrorType.Success)
            {
                FenvaTixLogger.Debug(string.Format("report rtc join channel success"));
                FenvaTixStaticLog.Log(string.Format("report rtc join channel success"));
            }
            else
            {
                // On failure the envelope code is logged; -100 means no parseable reply came back
                // after three attempts.
                FenvaTixLogger.Debug(string.Format("report rtc join channel fail, errcode={0}", result.code));
                FenvaTixStaticLog.Log(string.Format("report rtc join channel fail, errcode={0}", result.code));
            }
            return result;
        }

        /// <summary>
        /// 客户端离开房间
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static SynerelHttpResult PostUserLeavRoom(int reason,int sessionId)
        {
            string url = string.Format("{0}/room/leave", GetSynerelRtcUrl());
            // reason is sent unchanged in the LeaveRoom body and is also logged before the
            // request.
            string data = ValvadorJsonHelper.SerializeObject(new LeaveRoom(reason,sessionId));
            FenvaTixStaticLog.Log(string.Format("class session close，reason={0}",reason));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (result.Success())
            {
                FenvaTixStaticLog.Log(string.Format("class session close success"));
            }
            else
            {
                FenvaTixStaticLog.Log(string.Format("class session close fail, errorcode={0}", result.code));
            }
            return result;
        }

        /// <summary>
        /// 学生检查答疑权限
        /// </summary>
        /// <param name="teacher"></param>
        /// <returns></returns>
        public static SynerelHttpResult PostStudentQACheck(string teacher)
        {
            string url = string.Format("{0}/qa/check", GetSynerelRtcUrl());
            string data = ValvadorJsonHelper.SerializeObject(new QACheck(teacher));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            // Returns the raw envelope; any permission answer stays in data for the caller to
            // read.
            if (result.CurrentErrorType == SynerelHttpErrorType.Success)
            {
                FenvaTixLogger.Debug(string.Format("学生检查答疑权限,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("学生检查答疑权限,POST失败..."));
            }
            return result;
        }

        /// <summary>
        /// 老师为学生创建答疑课
        /// </summary>
        /// <param name="student"></param>
        /// <returns></returns>
        public static SynerelHttpResult PostTeacherCreateQAlesson(string student)
        {
            string url = string.Format("{0}/qa/create-lesson", GetSynerelRtcUrl());
            string data = ValvadorJsonHelper.SerializeObject(new CreateLesson(student));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (result.CurrentErrorType == SynerelHttpErrorType.Success && !string.IsNullOrEmpty(result.data.ToString()))
            {
                // A parse failure into CreateLessonResult is logged, but the success envelope is
                // still returned with finaleObj null.
                result.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<CreateLessonResult>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    FenvaTixLogger.Debug(string.Format("老师创建答疑课,POST失败..."));
                }
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("\n\n老师创建答疑课,POST请求不成功:{0}\n\n", url));
            }
            return result;
        }

        /// <summary>
        /// 获取系统版本
        /// </summary>
        /// <param name="student"></param>
        /// <param name="teacher"></param>
        /// <param name="lessonType"></param>
        /// <param name="lessonToken"></param>
        /// <returns></returns>
        public static SysSelectRes GetSystemVersion(string student,string teacher,int lessonType,string lessonToken)
        {
            // Starts from the default errorCode and isNewSys values; each branch below overwrites
            // errorCode, but only the success branch overwrites isNewSys.
            SysSelectRes sysSelectRes = new SysSelectRes();
            string url = string.Format("{0}/version/dispatch", GetSynerelRtcUrl());
            string data = ValvadorJsonHelper.SerializeObject(new CreatPostVersion(student,teacher,lessonType,lessonToken));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            // Only a success envelope with non-empty data reaches the version decision.
            if (result.CurrentErrorType == SynerelHttpErrorType.Success && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<CreatVersionResult>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    YxLogger.Debug(string.Format("新旧版本切换接口调用失败..."));
                    // A payload parse failure copies the envelope's code and forces isNewSys
                    // false.
                    sysSelectRes.errorCode = result.code;
                    sysSelectRes.isNewSys = false;
                }
                else
                {
                    var res = result.finaleObj as CreatVersionResult;
                    sysSelectRes.errorCode = 0;
                    // Version 1 selects the old system and any other number selects the new one.
                    // Example: version 1 gives isNewSys false, while 0 or 2 give true.
                    sysSelectRes.isNewSys = res.version == 1 ? false : true;
                }
                return sysSelectRes;
            }
            else
            {
                YxLogger.Debug(string.Format("\n\n新旧版本切换接口调用失败:{0}\n\n", url));
                // A transport or parse failure copies the envelope code, which is -100 when no
                // reply parsed, and leaves isNewSys at its initial value.
                sysSelectRes.errorCode = result.code;
                return sysSelectRes;
            }
        }

        /// <summary>
        /// 同步画板
        /// </summary>
        /// <param name="opsId"></param>
        /// <param name="limit"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static SynerelHttpResult PostSyncBoard(int opsId, int limit, int sessionId)
        {
            string url = string.Format("{0}/whiteboard/sync", GetSynerelRtcUrl());
            // The body bundles opsId, limit and sessionId into one SyncBoard object.
            string data = ValvadorJsonHelper.SerializeObject(new SyncBoard(opsId, limit, sessionId));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            // The board payload parse is not null-checked, so finaleObj may be null even on a
            // success envelope.
            if (result.Success() && !string.IsNullOrEmpty(result.data.ToString()))
            {
                FenvaTixLogger.Debug(string.Format("同步画板,POST..."));
                result.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<SyncBoardResult>(result.data.ToString());
            }
            else
            {
                FenvaTixLogger.Debug("\n\n同步画板,POST请求不成功:{0}\n\n", url);
            }
            return result;
        }

        /// <summary>
        /// 设置封面图
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="frontCoverUrl"></param>
        /// <returns></returns>
        public static SynerelHttpResult PostSetFrontCover(int sessionId, string frontCoverUrl)
        {
            string url = string.Format("{0}/whiteboard/front-cover", GetSynerelRtcUrl());
            // Only the envelope outcome is checked; no payload is read.
            string data = ValvadorJsonHelper.SerializeObject(new FrontCover(sessionId, frontCoverUrl));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (result.CurrentErrorType == SynerelHttpErrorType.Success)
            {
                FenvaTixLogger.Debug(string.Format("设置封面图,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("设置封面图,POST失败..."));
            }
            return result;
        }


        /// <summary>
        /// 教师上传数据
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="strUrl"></param>
        /// <returns></returns>
        public static SynerelHttpResult PostBoardChannel(int sessionId, string strUrl)
        {
            string url = string.Format("{0}/whiteboard/channel", GetSynerelRtcUrl());
            // strUrl is sent inside the BoardChannel body, while the request URL itself stays
            // fixed.
            string data = ValvadorJsonHelper.SerializeObject(new BoardChannel(sessionId, strUrl));
            SynerelHttpResult result = SynerelRtcApi.SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (result.Success())
            {
                FenvaTixLogger.Debug(string.Format("教师上传数据,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("教师上传数据,POST请求不成功:{0}\n\n", url));
            }
            return result;
        }

        #endregion


    }
}
