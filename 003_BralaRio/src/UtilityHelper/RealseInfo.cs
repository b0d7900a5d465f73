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

#if PUBLISHENV_REPEAT // a repeat of PublishEnv.cs (Pro, Test), kept out of the build
    public enum PublishEnv
    {
        production,
        test
    };
#endif
}
