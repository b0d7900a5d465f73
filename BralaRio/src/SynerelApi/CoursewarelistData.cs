using System;
using System.Collections.Generic;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// One page of courseware. searchstr and studentUsername start as empty strings rather than
    /// null; the other strings start null until set.
    /// </summary>
    public class CoursewarelistData
    {
        /// <summary>
        /// <para  type="String">服务端应该返回参数</para>
        /// <para >总数</para> 
        /// </summary> 
        public int total;
        /// <summary>
        /// <para  type="String">服务端应该返回参数——冗余参数之一，同一页多次请求可减少不必要的请求</para> 
        /// </summary> 
        public String studentName;
        /// <summary>
        /// <para  type="Array">服务端应该返回参数</para>
        /// <para >课件列表数据</para>
        /// </summary> 
        public List<Courseware> coursewares;
        /// <summary>
        /// <para  type="String">服务端应该返回参数</para>
        /// <para >学生ID</para> 
        /// </summary> 
        public String studentId;
        /// <summary>
        /// <para  type="String">服务端应该返回参数，预留参数：若有则返回,为扩展可能用到</para>
        /// <para >列表起始</para> 
        /// </summary> 
        public int start;
        /// <summary>
        /// <para  type="String">服务端应该返回参数，预留参数：若有则返回,为扩展可能用到</para>
        /// <para >总数</para> 
        /// </summary> 
        public int limit;
        /// <summary>
        /// <para  type="String">服务端应该返回参数——冗余参数之一</para>
        /// <para >列表起始搜索返回，同一页多次请求可减少不必要的请求</para> 
        /// </summary> 
        public String coursewareName;
        /// <summary>
        /// <para  type="String">检索字段</para> 
        /// <para >仅在搜索需求使用；对上面科目studyPhase和学习阶段subject做模糊检索</para> 
        /// </summary> 
        public String searchstr = "";
        /// <summary>
        /// 学生用户名 也叫昵称 做冗余之用
        /// </summary>
        public string studentUsername = "";
    }
}
