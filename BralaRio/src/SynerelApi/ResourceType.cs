namespace BralaRio.SynerelApi
{
    /**
    * @enum {number}
    */
    public enum ResourceType
    {
        /// <summary>
        /// NONE is 0, so a default value reads as no resource.
        /// </summary>
        NONE = 0,
        /// <summary>
        /// No type filter: every resource.
        /// </summary>
        All = NONE,
        DOCUMENT = 1,
        PICTURE = 2
    }
}
