/*
 * Hosts a WebBrowser that loads an online chat page. Before the control loads, the constructor
 * writes a per-user browser-emulation value for this executable, chosen from the major version of
 * the installed browser engine; the Load event then turns off script error dialogs and navigates
 * to the chat address.
 */
using System;
using System.Management;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Diagnostics;

namespace BralaRio.View
{
    /// <summary> 
    /// IE内核的webbrowser控件实现的在线咨询界面
    /// </summary>
    public partial class OnlineConsulting : UserControl
    {
        public OnlineConsulting()
        {
            InitializeComponent();

            // Runs before the Load handler, so the registry value is already written when the
            // first navigation starts.
            setIEcomp();
        }

        #region 浏览器相关
        /// <summary>
        /// 加载在线客服界面
        /// </summary>
        private void OnlieConsulting_Load(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            onLineWebBrowser.ScriptErrorsSuppressed = true;
            onLineWebBrowser.Navigate(@"https://webchat.7moor.com/wapchat.html?accessId=YOUR_ACCESS_ID&fromUrl=设置您自己的来源");
        }

        /// <summary>
        /// 设置使用模拟IE版本
        /// </summary>
        public void setIEcomp()
        {
            // The registry value is named after the running executable: a process named Foo gives
            // Foo.exe.
            string exeName = Process.GetCurrentProcess().ProcessName + ".exe";
            // Per-user key; CreateSubKey opens it, or creates it if it does not exist yet.
            RegistryKey reg = Registry.CurrentUser.CreateSubKey(
                @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", RegistryKeyPermissionCheck.ReadWriteSubTree);
            int ie8 = 8888;
            int ie9 = 9999;
            int ie9_11 = 10000;
            int version = ie8;

            Version ieVersion = onLineWebBrowser.Version;
            try
            {
                // The major version is the text before the first dot; if TryParse fails,
                // ieVersionNum stays 0, which keeps the ie8 value.
                string[] strVersion = ieVersion.ToString().Split(new char[] { '.' });
                int ieVersionNum = 0;
                Int32.TryParse(strVersion[0], out ieVersionNum);
                // Versions below 9, including an unparsed 0, show an alert and open the download
                // page in Internet Explorer, and a value is still written afterwards.
                if (ieVersionNum < 9)
                {
                    BralaRio.Global.ShowAlertForm(this, BralaRio.View.AlertType.Yes, @"温馨提示", @"您的IE版本太低，请先下载IE9版本以上的IE浏览器", "", "");
                    //执行IE的在线下载
                    Process.Start("IExplore.exe", "https://www.microsoft.com/zh-cn/download/internet-explorer.aspx");
                }
                // A major version of 0 or below 9 keeps ie8; 9 gets ie9; every other value gets
                // ie9_11.
                switch (ieVersionNum)
                {
                    case 0:
                        break;
                    case 9:
                        version = ie9;
                        break;
                    default:
                        version = ieVersionNum < 9 ? ie8 : ie9_11;
                        break;
                }
            }
            catch
            {
                // Any exception in the block above, including one from the alert or from starting
                // the download page, falls back to the ie9 value.
                version = ie9;
            }
            if (reg != null)
            {
                try
                {
                    reg.SetValue(exeName, version, RegistryValueKind.DWord);
                    reg.Close();
                }
                catch (Exception ex)
                {
                    BralaRio.LogManager.WriteInfo(string.Format("setIEcomp 异常:{0}" + ex.Message, ex));
                }
            }
        }
        #endregion
    }
}
