/*
 * Resolves the folders the client reads and writes. User-data folders sit under the roaming
 * application-data folder's aifudao, and working folders sit under the temp folder's fd_data; each
 * is created when first read. The class also gives the program folder and object-storage keys for
 * published files. Path getters chain, so reading a nested folder first creates its parents. Most
 * grant Everyone full control on creation, the update folder has world access removed, and test
 * and Tmp use FileHelper's routine. The singleton reads two ring-sound file names from
 * configuration when constructed and resolves them against the executable's folder.
 */
using log4net;
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using BralaRio;
using BralaRio.SynerelApi;

namespace BralaRio.UtilityHelper
{
    /// <summary> 
    /// 系统设置相关
    /// </summary>
    public class SysSettingBll
    {
        private static SysSettingBll _instance;
        /// <summary>
        /// Created on first read, so the constructor's configuration reads happen then rather than
        /// when the type loads.
        /// </summary>
        public static SysSettingBll Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SysSettingBll();
                }

                return _instance;
            }
        }


        public string fudaoRingMusicFullPath = "";
        public string classTipRingFullPath = "";
        public bool EnableTQLPen = false;   //启动T系列笔，默认没启动
        /// <summary>
        /// The constructor is public, so other instances can be made directly; each one reads both
        /// settings again.
        /// </summary>
        public SysSettingBll()
        {
            LoadAllSetting();
            LoadClassTipRingSetting();
        }

        private void LoadAllSetting()
        {
            // A missing or empty setting leaves fudaoRingMusicFullPath as ""; otherwise the name
            // is joined to the executable's folder, so "ring.wav" becomes <exe folder>\ring.wav.
            string fn = ConfigurationHelper.getSetting("Fudao_Ring_File_Name");
            if (!string.IsNullOrEmpty(fn))
            {
                fudaoRingMusicFullPath = Path.Combine(g_AifudaoRunningRootPath, fn);
            }
            // EnableTQLPen is set to false whatever the configuration holds; nothing in this class
            // sets it to true.
            EnableTQLPen = false;
        }

        private void LoadClassTipRingSetting()
        {
            // Same rule as the fudao ring: no setting leaves classTipRingFullPath empty, and a
            // bare file name resolves against the program folder.
            string fn = ConfigurationHelper.getSetting("Fudao_ClassTipRing_File_Name");
            if (!string.IsNullOrEmpty(fn))
            {
                classTipRingFullPath = Path.Combine(g_AifudaoRunningRootPath, fn);
            }
        }

        /// <summary>
        /// 获取用户数据根路径
        /// </summary>
        public static string g_AifudaoInfoRootPath
        {
            get
            {
                // Roaming application-data folder of the current user; aifudao under it is the
                // parent of the icon and MathFont folders.
                string root = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string imgPath = Path.Combine(root, "aifudao");
                // The Everyone rule is added only by the call that creates the folder, so an
                // existing folder keeps the ACL it already has.
                if (!Directory.Exists(imgPath))
                {
                    FileHelper.CreateDir(imgPath);
                    Utility.AddpathAccess(imgPath, "Everyone", FileSystemRights.FullControl);
                }
                return imgPath;
            }
        }
        /// <summary>
        /// 获取程序运行根路径
        /// </summary>
        public static string g_AifudaoRunningRootPath
        {
            get
            {
                // Application.ExecutablePath is the running exe, so this is the program's folder
                // and does not follow the current directory.
                return Path.GetDirectoryName(Application.ExecutablePath);
            }
        }

        public static string g_AifudaoSysTmpFolder
        {
            get
            {
                return Path.GetTempPath();
            }
        }
        /// <summary>
        /// 获取个人资料头像存储路径
        /// </summary>
        public static string g_AifudaoIconImgPath
        {
            get
            {
                // Reading this first reads g_AifudaoInfoRootPath, so the aifudao parent folder is
                // created before icon.
                string iconpath = Path.Combine(g_AifudaoInfoRootPath, "icon");
                if (!Directory.Exists(iconpath))
                {
                    FileHelper.CreateDir(iconpath);
                    Utility.AddpathAccess(iconpath, "Everyone", FileSystemRights.FullControl);
                }
                return iconpath;
            }
        }

        public static string g_AifudaoDataRootPath
        {
            get
            {
                // Every fd_data child getter calls this first, so reading any of them also creates
                // fd_data with its Everyone rule.
                string datapath = Path.Combine(g_AifudaoSysTmpFolder, "fd_data");
                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);
                }
                return datapath;
            }
        }

        public static string g_AifudaoPublishRootPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "publish");
                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);
                }

                return datapath;
            }
        }

        public static string g_AifudaoUpdateRootPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "update");
                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    // Unlike its siblings, the update folder has the Everyone access it would
                    // inherit from fd_data removed rather than granted. This runs only when this
                    // call creates the folder, so an update folder that already exists keeps its
                    // current ACL.
                    RemoveWorldAccess(datapath);
                }

                return datapath;
            }
        }

        /// <summary>Stops inheriting fd_data's Everyone rule and drops it; where ACLs are not supported nothing changes.</summary>
        private static void RemoveWorldAccess(string path)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(path);
                DirectorySecurity ds = di.GetAccessControl();
                // Protecting the ACL while copying the inherited rules in as explicit ones makes
                // the Everyone entry removable here, instead of it flowing back from fd_data.
                ds.SetAccessRuleProtection(true, true);
                di.SetAccessControl(ds);
                // Reads the ACL again after the first write so the purge sees the rules that are
                // now explicit.
                ds = di.GetAccessControl();
                // WorldSid is the Everyone group; every explicit rule for it, allow or deny, is
                // removed.
                ds.PurgeAccessRules(new SecurityIdentifier(WellKnownSidType.WorldSid, null));
                di.SetAccessControl(ds);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the getter still returns the path; the ACL
                // may be unchanged or, if only the first write succeeded, protected with Everyone
                // still present.
                Utility.PrintInfo("RemoveWorldAccess " + path + ": " + ex.Message);
            }
        }

        /// <summary>
        /// 白板保存图片的路径
        /// </summary>
        public static string g_AifudaoBoardImgPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "BoardImg");

                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);
                }
                return datapath;
            }
        }

        /// <summary>
        /// 备课课件保存根目录
        /// </summary>
        public static string g_AifudaoCoursewareImgPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "CoursewareImg");

                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);
                }

                return datapath;
            }
        }

        /// <summary>
        /// 教师认证提交的题目存储路径
        /// </summary>
        public static string g_AifudaoTeacherVertifyQuestionImgPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "QuestionImage");


                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);
                }

                return datapath;
            }
        }

        /// <summary>
        /// 教师认证提交的题目解析存储路径
        /// </summary>
        public static string g_AifudaoTeacherVertifyQuestionAnalysisImgPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "AnalysisImage");


                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);
                }

                return datapath;
            }
        }


        /// <summary>
        /// 保存课程包的根文件夹
        /// </summary>
        public static string g_AifudaoCourseDataPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "Course");

                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);
                }

                return datapath;
            }
        }

        public static string g_AifudaoConnectAgainClassRoomDataPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "ConnectAgainClassRoomData");

                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);
                }

                return datapath;
            }
        }

        public static string g_AifudaoTestDataPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "test");

                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    // test and Tmp use FileHelper.AddSecurityControll2Folder instead of the
                    // Everyone grant; what it sets is decided inside FileHelper.
                    FileHelper.AddSecurityControll2Folder(datapath);
                }

                return datapath;
            }
        }

        public static string g_TmpdataRootPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "Tmp");

                if (!Directory.Exists(datapath))
                {
                    FileHelper.CreateDir(datapath);
                    FileHelper.AddSecurityControll2Folder(datapath);
                }

                return datapath;
            }
        }

        public static string g_PPTdataRootPath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "ppt");
                // No existence check here: ppt, File and MathFont call CreateDir and apply the
                // Everyone rule again on every read.
                FileHelper.CreateDir(datapath);
                Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);

                return datapath;
            }
        }

        public static string g_ResourceFileSavePath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoDataRootPath, "File");
                FileHelper.CreateDir(datapath);
                Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);
                return datapath;
            }
        }

        public static string g_FudaoMathFontSavePath
        {
            get
            {
                string datapath = Path.Combine(g_AifudaoInfoRootPath, "MathFont");
                FileHelper.CreateDir(datapath);
                Utility.AddpathAccess(datapath, "Everyone", FileSystemRights.FullControl);

                return datapath;
            }
        }

        public static string g_FudaoMathFontZipSaveFullPath
        {
            get
            {
                // Resolves to <AppData>\aifudao\MathFont\fdMathLatex.zip; reading it also creates
                // the MathFont folder.
                string dir = Path.Combine(g_FudaoMathFontSavePath, g_FudaoMathLatextFontZipFileName);

                return dir;
            }
        }

        public static string g_PublishFileRootKey
        {
            get
            {
                // Keys have no leading slash and end with a slash, so a file name can be appended
                // directly; Global.IsTestEnv switches the pro segment to test.
                string key = @"synerel-pc/publish/pro/";
                if (Global.IsTestEnv())
                {
                    key = @"synerel-pc/publish/test/";
                }
                return key;
            }
        }

        public static string g_FudaoMathLatexFontZipKey
        {
            get
            {
                // Unlike g_PublishFileRootKey, this key starts with a slash and ignores the test
                // environment, giving /synerel-pc/publish/fdMathLatex.zip every time.
                return "/synerel-pc/publish/" + g_FudaoMathLatextFontZipFileName;
            }
        }

        public static string g_FudaoMathLatextFontZipFileName
        {
            get
            {
                return "fdMathLatex.zip";
            }
        }
    }
}
