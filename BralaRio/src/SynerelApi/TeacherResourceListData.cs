using System;
using System.Collections.Generic;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Paging and filter data for the teacher resource list. start defaults to 0; limit has no
    /// initializer and stays 0 unless set.
    /// </summary>
    public class TeacherResourceListData
    {
        /// <summary>
        /// <para  type="TeacherResource[]">资源列表</para> 
        /// </summary> 
        public List<TeacherResource> resoucelist;
        /// <summary>
        /// <para  type="Integer (int)">列表起始</para> 
        /// </summary> 
        public int start = 0;
        /// <summary>
        /// <para  type="Integer (int)">总数</para> 
        /// </summary> 
        public int limit;
        /// <summary>
        /// <para  type="Integer (int)">资源类型</para> 
        /// <para >图片, 压缩包, 非图片, 图片压缩包共有</para> 
        /// </summary> 
        public ResourceType type;
        /// <summary>
        /// <para  type="String">检索字段</para> 
        /// <para >仅在搜索需求使用；对上面type和fileType做模糊检索，没有匹配的其他字段</para> 
        /// </summary> 
        public String searchstr = "";  
        /// <summary>
        /// <para  type="Boolean">是否收藏</para> 
        /// </summary> 
        public bool isFavorite;
    }
}
