using System;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// One teacher resource. The raw int codes are mapped to enums by ResType, eSubject and eGrade,
    /// each with its own fallback member.
    /// </summary>
    public class TeacherResource
    {
        /// <summary>
        /// <para  type="String">资源ID</para> 
        /// </summary> 
        public String id;
        /// <summary>
        /// <para  type="Integer (int)">学习阶段</para> 
        /// <para >0 其他</para> 
        /// <para >1 图片</para>
        /// <para >2 PDF</para>
        /// <para >3 压缩包</para>
        /// <para >4 其他</para> 
        /// </summary> 
        public int type;
        /// <summary>
        /// A type with no matching ResourceType member reads as NONE.
        /// </summary>
        public ResourceType ResType { get{
            foreach (ResourceType restype in Enum.GetValues(typeof(ResourceType)))
            {
                if ((int)restype == type)
                {
                    return restype;
                }
            }
            return ResourceType.NONE;
        } }
        /// <summary>
        /// <para  type="String">文件类型</para> 
        /// </summary> 
        public String fileType;
        /// <summary>
        /// <para  type="String">文件url</para> 
        /// </summary> 
        public String url;
        /// <summary>
        /// <para  type="String">资源名称</para> 
        /// </summary> 
        public String title;
        /// <summary>
        /// <para  type="Integer (int)">科目类型</para> 
        /// <para >0 未知</para> 
        /// <para >1 物理</para> 
        /// <para >2 化学</para> 
        /// <para >3 生物</para> 
        /// <para >4 语文</para> 
        /// <para >5 数学</para> 
        /// <para >6 英语</para> 
        /// <para >7 政治</para> 
        /// <para >8 高中地理</para> 
        /// <para >9 初中历史与社会</para> 
        /// <para >10 初中语数英</para> 
        /// </summary> 
        public int subject;
        /// <summary>
        /// A subject with no matching member reads as UNKNOWN, which also drives
        /// SubjectDescription.
        /// </summary>
        public Subject eSubject { get {
            foreach (Subject subject1 in Enum.GetValues(typeof(Subject)))
            {
                if ((int)subject1 == subject)
                {
                    return subject1;
                }
            }
            return Subject.UNKNOWN;
        } }
        public string SubjectDescription { get { return EnumHelper.GetDescription(eSubject, true); } }
        /// <summary>
        /// <para  type="Integer (int)">年级类型</para> 
        /// <para >0 未知</para> 
        /// <para >1 一年级</para> 
        /// <para >2 二年级</para> 
        /// <para >3 三年级</para> 
        /// <para >4 高一</para> 
        /// <para >5 高二</para> 
        /// <para >6 高三</para> 
        /// </summary> 
        public int grade;
        /// <summary>
        /// A grade with no matching member reads as UNKOWN.
        /// </summary>
        public GradeForTeacher eGrade
        {
            get
            {
                foreach (GradeForTeacher grade1 in Enum.GetValues(typeof(GradeForTeacher)))
                {
                    if ((int)grade1 == grade)
                    {
                        return grade1;
                    }
                }
                return GradeForTeacher.UNKOWN;
            }
        }
        public string GradeStr => EnumHelper.GetDescription(eGrade, true);
        /// <summary>
        /// <para  type="Boolean">收藏标记</para> 
        /// </summary> 
        public bool isFavorite;
        /// <summary>
        /// <para  type="Long">创建时间时间戳，unix时间戳，精确到毫秒</para> 
        /// </summary> 
        public long createTime;
        /// <summary>
        /// Reads createTime as Unix milliseconds added to the local-converted epoch; 86,400,000
        /// gives one day after it.
        /// </summary>
        public DateTime LastModifyTime
        {
            get
            {
                DateTime startime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                return startime.AddMilliseconds((double)createTime);
            }
        }
        /// <summary>
        /// <para  type="Integer (int)">工作状态</para>
        /// <para >0 初始化至列表当中，暂时不需要实现的状态；</para>
        /// <para >1 正在下载压缩包素材，可以实现进度提示状态；</para>
        /// <para >2 压缩包素材下载完成；</para>
        /// <para >3 资源图片下载完成可以正常展示的状态；</para>
        /// <para >4 资源图片下载失败状态；</para>
        /// </summary>
        /// <param name="status">工作状态</param> 
        public int status;
        /// <summary>
        /// <para  type="String">本地存储路径</para>
        /// <para >为空，就表示未下载</para>
        /// </summary>
        /// <param name="localSaveFullPath">本地存储路径</param>
        public String localSaveFullPath;
        /// <summary>
        /// 显示模式
        /// 
        /// </summary>
        public ResShowMode showMode = ResShowMode.RGBimg;
    }
}
