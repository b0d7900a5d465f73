using System;
using System.Configuration;

namespace BralaRio.UtilityHelper
{
    /// <summary>The appSettings of the program's config file (BralaRio.exe.config).</summary>
    public static class ConfigurationHelper
    {
        /// <summary>The value of key, or "" when it is not set. Read from the file: under Mono, the first use of
        /// System.Web (HttpUtility) replaces the configuration system, and ConfigurationManager.AppSettings then
        /// no longer reads this file.</summary>
        public static string getSetting(string key)
        {
            KeyValueConfigurationElement e = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key];
            return e != null && e.Value != null ? e.Value : "";
        }

        /// <summary>Sets key (adding it when missing) and saves the config file.</summary>
        public static void updateSetting(string key, string value)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (config.AppSettings.Settings[key] == null)
                    config.AppSettings.Settings.Add(key, value);
                else
                    config.AppSettings.Settings[key].Value = value;
                config.Save(ConfigurationSaveMode.Modified);
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("updateSetting " + key + ": " + ex.Message);
            }
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
