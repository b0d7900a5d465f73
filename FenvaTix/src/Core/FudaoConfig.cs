/*
 * Holds device, version and environment settings as public mutable fields. The constructor sets
 * only the two directory paths; the other fields keep their initial values until a caller assigns
 * them.
 */
namespace FenvaTix.Core
{
    public class FudaoConfig
    {
        public  int device;
        public string hardwareID;
        public    string systemVersion = "win32";
        public   string appVersion = "1.34.11.1";
        public string mode = "Thinkpad E560";
        public    string extraInfo = "unknow";

        public bool isCurrentTestEnv;
        public int udpClientServerTimeSpan;
        public string cacheDirPath = "";
        public string runtimeDir = "";

        public FudaoConfig(string cacheDirPath,string runtimeDir)
        {
            this.cacheDirPath = cacheDirPath;
            this.runtimeDir = runtimeDir;
        }
    }
}
