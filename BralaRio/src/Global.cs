/*
 * Holds the desktop client's process-wide state in static fields and ties it to disk, the UI and
 * sound. At start-up, Init makes sure the data folder and User.ini exist, then loads login and
 * user choices from that ini into the static fields. SaveInitData writes those same fields back on
 * exit, with the password sealed for the current Windows user. The path properties build folders
 * under the roaming ApplicationData folder and create each folder when it is read; the
 * user-specific ones need g_userName to be set. The alert helpers keep at most one tracked
 * FrmAlert in g_frmAlert, and the sound helpers share the single player field.
 */
using System;
using System.IO;
using System.Media;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BralaRio.ChatRoom;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;

namespace BralaRio
{
    public static class Global
    {
        public const string IMG_SAVE_EXTENSION = ".jpg";

        /// <summary>
        /// IsMainThread compares the calling thread's managed id against this value, so it must be
        /// assigned from the main thread before IsMainThread is used; until then it holds 0.
        /// </summary>
        public static int mainThreadId;
        public static LaststVersionData laststVersion;
        public static string g_loginRespondSid;
        public static UserType utype;
        public static string doudou;
        public static string credit;
        public static BPConfig g_BpConfig;
        public static ServerList[] teaServerList;
        public static UserLoginSessionData g_oLoginSessionData;
        public static LoginSessionResponseData g_oLoginResponseData;
        public static FudaoModelMeta g_oCurrentFudaoData;
        public static long g_startTime;
        public static DateTime g_startNormalTime;
        public static DateTime g_endNormalTime;
        public static string g_peerName;
        public static string g_peerId;
        public static string g_frontCoverLessonName;
        public static Subject g_frontCoverLessonSubject;
        public static string g_frontCoverTeacherName;
        public static ChatRoomFrm g_chatRoomFrm;
        public static ChatRoomShadow g_chatRoomShadow;
        public static long g_curVersionNum;
        public static long g_lastVersionNum;
        /// <summary>
        /// PlayMedia, StopPlay and PlayClassTipRing all share this field; while it is non-null,
        /// PlayMedia treats a sound as playing.
        /// </summary>
        public static SoundPlayer player;

        public static Im.DeviceInfo g_deviceinfo = new Im.DeviceInfo();
        public static bool IsLocalTest = false;
        public static DrawBoardMainForm g_CurDrawBoard = null;
        public static FrmLogin g_frmLogin = null;
        public static FrmMain g_frmMain = null;
        public static FrmAlert g_frmAlert = null;
        public static FrmConnecting g_frmConnecting = null;
        public static bool g_IsLogin = false;
        public static bool g_IsMathLatexConfigLoadSuccess = false;
        public static volatile EnterClassStatue g_EnterClassStatue = EnterClassStatue.None;
        public static bool b_isLogin = false;
        public static string g_lognewfilename = null;
        public static string g_loginName = null;
        public static string g_loginPwd = null;
        public static string g_userName = null;
        public static bool b_autoLogin = false;
        public static bool b_remPwd = false;
        public static bool b_NeedShowGuide = false;
        public static string g_familyname = null;
        public static string g_userId = null;
        public static string g_subject = "1";
        public static string g_type = "1";
        public static int g_publishType = 1;
        public static int g_updateType = 1;
        /// <summary>
        /// These flags are volatile so that a write on one thread is seen by reads on other threads
        /// without a lock.
        /// </summary>
        public static volatile bool g_isInClassRooom = false;
        public static volatile bool g_isGateAuthSuccess = false;
        public static volatile bool g_isImAuthSuccess = false;
        public static string g_ImNowStatus = EnumHelper.GetDescription(ImServiceNowStatus.StatusUnAuthorized, true);
        /// <summary>
        /// getSessionID returns this whenever IsLocalTest is false.
        /// </summary>
        public static string g_sessionId = "@";
        public static string g_afdId = "";
        public static string g_token = "";
        public static SchedulingLessonType g_lessonType = SchedulingLessonType.QALESSON;
        public static string g_peerUserName = "";
        public static bool g_isShowedTip = false;
        public static bool g_isShowedQATip = false;
        public static string g_lessonKey = null;
        public static string g_lessonToken = null;
        public static string g_localIP = "203.0.113.21";
        public static string g_rollback = null;

