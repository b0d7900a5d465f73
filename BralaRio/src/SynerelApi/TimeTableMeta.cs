/*
 * Describes one scheduled lesson and derives display values from it. RequestType counts the entry
 * as a teacher's whenever teacherId is non-empty. UserId, UserName, DisplayName, Avatar and
 * OnlineStatusDescription all branch on that result. Start and end times are millisecond Unix
 * stamps turned into local DateTime values, and the lesson type code maps onto LessonType with
 * QA_LESSON as the fallback. The follower list becomes two parallel string lists, one of role and
 * name and one of phone numbers.
 */
using System;
using System.Collections.Generic;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    public  class  TimeTableMeta{
        /// <summary>
        /// 课的类型
        ///{@link LessonType}
        /// </summary>
        public int lessonType;
        /// <summary>
        /// 课开始的时间戳，unix时间戳，精确到毫秒
        /// </summary>
        public double startTime;
        /// <summary>
        /// 当前这节课的结束时间
        /// </summary>
        public double endTime;
        /// <summary>
        /// 学管师信息
        /// </summary>
        public List<RelationFollower> followers;
        /// <summary>
        /// 老师Id
        /// </summary>
        public string teacherId;
        /// <summary>
        /// 老师头像
        /// </summary>
        public string teacherAvatar;
        /// <summary>
        /// 老师用户名
        /// </summary>
        public string teacherUsername;
        /// <summary>
        /// 老师姓
        /// </summary>
        public string teacherFamilyName;
        /// <summary>
        /// 老师状态
        /// </summary>
        public int teacherOnlineStatus;
        /// <summary>
        /// 房间key
        /// </summary>
        public string key;
        /// <summary>
        /// 学生Id
        /// </summary>
        public string studentId;
        /// <summary>
        /// 学生用户名
        /// </summary>
        public string studentUsername;
        
        /// <summary>
        /// 学生名字
        /// </summary>
        public string studentName;
        /// <summary>
        /// 头像
        /// </summary>
        public string avatar;

        /// <summary>
        /// Any non-empty teacherId makes the entry a teacher's even if the student fields are
        /// filled too; a null or empty teacherId gives student.
        /// </summary>
        public UserType RequestType
        {
            get{
                if (!string.IsNullOrEmpty(teacherId))
                    return UserType.teacher;
                return UserType.student;

            }
        }

        /// <summary>
        /// Returns either the teacher field or the student field, as RequestType decides, with no
        /// fallback between them. UserName and Avatar work the same way, so a teacher entry with a
        /// null teacherUsername returns null.
        /// </summary>
        public string UserId
        {
            get
            {
                if (RequestType == UserType.teacher)
                {
                    return teacherId;
                }
                else
                {
                    return studentId;
                }
            }
        }

        public string UserName
        {
            get
            {
                if (RequestType == UserType.teacher)
                {
                    return teacherUsername;
                }
                else
                {
                    return studentUsername;
                }
            }
        }

        public string DisplayName
        {
            get
            {
                if (RequestType == UserType.teacher)
                {
                    // A null family name still gives the suffix on its own, because string
                    // concatenation treats null as empty.
                    return teacherFamilyName + "老师";
                }
                else
                {
                    return studentName;
                }
            }
        }

        public string Avatar
        {
            get
            {
                if (RequestType == UserType.teacher)
                {
                    return teacherAvatar;
                }
                else
                {
                    return avatar;
                }
            }
        }

        public LessonType CurLessonType
        {
            get
            {
                foreach (LessonType lessontype in Enum.GetValues(typeof(LessonType)))
                {
                    if ((int)lessontype == lessonType)
                    {
                        return lessontype;
                    }
                }
                // A lessonType that matches no LessonType member is treated as QA_LESSON.
                return LessonType.QA_LESSON;
            }
        }

        public string LessonTypeDesription
        {
            get
            {
                // The free-lesson label stays for any LessonType member other than the three
                // listed cases.
                string strShow = "试听";
                switch (CurLessonType)
                {
                    case LessonType.FREE_LESSON:
                        {
                            strShow = "试听";
                        }
                        break;
                    case LessonType.FORMAL_LESSON:
                        {
                            strShow = "正式辅导";
                        }
                        break;
                    case LessonType.QA_LESSON:
                        {
                            strShow = "答疑";
                        }
                        break;
                }
                return strShow;
            }
        }

        public string OnlineStatusDescription
        {
            get
            {
                // Student entries get no status text.
                if (RequestType != UserType.teacher)
                {
                    return "";
                }
                // The default branch catches 0 and every unlisted code, so this first value is
                // always replaced. For example, 2 gives online, 3 gives tutoring and 5 gives
                // offline.
                string strShow = "正在辅导";
                switch (teacherOnlineStatus)
                {
                    
                    case 2:
                        {
                            strShow = "在线";
                        }
                        break;
                    case 3:
                        {
                            strShow = "正在辅导";
                        }
                        break;
                    case 0:
                    default:
                            {
                                strShow = "离线";
                            }
                            break;
                }
                return strShow;
            }
        }

        public DateTime StartTime
        {
            get
            {
                // Takes the epoch as UTC, converts it to local time and adds the milliseconds. For
                // example, startTime 3,600,000 in a UTC+8 zone gives 1970-01-01 09:00 local.
                DateTime startime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                return startime.AddMilliseconds(startTime);
            }
        }

        public DateTime EndTime
        {
            get
            {
                // Uses the same conversion as StartTime, applied to endTime.
                DateTime starttime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                return starttime.AddMilliseconds(endTime);
            }
        }
        public List<String> FollowerStrings
        {
            get
            {
                List<String> retlist = new List<string>();
                // Null or empty followers give an empty list; otherwise there is one string per
                // follower, in list order.
                if(followers != null && followers.Count > 0)
                {
                    for(int i = 0 ; i < followers.Count; i++)
                    {
                        string strRole = "咨询师";
                        string strName = "暂无";
                        // A follower of type NONE keeps the default role label, and any other type
                        // uses its enum description. For example, type NONE with an empty name
                        // gives 咨询师:暂无.
                        if(followers[i].type != FollowerType.NONE)
                        {
                            strRole = EnumHelper.GetDescription(followers[i].type, true);
                        }
                        if(followers != null && !string.IsNullOrEmpty( followers[i].name))
                        {
                            strName = followers[i].name;
                        }
                        retlist.Add(string.Format("{0}:{1}", strRole, strName));
                    }
                }
                return retlist;
            }
        }
        public List<String> FollowerPoneStrings
        {
            get
            {
                List<String> retlist = new List<string>();
                // Walks the same order as FollowerStrings, so index i in both lists refers to the
                // same follower. An empty phone becomes 暂无.
                if (followers != null && followers.Count > 0)
                {
                    for (int i = 0; i < followers.Count; i++)
                    {
                        string strPhone;
                        if (followers == null || string.IsNullOrEmpty(followers[i].phone))
                        {
                            strPhone = "暂无";
                        }
                        else
                        {
                            strPhone = followers[i].phone;
                        }
                        
                        retlist.Add(strPhone);
                    }
                }
                return retlist;
            }
        }
    }

}
