namespace BralaRio.UtilityHelper
{
    public class RealseInfo
    {
        public string versionName;
        public string versionNum;
        public bool isForce;
        public bool isWindowPopup;
        public string remark;
        public string env;

        public void SetEnv(PublishEnv e)
        {
            if (e == PublishEnv.Pro)
            {
                this.env = "production";
            }
            else
            {
                this.env = "test";
            }
        }
    }

    // PublishEnv is declared in PublishEnv.cs, whose Pro and Test the callers use; this repeat
    // stays out of the build.
#if false
    public enum PublishEnv
    {
        production,
        test
    };
#endif
}
