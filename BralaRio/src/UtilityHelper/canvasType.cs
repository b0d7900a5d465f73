namespace BralaRio.UtilityHelper
{
    public enum canvasType
    {
        /// <summary>
        /// 网关接入屏
        /// </summary>
        GATEWAY = 0,

        /// <summary>
        /// 节点接入屏
        /// </summary>
        NODE = 1,

        /// <summary>
        /// dongle接入屏
        /// </summary>
        DONGLE = 2,

        /// <summary>
        /// Values run 0 to 4, so add after T7E_TS to keep existing numbers.
        /// </summary>
        P1 = 3,
        T7E_TS = 4
    }
}
