/*
 * Wraps the tutoring back end's HTTP endpoints as static calls that return typed results. Every
 * endpoint builds its address from GetFudaoBeUrl, then sends through FudaoBeSyncHttpRequest, which
 * retries and logs in again through SetSession when the server reports an invalid cookie.
 * SetSession stores the user id, type, subject, token and name in Global, and many requests depend
 * on that session. Most methods deserialize the response data into finaleObj and mark a parse
 * failure with ErrorCode.ANALYS_JSON_ERR, so callers read both code and finaleObj. A few methods
 * fill the request-parameter object passed in and return it as finaleObj.
 */
using System;
using Newtonsoft.Json;
using System.Resources;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Stateless wrapper: every member is static and reads or writes only the shared Global fields,
    /// so calls from different places see the same session.
    /// </summary>
    public class FudaoBeApi
    {
        public static string GetFudaoBeUrl()
        {
            // Preset so the default is used even when the read below fails.
            string ret = "http://tutor-api.example";
            try
            {
                // Any exception from the configuration read is swallowed by the catch, which
                // resets to the default.
                ret = ConfigurationHelper.getSetting("SYNEREL_BE_URL");
            }
            catch (System.Exception e)
            {
                ret = "http://tutor-api.example";
            }
            // Applied after both branches, so configured and default URLs both get the test
            // prefix.
            if (Global.IsTestEnv())
            {
                ret = ret.Replace("http://", "http://test");
            }

            return ret;
        }
        /// <summary>
        /// Logs in by posting the session data and, on success, copies the returned identity and
        /// token into Global. It returns false and leaves a new response with a failure code when
        /// the reply can't be parsed or reports an error. FudaoBeSyncHttpRequest calls this to
        /// refresh an invalid cookie.
        /// </summary>
        public static bool SetSession(UserLoginSessionData sessiondata, ref LoginSessionResponseData responsedata)
        {
            // A null session leaves responsedata untouched and sends no request.
            if (sessiondata == null)
            {
                return false;
            }
            // Builds the URL by hand and posts directly instead of using FudaoBeSyncHttpRequest,
            // so a re-login from inside that retry loop cannot start another retry loop.
            string reqUrl = string.Format("{0}/v1/users/sessions", GetFudaoBeUrl());

            string postParams = JsonHelper.SerializeObject(sessiondata);
            LogManager.WriteInfo(string.Format("登录信息:{0},用户名:{1}", sessiondata.userType, sessiondata.username));
            Console.WriteLine(string.Format("登录信息:{0},用户名:{1}", sessiondata.userType, sessiondata.username));
           
            List<KeyValue<string, string>> headlist = new List<KeyValue<string, string>>();
            headlist.Add(new KeyValue<string, string>("Device-Type", sessiondata.deviceType.ToString()));
            // One attempt only; a network or parse failure is not retried here.
            string ret = BaseHttp.SyncPost(reqUrl, postParams, "application/json;charset=UTF-8", null);
            HttpResponseResult result = TeacherFlatApi.GetHttpResonseResultFromJson(ret);
            if (result == null)
            {
                // -200 is the code for an unparseable or empty reply, kept apart from server error
                // codes.
                responsedata = new LoginSessionResponseData();
                responsedata.code = -200;
                return false;
            }
            else if (result.CurrentErrorType != ErrorCode.OK)
            {
                responsedata = new LoginSessionResponseData();
                // The server's error type is copied into code so callers can tell, for example, a
                // rejected login from a parse failure.
                responsedata.code = (int)result.CurrentErrorType;
                return false;
            }
            else
            {
                try
                {
                    // A successful reply with no data still returns true, but responsedata keeps
                    // whatever the caller passed and Global is not updated.
                    if (result.data != null)
                    {
                        responsedata = JsonHelper.DeserializeToObject<LoginSessionResponseData>(result.data.ToString());
                        responsedata.code = result.code;
                        // These Global fields are what later requests and a re-login rely on; they
                        // are overwritten only when deserialization succeeds.
                        Global.g_userId = responsedata.id;
                        Global.g_type = responsedata.type;
                        Global.g_subject = responsedata.subject;
                        Global.g_token = responsedata.token;
                        Global.g_userName = responsedata.username;
                        Console.WriteLine(string.Format("登录返回：id={0},g_userName={1}", Global.g_userId, Global.g_userName));
                    }
                    return true;
                }
                catch (System.Exception ex2)
                {
                    // A deserialization failure is logged and reported as false; responsedata may
                    // hold a partly built object at this point.
                    LogManager.WriteError(ex2.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Posts the greeting as JSON and returns the raw result without parsing data.
        /// </summary>
        public static HttpResponseResult PostHiData(SayHiData hidata)
        {
            string reqUrl = string.Format("{0}/v1/user-center/hi", GetFudaoBeUrl());
            string postData = JsonHelper.SerializeObject(hidata);
            return FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.PostJson);
        }
        /// <summary>
        /// Plain GET with no query; the result's data is left unparsed for the caller.
        /// </summary>
        public static HttpResponseResult GetFollowerInfo()
        {
            //2.89获取学生的FollowerInfo
            string reqUrl = string.Format("{0}/v1/user-center/follower-info", GetFudaoBeUrl());
            return FudaoBeSyncHttpRequest(reqUrl, "", HttpRequestType.Get);
        }
        /// <summary>
        /// Fetches the current user's basic info and parses it into BasicInfo_Be.
        /// </summary>
        public static HttpResponseResult GetBasicInfo()
        {
            //2.18.获取自身的basicInfo(可用发消息等)
            string reqUrl = string.Format("{0}/v1/user-center/basic-info", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            // Parsing is attempted only on an OK reply with non-empty data; any other reply is
            // returned as FudaoBeSyncHttpRequest built it.
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<BasicInfo_Be>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    // Parse failure is reported through code while finaleObj stays null.
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Posts a username and returns the converted record in finaleObj, tagged as a teacher
        /// request.
        /// </summary>
        public static HttpResponseResult GetUsernameConversion(string username)
        {
            //老师：2.72 获取老师username的转换
            string reqUrl = string.Format("{0}/v1/teachers/username-conversion", GetFudaoBeUrl());
            UsernameInfoConversion tempconversion = new UsernameInfoConversion();
            // Only username is set before serializing, so the other fields go out with their
            // defaults.
            tempconversion.username = username; ;
            string postData = JsonHelper.SerializeObject(tempconversion);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.PostJson);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                // The reply replaces the local object; the request type and the caller's username
                // are then written back on top of what the server sent.
                tempconversion = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(result.data.ToString());
                if (tempconversion == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
                else
                {
                    tempconversion.requestType = UserType.teacher;
                    tempconversion.username = username;
                }
                // Assigned on both branches, so on a parse failure finaleObj is null and code is
                // ANALYS_JSON_ERR.
                result.finaleObj = tempconversion;
            }
            return result;
        }
        /// <summary>
        /// Queries the timetable between start and end and parses it into a list of TimeTableMeta.
        /// </summary>
        public static HttpResponseResult GetTimetable(long start, long end)
        {
            string reqUrl = string.Format("{0}/v1/lessons/timetable", GetFudaoBeUrl());
            // Sent as a query string through SyncGet; the values are written as plain numbers
            // without conversion.
            string param = string.Format("startTime={0}&endTime={1}", start, end);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonToList<TimeTableMeta>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// 获取获豆历史
        /// </summary>
        public static HttpResponseResult GetBeenRecords(int start = 0, int limit = 20)
        {
            string reqUrl = string.Format("{0}/v1/payments/study-beans/records", GetFudaoBeUrl());
            string param = string.Format("start={0}&limit={1}", start,limit);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                // Parses the page as a single BeanRecordData object rather than a list.
                result.finaleObj = JsonHelper.DeserializeJsonObj<BeanRecordData>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Posts a student's judgement for a session; the session id goes both into the path and
        /// the JSON body.
        /// </summary>
        public static HttpResponseResult PostJudgement(JudgeMentFromStu jmfromstu)
        {
            // Without a session id there is no path to post to, so a default result is returned
            // and no request is sent.
            if (jmfromstu==null||string.IsNullOrEmpty(jmfromstu.sessionId))
            {
                return new HttpResponseResult();
            }
            string reqUrl = string.Format("{0}/v1/playbacks/{1}/judgement", GetFudaoBeUrl(), jmfromstu.sessionId);
            string postData = JsonHelper.SerializeObject(jmfromstu);
            return FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.PostJson);
        }
        /// <summary>
        /// Posts a bean payment for a session; same guard and shape as PostJudgement.
        /// </summary>
        public static HttpResponseResult PostPayBean(PayBean payinfo)
        {

            if (payinfo == null || string.IsNullOrEmpty(payinfo.sessionId))
            {
                return new HttpResponseResult();
            }
            string reqUrl = string.Format("{0}/v1/playbacks/{1}/payoff", GetFudaoBeUrl(), payinfo.sessionId);
            string postData = JsonHelper.SerializeObject(payinfo);
            return FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.PostJson);
        }
        /// <summary>
        /// Reports a picture used in a session and parses the reply into InfoModePicture.
        /// </summary>
        public static HttpResponseResult PostUsedPicture(UsedPictureInfo usedpic)
        {
            if (usedpic == null || string.IsNullOrEmpty(usedpic.afdId))
            {
                return new HttpResponseResult();
            }
            // afdId serves as the path segment, which is why an empty afdId returns early.
            string reqUrl = string.Format("{0}/v1/playbacks/{1}/used-picture", GetFudaoBeUrl(),usedpic.afdId);
            // Only these five fields are serialized; any other member of UsedPictureInfo is left
            // out of the body.
            var apv = new { afdId = usedpic.afdId, pictureFrom = usedpic.pictureFrom,
                sendTime=usedpic.sendTime,questionId = usedpic.questionId,url=usedpic.url};
            string postData = JsonHelper.SerializeObject(apv);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.PostJson);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Posts a reward for a session and keeps the reply as an untyped JSON value.
        /// </summary>
        public static HttpResponseResult PostAFDSessionIdThanks(AFDSessionIdThanks sessionThanks)
        {
            // Only a null session id is rejected; an empty one still builds a URL with an empty
            // segment.
            if(sessionThanks.sessionId == null)
            {
                return new HttpResponseResult();
            }

            string reqUrl = string.Format("{0}/v1/playbacks/{1}/reward", GetFudaoBeUrl(), sessionThanks.sessionId);

            // The body carries just the session id and reward type.
            var apv = new { sessionId = sessionThanks.sessionId, rewardType = sessionThanks.rewardType };

            string postData = JsonHelper.SerializeObject(apv);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.PostJson);

            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                // The untyped Json.NET overload yields a generic token (object, array or value)
                // rather than a model, so callers must inspect it themselves.
                result.finaleObj = JsonConvert.DeserializeObject(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Updates picture info with PATCH; picId selects the resource in the path.
        /// </summary>
        public static HttpResponseResult PatchCollectPicInfo(StuCollectPicInfo stucollectpic)
        {
            if (stucollectpic == null || string.IsNullOrEmpty(stucollectpic.picId))
            {
                return new HttpResponseResult();
            }
            string reqUrl = string.Format("{0}/v1/session-resource/{1}/picture-info", GetFudaoBeUrl(), stucollectpic.picId);
            string postData = JsonHelper.SerializeObject(stucollectpic);
            return FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.Patch);
        }
        /// <summary>
        /// Fetches a page of playbacks and converts each row into a PlayBackResultData added to the
        /// request object, which becomes finaleObj.
        /// </summary>
        public static HttpResponseResult GetPlayBackList(PlayBackDataRequestParam trequestparam)
        {
            // A null param sends no query string; the rows are then parsed into a new param.
            string reqUrl = string.Format("{0}/v1/playbacks/list", GetFudaoBeUrl());
            string param = "";
            if (trequestparam != null)
            {
                // GetParamStr turns the caller's paging and filter values into the query string.
                param = trequestparam.GetParamStr;
            }
            else
            {
                // The placeholder param only gives the parsed rows somewhere to go; the request
                // itself goes out with no query.
                trequestparam = new PlayBackDataRequestParam(0, 0, "");
            }

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {

                RootObject pbdata = Newtonsoft.Json.JsonConvert.DeserializeObject<RootObject>(result.data.ToString());
                // Total is copied before the rows, so it is set even if a row later fails to
                // parse.
                trequestparam.total = pbdata.total;

                // Rows arrive with numeric fields as strings; int.Parse and long.Parse convert
                // them, and a non-numeric value throws out of this method because nothing here
                // catches it.
                for (int i = 0; i < pbdata.playbacks.Count; i++)
                {
                    PlayBackResultData tempdata = new PlayBackResultData();
                    tempdata.sessionId = pbdata.playbacks[i].sessionId;
                    tempdata.type = int.Parse(pbdata.playbacks[i].type);
                    tempdata.studentId = pbdata.playbacks[i].studentId;
                    tempdata.studentName = pbdata.playbacks[i].studentName;
                    tempdata.teacherId = pbdata.playbacks[i].teacherId;
                    tempdata.teacherFamilyName = pbdata.playbacks[i].teacherFamilyName;
                    tempdata.startTime = long.Parse(pbdata.playbacks[i].startTime);
                    tempdata.endTime = long.Parse(pbdata.playbacks[i].endTime);
                    tempdata.url = pbdata.playbacks[i].url;
                    tempdata.imageUrl = pbdata.playbacks[i].imageUrl;
                    tempdata.studentJudgementScore = int.Parse(pbdata.playbacks[i].studentJudgementScore);
                    tempdata.studentJudgementComment = pbdata.playbacks[i].studentJudgementComment;
                    tempdata.teacherJudgementScore = int.Parse(pbdata.playbacks[i].teacherJudgementScore);
                    tempdata.teacherJudgementComment = pbdata.playbacks[i].teacherJudgementComment;
                    tempdata.lessonId = pbdata.playbacks[i].lessonId;
                    tempdata.lessonName = pbdata.playbacks[i].lessonName;
                    tempdata.teacherAvatar = pbdata.playbacks[i].teacherAvatar;
                    tempdata.subjectText = pbdata.playbacks[i].subjectText;
                    // Rows are appended, so a param that already holds results keeps them and
                    // gains this page after them.
                    if (trequestparam.PlayBackResult == null)
                    {
                        trequestparam.PlayBackResult = new List<PlayBackResultData>();
                    }
                    trequestparam.PlayBackResult.Add(tempdata);
                }

                // An empty playbacks array leaves the list null on a fresh param, so an empty page
                // is reported as ANALYS_JSON_ERR.
                if (trequestparam.PlayBackResult == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
                else
                {
                    result.finaleObj = trequestparam;
                }
            }
            return result;
        }
        /// <summary>
        /// Posts a set of session ids and returns the download data for their videos as a list.
        /// </summary>
        public static HttpResponseResult GetPlayBackVideo(videoSessionids ListSessionId)
        {
            // A null id set returns a default result without contacting the server.
            if (ListSessionId == null)
            {
                return new HttpResponseResult();
            }
            string reqUrl = string.Format("{0}/v1/playbacks/fetch-playbacks-info", GetFudaoBeUrl());

            // The whole id container is serialized as the JSON body.
            string postParams = JsonHelper.SerializeObject(ListSessionId);


            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, postParams, HttpRequestType.PostJson);

            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                var tempvideodata = JsonHelper.DeserializeJsonToList<PlayBackVideoDownLoadData>(result.data.ToString());
                if (tempvideodata == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
                else
                {
                    result.finaleObj = tempvideodata;
                }
            }
            return result;
        }
        /// <summary>
        /// Fetches the most recent judgement for a session into a RecentJudgement.
        /// </summary>
        public static HttpResponseResult GetStudentRecentJudgement(string sessionID)
        {
            if (sessionID == null)
            {
                return new HttpResponseResult();
            }

            string reqUrl = string.Format("{0}/v1/playbacks/{1}/recent-judgement", GetFudaoBeUrl(), sessionID);

            // The id is sent twice, in the path and again as a query parameter.
            string param = string.Format("sessionId={0}", sessionID);

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<RecentJudgement>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            else
            {
                // Any non-OK or empty reply prints the URL to the console; the result is still
                // returned unchanged.
                Console.WriteLine ("\n\n请求不成功:{0}\n\n",reqUrl);
            }
            return result;
        }
        /// <summary>
        /// Loads a teacher list into the request object's teacherList and returns that object as
        /// finaleObj.
        /// </summary>
        public static HttpResponseResult GetTeacherDataList(TeacherDataRequestParam trequestparam)
        {
            //老师：2.61 获取推荐的老师列表
            string reqUrl = string.Format("{0}/v1/teachers/filtered-list", GetFudaoBeUrl());

            string param = "";
            if (trequestparam!=null)
            {
                // A non-empty search term switches to the search endpoint; the query string is
                // still built the same way.
                if (!string.IsNullOrEmpty(trequestparam.search))
                {
                    reqUrl = string.Format("{0}/v1/teachers/searched-list", GetFudaoBeUrl());
                }
                param = trequestparam.GetParamStr;
            }
            // A null param sends a GET with no query.
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                // This line and the ones after it write into trequestparam, so they need a
                // non-null param whenever the reply is OK.
                trequestparam.teacherList = JsonHelper.DeserializeJsonToList<TeacherData>(result.data.ToString());
                // Runs before the null check below, so it depends on the list having parsed.
                if (trequestparam.isTYTeacher)
                {
                    trequestparam.teacherList.ForEach(p => { p.isTyTeacher = true; });
                }
                if (trequestparam.teacherList == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
                else
                {
                    result.finaleObj = trequestparam;
                }
            }
            return result;
        }
        /// <summary>
        /// Fetches one teacher's details by id; an empty id returns a default result without a
        /// request.
        /// </summary>
        public static HttpResponseResult GetTeacherDataDetail(string teacherid)
        {
            if (string.IsNullOrEmpty(teacherid))
            {
                return new HttpResponseResult();
            }
            string reqUrl = string.Format("{0}/v1/teachers/{1}", GetFudaoBeUrl(),teacherid);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, "", HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonToObject<TeacherDataDetail>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Requests an upload post-policy, optionally scoped to a key prefix.
        /// </summary>
        public static HttpResponseResult GetKsConfig(string prekey = "")
        {
            string reqUrl = string.Format("{0}/v1/config/ks3/authorization/post-policy", GetFudaoBeUrl());
            string param = "";
            // The prefix is sent only if it contains a slash: "a/b" gives "keyPrefix=a/b", while
            // "abc" sends no query. The value is appended as is, without URL encoding.
            if (!string.IsNullOrEmpty(prekey)&&prekey.Contains("/"))
            {
                param = "keyPrefix=" + prekey;
            }
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<KsConfig>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Posts a set of object keys and parses the URLs returned for them into KsToUrlData.
        /// </summary>
        public static HttpResponseResult PostUrls(KsPostUrlsData postdata)
        {
            // With no keys there is nothing to ask for, so a result with code 1001 is returned
            // without a request.
            if (postdata==null||postdata.keys==null||postdata.keys.Count==0)
            {
                return new HttpResponseResult { code = 1001};
            }
            string reqUrl = string.Format("{0}/v1/config/ks3/authorization/urls", GetFudaoBeUrl());
            string postjson = JsonHelper.SerializeObject(postdata);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, postjson,HttpRequestType.PostJson);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<KsToUrlData>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Fetches the message contacts as a list of ContactTeaInfo.
        /// </summary>
        public static HttpResponseResult GetContacts()
        {
            string reqUrl = string.Format("{0}/v1/messages/contacts", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonToList<ContactTeaInfo>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Fetches the list of gate servers as GateObj entries.
        /// </summary>
        public static HttpResponseResult GetGateServeList()
        {
            string reqUrl = string.Format("{0}/v1/config/gates", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonToList<GateObj>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Looks up a teacher's user info by username, which goes into the path; the reply is
        /// tagged the same way as in GetUsernameConversion.
        /// </summary>
        public static HttpResponseResult GetUserNameInfo(string username)
        {
            string reqUrl = string.Format("{0}/v1/teachers/{1}/user-info", GetFudaoBeUrl(), username);
            UsernameInfoConversion tempconversion = new UsernameInfoConversion();
            tempconversion.username = username; ;
            // The serialized object is handed to SyncGet as its data argument; how a GET carries
            // it depends on BaseHttp.
            string postData = JsonHelper.SerializeObject(tempconversion);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                tempconversion = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(result.data.ToString());
                if (tempconversion == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
                else
                {
                    tempconversion.requestType = UserType.teacher;
                    tempconversion.username = username;
                }
                result.finaleObj = tempconversion;
            }
            return result;
        }
        /// <summary>
        /// Pages message contacts from startTime, size entries at a time (20 by default).
        /// </summary>
        public static HttpResponseResult GetContactsStudentRPC(long startTime, int size = 20)
        {
            string reqUrl = string.Format("{0}/v1/messages/contacts-rpc", GetFudaoBeUrl());
            string param = "";
            param += string.Format("startTime={0}&size={1}", startTime, size);

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonToList<ContactsTeacherRPC>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }

        /// <summary>
        /// Fetches chat records with one user, paging from startTime in either direction.
        /// </summary>
        public static HttpResponseResult GetRecordsRPC(string username, long startTime, int limit = 30, bool isprev = true)
        {
            string reqUrl = string.Format("{0}/v1/messages/records-rpc/{1}", GetFudaoBeUrl(), username);
            string param = "";

            // isprev picks order=prev; otherwise order=next, with the same startTime and limit.
            if (isprev)
            {
                param += string.Format("startTime={0}&limit={1}&order=prev", startTime, limit);
            }
            else
            {
                param += string.Format("startTime={0}&limit={1}&order=next", startTime, limit);
            }

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {

                result.finaleObj = JsonHelper.DeserializeJsonToList<ChatRecordsRPC>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }

        /// <summary>
        /// Shared request path for nearly every endpoint: sends by the given verb, parses the
        /// reply, and tries up to retrytime times. A reply that can't be parsed is retried, and an
        /// INVALID_COOKIE reply first triggers a re-login with the stored session data before the
        /// next try. Any other parsed reply, OK or not, ends the loop. With retrytime 3, an invalid
        /// cookie followed by success takes two attempts; three unparseable replies return
        /// RESULT_NULL.
        /// </summary>
        public static HttpResponseResult FudaoBeSyncHttpRequest(string url, string data, HttpRequestType functype, int retrytime=3)
        {
            bool requestfinish = false;
            HttpResponseResult result = new HttpResponseResult();
            // Preset so that a retrytime of 0 or less, which skips the loop, still returns a
            // failure rather than null.
            result.code = (int)ErrorCode.RESULT_NULL;
            result.data = "请求异常";
            // requestfinish ends the loop early once a definitive reply arrives.
            for (int i = 0; i < retrytime && !requestfinish; i++)
            {
                string resultstring = "";
                switch (functype)
                {
                    case HttpRequestType.Get:
                        // For GET, data is the query string without a leading question mark, as
                        // the callers build it.
                        resultstring = BaseHttp.SyncGet(url, data);
                        break;
                    case HttpRequestType.PostJson:
                        resultstring = BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8", null);
                        break;
                    case HttpRequestType.Post:
                        // An empty content type is passed for form-style posts, such as the
                        // sessionId=... bodies used by the class-task and classroom-check calls.
                        resultstring = BaseHttp.SyncPost(url, data, "", null);
                        break;
                    case HttpRequestType.Put:
                        resultstring = BaseHttp.SyncPut(url, data, "application/json;charset=UTF-8");
                        break;
                    case HttpRequestType.Patch:
                        resultstring = BaseHttp.syncPatch(url, data, "application/json;charset=UTF-8");
                        break;
                    case HttpRequestType.Delete:
                        resultstring = BaseHttp.SyncDelete(url, data, "application/json;charset=UTF-8");
                        break;
                }
                // Parsing is delegated to TeacherFlatApi; a null there means the body was missing
                // or not in the expected envelope.
                result = TeacherFlatApi.GetHttpResonseResultFromJson(resultstring);
                if (result == null)
                {
                    // Rebuilt on every failed parse because the line above replaced the preset
                    // result with null.
                    result = new HttpResponseResult();
                    result.code = (int)ErrorCode.RESULT_NULL;
                    result.data = "请求异常";
                }
                else
                {
                    if (result.CurrentErrorType == ErrorCode.INVALID_COOKIE)
                    {

                        // Re-login uses the login data kept in Global; its outcome is not checked,
                        // and the next attempt shows whether it worked. If the last attempt also
                        // gets INVALID_COOKIE, that reply is what is returned.
                        LoginSessionResponseData responsedata = new LoginSessionResponseData();
                        SetSession(Global.g_oLoginSessionData, ref responsedata);
                    }
                    else
                    {
                        requestfinish = true;
                    }
                }
            }

            // Logged once after the loop rather than per attempt; the reply is not logged.
            LogManager.WriteInfo(string.Format("FudaoBeSyncHttpRequest:\r\nurl={0}\r\ndata={1}", url, data));

            return result;
        }


    

        /// <summary>
        /// Fetches the client configuration for the pc device and returns it directly, not wrapped.
        /// </summary>
        public static BPConfig GetBeClientServerConfig()
        {
            // The device is fixed in the URL's own query string, so the GET passes empty data.
            string reqUrl = string.Format("{0}/v1/config/client?device={1}", GetFudaoBeUrl(), "pc");
            string param = "";

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeToObject<BPConfig>(result.data.ToString());
            }
            // Returns null when the request fails or the data is empty, since finaleObj is then
            // unset; callers must check for null.
            return (BPConfig)result.finaleObj;
        }

        /// <summary>
        /// Fetches the server list for connecting to a teacher and returns it as GetFPServerRes
        /// rather than the HTTP result.
        /// </summary>
        public static GetFPServerRes ConnectToTeacher(string teacherid)
        {
            string reqUrl = string.Format("{0}/v1/config/fp-server-info?teacherInfoId={1}", GetFudaoBeUrl(), teacherid);
            string param = "";

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);

            // Always returned non-null; a failed request or parse leaves server_list null, and
            // that is the only failure signal the caller gets.
            GetFPServerRes res = new GetFPServerRes();
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                // The null-conditional keeps a failed list parse from throwing, leaving
                // server_list null.
                res.server_list = JsonHelper.DeserializeJsonToList<ServerList>(result.data.ToString())?.ToArray();
                if (res.server_list == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
                else
                {
                    result.finaleObj = res;
                }
            }
            return res;
        }

        /// <summary>
        /// Requests random practice questions and parses them into GetHomeworkReportResultData.
        /// </summary>
        public static HttpResponseResult GetHomeworkReportResult(GetHomeworkReport getHomeworkReport)
        {
            //获取随机作业练习题

            string reqUrl = string.Format("{0}/v1/authentication/random-testing-questions", GetFudaoBeUrl());
            // The homeworkId field is sent as the questionsNum parameter.
            string param = string.Format("questionsNum={0}", getHomeworkReport.homeworkId);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<GetHomeworkReportResultData>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }

        #region 抓拍得豆是时能用到的接口

        /// <summary>
        /// Reports a task operation by numeric code; for 2001, 2002 and 2004 the current
        /// Global.g_sessionId is added to the body.
        /// </summary>
        public static HttpResponseResult PostAFDTaskOperation(int code)
        {
            string reqUrl = string.Format("{0}/v1/tasks/task-operation", GetFudaoBeUrl());
            // Default body holding only the operation, used for any code outside the three listed
            // below.
            var tempData = new { operation = code };         
            String data = JsonHelper.SerializeObject(tempData);
            if (code == 2001 || code == 2002 || code == 2004)
            {
                var afdData = new { operation = code, sessionId = Global.g_sessionId };
                data = JsonHelper.SerializeObject(afdData);
            }
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, data, HttpRequestType.PostJson);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                Console.WriteLine(string.Format("学生触发任务operation = {0}成功...", code));
                // Unlike most methods, deserialization errors here are caught and logged, leaving
                // finaleObj unset and code unchanged.
                try
                {
                    result.finaleObj = JsonHelper.DeserializeJsonObj<List<TakeOperatioResult>>(result.data.ToString());
                    if (result.finaleObj == null)
                    {
                        result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteError(ex.Message);
                }
            }
            return result;
        }
        /// <summary>
        /// Fetches today's credit info for the same operation codes the task calls use, plus 2007,
        /// listed in the URL itself.
        /// </summary>
        public static HttpResponseResult GetTodayCreditInfo()
        {
            string reqUrl = string.Format("{0}/v1/user-center/today-credit-info?operation=2001,2002,2004,2007", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<List<TodayCreditInfoItem>>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Fetches the asset summary into AssetBrief; GetStuPaymentsAssetsBrief calls the same
        /// endpoint but parses into PaymentsAssetsBrief.
        /// </summary>
        public static HttpResponseResult GetAssetBrief()
        {
            string reqUrl = string.Format("{0}/v1/payments/assets-brief", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<AssetBrief>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Triggers the class task for the current peer; takes no arguments and relies on
        /// Global.g_peerId being set.
        /// </summary>
        public static HttpResponseResult PostClassTaskOperation()
        {
            string reqUrl = string.Format("{0}/v1/tasks/class-task-operation", GetFudaoBeUrl());
            // Sent form-encoded through the Post verb, with the peer id as sessionId.
            string param = string.Format("sessionId={0}", Global.g_peerId);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Post);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                Console.WriteLine(string.Format("学生上课任务（连线结束后单独调用）触发成功..."));
                result.finaleObj = JsonHelper.DeserializeJsonObj<TakeClassOperationResult>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        #endregion

        #region 教师上课后抓拍互动数据

        /// <summary>
        /// 反馈用户学习情况接口
        /// </summary>
        public static HttpResponseResult PostStuLearningInfo(StuLearnInfo info)
        {
            // Posts a learning report holding only type and duration, and parses the reply into
            // StuLearnInfoResult.
            string reqUrl = string.Format("{0}/v1/user-center/learning-info", GetFudaoBeUrl());
            var data = new { type = info.type, duration = info.duration };
            string param = JsonHelper.SerializeObject(data);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.PostJson);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<StuLearnInfoResult>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        #endregion

        #region 2.39 账户信息汇总
        /// <summary>
        /// Loads one page of bean records into the caller's param: total and remainValue are
        /// overwritten, records are appended, and the param is returned as finaleObj. It uses the
        /// same endpoint as GetBeenRecords but a different model.
        /// </summary>
        public static HttpResponseResult GetAccountDoudouRecord(AccountDoudouDataRequestParam reqDoudouParam)
        {
            string reqUrl = string.Format("{0}/v1/payments/study-beans/records", GetFudaoBeUrl());
            string param = "";
            // start and limit come from the param, so it must be non-null.
            param += string.Format("start={0}&limit={1}", reqDoudouParam.start, reqDoudouParam.limit);

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {

                // The reply is read into the same param type and then copied field by field, so
                // only total, remainValue and the three record fields carry over.
                AccountDoudouDataRequestParam acDouData = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountDoudouDataRequestParam>(result.data.ToString());

                // A null reply object or records list throws inside this block and is logged, and
                // the method goes on to the null check below.
                try
                {
                    reqDoudouParam.total = acDouData.total;
                    reqDoudouParam.remainValue = acDouData.remainValue;
                    for (int i = 0; i < acDouData.records.Count; i++)
                    {
                        AccountDoudourecords records = new AccountDoudourecords();
                        records.remark = acDouData.records[i].remark;
                        records.time = acDouData.records[i].time;
                        records.amount = acDouData.records[i].amount;

                        // Appending to an existing list lets a caller reuse one param across pages
                        // and collect every record; a fresh list is created only on the first row.
                        if (reqDoudouParam.records == null)
                        {
                            reqDoudouParam.records = new List<AccountDoudourecords>();
                        }

                        reqDoudouParam.records.Add(records);
                    }

                }
                catch (Exception ex)
                {
                    LogManager.WriteInfo(string.Format("GetAccountDoudouRecord HTTP接口异常:{0}" + ex.Message, ex));
                }

                // A page with no records and no earlier list ends up with a null list and is
                // reported as ANALYS_JSON_ERR, the same as a parse failure.
                if (reqDoudouParam.records == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
                else
                {
                    result.finaleObj = reqDoudouParam;
                }

            }
            //200 请求成功 返回数据 
            return result;
        }

        /// <summary>
        /// Credit records, handled like GetAccountDoudouRecord but copying credit instead of
        /// amount.
        /// </summary>
        public static HttpResponseResult GetAccoundCreditRecord(AccountCreditDataRequestParam reqParam)
        {
            string reqUrl = string.Format("{0}/v1/payments/credits/records", GetFudaoBeUrl());
            string param = "";
            // Paging comes from the param, as in the bean-record call.
            param += string.Format("start={0}&limit={1}", reqParam.start, reqParam.limit);

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {

                AccountCreditDataRequestParam acCreditdata = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountCreditDataRequestParam>(result.data.ToString());

                try
                {
                    reqParam.total = acCreditdata.total;
                    reqParam.remainValue = acCreditdata.remainValue;
                    // Rows are appended to any existing list, so repeated calls with the same
                    // param accumulate pages.
                    for (int i = 0; i < acCreditdata.records.Count; i++)
                    {
                        AccountCreditrecords records = new AccountCreditrecords();
                        records.remark = acCreditdata.records[i].remark;
                        records.time = acCreditdata.records[i].time;
                        records.credit = acCreditdata.records[i].credit;

                        if (reqParam.records == null)
                        {
                            reqParam.records = new List<AccountCreditrecords>();
                        }

                        reqParam.records.Add(records);

                    }

                }
                catch (Exception ex)
                {
                    LogManager.WriteInfo(string.Format("GetAccoundCreditRecord HTTP接口异常:{0}" + ex.Message, ex));
                }

                // Empty results and parse failures are both reported as ANALYS_JSON_ERR here.
                if (reqParam.records == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
                else
                {
                    result.finaleObj = reqParam;
                }

            }
            //200 请求成功 返回数据 

            return result;
        }

        /// <summary>
        /// Fee records, handled the same way as the bean and credit record calls.
        /// </summary>
        public static HttpResponseResult GetAccoundFreesRecord(AccountFeesDataRequestParam reqParam)
        {
            string reqUrl = string.Format("{0}/v1/payments/fees/records", GetFudaoBeUrl());
            string param = "";
            param += string.Format("start={0}&limit={1}", reqParam.start, reqParam.limit);

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {

                AccountFeesDataRequestParam acFeesdata = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountFeesDataRequestParam>(result.data.ToString());

                try
                {
                    reqParam.total = acFeesdata.total;
                    reqParam.remainValue = acFeesdata.remainValue;
                    // A null records list in the reply throws, is caught below and logged, and
                    // leaves the param's records as they were.
                    for (int i = 0; i < acFeesdata.records.Count; i++)
                    {
                        AccountFeesrecords records = new AccountFeesrecords();
                        records.remark = acFeesdata.records[i].remark;
                        records.time = acFeesdata.records[i].time;
                        records.amount = acFeesdata.records[i].amount;

                        if (reqParam.records == null)
                        {
                            reqParam.records = new List<AccountFeesrecords>();
                        }

                        reqParam.records.Add(records);
                    }

                }
                catch (Exception ex)
                {
                    LogManager.WriteInfo(string.Format("GetAccoundFreesRecord HTTP接口异常:{0}" + ex.Message, ex));
                }

                // As with the other record calls, a null list after copying becomes
                // ANALYS_JSON_ERR.
                if (reqParam.records == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
                else
                {
                    result.finaleObj = reqParam;
                }

            }
            //200 请求成功 返回数据 

            return result;
        }
        /// <summary>
        /// Period records: besides records it copies otherRemainPeriod and appends each standard
        /// package's level and remaining value.
        /// </summary>
        public static HttpResponseResult GetAccoundClassRecord(AccountClasstDataRequestParam reqParam)
        {
            string reqUrl = string.Format("{0}/v1/payments/periods/records", GetFudaoBeUrl());
            string param = "";
            param += string.Format("start={0}&limit={1}", reqParam.start, reqParam.limit);

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {

                AccountClasstDataRequestParam acPeriodsdata = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountClasstDataRequestParam>(result.data.ToString());

                try
                {
                    reqParam.total = acPeriodsdata.total;
                    reqParam.remainValue = acPeriodsdata.remainValue;
                    // Copied with total and remainValue before any list work, so these survive a
                    // failure in the loops below.
                    reqParam.otherRemainPeriod = acPeriodsdata.otherRemainPeriod;
                    Console.WriteLine(string.Format("交易总数：{0},剩余课时：{1},其他课时{2}", reqParam.total, reqParam.remainValue, reqParam.otherRemainPeriod));
                    for (int i = 0; i < acPeriodsdata.records.Count; i++)
                    {
                        AccountClassrecords records = new AccountClassrecords();
                        records.remark = acPeriodsdata.records[i].remark;
                        records.time = acPeriodsdata.records[i].time;
                        records.amount = acPeriodsdata.records[i].amount;

                        if (reqParam.records == null)
                        {
                            reqParam.records = new List<AccountClassrecords>();
                        }
                        reqParam.records.Add(records);
                    }
                    // Runs after the records loop and appends to
                    // reqParam.standardClassPackagePeriod, which must already exist. If it is
                    // null, the exception is caught and logged, with records already filled, so
                    // the call still succeeds.
                    for (int i = 0; i < acPeriodsdata.standardClassPackagePeriod.Count; i++)
                    {
                        StandardClassPackage tem = new StandardClassPackage();

                        tem.level = acPeriodsdata.standardClassPackagePeriod[i].level;
                        tem.remainValue = acPeriodsdata.standardClassPackagePeriod[i].remainValue;

                        reqParam.standardClassPackagePeriod.Add(tem);
                    }

                }
                catch (Exception ex)
                {
                    LogManager.WriteInfo(string.Format("GetAccoundClassRecord HTTP接口异常:{0}" + ex.Message, ex));
                }

                // Success depends only on records; the package list does not affect code.
                if (reqParam.records == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
                else
                {
                    result.finaleObj = reqParam;
                }

            }
            //200 请求成功 返回数据 

            return result;
        }
        #endregion

        #region 2.17专属教师

        /// <summary>
        /// Lists teachers by relationship type; the enum's integer value goes into the URL query.
        /// </summary>
        public static HttpResponseResult GetRelationshipInfo(Relationship instance)
        {

            string reqUrl = string.Format("{0}/v1/teachers/relationship/list?boundRelationship={1}", GetFudaoBeUrl(), (int)instance.ship);
            string param = "";
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonToList<RelationshipInfo>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }

            return result;
        }
        #endregion

        #region 预约课程相关请求

        /// <summary>
        /// Fetches a teacher's exact free periods as a dictionary from string keys to lists of
        /// TeaFreeTime.
        /// </summary>
        public static HttpResponseResult GetTeacherFreeperiod(string teacherId)
        {
            string reqUrl = string.Format("{0}/v1/teachers/{1}/free-period/exact", GetFudaoBeUrl(), teacherId);
            string param = "";

            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<Dictionary<string, List<TeaFreeTime>>>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }

            return result;
        }

        /// <summary>
        /// Posts a lightweight appointment as JSON and returns the raw result.
        /// </summary>
        public static HttpResponseResult PostAppointmentsLightweight(AppointmentsLightweight alw)
        {
            string reqUrl = string.Format("{0}/v1/appointments/light-weight", GetFudaoBeUrl());

            string postData = JsonHelper.SerializeObject(alw);
            return FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.PostJson);
        }


        /// <summary>
        /// Posts a formal lesson booking as JSON and returns the raw result.
        /// </summary>
        public static HttpResponseResult PostNormalSubscribeclass(SubscribeClass instance)
        {
            string reqUrl = string.Format("{0}/v1/formal-lessons", GetFudaoBeUrl());
            string postData = JsonHelper.SerializeObject(instance);
            return FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.PostJson);
        }
        /// <summary>
        /// Sends a PUT with a freshly constructed SubscribeNotify, so the body holds only that
        /// type's default values.
        /// </summary>
        public static HttpResponseResult PutNotify()
        {
            string reqUrl = string.Format("{0}/v1/user-center/notify", GetFudaoBeUrl());
            SubscribeNotify notify = new SubscribeNotify();
            string postData = JsonHelper.SerializeObject(notify);
            return FudaoBeSyncHttpRequest(reqUrl, postData, HttpRequestType.Put);
        }

        /// <summary>
        /// Fetches the student's appointment flags into StuAppointmentFlag.
        /// </summary>
        public static HttpResponseResult GetStuAppointmentInfo()
        {
            string reqUrl = string.Format("{0}/v1/appointments/info", GetFudaoBeUrl());

            string param = "";
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<StuAppointmentFlag>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }

            }
            return result;
        }

        /// <summary>
        /// 获取老师时间表状态
        /// </summary>
        /// <param name="teacherId">老师ID</param>
        public static HttpResponseResult GetTeaTimeTable(string teacherId, long start, long end)
        {
            string reqUrl = string.Format("{0}/v1/teachers/{1}/timetable", GetFudaoBeUrl(), teacherId);
            string param = string.Format("startTime={0}&endTime={1}", start, end);
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonToList<TeaTimeTable>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }

        /// <summary>
        /// Cancels a booking with DELETE; teacherId and key are placed in the URL and the body is
        /// empty.
        /// </summary>
        public static HttpResponseResult DeleteSubscribeClass(CancelSubscribeItem item)
        {
            string reqUrl = string.Format("{0}/v1/formal-lessons?teacherId={1}&key={2}", GetFudaoBeUrl(), item.teacherId, item.key);
            return FudaoBeSyncHttpRequest(reqUrl, "", HttpRequestType.Delete);
        }
        /// <summary>
        /// Fetches the appointment-lesson configuration into SubcribeConfig.
        /// </summary>
        public static HttpResponseResult GetAppointmentLessonConfig()
        {
            string reqUrl = string.Format("{0}/v1/config/appointment-lesson", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeJsonObj<SubcribeConfig>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Asks whether the student may enter a teacher's classroom at startTime; the form-encoded
        /// result is returned raw.
        /// </summary>
        public static HttpResponseResult CheckStudentClassroomAuth(string teacherId, long startTime)
        {
            string reqUrl = string.Format("{0}/v1/classroom/check", GetFudaoBeUrl());
            string param = string.Format("teacherId={0}&startTime={1}", teacherId, startTime);
            return FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Post);
        }

        /// <summary>
        /// Same endpoint as GetAssetBrief, parsed into PaymentsAssetsBrief with a different
        /// deserializer.
        /// </summary>
        public static HttpResponseResult GetStuPaymentsAssetsBrief()
        {

            string reqUrl = string.Format("{0}/v1/payments/assets-brief", GetFudaoBeUrl());

            string param = "";
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                result.finaleObj = JsonHelper.DeserializeToObject<PaymentsAssetsBrief>(result.data.ToString());
                if (result.finaleObj == null)
                {
                    result.code = (int)ErrorCode.ANALYS_JSON_ERR;
                }
            }
            return result;
        }
        /// <summary>
        /// Fetches the token for entering a teacher's classroom at startTime; the parameters go in
        /// the URL, so the GET data is empty.
        /// </summary>
        public static HttpResponseResult GetClassroomToken(string teaId, long startTime) {
            string reqUrl = string.Format("{0}/v1/classroom/token?teacherId={1}&startTime={2}", GetFudaoBeUrl(), teaId,  startTime);
            string  param  = "";
            HttpResponseResult result = FudaoBeSyncHttpRequest(reqUrl, param, HttpRequestType.Get);
            if (result.CurrentErrorType == ErrorCode.OK && !string.IsNullOrEmpty(result.data.ToString()))
            {
                System.Console.WriteLine("学生端，获取进入课堂token成功");
                // No null check follows, so a failed parse leaves finaleObj null while code still
                // reads OK.
                result.finaleObj = JsonHelper.DeserializeToObject<EnterRoomResp>(result.data.ToString());
            }

            return result;
        }
    }
}
