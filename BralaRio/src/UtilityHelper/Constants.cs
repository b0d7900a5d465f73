/*
 * Holds fixed identifiers, file names and service addresses shared across the client.
 * BP_URL_PREFIX is the one value not fixed at compile time: it is rebuilt on every read from the
 * configuration setting and the test-environment flag.
 */
using System;

namespace BralaRio.UtilityHelper
{
    static class Constants
    {
        public const string Product_ID = "synerel_pc";
        /// <summary>
        /// 获取最新版本地址
        /// </summary>
        public const string LaststVersionUrl = "http://appvm.example/version/YOUR_APP_ID";        
        public const string ApplicationChineseName = "好分数辅导";
        public const string ApplicationZipName = "pelrozo.zip";

        public const string UpdateAppExeName = "Updateservice.exe";
        public const string UpdateJsonName = "hfsfdupdate.json";

        public const int ImageRGBResolution = 96;

        /// <summary>
        /// Nothing is cached, so each read repeats the configuration lookup and the
        /// test-environment check.
        /// </summary>
        public static string BP_URL_PREFIX
        {
            get
            {
                string bp_domain = "http://www.tutoring.example/";
                // Any exception from the lookup leaves the built-in default address in place.
                try
                {
                    bp_domain = ConfigurationHelper.getSetting("BP_URL_PREFIX");
                }
                catch
                {
                    bp_domain = "http://www.tutoring.example/";
                }
                if (Global.IsTestEnv()) bp_domain = bp_domain.Replace("http://", "http://test");
                return bp_domain;
            }
        }

        public const string bp_configuration_url = "http://cfg.tutoring.example/config/";
        public const string bp_configuration_teacher_server_url = "http://cfg.tutoring.example/msm/fp_server_teacher.php?";
        public const string bp_configuration_student_server_url = "http://cfg.tutoring.example/msm/fp_server_student.php?";
        public const string MESSAGE_File_Extension = ".msg";
    }
}
