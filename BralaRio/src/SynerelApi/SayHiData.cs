using System;

namespace BralaRio.SynerelApi
{
    public class SayHiData
    {
        /// <summary>
        /// * <para>Version - 打洞软件版本号
        ///  * </para>
        ///  sample 2.0.0b1
        /// </summary>
        /// <param name="appVersion">appVersion</param>
        public string appVersion;
        /// <summary>
        /// * <para>DeviceType - 客户端类型  1 android , 2 ios, 3 pc, 4 androidpad, 5 ipad
        ///  * </para>
        ///  sample 3
        /// </summary>
        /// <param name="deviceType">deviceType</param>
        public int deviceType = 3;
    }
}
