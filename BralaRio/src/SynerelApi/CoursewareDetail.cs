using System;
using System.Collections.Generic;
using BralaRio.UtilityHelper;
using BralaRio;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Courseware with its knowledge points; each point builds its own image list through
    /// GenerateImageMetaList.
    /// </summary>
    public class CoursewareDetail
    {
        /// <summary>
        /// <para  type="String">课件ID</para>
        /// </summary>
        public String id;
        /// <summary>
        /// <para  type="String">课件名称</para>
        /// </summary>
        public String name;
        /// <summary>
        /// <para  type="Array">关联知识Id数据列表</para>
        /// </summary>        
        public List<KnowledgePoint> knowledgePoints;
    }
}