        public static bool IsMainThread
        {
            // Only meaningful after mainThreadId has been assigned; before that, the comparison is
            // against 0.
            get { return Thread.CurrentThread.ManagedThreadId == mainThreadId; }
        }

        public static FudaoModelMeta CurrentFudaoData
        {
            get
            {
                // Lazily creates a placeholder with fudaoType -1 and an empty stuUserName, so
                // callers never get null. If the setter stores null, the next read builds a fresh
                // placeholder.
                if (g_oCurrentFudaoData == null)
                {
                    g_oCurrentFudaoData = new FudaoModelMeta();
                    g_oCurrentFudaoData.fudaoType = -1;
                    g_oCurrentFudaoData.stuUserName = "";
                }
                return g_oCurrentFudaoData;
            }
            set { g_oCurrentFudaoData = value; }
        }

        /// <summary>
        /// Order matters: SetFolderAuthority must run first, because
        /// InitAutologAndRememberPwdFromFile returns without loading anything when User.ini is
        /// missing.
        /// </summary>
        public static void Init()
        {
            SetFolderAuthority();
            InitAutologAndRememberPwdFromFile();
            // A config value of "1" forces the quick guide to show once. Deleting its settings
            // file resets the guide, and writing "0" back keeps later start-ups from deleting the
            // file again.
            string forceShowGuide = ConfigurationHelper.getSetting("isNeedToForceShowQuickGuide");
            if (forceShowGuide == "1")
            {
                FileHelper.DeleteFile(QuickToastShowBll.QuickToastShowSettingJsonFile);
                ConfigurationHelper.updateSetting("isNeedToForceShowQuickGuide", "0");
            }
        }

        /// <summary>
        /// Called on exit; the log flag and the user data go to separate ini files.
        /// </summary>
        public static void SaveInitData()
        {
            SaveLogWhenExit();
            SaveUserDataWhenExit();
        }

        public static void RefreshNetworkDevice()
        {
            // Does nothing when g_deviceinfo is null. Any status other than the wireless text,
            // including an empty or failed reading, is reported as "Wired".
            if (g_deviceinfo != null)
            {
                if (Utility.GetDeviceNetStatus() == "使用无线网络")
                {
                    g_deviceinfo.Network = "WiFi";
                    return;
                }
                g_deviceinfo.Network = "Wired";
            }
        }

        public static void SetDeviceInfo()
        {
            // Recreates the device object if it was cleared, so RefreshNetworkDevice at the end
            // always finds a non-null g_deviceinfo.
            if (g_deviceinfo == null)
            {
                g_deviceinfo = new Im.DeviceInfo();
            }
            g_deviceinfo.Os = Im.Os.Windows;
            g_deviceinfo.Model = Utility.GetDeviceModelType();
            g_deviceinfo.appVersion = Utility.GetAppVersion().ToString();
            g_deviceinfo.systemVersion = Utility.GetOSName();
            g_deviceinfo.hardwareId = Utility.GetCpuID();
            RefreshNetworkDevice();
        }

        private static void SetFolderAuthority()
        {
            string rootPath = SysSettingBll.g_AifudaoInfoRootPath;
            string iconPath = SysSettingBll.g_AifudaoIconImgPath;
            string userIniPath = Path.Combine(rootPath, "User.ini");
            if (!Directory.Exists(iconPath))
            {
                Directory.CreateDirectory(iconPath);
            }
            if (!File.Exists(userIniPath))
            {
                // File.Create opens a stream; disposing it at once releases the handle so later
                // ini reads and writes can open the empty file.
                File.Create(userIniPath).Dispose();
            }
        }

