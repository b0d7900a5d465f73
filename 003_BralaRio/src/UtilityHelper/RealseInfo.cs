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
            if (e == PublishEnv.production)
            {
                this.env = "production";
            }
            else
            {
                this.env = "test";
            }
        }
    }

    public enum PublishEnv
    {
        production,
        test
    };
}
