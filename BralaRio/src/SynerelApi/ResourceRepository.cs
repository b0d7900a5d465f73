using System;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Repository id with a work status; only 0 and 1 are listed.
    /// </summary>
    public class ResourceRepository
    {
        /// <summary>
        /// <para  type="String">资源仓库Id</para> 
        /// </summary> 
        public string id;
        /// <summary>
        /// <para  type="Integer (int)">工作状态</para>
        /// <para >0 未工作</para>
        /// <para >1 工作中</para>
        /// </summary>
        /// <param name="status">工作状态</param> 
        public int status;
    }
}