        private static void InitAutologAndRememberPwdFromFile()
        {
            string userIniPath = Path.Combine(SysSettingBll.g_AifudaoInfoRootPath, "User.ini");
            if (!File.Exists(userIniPath))
            {
                return;
            }
            // A missing key yields the default "0", so the guide is shown until ShowGuide is set
            // to "1".
            if (Utility.ReadIniData("Login", "ShowGuide", "0", userIniPath) != "1")
            {
                b_NeedShowGuide = true;
            }
            // Auto login also sets b_remPwd, since logging in automatically needs the saved name
            // and password. When REM is also "1", the same values are simply read again.
            if (Utility.ReadIniData("Login", "Auto", "0", userIniPath) == "1")
            {
                b_autoLogin = true;
                b_remPwd = true;
                g_loginName = Utility.ReadIniData("User", "userName", "0", userIniPath);
                g_loginPwd = UnprotectPwd(Utility.ReadIniData("User", "password", "0", userIniPath));
            }
            if (Utility.ReadIniData("Login", "REM", "0", userIniPath) == "1")
            {
                b_remPwd = true;
                g_loginName = Utility.ReadIniData("User", "userName", "0", userIniPath);
                g_loginPwd = UnprotectPwd(Utility.ReadIniData("User", "password", "0", userIniPath));
            }
            // The codes are "1" teacher, "2" student and "3" parent; any other value, including
            // the missing-key default "0", falls back to teacher. SaveUserDataWhenExit writes the
            // same codes, so a saved type reads back unchanged.
            string userTypeValue = Utility.ReadIniData("Login", "UTYPE", "0", userIniPath);
            if (userTypeValue == "1")
            {
                utype = UserType.teacher;
            }
            else if (userTypeValue == "2")
            {
                utype = UserType.student;
            }
            else if (userTypeValue == "3")
            {
                utype = UserType.parent;
            }
            else
            {
                utype = UserType.teacher;
            }
            // A missing key loads as "0" for these four fields, replacing the "1" defaults of
            // g_subject and g_type; g_rollback loads as "false".
            g_userId = Utility.ReadIniData("User", "g_userId", "0", userIniPath);
            g_userName = Utility.ReadIniData("User", "g_userName", "0", userIniPath);
            g_subject = Utility.ReadIniData("User", "g_subject", "0", userIniPath);
            g_type = Utility.ReadIniData("User", "g_type", "0", userIniPath);
            g_rollback = Utility.ReadIniData("RollBack", "g_rollback", "false", userIniPath);
        }

        private static void SaveLogWhenExit()
        {
            // The flag is reset to "0" only when no error was recorded; after an error, the
            // existing value in log.ini is left as it was.
            if (!LogManager.b_errorHappened)
            {
                string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string logIniPath = appDataPath + "\\pelrozo\\log.ini";
                Utility.WriteIniData("log", "flag", "0", logIniPath);
            }
        }

