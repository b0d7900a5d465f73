using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;
using FenvaTix.Core;

namespace BralaRio
{
    /// <summary>
    /// The login window and the program's message-loop form. It loads the saved login state,
    /// checks for a new version, lets the user pick the role, logs in against the role's backend
    /// and opens FrmMain; it is hidden while FrmMain is open and shown again at logout.
    /// </summary>
    public partial class FrmLogin : CCWin.CCSkinMain
    {
        /// <summary>True while the password box holds the saved password hash rather than typed text.</summary>
        private bool isSavedPwd;

        public FrmLogin()
        {
            InitializeComponent();
            Icon = Global.GetIcon();
            Global.mainThreadId = Thread.CurrentThread.ManagedThreadId;
            Global.g_frmLogin = this;
            Global.Init();
            Global.SetDeviceInfo();
            RefreshRole();
            LoadSavedLogin();
        }

        /// <summary>Fills the fields from the login state Global.Init read from User.ini.</summary>
        private void LoadSavedLogin()
        {
            cb_RemPwd.Checked = Global.b_remPwd;
            cb_AutoLogin.Checked = Global.b_autoLogin;
            tb_UserName.Text = Global.b_remPwd && Global.g_loginName != "0" ? Global.g_loginName : "";
            tb_Password.Text = Global.b_remPwd && !string.IsNullOrEmpty(Global.g_loginPwd) && Global.g_loginPwd != "0" ? Global.g_loginPwd : "";
            isSavedPwd = tb_Password.Text != "";
        }

        /// <summary>The role's title and colours (teacher blue, student and parent orange).</summary>
        private void RefreshRole()
        {
            lbl_Role.Text = Global.utype == UserType.teacher ? "老师登录" : Global.utype == UserType.student ? "学生登录" : "家长登录";
            p_topBar.BackColor = UIThemeColor.MainUIColor;
            bt_Login.BackColor = UIThemeColor.MainUIColor;
            bt_close.FlatAppearance.MouseOverBackColor = UIThemeColor.FrmMain_RightTopButton;
        }

