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
        DOCUMENT = 1,
        PICTURE = 2
    }
}
