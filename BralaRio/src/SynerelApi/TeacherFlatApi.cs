/*
 * Wraps the teacher client's calls to a remote HTTP JSON service and to its log, quality and
 * monitoring upload hosts. The endpoint methods build a URL from a base returned by
 * GetTeacherFlatUrl or a sibling URL method, then put together a query string or a serialized JSON
 * body. They send it through TeacherFlatSyncHttpRequest, or SyncHttpRequestGzip for compressed
 * uploads. Both helpers turn the raw reply into an HttpResponseResult via
 * GetHttpResonseResultFromJson, and on an invalid-cookie code they log in again through
 * SetTeacherFlatSession with Global.g_oLoginSessionData. That login rewrites the shared Global
 * user id, type, subject, token and user name. Most getters then deserialize the result's data
 * into a typed object stored in finaleObj, and set code to SYSTEM_ERROR when that parse yields
 * null.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using YxBase;
using YxBase.Log;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;

namespace BralaRio.SynerelApi
{
    //改接口的时候将老师流程和学生流程区分开，尽量避免更改GLOBAL  
    public class TeacherFlatApi
    {
        public static string GetTeacherFlatUrl()
        {
            // Built-in base used when reading the setting throws; a successful read replaces it
            // entirely.
            string strUrl = "http://teacher-api.example";
            try
            {
                // An exception from the settings read is swallowed by the catch below, so the
                // method itself does not throw for a bad configuration.
                strUrl = BralaRio.UtilityHelper.ConfigurationHelper.getSetting("SYNEREL_TEACHER_URL");  
            }
            catch
            {
                strUrl = "http://teacher-api.example";
            }

            if (Global.IsTestEnv())
            {
                strUrl = strUrl.Replace("http://", "http://test");
            }

            return strUrl;
        }

        public static string GetClientLogUploadUrl()
        {
            // Unlike GetTeacherFlatUrl, this read has no try block, so an exception from
            // getSetting reaches the caller. A null or empty value falls back to the built-in log
            // host.
            string strUrl = ConfigurationHelper.getSetting("LOG_UPLOAD_URL");
            if (string.IsNullOrEmpty(strUrl)) strUrl = @"http://rt-log.example";
            // Uses the same test prefix rule as GetTeacherFlatUrl; the setting, when given,
            // overrides the built-in host.
            if (Global.IsTestEnv())
            {
                strUrl = strUrl.Replace("http://", "http://test");
            }
            return strUrl;
        }

        public static string GetQosUploadUrl()
        {
            string strUrl = ConfigurationHelper.getSetting("QOS_UPLOAD_URL");
            if (string.IsNullOrEmpty(strUrl)) strUrl = @"https://rtc.example";
            if (Global.IsTestEnv())
            {
                strUrl = strUrl.Replace("https://", "https://test");
            }
            return strUrl;
        }

        //设置会话
        public static bool SetTeacherFlatSession(UserLoginSessionData sessiondata,ref LoginSessionResponseData responsedata)
        {
            // Logs in by posting the serialized session data to /v1/users/sessions with a
            // Device-Type header built from sessiondata.deviceType. A null sessiondata returns
            // false before any request and leaves responsedata as the caller passed it.
            if (sessiondata == null)
            {
                return false;
            }

            string url = string.Format("{0}/v1/users/sessions", GetTeacherFlatUrl());
            string data = JsonHelper.SerializeObject(sessiondata);
            List<KeyValue<string, string>> headers = new List<KeyValue<string, string>>();
            headers.Add(new KeyValue<string, string>("Device-Type", sessiondata.deviceType.ToString()));
            // Sends through BaseHttp.SyncPost directly instead of TeacherFlatSyncHttpRequest.
            // Going through that helper would let an invalid-cookie reply call this method again
            // from inside itself. There is also no retry here: one attempt decides the result.
            string syncPostRes = BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8", headers);
            HttpResponseResult responsejsonobj = GetHttpResonseResultFromJson(syncPostRes);
            // A null parse means an empty body or JSON that could not be read. The caller then
            // gets a fresh responsedata carrying SYSTEM_ERROR.
            if (responsejsonobj == null)
            {
                responsedata = new LoginSessionResponseData();
                responsedata.code = (int)ErrorCode.SYSTEM_ERROR;
                return false;
            }

            // The server's own error code is copied into a fresh responsedata, so callers can tell
            // a rejected login apart from a transport failure.
            if (responsejsonobj.CurrentErrorType != ErrorCode.SUCCESS)
            {
                responsedata = new LoginSessionResponseData();
                responsedata.code = (int)responsejsonobj.CurrentErrorType;
                return false;
            }

            try
            {
                // When the reply succeeds but has no data, the method still returns true. In that
                // case responsedata keeps the caller's object and the Global fields are left
                // unchanged.
                if (responsejsonobj.data != null)
                {
                    // If the deserializer returns null, responsedata becomes null and reading
                    // responsedata.id on the next line throws. The catch below handles that case
                    // and returns false.
                    responsedata = JsonHelper.DeserializeToObject<LoginSessionResponseData>(responsejsonobj.data.ToString());
                    // These Global fields are shared state read elsewhere. g_token in particular
                    // is sent as the Token or Authorization header by SyncHttpRequestGzip, so a
                    // later re-login changes the credentials of every following upload.
                    Global.g_userId = responsedata.id;
                    Global.g_type = responsedata.type;    //1教师资源 2直播课 替换了maxclass
                    Global.g_subject = responsedata.subject;
                    Global.g_token = responsedata.token;
                    Global.g_userName = responsedata.username;
                    Console.WriteLine(string.Format("登录返回：id={0},g_userName={1}", Global.g_userId, Global.g_userName));
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure while parsing or copying the reply is logged by message only and
                // reported as false. responsedata may already hold the parsed object at this
                // point.
                LogManager.WriteError(e.Message);
                return false;
            }
        }
        //1.1.3 获取教师基本信息
        public static HttpResponseResult GetBasicInfo()
        {
            // Fetches the teacher's basic info with an empty query string.
            string url = string.Format("{0}/v1/user-center/basic-info", GetTeacherFlatUrl());
            string data = "";
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url,data, HttpRequestType.Get);
            // The reply is parsed only when the request reported success. A failed request is
            // returned as it came back from TeacherFlatSyncHttpRequest, with finaleObj unset.
            if(responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if(!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // A parse that yields null turns the result's code into SYSTEM_ERROR, so the
                    // caller does not treat a successful reply as usable. Most getters below
                    // repeat this success, parse, SYSTEM_ERROR step.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<BasicInfo_Teacher>(responsejsonobj.data.ToString());
                    if(responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;         
        }
        //1.2.1 修改教师状态
        public static HttpResponseResult SetOnlineStatus(TeacherSelfOnlineStatus status)
        {
            string url = string.Format("{0}/v1/user-center/online-status", GetTeacherFlatUrl());
            // The enum value is cast to its integer and sent as onlineStatus in a JSON PUT body.
            OnlineStatusTeacher online = new OnlineStatusTeacher();
            online.onlineStatus = (int)status;
            string data = JsonHelper.SerializeObject(online);
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url,data, HttpRequestType.Put);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // The server echoes the status object back, and it is parsed into the same
                    // OnlineStatusTeacher type that was sent.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<OnlineStatusTeacher>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;         
        }
        //1.2.2 POST“嗨”通知
        public static HttpResponseResult PostHiData(SayHiData hidata)
        {
            // hidata is serialized as given with no null check. The raw result is returned with no
            // finaleObj set.
            string url = string.Format("{0}/v1/user-center/hi", GetTeacherFlatUrl());
            string data = JsonHelper.SerializeObject(hidata);
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
        }   
        //1.2.3 获取教师学生信息
        public static HttpResponseResult GetTeacherFollowerInfo()
        {
            // Returns the result without parsing, so the caller reads the follower data from
            // result.data itself.
            string url = string.Format("{0}/v1/user-center/follower-info",GetTeacherFlatUrl() );
            return TeacherFlatSyncHttpRequest(url,"", HttpRequestType.Get);
        }

        //1.2.5 获取BP配置
        public static BPConfig GetTeacherClientConfig()
        {
            // The device value is fixed to pc and written straight into the URL, so the data
            // argument stays empty.
            string url = string.Format("{0}/v1/config/client?device={1}", GetTeacherFlatUrl(),"pc");
            string data = "";
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url,data, HttpRequestType.Get);
            if(responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if(!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Uses DeserializeToObject rather than DeserializeJsonObj. There is also no
                    // SYSTEM_ERROR step, because only the object is returned, not the result.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeToObject<BPConfig>(responsejsonobj.data.ToString());
                }
            }
            // Returns null when the request failed or the data was empty, because finaleObj was
            // never assigned; casting a null object reference gives null.
            return (BPConfig)responsejsonobj.finaleObj;
        }

        //1.2.6 获取F-P服务器列表
        public static GetFPServerRes GetTeacherServer()
        {
            string url = string.Format("{0}/v1/config/fp-server-info", GetTeacherFlatUrl());
            string data = "";
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            // res is always returned, even on failure. The caller sees an error only as a null
            // server_list, since changes to responsejsonobj.code stay inside this method.
            GetFPServerRes res = new GetFPServerRes();
            if(responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if(!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // The null-conditional keeps server_list null when the list parse fails,
                    // rather than throwing on ToArray.
                    res.server_list = JsonHelper.DeserializeJsonToList<ServerList>(responsejsonobj.data.ToString())?.ToArray();
                    if(res.server_list == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                    else
                    {
                        responsejsonobj.finaleObj = res;
                    }
                }
            }
            return res;
        }
        //1.3.1 获取学生基本信息
        public static HttpResponseResult GetStuBasicInfo(string stuid)
        {
            // An empty or null student id skips the network. The caller gets a default-constructed
            // result whose code and data are not set here.
            if(string.IsNullOrEmpty(stuid))
            {
                return new HttpResponseResult();
            }

            // The student id goes into the path exactly as given.
            string url = string.Format("{0}/v1/students/{1}/basic-info", GetTeacherFlatUrl(), stuid);
            string data = "";
            return TeacherFlatSyncHttpRequest(url,data, HttpRequestType.Get);
        }

        //1.3.2 根据用户名转学生ID 或或者群ID
        public static HttpResponseResult GetUsernameConversion(string username)
        {
            string url = string.Format("{0}/v1/students/username-conversion", GetTeacherFlatUrl());
            UsernameInfoConversion info = new UsernameInfoConversion();
            info.username = username;
            // The username is sent in a JSON body; the reply is parsed back into the same
            // UsernameInfoConversion type.
            string data = JsonHelper.SerializeObject(info);
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url,data, HttpRequestType.PostJson);
            if(responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if(!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    info = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(responsejsonobj.data.ToString());
                    if(info == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                    else
                    {
                        // The parsed object is tagged as a student request, and the username is
                        // restored from the argument so the result always carries the name that
                        // was asked for.
                        info.requestType = UserType.student;
                        info.username = username;
                    }
                    // finaleObj is assigned even when the parse gave null. In that case the caller
                    // sees a null finaleObj together with SYSTEM_ERROR.
                    responsejsonobj.finaleObj = info;
                }
            }
            return responsejsonobj;
        }
        //1.4.1 获取课件列表
        public static HttpResponseResult GetCourseWaresList(int start,int limit,string stuname = "",string search = "")
        {
            string url = string.Format("{0}/v1/template-coursewares/my-coursewares/list", GetTeacherFlatUrl());
            string data = "";
            // A search term replaces paging. With search empty, start=0, limit=20 and stuname s1,
            // the query is start=0&limit=20&studentUsername=s1. With search abc it becomes
            // search=abc&studentUsername=s1, and start and limit are not sent at all.
            if(string.IsNullOrEmpty(search))
            {
                // Normalizes a null search to an empty string, so the searchstr stored on the
                // result below is never null.
                search = "";
                data = string.Format("start={0}&limit={1}", start, limit);
            }
            else
            {
                data = string.Format("search={0}", search);
            }
            if (!string.IsNullOrEmpty(stuname))
            {
                data += string.Format("&studentUsername={0}", stuname);
            }
                

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if(responsejsonobj == null)
            {
                responsejsonobj = new HttpResponseResult();
                responsejsonobj.code = (int)ErrorCode.SERVER_INTERNAL_ERROR;
            }
            else if(responsejsonobj.data != null && responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                CoursewarelistData cwlist = JsonHelper.DeserializeJsonObj<CoursewarelistData>(responsejsonobj.data.ToString());
                if(cwlist == null)
                {
                    responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                }
                else
                {
                    // The request parameters are copied onto the list object so that the result
                    // carries the filters and page that produced it.
                    cwlist.searchstr = search;
                    cwlist.start = start;
                    cwlist.limit = limit;
                    cwlist.studentUsername = stuname;
                    responsejsonobj.finaleObj = cwlist;
                }
                
            }

            return responsejsonobj ;
        }

        //1.4.3 获取个人课件详情
            //0：拍照模式课件 
            //content：
            //1：信息模式课件 
            //2：信息模式课件-试题列表
            //3：信息模式-课件页信息
            //4：信息模式-课件页-知识点 
            //5：信息模式-课件页-问题 
            //6：一起-热门课件列表
            //7：一起-课件详情

        public static HttpResponseResult GetCourseWareDetailById(string coursewareid, CourseWareContentType contenttype = CourseWareContentType.PIC)
        {
            if (string.IsNullOrEmpty(coursewareid))
            {
                return new HttpResponseResult();
            }

            string url = string.Format("{0}/v1/template-coursewares/my-coursewares/{1}", GetTeacherFlatUrl(),coursewareid);
            // The content type enum is sent as its integer; the default PIC is used when the
            // caller gives none.
            string data = string.Format("contentType={0}", (int)contenttype);

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url,data, HttpRequestType.Get);
            if(responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if(!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<CoursewareDetail>(responsejsonobj.data.ToString());
                    if(responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //1.4.4 获取教师一起课件列表
        public static HttpResponseResult GetOnlineCourseWaresList(int start, int limit, string stuname = "", string search = "")
        {
            string url = string.Format("{0}/v1/online-coursewares/list", GetTeacherFlatUrl());
            string data = "";
            // Same query rules as GetCourseWaresList, except that a non-empty search is sent as
            // coursewareName instead of search.
            if(string.IsNullOrEmpty(search))
            {
                search = "";
                data = string.Format("start={0}&limit={1}", start, limit);
            }
            else
            {
                data = string.Format("coursewareName={0}", search);
            }

            if (!string.IsNullOrEmpty(stuname))
            {
                data += string.Format("&studentUsername={0}", stuname);
            }
                

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj == null)
            {
                responsejsonobj = new HttpResponseResult();
                responsejsonobj.code = (int)ErrorCode.SERVER_INTERNAL_ERROR;
            }
            else if (responsejsonobj.data != null && responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                CoursewarelistData cwlist = JsonHelper.DeserializeJsonObj<CoursewarelistData>(responsejsonobj.data.ToString());
                if(cwlist == null)
                {
                    responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                }
                else
                {
                    // As in GetCourseWaresList, the list object records search, start, limit and
                    // student name alongside the parsed items.
                    cwlist.searchstr = search;
                    cwlist.start = start;
                    cwlist.limit = limit;
                    cwlist.studentUsername = stuname;
                    responsejsonobj.finaleObj = cwlist;
                }
                
            }
            return responsejsonobj;
        }

        //1.4.5 获取课件详情
        public static HttpResponseResult GetOnlineCourseWareDetailById(string coursewareid)
        {
            // An empty id returns a default result without a request.
            if (string.IsNullOrEmpty(coursewareid))
            {
                return new HttpResponseResult();
            }

            string url = string.Format("{0}/v1/online-coursewares/{1}", GetTeacherFlatUrl(), coursewareid);
         
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, "", HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Parsed into OnlineCoursewareDetail, a different type from the personal
                    // courseware detail above.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<OnlineCoursewareDetail>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }
        //1.5.1 获取课表
        public static HttpResponseResult GetTimetable(long start,long end)
        {
            // The timetable uses the v2 path; start and end are passed through unchanged as
            // startTime and endTime.
            string url = string.Format("{0}/v2/lessons/timetable", GetTeacherFlatUrl());
            string data = string.Format("startTime={0}&endTime={1}", start,end);
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url,data, HttpRequestType.Get);
            if(responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if(!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // The data is read as a list of TimeTableMeta, so finaleObj holds a list
                    // rather than a single object.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonToList<TimeTableMeta>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }
        //1.5.3 获取当前课次
        public static HttpResponseResult GetCurrentLesson(string stuusername, UserLoginSessionData sessiondata)
        {
            // Only the student username is checked and sent; an empty name returns a default
            // result without a request.
            if(string.IsNullOrEmpty(stuusername))
            {
                return new HttpResponseResult();
            }

            string url = string.Format("{0}/v1/lessons/current-lesson", GetTeacherFlatUrl());
            string data = string.Format("studentUsername={0}", stuusername);

            return TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            
        }
        //1.6.1 获取资源列表
        public static HttpResponseResult GetResouceList(ResourceType restype,bool isFavorite,int start,int limit,string search = "")
        {
            string url = string.Format("{0}/v1/resources/list",GetTeacherFlatUrl());
            string data = "";
            // Each optional filter adds its own trailing ampersand, and start and limit always
            // come last. For example, ResourceType.All, not favorite, no search, start 0 and limit
            // 10 give start=0&limit=10.
            if (restype != ResourceType.All)
            {
                data += string.Format("type={0}&",(int)restype);
            }
            if (isFavorite)
            {
                // bool.ToString gives True or False, so ToLower is needed to send true. A false
                // isFavorite is never sent; the parameter is left out instead.
                data += string.Format("isFavorite={0}&",isFavorite.ToString().ToLower());
            }
            if (!string.IsNullOrEmpty(search) )
            {
                data += string.Format("searchContent={0}&",search);
            }
            data += string.Format("start={0}&limit={1}", start, limit);

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url,data, HttpRequestType.Get);
            if (responsejsonobj == null)
            {
                responsejsonobj = new HttpResponseResult();
                responsejsonobj.code = (int)ErrorCode.SERVER_INTERNAL_ERROR;
                LogManager.WriteInfo(" GetResouceList获取资源列表失败...");
            }
            else if (responsejsonobj.data != null && responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                // The reply data is read as a plain list and wrapped here, together with the type,
                // favorite flag, search and paging that were requested.
                TeacherResourceListData teaReslist = new TeacherResourceListData();
                teaReslist.resoucelist = JsonHelper.DeserializeJsonToList<TeacherResource>(responsejsonobj.data.ToString());
                if(teaReslist.resoucelist == null )
                {
                    responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                }
                else
                {
                    teaReslist.searchstr = search;
                    teaReslist.start = start;
                    teaReslist.limit = limit;
                    teaReslist.type = restype;
                    teaReslist.isFavorite = isFavorite;
                    responsejsonobj.finaleObj = teaReslist;
                    LogManager.WriteInfo(" GetResouceList获取资源列表成功...");
                }
            }
            return responsejsonobj;
        }
        //1.6.4 编辑收藏状态
        public static HttpResponseResult EditFavoriteStatus(TeacherResource teaRes, bool isFavor)
        {
            // teaRes must be non-null, since its id goes into the path. The new state is sent as
            // the lowercase string true or false inside PostMetaObj.
            string url = string.Format("{0}/v1/resources/{1}/favorite-status",GetTeacherFlatUrl() ,teaRes.id);
            PostMetaObj pmo = new PostMetaObj(isFavor.ToString().ToLower());
            string data = JsonHelper.SerializeObject(pmo);
            return TeacherFlatSyncHttpRequest(url,data, HttpRequestType.Put);
        }

        //1.6.5 添加资源仓库通用资源
        public static HttpResponseResult AddBaseResource(SubmitResource subRes)
        {
            string url = string.Format("{0}/v1/resources/resource", GetTeacherFlatUrl());
            // The full SubmitResource is sent only when both grade and subject are positive. Each
            // branch below replaces it with a payload that leaves out the fields holding zero or
            // less.
            string data = JsonHelper.SerializeObject(subRes);
            //前端不知道年级或者科目暂时不会用到，根据不同的情况不传相关数据
            if (subRes.grade <=0 && subRes.subject > 0)
            {
                POST_MetaData_NoGrade pmd = new POST_MetaData_NoGrade(subRes.type,subRes.fileType,subRes.url,subRes.title,subRes.subject);
                data = JsonHelper.SerializeObject(pmd);
            }
            else if (subRes.grade > 0 && subRes.subject <= 0)
            {
                POST_MetaData_NoSubject pmd = new POST_MetaData_NoSubject(subRes.type,subRes.fileType,subRes.url,subRes.title,subRes.grade);
                data = JsonHelper.SerializeObject(pmd);
            }
            else if (subRes.grade <= 0 && subRes.subject <= 0 )
            {
                POST_MetaData_NoSubject_NoGrade pmd = new POST_MetaData_NoSubject_NoGrade(subRes.type,subRes.fileType,subRes.url,subRes.title);
                data = JsonHelper.SerializeObject(pmd);
            }
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
        }

        //1.6.6 查看资源详情 
        public static HttpResponseResult LookRepositories(string targetid)
        {
            // An empty target id returns a default result without a request.
            if (string.IsNullOrEmpty(targetid) )
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/resources/{1}",GetTeacherFlatUrl(), targetid);
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url,"", HttpRequestType.Get);
            if(responsejsonobj == null)
            {
                responsejsonobj = new HttpResponseResult();
                responsejsonobj.code = (int)ErrorCode.SERVER_INTERNAL_ERROR ;
            }
            // Non-success replies return at once. Success replies go on to parse, here without
            // first checking whether data is empty.
            if (responsejsonobj.CurrentErrorType != ErrorCode.SUCCESS)
            {
                return responsejsonobj;
            }
            responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<TeacherResource>(responsejsonobj.data.ToString());

            // The code is written explicitly on both paths, so a good parse ends as SUCCESS and a
            // null parse as SYSTEM_ERROR.
            if(responsejsonobj.finaleObj != null)
            {
                responsejsonobj.code = (int)ErrorCode.SUCCESS;
            }
            else
            {
                responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
            }
            return responsejsonobj;
        }

        //1.6.7 更新资源
        public static HttpResponseResult UpdateResourceRepositories(TeacherResource teaRes)
        {
            string url = string.Format("{0}/v1/resources/{1}", GetTeacherFlatUrl(),teaRes.id);
            // Only id, url, title, subject and grade go into the PUT body; other fields of teaRes
            // are not sent.
            PUT_MetaData pmd = new PUT_MetaData(teaRes.id,teaRes.url,teaRes.title,teaRes.subject,teaRes.grade);

            string data = JsonHelper.SerializeObject(pmd);
      
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.Put);
        }

        //1.6.8 删除资源仓库里的资源    
        public static HttpResponseResult DeleteRepositoriesResource(ResourceRepository teaRes)
        {
            // Removal is a PUT of the resource's status field, not an HTTP DELETE. The value sent
            // is whatever status the caller has set on teaRes.
            string url = string.Format("{0}/v1/resources/{1}/status", GetTeacherFlatUrl(),teaRes.id);
            DelteNetMeta_ResRepository pmd = new DelteNetMeta_ResRepository(teaRes.id,teaRes.status);
            string data = JsonHelper.SerializeObject(pmd);
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.Put);

        }
        //1.7.1 获取试听课详情
        public static HttpResponseResult GetFreeLessonDetail(string freelessonid)
        {
            if (string.IsNullOrEmpty(freelessonid))
            {
                return new HttpResponseResult();
            }

            // An empty free lesson id returns early; otherwise the raw result is returned for the
            // caller to read.
            string url = string.Format("{0}/v1/free-lessons/{1}",GetTeacherFlatUrl(), freelessonid);
            string data = "";
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.Get);
        }

        //1.7.2 提交课后报告
        public static HttpResponseResult PostFreeLessonReport(FreeLessonReport report,string freelessonid)
        {
            // Both the report and the lesson id are required; if either is missing, nothing is
            // sent.
            if(report == null || string.IsNullOrEmpty(freelessonid))
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/free-lessons/{1}/post-lesson-report",GetTeacherFlatUrl(), freelessonid);
            string data = JsonHelper.SerializeObject(report);
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
        }
       
        //1.8.1 获取课程课次详情
        public static HttpResponseResult GetCourseLessonDetail(string coursePlanId,string lessonId,bool withnextlesson = true)
        {
            if (string.IsNullOrEmpty(coursePlanId) || string.IsNullOrEmpty(lessonId))
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/course-plans/{1}/lessons/{2}",GetTeacherFlatUrl(), coursePlanId,lessonId);
            // withNextLesson is formatted with bool.ToString, so it is sent as True or False with
            // a capital letter, unlike isFavorite in GetResouceList.
            string data = string.Format("withNextLesson={0}", withnextlesson);
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.Get);
        }

        //1.8.2 提交课后报告
        public static HttpResponseResult PostCourseLessonReport(LessonReport report,string coursePlanId,string lessonId)
        {
            // All three arguments are required before the report is posted.
            if (string.IsNullOrEmpty(coursePlanId) || string.IsNullOrEmpty(lessonId) || report == null)
            {
                return new HttpResponseResult();
            }

            string url = string.Format("{0}/v1/course-plans/{1}/lessons/{2}/post-lesson-report",GetTeacherFlatUrl(), coursePlanId, lessonId);
            string data = JsonHelper.SerializeObject(report);
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
        }

        //1.9.0 上报错误信息 错误类型：1 没有接收到作业 2 没有显示某题型 3 没有显示知识点 4 作业节界传输错误 5 html是白屏 6 高亮没有出现 7 题目滑动出现大块空白 8 问题未排除 9语音讲解位置出错
        public static HttpResponseResult PostErrorReport(ErrorReportBody errorreport)
        {
            // The afdId inside the body also selects the playback path, so a missing afdId returns
            // a default result without a request.
            if(errorreport == null || string.IsNullOrEmpty(errorreport.afdId))
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/playbacks/{1}/error-report", GetTeacherFlatUrl(),errorreport.afdId);
            string data = JsonHelper.SerializeObject(errorreport);
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
        }

        //1.9.1 提交评价主观评价 POST
        public static HttpResponseResult PostFeedBack(FeedBack feedbackinfo)
        {
            if(feedbackinfo == null || string.IsNullOrEmpty(feedbackinfo.afdId))
            {
                return new HttpResponseResult();
            }
            // Same shape as PostErrorReport: afdId goes into the path, and the whole object is
            // serialized as the body.
            string url = string.Format("{0}/v1/playbacks/{1}/feedback", GetTeacherFlatUrl(),feedbackinfo.afdId);
            string data = JsonHelper.SerializeObject(feedbackinfo);
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
        }

        //1.9.2 提交评价客观评价 POST sessionID必填
        public static HttpResponseResult PostJudgeMent(Judgement judgementinfo)
        {
            if (judgementinfo == null || string.IsNullOrEmpty(judgementinfo.afdId))
            {
                return new HttpResponseResult();
            }
            // The whole Judgement object is posted to the playback's judgement endpoint.
            string url = string.Format("{0}/v1/playbacks/{1}/judgement", GetTeacherFlatUrl(),judgementinfo.afdId);
            string data = JsonHelper.SerializeObject(judgementinfo);
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
        }
        //1.9.3  提交使用过的课件 
        public static HttpResponseResult PostUsedWares(CwInfo cw)
        {
            if(cw == null || string.IsNullOrEmpty(cw.afdId))
            {
                return new HttpResponseResult();
            }
            // The whole CwInfo object is posted to the playback's courseware endpoint.
            string url = string.Format("{0}/v1/playbacks/{1}/coursewares", GetTeacherFlatUrl(),cw.afdId);
            string data = JsonHelper.SerializeObject(cw);
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
        }
        
        //1.9.4 POST网络图片和卷库图片
        public static HttpResponseResult PostUsedPic(UsedPictureInfo usedPic)
        {
            // afdId is required both for the path and for each payload built below.
            if(usedPic == null || string.IsNullOrEmpty(usedPic.afdId))
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/playbacks/{1}/used-picture",GetTeacherFlatUrl(), usedPic.afdId);

            HttpResponseResult responsejsonobj;
            // Each branch below replaces data with the payload for its picture source and makes
            // its own request.
            string data = "";
            //卷库图片
            if (usedPic.pictureFrom == 3)
            {
                PicInfo_Library_Full picInfo_lib = new PicInfo_Library_Full(usedPic.afdId,usedPic.pictureFrom,usedPic.sendTime,usedPic.id,usedPic.key,usedPic.type);
                data = JsonHelper.SerializeObject(picInfo_lib);
                responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson);
                if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                    {
                        // Every branch parses the reply into InfoModePicture and marks a null
                        // parse as SYSTEM_ERROR.
                        responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(responsejsonobj.data.ToString());
                        if (responsejsonobj.finaleObj == null)
                        {
                            responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                        }
                    }
                }
            }
            //素材库
            else if (usedPic.pictureFrom == 7)
            {
                PicInfo_Source_Full picInfo_source = new PicInfo_Source_Full(usedPic.afdId,usedPic.pictureFrom,usedPic.sendTime,usedPic.categoryName,usedPic.categoryKnowledgeName
                    ,usedPic.url);
                data = JsonHelper.SerializeObject(picInfo_source);
                responsejsonobj = TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
                if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                    {
                        responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(responsejsonobj.data.ToString());
                        if (responsejsonobj.finaleObj == null)
                        {
                            responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                        }
                    }
                }
            }
            //题库
            else if (usedPic.pictureFrom == 1)
            {
                PicInfo_Question_Full picInfo_source = new PicInfo_Question_Full(usedPic.afdId,usedPic.pictureFrom,usedPic.sendTime,usedPic.categoryId,usedPic.questionId);
                data = JsonHelper.SerializeObject(picInfo_source);
                responsejsonobj = TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
                if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                    {
                        responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(responsejsonobj.data.ToString());
                        if (responsejsonobj.finaleObj == null)
                        {
                            responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                        }
                    }
                }
            }
            //试卷库
            else
            {
                PicInfo_Paper_Full picInfo_source = new PicInfo_Paper_Full(usedPic.afdId,usedPic.pictureFrom,usedPic.sendTime,usedPic.questionId,usedPic.url,usedPic.paperId,usedPic.examId);
                data = JsonHelper.SerializeObject(picInfo_source);
                responsejsonobj = TeacherFlatSyncHttpRequest(url, data,HttpRequestType.PostJson);
                if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                    {
                        responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(responsejsonobj.data.ToString());
                        if (responsejsonobj.finaleObj == null)
                        {
                            responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                        }
                    }
                }
            }

            return responsejsonobj;
        }

        //1.9.6 更新拍照模式课件图片相关数据
        public static HttpResponseResult PatchCollectPicInfo(CollectPicInfo collPicInfo)
        {
            // A missing picture id returns a default result; the PATCH is sent only with an id.
            if (collPicInfo == null || string.IsNullOrEmpty(collPicInfo.picId))
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/session-resource/{1}/picture-info",GetTeacherFlatUrl(), collPicInfo.picId);
            // Sends the resolve start and end times together with the teacher's score.
            PatchMetaObj patchobj = new PatchMetaObj(collPicInfo.picId,collPicInfo.resolveStartTime,collPicInfo.resolveEndTime,collPicInfo.teacherGiveScore);
            string data = JsonHelper.SerializeObject(patchobj);
            return TeacherFlatSyncHttpRequest(url,data, HttpRequestType.Patch);
        }
        //1.9.7 更新拍照模式课件图片讲解时间
        public static HttpResponseResult PatchCollectTime(CollectPicInfo collPicInfo)
        {
            if (collPicInfo == null || string.IsNullOrEmpty(collPicInfo.picId))
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/session-resource/{1}/picture-info",GetTeacherFlatUrl(), collPicInfo.picId);
            // Same URL as PatchCollectPicInfo, but this payload type carries no score field, only
            // the two resolve times.
            PatchMetaObj_NoScore patchobj = new PatchMetaObj_NoScore(collPicInfo.picId,collPicInfo.resolveStartTime,collPicInfo.resolveEndTime);
            string data = JsonHelper.SerializeObject(patchobj);
            return TeacherFlatSyncHttpRequest(url, data,HttpRequestType.Patch);

        }

        //1.9.10 给票 POST行为用于标记当前session或seg的评价方向 方向为1且用户积分充足则流量消耗积分
        public static HttpResponseResult PostAFDSessionIdPraise(AFDSessionIdPraise sessionPraise)
        {
            // Only a null session id is rejected; an empty string is still sent. sessionPraise
            // itself must be non-null.
            if (sessionPraise.afdSessionId == null)
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/playbacks/{1}/praise",GetTeacherFlatUrl(), sessionPraise.afdSessionId);
            PraiseMetaTicket ptObj = new PraiseMetaTicket(sessionPraise.afdSessionId,sessionPraise.rewardType);
            string data = JsonHelper.SerializeObject(ptObj);
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Untyped Newtonsoft deserialization yields a JToken-based object, so callers
                    // must read finaleObj as dynamic JSON rather than as a typed class.
                    responsejsonobj.finaleObj = Newtonsoft.Json.JsonConvert.DeserializeObject(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //1.9.11 实时获取课程客观评价
        public static HttpResponseResult GetTeacherRecentJudgement(string sessionID)
        {
            // A null session id returns early; the id is then sent both in the path and as a
            // sessionId query value.
            if (sessionID == null)
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/playbacks/{1}/recent-judgement",GetTeacherFlatUrl(), sessionID);
            string data = string.Format("sessionId={0}", sessionID);
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<RecentJudgement>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }
        //1.10.0 获取ks配置
        public static HttpResponseResult GetKsConfig(string prekey = "")
        {
            string url = string.Format("{0}/v1/config/ks3/authorization/post-policy", GetTeacherFlatUrl());
            string data = "";
            // keyPrefix is sent only when prekey contains a slash. An argument of abc sends no
            // query; abc/def sends keyPrefix=abc/def.
            if (!string.IsNullOrEmpty(prekey))
            {
                // Without braces, this if controls only the next statement.
                if(prekey.Contains("/"))
                data = "keyPrefix="+prekey;
            }

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<KsConfig>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }
        //1.10.1 获取ks路径
        public static HttpResponseResult PostUrls(KsPostUrlsData postdata)
        {
            // Needs at least one key. Otherwise the result carries code 1001 and no request is
            // made.
            if(postdata == null || postdata.keys == null || postdata.keys.Count == 0)
            {
                return new HttpResponseResult(){code = 1001};
            }
            string url = string.Format("{0}/v1/config/ks3/authorization/urls", GetTeacherFlatUrl());
            string data = JsonHelper.SerializeObject(postdata);
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // The returned URLs are parsed into KsToUrlData.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<KsToUrlData>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //1.12.0 获取学习豆记录
        public static HttpResponseResult GetBeenRecords(int start = 0,int limit = 20)
        {
            string url = string.Format("{0}/v1/payments/study-beans/records", GetTeacherFlatUrl());
            // Paging defaults to the first 20 records when the caller gives no values.
            string data = string.Format("start={0}&limit={1}", start,limit);

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<BeanRecordData>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //1.13.0 获取联系人私聊列表
        public static HttpResponseResult GetContacts()
        {
            string url = string.Format("{0}/v1/messages/contacts", GetTeacherFlatUrl());
            string data = "";
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Contacts come back as a list of ContactStuInfo.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonToList<ContactStuInfo>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }
        //1.14.0 获取Gate服务器列表
        public static HttpResponseResult GetGateServeList()
        {
            string url = string.Format("{0}/v1/config/gates", GetTeacherFlatUrl());
            string data = "";
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Gate servers are parsed as a list of GateObj.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonToList<GateObj>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //获取服务器端地址
        public static HttpResponseResult TeacherGateVertify()
        {
            // Uses a fixed address instead of GetTeacherFlatUrl, so the test-environment switch
            // does not apply here. The reply is parsed the same way as in GetGateServeList.
            string url = string.Format("http://10.11.0.3:9234/user/auth");
            string data = "";
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonToList<GateObj>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //1.15.0 获取用户学号信息
        public static HttpResponseResult GetUserNameInfo(string username)
        {
            // The username appears in the path, and a JSON body with the same name is also passed
            // to the GET as data.
            string url = string.Format("{0}/v1/students/{1}/user-info", GetTeacherFlatUrl(), username);

            UsernameInfoConversion info = new UsernameInfoConversion();
            info.username = username;
            string data = JsonHelper.SerializeObject(info);

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    info = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(responsejsonobj.data.ToString());
                    if (info == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                    else
                    {
                        // As in GetUsernameConversion, the parsed info is tagged as a student and
                        // given back the requested username.
                        info.requestType = UserType.student;
                        info.username = username;
                    }
                    responsejsonobj.finaleObj = info;
                }
            }
            return responsejsonobj;
        }

    

        //15.0 获取联系人私聊列表(学校)
        //GET /v1/messages/contacts-rpc
        //参数名	必选	类型	说明
        //startTime	true	Long	起始时间
        //size	true	int	访问的消息列表的条\百数

        public static HttpResponseResult GetContactsTeacherRPC(long startTime, int size = 20)
        {
            string url = string.Format("{0}/v1/messages/contacts-rpc", GetTeacherFlatUrl());
            string data = "";
            // Both parameters are always sent; size defaults to 20.
            data += string.Format("startTime={0}&size={1}", startTime, size);
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonToList<ContactsStudentRPC>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }
        //16.0 获取联系人聊天历史记录（学校）
        //GET /messages/records-rpc/{username}
        //参数名	必选	类型	说明
        //username	true	String	访问的目标用户名
        //startTime	true	Long	访问记录的起始时间
        //order	true	String	prev表示以startTime开始向前搜索，next表示以startTime开始向后搜索
        //type	false	String	消息类型，如果此值设置将按此类型查询。视频24时制，不对
        public static HttpResponseResult GetRecordsRPC(string username, long startTime,int limit = 30, bool isprev = true)
        {
            string url = string.Format("{0}/v1/messages/records-rpc/{1}", GetTeacherFlatUrl(), username);
            string data = "";
            // isprev picks the search direction. startTime 1000, limit 30 and isprev true give
            // startTime=1000&limit=30&order=prev; isprev false gives order=next.
            if(isprev)
                data += string.Format("startTime={0}&limit={1}&order=prev", startTime, limit);
            else
                data += string.Format("startTime={0}&limit={1}&order=next", startTime, limit);

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Records are parsed as a list of ChatRecordsRPC.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonToList<ChatRecordsRPC>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }

            }
            return responsejsonobj;
        }
        //通用请求接口
        public static HttpResponseResult TeacherFlatSyncHttpRequest(string url, string data, HttpRequestType functype, int retrytime = 3)
        {
            bool bref = false;
            // This placeholder is always replaced inside the loop, which runs at least once. Since
            // a null parse is replaced too, the method never returns null.
            HttpResponseResult hresult = new HttpResponseResult();
            hresult.code = (int)ErrorCode.SERVER_INTERNAL_ERROR;
            hresult.data = "请求异常";
            // At most three attempts. An attempt ends the loop only when the reply parses and is
            // not an invalid-cookie code, so a parsed server error is not retried. Example:
            // attempt one gets an empty body, attempt two gets an invalid cookie and logs in
            // again, and attempt three succeeds and is returned.
            for (int i = 0; i < 3 && !bref; ++i)
            {
                string syncPostRes = "";
                // A request type with no case here, such as PostGzip, leaves the reply empty. It
                // then parses as null and is tried three times without any request being sent.
                switch (functype)
                {
                    case HttpRequestType.Get:
                        syncPostRes = BaseHttp.SyncGet(url, data);
                        break;
                    case HttpRequestType.PostJson:
                        syncPostRes = BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8");//解决访问上海日志服务器==》406 编码问题
                        break;
                    case HttpRequestType.Post:
                        // Plain Post passes an empty content type, so form-style strings such as
                        // the one in CheckTeacherClassroomAuth are sent without a JSON content
                        // type.
                        syncPostRes = BaseHttp.SyncPost(url, data, "");
                        break;                 
                    case HttpRequestType.Put:
                        // Put, Patch and Delete all send the data as JSON with a UTF-8 content
                        // type.
                        syncPostRes = BaseHttp.SyncPut(url, data, "application/json;charset=UTF-8");
                        break;
                    case HttpRequestType.Patch:
                        syncPostRes = BaseHttp.syncPatch(url, data, "application/json;charset=UTF-8");
                        break;
                    case HttpRequestType.Delete:
                        syncPostRes = BaseHttp.SyncDelete(url, data, "application/json;charset=UTF-8");
                        break;
                }

                hresult = GetHttpResonseResultFromJson(syncPostRes);
                // An empty or unreadable reply becomes SERVER_INTERNAL_ERROR and leaves bref
                // false, so the next pass repeats the request.
                if (hresult == null)
                {
                    hresult = new HttpResponseResult();
                    hresult.code = (int)ErrorCode.SERVER_INTERNAL_ERROR;
                    hresult.data = "请求异常";
                }
                else if (hresult.CurrentErrorType == ErrorCode.INVALID_COOKIE)
                {
                    //重新登陆
                    LoginSessionResponseData logindata = new LoginSessionResponseData();
                    // The login result is thrown away; only its side effect on the Global fields
                    // matters for the next attempt. If Global.g_oLoginSessionData is null, the
                    // login returns false without a request. If the third attempt still reports an
                    // invalid cookie, that result is returned.
                    SetTeacherFlatSession(Global.g_oLoginSessionData, ref logindata);
                }
                else
                {
                    bref = true;
                }              
            }

            // Successful calls log only the URL and request data; failures also log the response
            // text.
            if(hresult.CurrentErrorType == ErrorCode.SUCCESS)
            {
                LogManager.WriteInfo(string.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1}", url, data));
            }
            else
            {
                LogManager.WriteInfo(string.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1},repsonse = {2}", url, data,hresult.ToString()));
            }
            return hresult;
        }

        //GZIP通用请求接口
        public static HttpResponseResult SyncHttpRequestGzip(string url, string data, HttpRequestType functype, Dictionary<string, string> header = null)
        {
            HttpResponseResult hresult = new HttpResponseResult();
            hresult.code = (int)ErrorCode.SERVER_INTERNAL_ERROR;
            hresult.data = "请求异常";
            string originaljson = "";
            string syncPostRes = "";
            // A single attempt with no retry loop. PostGzip sends the token in a Token header and
            // PostQosZip in an Authorization header. Any header passed by the caller is replaced
            // in both cases, and other request types send nothing and fall through to the
            // empty-reply path.
            switch (functype)
            {
                case HttpRequestType.PostGzip:
                    header = new Dictionary<string, string>();
                    header.Add("Content-Encoding", "gzip");
                    header.Add("Token", Global.g_token);
                    syncPostRes = BaseHttp.SyncPostGzip(url, data, "application/json;charset=UTF-8",header);
                    break;
                case HttpRequestType.PostQosZip:
                    header = new Dictionary<string, string>();
                    header.Add("Content-Encoding", "gzip");
                    header.Add("Authorization", Global.g_token);
                    syncPostRes = BaseHttp.SyncPostGzip(url, data, "application/json;charset=UTF-8", header);
                    break;
                 default:
                    break;
            }

            originaljson = syncPostRes;
            // A null parse is replaced with SERVER_INTERNAL_ERROR, so the check below always has a
            // result to read.
            hresult = GetHttpResonseResultFromJson(syncPostRes);
            if (hresult == null)
            {
                hresult = new HttpResponseResult();
                hresult.code = (int)ErrorCode.SERVER_INTERNAL_ERROR;
                hresult.data = "请求异常";
            }

            // An invalid cookie triggers a fresh login, but the upload is not sent again. The
            // caller receives the invalid-cookie result and must resend if needed.
            if (hresult.CurrentErrorType == ErrorCode.INVALID_COOKIE)
            {
                //重新登陆
                LoginSessionResponseData logindata = new LoginSessionResponseData();
                SetTeacherFlatSession(Global.g_oLoginSessionData, ref logindata);
            }
            LogManager.WriteInfo(string.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1}\r\nhresult={2}r\n originaljson = ", url, data,hresult.ToString(),originaljson));
     
            return hresult;
        }


        /// <summary>
        /// Returns null for a null or empty string, for a null deserialization, and for any
        /// exception, which is logged by message. Callers only need to check for null; nothing is
        /// thrown.
        /// </summary>
        public static HttpResponseResult GetHttpResonseResultFromJson(string jsondata)
        {
            if (string.IsNullOrEmpty(jsondata))
            {
                return null;
            }
            try
            {
                HttpResponseResult responsedata = JsonHelper.DeserializeToObject<HttpResponseResult>(jsondata);
                if (responsedata == null)
                {
                    return null;
                }
                else
                {
                    return responsedata;
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError(e.Message);
                return null;
            }
        }
        
        //17.0 获取题库随机题目
        //GET /authentication/random-testing-questions
        public static HttpResponseResult GetRandomTestingQuestions(GetRandomTestQuestion radomQuestion)
        {
            string url = string.Format("{0}/v1/authentication/random-testing-questions", GetTeacherFlatUrl());
            // radomQuestion must be non-null; only its questionsNum is sent.
            string data = string.Format("questionsNum={0}", radomQuestion.questionsNum);

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<GetRandomTestQuestionResult>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //18.0 提交测试题目状态
        //POST /authentication/testing-questions-status
        public static HttpResponseResult PostTestingQuestionStatus(PostQuestionStatus postQueStatus)
        {
            string url = string.Format("{0}/v1/authentication/testing-questions-status", GetTeacherFlatUrl());
            string data = JsonHelper.SerializeObject(postQueStatus);
            // The serialized status is printed to the console before it is posted.
            Console.WriteLine(string.Format("data:{0}", data));
            return TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson);
        }
        //19.0 获取认证记录
        //GET /authentication/testing-records
        public static HttpResponseResult GetTestingRecord()
        {
            string url = string.Format("{0}/v1/authentication/testing-records", GetTeacherFlatUrl());
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, "", HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Parsed into GetTestQuestionRecord.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<GetTestQuestionRecord>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }
        //15.0 获取当前阶段认证状态
        public static HttpResponseResult GetTeacherVertifyStatus()
        {
            string url = string.Format("{0}/v1/authentication/section-status", GetTeacherFlatUrl());
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, "", HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Parsed into GetTeacherVertifyStatusData.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<GetTeacherVertifyStatusData>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }
        //课程学生历史课程列表
        //GET /v1/lessons/historical-lessons
        public static HttpResponseResult GetStuCourseList(GetHistoryCourseDataRequestParam getCourseParam)
        {
            string url = string.Format("{0}/v1/lessons/historical-lessons",GetTeacherFlatUrl() );
            string data = "";
            // With a null parameter object, the query stays empty.
            if (getCourseParam != null)
            {
                data = getCourseParam.GetHistoryCourseParamStr;
            }
          

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if(responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // The reply holds a total and a lessons list. Both are copied into the
                    // caller's getCourseParam, which is changed in place and then returned as
                    // finaleObj.
                    RootHistoryCourseObj getrootobjs = Newtonsoft.Json.JsonConvert.DeserializeObject<RootHistoryCourseObj>(responsejsonobj.data.ToString());
                    // getCourseParam must be non-null here, because total is written to it.
                    getCourseParam.total = getrootobjs.total;
                    for (int i = 0; getrootobjs.lessons != null && i < getrootobjs.lessons.Count;i++ )
                    {
                        HistoryCourseLessons gethistoryobj = new HistoryCourseLessons();
                        gethistoryobj.lessonType = getrootobjs.lessons[i].lessonType;
                       
                        // Lesson ids are copied only for known types. Free and fixed lessons get
                        // lessonId; course lessons also get coursePlanId; any other type keeps the
                        // defaults of a new HistoryCourseLessons.
                        if (gethistoryobj.lessonType == (int)LessonType.freelesson || gethistoryobj.lessonType == (int)LessonType.fixedlesson)
                        {
                            gethistoryobj.lessonId = getrootobjs.lessons[i].lessonId;
                        }
                        if (gethistoryobj.lessonType == (int)LessonType.courselesson )
                        {
                            gethistoryobj.lessonId = getrootobjs.lessons[i].lessonId;
                            gethistoryobj.coursePlanId = getrootobjs.lessons[i].coursePlanId;
                        }

                        gethistoryobj.lessonName = getrootobjs.lessons[i].lessonName;
                        gethistoryobj.startTime = getrootobjs.lessons[i].startTime;
                        gethistoryobj.endTime = getrootobjs.lessons[i].endTime;
                        gethistoryobj.duration = getrootobjs.lessons[i].duration;
                        gethistoryobj.isPostLessonReportReady = getrootobjs.lessons[i].isPostLessonReportReady;
                        gethistoryobj.studentJudgementScore = getrootobjs.lessons[i].studentJudgementScore;
                        gethistoryobj.studentJudgementComment = getrootobjs.lessons[i].studentJudgementComment;
                        gethistoryobj.teacherComment = getrootobjs.lessons[i].teacherComment;
                        gethistoryobj.realPeriods = getrootobjs.lessons[i].realPeriods;
                        gethistoryobj.hadJournal = getrootobjs.lessons[i].hadJournal;
                        gethistoryobj.studentId = getrootobjs.lessons[i].studentId;
                        gethistoryobj.studentName = getrootobjs.lessons[i].studentName;
                        gethistoryobj.avatar = getrootobjs.lessons[i].avatar;
                        gethistoryobj.isPlaybackReady = getrootobjs.lessons[i].isPlaybackReady;
                        gethistoryobj.isFdReportReady = getrootobjs.lessons[i].isFdReportReady;
                        
                        // New lessons are appended to any list already on getCourseParam. Reusing
                        // the same object for a second page therefore adds to the earlier lessons
                        // instead of replacing them.
                        if (getCourseParam.lessons == null)
                        {
                            getCourseParam.lessons = new List<HistoryCourseLessons>();
                        }
                        getCourseParam.lessons.Add(gethistoryobj);
                    }

                    // A missing lessons array counts as SYSTEM_ERROR. An empty array succeeds, and
                    // getCourseParam.lessons may then stay null if it was null before.
                    if (getrootobjs.lessons == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                    else
                    {                     
                        responsejsonobj.finaleObj = getCourseParam;
                    }
                }
            }
            return responsejsonobj;
        }

        //获取知识点变更表
        //GET /v1/courses/{courseId}/knowledge-progresses/{key}
        public static HttpResponseResult GetKnowledgeChange(KnowledgeChange knowledgeChange)
        {
            string url = string.Format("{0/v1/courses/{courseId}/knowledge-progresses/{key}",GetTeacherFlatUrl() );
            string data = "";

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<KnowledgeChangeResponseData>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //课程ID，一对一教师和学生获取连个人的one to one 课程ID
        //GET /v1/courses/id
        public static HttpResponseResult GetCourseIdBetweenTeaWithStu(HistoryCourseLessons lessondata)
        {
            string url = string.Format("{0}/v1/courses/id", GetTeacherFlatUrl() );
            // The course id is looked up by the student id taken from the lesson; lessondata must
            // be non-null.
            string data = string.Format("studentId={0}", lessondata.studentId);

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Parsed with Newtonsoft directly into CourseID.
                    responsejsonobj.finaleObj = Newtonsoft.Json.JsonConvert.DeserializeObject<CourseID>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //列表知识点信息
        //GET /v1/courses/{courseId}/knowledge-progresses/list
        public static HttpResponseResult GetKnowledgeTableList(string courseid)
        {
            // The course id goes into the path; nothing is sent as query data.
            string url = string.Format("{0}/v1/courses/{1}/knowledge-progresses/list", GetTeacherFlatUrl(), courseid);
            string data = string.Format("");
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // The knowledge points come back as a list of KnowledgePointListInfo.
                    responsejsonobj.finaleObj = Newtonsoft.Json.JsonConvert.DeserializeObject<List<KnowledgePointListInfo>>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //POST /v1/courses/{courseId}/knowledge-progress
        public static HttpResponseResult PostAddKonwledge(string strCourseId, AddKonwledgePoint knowledge)
        {
            // The knowledge point is posted as JSON under the given course.
            string url = string.Format("{0}/v1/courses/{1}/knowledge-progress", GetTeacherFlatUrl(), strCourseId);
            string data = JsonHelper.SerializeObject(knowledge);

            return TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson);
        }
        //DELETE /v1/courses/{courseId}/knowledge-progresses/{key}
        public static HttpResponseResult DeleteKnowledge(string courseid, string key)
        {
            // Sends an HTTP DELETE with an empty JSON body for one key under the course.
            string url = string.Format("{0}/v1/courses/{1}/knowledge-progresses/{2}", GetTeacherFlatUrl(), courseid, key);
            string data = "";
            return TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Delete);
        }
        //DELETE /v1/courses/knowledge-progresses/{key}
        public static HttpResponseResult EditKnowledgeProgress(string courseid, string lessonid, string key)
        {
            // Also an HTTP DELETE, but scoped to one lesson of the course through the lesson id in
            // the path.
            string url = string.Format("{0}/v1/courses/{1}/lessons/{2}/knowledge-progresses/{3}", GetTeacherFlatUrl(), courseid, lessonid, key);
            string data = "";
            return TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Delete);
        }

        //获取上课日志数据
        //GET /v1/formal-lessons/{lessonId}/lesson-journal
        public static HttpResponseResult GetSomeOneLessonJournalData(string lessonId)
        {
            // The lesson id is sent both in the path and as a lessonId query value.
            string url = string.Format("{0}/v1/formal-lessons/{1}/lesson-journal", GetTeacherFlatUrl(), lessonId);
            string data = string.Format("lessonId={0}", lessonId);

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = Newtonsoft.Json.JsonConvert.DeserializeObject<GetSomeOneLessonJournal>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

        //获取正式课课程详情
        //GET /v1/formal-lessons/{lessonId}
        public static HttpResponseResult GetLessonDetail(HistoryCourseLessons lessonInfo)
        {
            // Uses only lessonId from the lesson info, in both the path and the query.
            string url = string.Format("{0}/v1/formal-lessons/{1}", GetTeacherFlatUrl(), lessonInfo.lessonId);
            string data = string.Format("lessonId={0}", lessonInfo.lessonId);

            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = Newtonsoft.Json.JsonConvert.DeserializeObject<LessonDetail>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }



        //提交上课日志和课后报告
        //POST /v1/formal-lessons/{lessonId}/lesson-journal
        public static HttpResponseResult PostLessonJournal(HistoryCourseLessons lessonInfoData, GetSomeOneLessonJournal postLessonJournal)
        {
            string url = string.Format("{0}/v1/formal-lessons/{1}/lesson-journal", GetTeacherFlatUrl(), lessonInfoData.lessonId);
            // This string only feeds the console trace below, where it stands in for
            // stageEvaluation. The request body is data1, the full serialized journal.
            // stageEvaluation must be non-null.
            string data = string.Format("content={0},result={1},analysis={2}", postLessonJournal.stageEvaluation.content,
                postLessonJournal.stageEvaluation.result, postLessonJournal.stageEvaluation.analysis);
            string data1 = JsonHelper.SerializeObject(postLessonJournal);
            Console.WriteLine(string.Format("attend={0},networkCondition={1},concentration={2},reaction={3},homework={4},"
                + "homeworkAccuracyPercentage={5},annotation={6},stageEvaluation={7},positiveDegree={8},comprehensionAcceptance={9},"
                + "suggestion={10}", postLessonJournal.attend, postLessonJournal.networkCondition, postLessonJournal.concentration, postLessonJournal.reaction,
                postLessonJournal.homework, postLessonJournal.homeworkAccuracyPercentage, postLessonJournal.annotation, data, postLessonJournal.positiveDegree, postLessonJournal.comprehensionAcceptance, postLessonJournal.suggestion));
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data1, HttpRequestType.PostJson, 3);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Untyped deserialization; any non-null reply counts as success.
                    responsejsonobj.finaleObj = Newtonsoft.Json.JsonConvert.DeserializeObject(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                    else
                    {
                        Console.WriteLine(string.Format("提交上课日志和课后报告成功！"));
                    }
                }
            }
            return responsejsonobj;
        }

        //获取某节课用过的题目信息
        //GET /session-resource/used-questions
        
        public static HttpResponseResult GetLessonUsedQuestionsInfo(string lessonId)
        {
            // The lesson id is placed directly in the URL's query string, so data stays empty.
            string url = string.Format("{0}/v1/session-resource/used-questions?lessonId={1}", GetTeacherFlatUrl(),lessonId);
            string data = "";
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if(responsejsonobj.CurrentErrorType  == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    responsejsonobj.finaleObj = JsonHelper.DeserializeJsonObj<GetLessonUsedQuestions>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
                
            }
            return responsejsonobj;     

        }

        /// <summary>
        /// The base is not read from settings. It is chosen only by whether the test environment is
        /// active, which selects a separate test host.
        /// </summary>
        public static string GetMonitoringPlatformUrl()
        {
            string strUrl = @"http://scanassist.example";
            if (Global.IsTestEnv())
            {
                strUrl = @"http://192.168.1.200:8001";
            }
            else
            {
                strUrl = @"http://scanassist.example";
            }
            return strUrl;
        }
        ////日志信息提交
        public static HttpResponseResult PostUserLogInfo(UserLogInfoZip userloginfo)
        {
            //获取URL
            string url = string.Format("{0}/fudao/logUrlInfo", GetMonitoringPlatformUrl());
            //生成 请求json
            string data = JsonHelper.SerializeObject(userloginfo);
            // Goes through the shared request helper, so an invalid-cookie reply triggers the same
            // re-login and retry as the main API.
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                LogManager.WriteInfo("日志信息POST成功...");
                Console.WriteLine(string.Format("日志信息POST成功...")); 
            }
            else
            {
                // Any failure code is replaced with SYSTEM_ERROR, so the server's specific code
                // does not reach the caller.
                responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;

                LogManager.WriteInfo("日志信息POST失败...");
            }

            return responsejsonobj;
        }
       
        //系统信息上报
        public static HttpResponseResult PostSystemInfoReportInfo(SystemInfoReport sysInfoRep)
        {
            //获取URL
            string url = string.Format("{0}/fudao/systemInfo", GetMonitoringPlatformUrl());
            //生成 请求json
            string data = JsonHelper.SerializeObject(sysInfoRep);
            // Unlike PostUserLogInfo, a failed report keeps the code returned by the request.
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                LogManager.WriteInfo("系统信息上报成功...");
                Console.WriteLine(string.Format("系统信息上报POST成功...."));   
            }
            else
            {
                LogManager.WriteInfo("系统信息上报POST失败....");
            }

            return responsejsonobj;
        }
        //获取预约上课配置
        public static HttpResponseResult GetSubcribeConfig()
        {
            string url = string.Format("{0}/v1/config/appointment-lesson", GetTeacherFlatUrl());
            string data = "";
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data,HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if(!string.IsNullOrEmpty(responsejsonobj.data.ToString()))
                {
                    // Parsed with DeserializeToObject into TeaEnterClassConfig.
                    responsejsonobj.finaleObj = JsonHelper.DeserializeToObject<TeaEnterClassConfig>(responsejsonobj.data.ToString());
                    if (responsejsonobj.finaleObj == null)
                    {
                        responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                    }
                }
            }
            return responsejsonobj;
        }

       

        //离开课堂
        public static HttpResponseResult DeleteClassroom(string token)
        {
            // Leaving sends the classroom token as a query value on an HTTP DELETE.
            string url = string.Format("{0}/v1/classroom?token={1}", GetTeacherFlatUrl(),token);
            string data = "";
            return TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Delete, 3);
        }
        //教师获取进入课堂token
        public static HttpResponseResult GetClassroomToken(string stuId,long startTime)
        {
            // Student id and start time go straight into the URL; data stays empty.
            string url = string.Format("{0}/v1/classroom/token?studentId={1}&startTime={2}",GetTeacherFlatUrl(),stuId,startTime);
            string data = "";
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(responsejsonobj.data.ToString()))
            {
                Console.WriteLine("教师端，获取进入课堂token成功");
                // The token response is parsed into EnterRoomResp without a SYSTEM_ERROR step, so
                // a null parse still leaves a success code.
                responsejsonobj.finaleObj = JsonHelper.DeserializeToObject<EnterRoomResp>(responsejsonobj.data.ToString());
            }
            return responsejsonobj;
        }
        //教师课堂鉴权
        public static HttpResponseResult CheckTeacherClassroomAuth(string studentId, long startTime)
        {
            string url = string.Format("{0}/v1/classroom/check",GetTeacherFlatUrl() );
            string data = string.Format("studentId={0}&startTime={1}",studentId,startTime);
            // Sent as a plain Post, so studentId and startTime go as a form-style string with no
            // JSON content type.
            return TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Post);
        }

        public static FreeClassBalance GetStuFreeClassBalance(string studentId)
        {
            string url = string.Format("{0}/v1/students/{1}/free-periods",GetTeacherFlatUrl(),studentId);
            string data = "";
            HttpResponseResult responsejsonobj = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Get);
            // Parses only on success with non-empty data; in every other case finaleObj stays
            // unset.
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(responsejsonobj.data.ToString()))
            {
                responsejsonobj.finaleObj = JsonHelper.DeserializeToObject<FreeClassBalance>(responsejsonobj.data.ToString());
            }
            // Returns the parsed balance, or null if the request failed, the data was empty or the
            // parse gave null.
            if (responsejsonobj.finaleObj != null)
            {
                return (FreeClassBalance)responsejsonobj.finaleObj;
            }
            return null;
        }

        //统一打点日志
        public static HttpResponseResult PostStaticsLogInfo(BaseLogInfo metadata, bool bPatch = false)
        {
            //获取URL
            string url = string.Format("{0}/upload", GetClientLogUploadUrl());
            // bPatch switches the path from upload to fetch_upload on the same log host.
            if (bPatch)
            {
                url = string.Format("{0}/fetch_upload", GetClientLogUploadUrl());
            }

            //生成 请求json
            string data = JsonHelper.SerializeObject(metadata);
            // Goes through the gzip helper with a Token header and a single attempt.
            HttpResponseResult responsejsonobj = SyncHttpRequestGzip(url, data, HttpRequestType.PostGzip);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                YxLogger.Info(string.Format("【日志信息POST】成功...是否无限制上传:{0}",bPatch));
            }
            else
            {
                // Any failure is reported as SYSTEM_ERROR regardless of what the server returned.
                responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;
                YxLogger.Info(string.Format("【日志信息POST】失败...是否无限制上传:{0}",bPatch));
            }
            return responsejsonobj;
        }

        //课堂质量数据
        public static HttpResponseResult PostQosData(List<object> metadata)
        {
            //获取URL
            string url = string.Format("{0}/qos", GetQosUploadUrl());
            //生成 请求json
            string data = JsonHelper.SerializeObject(metadata);
            // Quality data uses the Authorization header variant of the gzip upload and is sent
            // once, with no retry.
            HttpResponseResult responsejsonobj = SyncHttpRequestGzip(url, data, HttpRequestType.PostQosZip);
            if (responsejsonobj.CurrentErrorType == ErrorCode.SUCCESS)
            {
                LogManager.WriteInfo("课堂质量管理信息POST成功...");
                Console.WriteLine(string.Format("【课堂质量管理信息POST】成功..."));
            }
            else
            {
                // Failure codes are replaced with SYSTEM_ERROR, as in the log uploads.
                responsejsonobj.code = (int)ErrorCode.SYSTEM_ERROR;

                LogManager.WriteInfo("课堂质量管理信息POST失败...");
                Console.WriteLine(string.Format("【课堂质量管理信息POST】失败..."));
            }
            return responsejsonobj;
        }

    }
}