        /// <summary>Shown again after a logout, the box shows the auto-login the logout left.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                cb_AutoLogin.Checked = Global.b_autoLogin;
        }

        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            // Once the window is up, so the update dialog comes over it.
            BeginInvoke(new MethodInvoker(() =>
            {
                CheckUpdate();
                if (Global.b_autoLogin && tb_UserName.Text != "" && tb_Password.Text != "")
                {
                    Login();
                }
            }));
        }

        /// <summary>
        /// Asks the update server for the latest version. A forced update quits when its dialog is
        /// closed; Update starts the updater beside the program when there is one.
        /// </summary>
        private void CheckUpdate()
        {
            LaststVersionData last = CheckAutoUpdateBll.GetLastVersion();
            if (last == null)
            {
                return;
            }
            Global.laststVersion = last;
            Global.g_rollback = last.rollback;
            if (!last.needUpdate)
            {
                return;
            }
            InformNewVersionForm frm = new InformNewVersionForm(last);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string updater = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Constants.UpdateAppExeName);
                if (File.Exists(updater))
                {
                    Process.Start(updater);
                    Environment.Exit(0);
                }
                LogManager.WriteInfo("没有找到升级程序:" + updater);
            }
        }

        private void lnk_ChangeRole_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new FrmLoginRoleChoose().ShowDialog(this);
            // Choosing a role deletes the saved login, so the fields and flags are cleared with it.
            if (!File.Exists(Path.Combine(SysSettingBll.g_AifudaoInfoRootPath, "User.ini")))
            {
                Global.g_loginName = "";
                Global.g_loginPwd = "";
                Global.b_remPwd = false;
                Global.b_autoLogin = false;
                LoadSavedLogin();
            }
            RefreshRole();
            lbl_Msg.Text = "";
        }

        private void bt_Login_Click(object sender, EventArgs e)
        {
            Login();
        }

        private void tb_Password_TextChanged(object sender, EventArgs e)
        {
            isSavedPwd = false;
        }

        private void cb_RemPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (!cb_RemPwd.Checked)
            {
                cb_AutoLogin.Checked = false;
            }
        }

        private void cb_AutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            // Logging in automatically needs the saved password.
            if (cb_AutoLogin.Checked)
            {
                cb_RemPwd.Checked = true;
            }
        }

        /// <summary>
        /// Logs in with the fields against the role's backend (teacher: TeacherFlatApi, student and
        /// parent: FudaoBeApi). On success it keeps the login in Global, reads the client config and
        /// opens FrmMain; otherwise it shows the reason and stays.
        /// </summary>
        public bool Login()
        {
            string userName = tb_UserName.Text.Trim();
            if (userName == "")
            {
                lbl_Msg.Text = "请输入用户名";
                return false;
            }
            if (tb_Password.Text == "")
            {
                lbl_Msg.Text = "请输入密码";
                return false;
            }
            // The password goes out as its MD5; a remembered one is kept hashed and sent as it is.
            string pwd = isSavedPwd ? tb_Password.Text : Md5(tb_Password.Text);
            lbl_Msg.Text = "正在登录...";
            bt_Login.Enabled = false;
            Application.DoEvents();

            UserLoginSessionData sessionData = new UserLoginSessionData();
            sessionData.username = userName;
            sessionData.password = pwd;
            sessionData.rememberMe = cb_RemPwd.Checked;
            sessionData.userType = Global.utype == UserType.teacher ? 2 : 1;
            sessionData.deviceType = 3;
            LoginSessionResponseData responseData = new LoginSessionResponseData();
            bool success = Global.utype == UserType.teacher
                ? TeacherFlatApi.SetTeacherFlatSession(sessionData, ref responseData)
                : FudaoBeApi.SetSession(sessionData, ref responseData);
            bt_Login.Enabled = true;
            if (!success)
            {
                LoginResult result = Enum.IsDefined(typeof(LoginResult), responseData.code) ? (LoginResult)responseData.code : LoginResult.UNKNOW;
                lbl_Msg.Text = EnumHelper.GetDescription(result, true);
                LogManager.WriteInfo(string.Format("登录失败:{0},code={1}", userName, responseData.code));
                return false;
            }

            responseData.uType_ADD = Global.utype;
            Global.g_oLoginSessionData = sessionData;
            Global.g_oLoginResponseData = responseData;
            Global.g_loginRespondSid = responseData.SID;
            Global.g_loginName = userName;
            Global.b_remPwd = cb_RemPwd.Checked;
            Global.b_autoLogin = cb_AutoLogin.Checked;
            Global.g_loginPwd = Global.b_remPwd ? pwd : "";
            Global.g_IsLogin = true;
            Global.g_BpConfig = Global.utype == UserType.teacher ? TeacherFlatApi.GetTeacherClientConfig() : FudaoBeApi.GetBeClientServerConfig();
            lbl_Msg.Text = "";
            if (!Global.b_remPwd)
            {
                tb_Password.Text = "";
            }

            InitClassCore(responseData);
            Global.g_frmMain = new FrmMain();
            Global.g_frmMain.Show();
            Hide();
            return true;
        }

        /// <summary>Hands the logged-in user, the device and the uploader to the classroom core.</summary>
        private static void InitClassCore(LoginSessionResponseData responseData)
        {
            UserInfo user = new UserInfo(Global.utype == UserType.teacher ? UserTypeCore.Teacher : UserTypeCore.Student, Global.g_userName, Global.g_token, responseData.RealName_ADD);
            FudaoConfig config = new FudaoConfig(SysSettingBll.g_AifudaoInfoRootPath, AppDomain.CurrentDomain.BaseDirectory);
            config.device = 3;
            config.hardwareID = Global.g_deviceinfo.hardwareId;
            config.systemVersion = Global.g_deviceinfo.systemVersion;
            config.appVersion = Global.g_deviceinfo.appVersion;
            config.mode = Global.g_deviceinfo.Model;
            config.isCurrentTestEnv = Global.IsTestEnv();
            // The core's statistics log lines go to the program's statistics log.
            FenvaTixStaticLog.SetStaticLog(new ValvoLia.FenvaTixStaticLog());
            YxFudao.Init(user, config, new IFileUploaderImpl());
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>The program ends with this form: the login state is saved for the next start.</summary>
        private void FrmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.SaveInitData();
            Global.g_frmLogin = null;
        }
    }
}
