/*
 * Fetches a resource list from a remote API and turns the different response shapes into one flat
 * list of display items. GetResouce sends a synchronous GET with a filter chosen by mode. It
 * returns an object whose list is never null and whose mode is set. GetResourceRes may carry
 * platform resources, teacher resources or courseware. Its paging properties prefer teacher data
 * over courseware, and resItemDataList picks its source by mode and by which data is present.
 */
using System;
using System.Collections.Generic;
using BralaRio.SynerelApi;

namespace BralaRio.UtilityHelper
{
    public class ResouceBll
    {


        /// <summary>
        /// Base URL, built once from the shared prefix.
        /// </summary>
        public static string ResourceApiHost = Constants.BP_URL_PREFIX + "resource/get_list";

        /// <summary>
        /// 获取资源
        /// </summary>
        /// <param name="resmode"></param>
        public static GetResourceRes GetResouce(ResouceMode resmode)
        {
            GetResourceRes ret = null;
            // Template filled with the base URL and a filter value; the other query values are
            // fixed.
            string apiurl = "{0}?filter={1}&version=8.3.3&return_type=json&from=client";

            switch (resmode)
            {
                case ResouceMode.File:
                    apiurl = string.Format(apiurl, ResourceApiHost, "doc");
                    break;
                case ResouceMode.Image:
                    apiurl = string.Format(apiurl, ResourceApiHost, "Image");
                    break;
                case ResouceMode.Mark:
                    apiurl = string.Format(apiurl, ResourceApiHost, "mark");
                    break;

            }

            string postbackstr = BaseHttp.SyncGet(apiurl, "");



            // A failed parse or a missing list is replaced with empty objects, so callers can read
            // ret.list without a null check.
            ret = JsonHelper.DeserializeJsonObj<GetResourceRes>(postbackstr);
            if (ret == null)
            {
                ret = new GetResourceRes();
                ret.list = new List<Resource>();
            }
            if (ret.list == null)
            {
                ret.list = new List<Resource>();
            }

            // The mode is set locally rather than read from the response, so resItemDataList can
            // branch on it.
            ret.mode = resmode;
            return ret;
        }
    }

    //资源子对象
    public class ResItemData
    {
        //主类型
        public ResouceMode resMode;

        /// <summary>
        /// Set only for items built from teacher resources.
        /// </summary>
        public ResourceType resType;
        //真正数据
        public Object realResObj;
        // 快照URL
        public string shortcutUrl;
        //名称
        public string title;
        //科目
        public BralaRio.SynerelApi.Subject eSubject;
        /// <summary>
        /// Display text for the subject; eSubject is left unset for items built from platform
        /// resources.
        /// </summary>
        public string subjectStr;

        //年级
        public string gradeStr;
        //创建时间
        public string createTimeStr;
    }

    public class GetResourceRes
    {
        public int res;
        public int count;
        public int total;
        public List<Resource> list; // 平台资源
        public ResouceMode mode;
        public string infoAdditon;
        public TeacherResourceListData teacherResouceData;//老师资源
        public CoursewarelistData courseWarelistData;//课件资源

        /// <summary>
        /// True when the last fetched page held fewer items than its limit, meaning no more pages
        /// remain. Teacher data is checked first; courseware is checked only when teacher data or
        /// its list is null.
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                if (teacherResouceData != null && teacherResouceData.resoucelist != null)
                {
                    if (teacherResouceData.resoucelist.Count < teacherResouceData.limit)
                        return true;
                }
                else if (courseWarelistData != null && courseWarelistData.coursewares != null)
                {
                    if (courseWarelistData.coursewares.Count < courseWarelistData.limit)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Paging start, taken from teacher data if present, otherwise from courseware, otherwise
        /// 0.
        /// </summary>
        public int Start
        {
            get
            {
                if (teacherResouceData != null)
                {
                    return teacherResouceData.start;
                }
                else if (courseWarelistData != null)
                {
                    return courseWarelistData.start;
                }
                return 0;
            }
        }

        /// <summary>
        /// Search text, taken from teacher data if present, otherwise from courseware, otherwise an
        /// empty string.
        /// </summary>
        public string SearchStr
        {
            get
            {
                if (teacherResouceData != null)
                {
                    return teacherResouceData.searchstr;
                }
                else if (courseWarelistData != null)
                {
                    return courseWarelistData.searchstr;
                }
                return "";
            }
        }

        /// <summary>
        /// Builds a new list on every read, so each read repeats the mapping. PPT and CertainPPT
        /// modes map coursewares. Other modes map teacher resources when that list exists, and
        /// otherwise the platform list.
        /// </summary>
        public List<ResItemData> resItemDataList
        {
            get
            {
                List<ResItemData> ret = new List<ResItemData>();
                if (this.mode == ResouceMode.PPT || ResouceMode.CertainPPT == this.mode)
                {
                    if (courseWarelistData != null && courseWarelistData.coursewares != null && courseWarelistData.coursewares.Count > 0)
                    {
                        foreach (Courseware crs in courseWarelistData.coursewares)
                        {
                            ResItemData tmpitem = new ResItemData();
                            tmpitem.resMode = this.mode;
                            tmpitem.realResObj = crs;
                            tmpitem.gradeStr = crs.GradeStr;
                            tmpitem.shortcutUrl = "";
                            tmpitem.eSubject = crs.eSubject;
                            tmpitem.subjectStr = crs.SubjectDescription;
                            tmpitem.title = crs.name;
                            // Courseware and teacher items format their modification time as
                            // yyyy-MM-dd HH:mm:ss, while platform items copy create_time as
                            // received.
                            tmpitem.createTimeStr = crs.LastModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                            ret.Add(tmpitem);
                        }
                    }
                }
                else
                {
                    if (teacherResouceData != null && teacherResouceData.resoucelist != null)
                    {
                        foreach (TeacherResource item in teacherResouceData.resoucelist)
                        {
                            ResItemData tmpitem = new ResItemData();
                            tmpitem.resType = item.ResType;
                            tmpitem.resMode = this.mode;
                            tmpitem.realResObj = item;
                            tmpitem.gradeStr = item.GradeStr;
                            // Only platform items carry a snapshot URL; the other sources leave it
                            // empty.
                            tmpitem.shortcutUrl = "";
                            tmpitem.eSubject = item.eSubject;
                            tmpitem.subjectStr = item.SubjectDescription;
                            tmpitem.title = item.title;
                            tmpitem.createTimeStr = item.LastModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                            ret.Add(tmpitem);
                        }
                    }
                    else if (this.list != null && list.Count > 0)
                    {
                        // Reached only when there is no teacher resource list.
                        foreach (Resource item in list)
                        {
                            ResItemData tmpitem = new ResItemData();

                            tmpitem.resMode = this.mode;
                            tmpitem.realResObj = item;
                            tmpitem.gradeStr = item.grade;
                            tmpitem.shortcutUrl = item.snap_url;
                            tmpitem.subjectStr = item.subject;
                            tmpitem.title = item.title;
                            tmpitem.createTimeStr = item.create_time;
                            ret.Add(tmpitem);
                        }
                    }
                }
                return ret;
            }
        }
    }
}