        /// <summary>
        /// The remembered password is kept in User.ini sealed for the current Windows user, so
        /// other users' processes can't read it.
        /// </summary>
        private static string ProtectPwd(string pwd)
        {
            // Null and empty both store "", so no sealed blob is written for a blank password.
            if (string.IsNullOrEmpty(pwd))
            {
                return "";
            }
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// A value that isn't sealed (the "0" default, or a password saved before it was sealed)
        /// is read as it stands; the next exit saves it sealed.
        /// </summary>
        private static string UnprotectPwd(string stored)
        {
            try
            {
                // A null value makes Convert.FromBase64String throw ArgumentNullException, which
                // is caught, so null comes back as null.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return stored;
            }
        }

        private static void SaveUserDataWhenExit()
        {
            // The target is ApplicationData\aifudao\User.ini, built here independently of the path
            // that Init reads from.
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string userIniPath = appDataPath + "\\aifudao\\User.ini";
            object locker = new object();
            lock (locker)
            {
                Utility.WriteIniData("User", "userName", g_loginName, userIniPath);
            }
            lock (locker)
            {
                // Passes through ProtectPwd, so a null or empty g_loginPwd is saved as "".
                Utility.WriteIniData("User", "password", ProtectPwd(g_loginPwd), userIniPath);
            }
            lock (locker)
            {
                Utility.WriteIniData("Login", "Auto", b_autoLogin ? "1" : "0", userIniPath);
            }
            lock (locker)
            {
                Utility.WriteIniData("Login", "REM", b_remPwd ? "1" : "0", userIniPath);
            }
            lock (locker)
            {
                // The inverse of the UTYPE mapping in InitAutologAndRememberPwdFromFile; any other
                // UserType value is saved as "1", the teacher code.
                if (utype == UserType.teacher)
                {
                    Utility.WriteIniData("Login", "UTYPE", "1", userIniPath);
                }
                else if (utype == UserType.student)
                {
                    Utility.WriteIniData("Login", "UTYPE", "2", userIniPath);
                }
                else if (utype == UserType.parent)
                {
                    Utility.WriteIniData("Login", "UTYPE", "3", userIniPath);
                }
                else
                {
                    Utility.WriteIniData("Login", "UTYPE", "1", userIniPath);
                }
            }
            lock (locker)
            {
                Utility.WriteIniData("User", "g_userName", g_userName, userIniPath);
            }
            lock (locker)
            {
                Utility.WriteIniData("User", "g_userId", g_userId, userIniPath);
            }
            lock (locker)
            {
                Utility.WriteIniData("User", "g_subject", g_subject, userIniPath);
            }
            lock (locker)
            {
                Utility.WriteIniData("User", "g_type", g_type, userIniPath);
            }
            lock (locker)
            {
                Utility.WriteIniData("RollBack", "g_rollback", g_rollback, userIniPath);
            }
        }

        public static System.Drawing.Icon GetIcon()
        {
            return Properties.Resources.好分数辅导logo;
        }

        public static string getSessionID()
        {
            // With IsLocalTest set, every caller gets the fixed id "testdraw" instead of the live
            // g_sessionId.
            if (IsLocalTest)
            {
                return "testdraw";
            }
            return g_sessionId;
        }

        public static bool IsTestEnv()
        {
            // Only an Env value of exactly "1" counts as non-test; any other value, or none, is
            // treated as a test environment.
            string env = ConfigurationHelper.getSetting("Env");
            if (env != "1")
            {
                return true;
            }
            return false;
        }

        public static bool IsPublishVersion()
        {
            // True only when both Env and isPublishVersion are "1", so a test environment never
            // reports a published build.
            string env = ConfigurationHelper.getSetting("Env");
            if (env != "1")
            {
                return false;
            }
            string publishFlag = ConfigurationHelper.getSetting("isPublishVersion");
            if (publishFlag == "1")
            {
                return true;
            }
            return false;
        }

        public static void ShowToastAlertFrm(string title, string message)
        {
            // When a login form exists, the toast is shown modeless through ShowAlertForm and
            // tracked in g_frmAlert. Otherwise a modal toast blocks the caller and is not stored,
            // so closeAlertNode cannot close it.
            if (g_frmLogin != null)
            {
                ShowAlertForm(g_frmLogin, AlertType.Toast, title, message, "", "");
                return;
            }
            FrmAlert alert = new FrmAlert(AlertType.Toast, title, message, "", "");
            alert.ShowDialog();
        }

        public static void ShowAlertForm(Control target, AlertType type, string title, string message, string sureInfo = "", string cancelInfo = "")
        {
            // A null target makes the call a no-op, and no alert is shown.
            if (target == null)
            {
                return;
            }
            // From a worker thread, the call is re-run synchronously on the thread that owns
            // target, since forms may only be created and shown there.
            if (target.InvokeRequired)
            {
                target.Invoke(new MethodInvoker(() => ShowAlertForm(target, type, title, message, sureInfo, cancelInfo)));
                return;
            }
            // Closing the previous alert and any connecting form first keeps at most one tracked
            // alert on screen.
            closeAlertNode();
            g_frmAlert = new FrmAlert(type, title, message, sureInfo, cancelInfo);
            g_frmAlert.BringToFront();
            g_frmAlert.Show();
        }

        public static void closeAlertNode()
        {
            // Each close is wrapped in a catch that discards errors; if Close or Dispose throws,
            // that field keeps its reference.
            if (g_frmAlert != null)
            {
                try
                {
                    if (g_frmMain != null)
                    {
                        // Removal from g_frmMain's Controls is tried before closing; when the
                        // alert is not among them, Remove does nothing.
                        g_frmMain.Controls.Remove(g_frmAlert);
                    }
                    g_frmAlert.Close();
                    g_frmAlert.Dispose();
                    g_frmAlert = null;
                }
                catch
                {
                }
            }
            if (g_frmConnecting != null)
            {
                try
                {
                    g_frmConnecting.Close();
                    g_frmConnecting.Dispose();
                    g_frmConnecting = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Every read rebuilds the path and passes it to FileHelper.CreateDir, so each access
        /// repeats that directory call.
        /// </summary>
        public static string g_AifudaoDataRootPath
        {
            get
            {
                string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string rootPath = Path.Combine(appDataPath, "pelrozo");
                FileHelper.CreateDir(rootPath);
                return rootPath;
            }
        }

        public static string g_PelrozoConfigPath
        {
            get
            {
                string configPath = Path.Combine(g_AifudaoDataRootPath, "config");
                FileHelper.CreateDir(configPath);
                return configPath;
            }
        }

        public static string g_PelrozoDeviceConfigFilePath
        {
            // Only the config folder is created; device.json itself may not exist yet.
            get { return Path.Combine(g_PelrozoConfigPath, "device.json"); }
        }

        public static string g_MessageDataPath
        {
            get
            {
                string messagePath = Path.Combine(g_AifudaoDataRootPath, "message");
                FileHelper.CreateDir(messagePath);
                return messagePath;
            }
        }

        public static string g_CurrentUserMessageDic
        {
            get
            {
                // Throws before login or after g_userName is cleared; g_ContactListFilePath and
                // g_ImgSavePath build on this property and throw in the same case.
                if (string.IsNullOrEmpty(g_userName))
                {
                    throw new Exception("用户名非法，请重新登录");
                }
                string userMessagePath = Path.Combine(g_MessageDataPath, g_userName);
                FileHelper.CreateDir(userMessagePath);
                return userMessagePath;
            }
        }

        public static string g_ContactListFilePath
        {
            // The contact path is a file path, and no file is created here.
            get { return Path.Combine(g_CurrentUserMessageDic, "contact"); }
        }

        public static string g_ImgSavePath
        {
            get
            {
                // For g_userName "abc" this gives ApplicationData\pelrozo\message\abc\Image, which
                // is passed to CreateDir on each read.
                string imagePath = Path.Combine(g_CurrentUserMessageDic, "Image");
                FileHelper.CreateDir(imagePath);
                return imagePath;
            }
        }

        public static void PlayMedia(string filepath)
        {
            // Acts as a toggle: if a sound is still held in player, the call stops it and returns
            // without playing filepath, so a second call is needed to start the new file.
            if (player != null)
            {
                StopPlay();
                return;
            }
            // A missing file leaves player null and plays nothing.
            if (File.Exists(filepath))
            {
                player = new SoundPlayer(filepath);
                player.PlayLooping();
            }
        }

        public static void StopPlay()
        {
            // Repeated calls do nothing once player is null.
            if (player != null)
            {
                player.Stop();
                player.Dispose();
                player = null;
            }
        }

        public static void PlayClassTipRing(string filepath)
        {
            // Uses the shared player field only during the call and leaves it null afterwards; a
            // missing file does nothing.
            if (File.Exists(filepath))
            {
                player = new SoundPlayer(filepath);
                player.Play();
                player.Dispose();
                player = null;
            }
        }
    }
}
