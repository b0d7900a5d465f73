/*
 * Copies the running application's files into a temporary publish folder, lists their metadata in
 * the grid, and can build an Inno Setup installer plus a zip of the app folder. Publishing then
 * uploads every listed file together with a generated update JSON and registers the package with
 * the server. PublishApp_Shown must run first: it collects the login and fills uplateFileMetaList.
 * The setup button must run before publishing, because btn_Publish_Click refuses to continue
 * unless the setup exe is in that list. Upload callbacks count successful uploads, and only a full
 * count posts the package info and clears the temporary folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    public partial class PublishApp : CCSkinMain
    {
        /// <summary>
        /// Set in PublishApp_Shown only when the account dialog returns OK; PostPublishInfo reads
        /// its userName as the uploader.
        /// </summary>
        LoginFudaoUpdateParam curLoginParam;
        /// <summary>
        /// Metadata for every file to publish: filled in PublishApp_Shown, extended with the exe
        /// and zip by the setup button, and cleared after a fully successful upload.
        /// </summary>
        List<UpdateFileInfo> uplateFileMetaList = new List<UpdateFileInfo>();
        /// <summary>
        /// Temporary copy of the running folder; emptied before each copy and deleted again after a
        /// successful publish.
        /// </summary>
        string localPublishTmpFolder = "";
        /// <summary>
        /// The "app" folder next to the chosen .iss script; it stays empty until setup generation
        /// runs, and the zip is built from it.
        /// </summary>
        string ISSAppFolder = "";
        RealseInfo curReleaseInfo = new RealseInfo();

        private string ExeFileName
        {
            get
            {
                var retName = string.Format("velvenixfudao-win-V{0}-setup-pro.exe", CurAppVersion);
                if (Global.IsTestEnv())
                {
                    retName = string.Format("velvenixfudao-win-V{0}-setup-test.exe", CurAppVersion);
                }
                return retName;
            }
        }
        /// <summary>
        /// Unlike the exe name, this contains both the dotted version and its numeric form from
        /// CalcuteVersionNumber.
        /// </summary>
        private string ZipFileName
        {
            get
            {
                var retName = string.Format("velvenixfudao-win-V{0}-{1}-pro.zip", CurAppVersion, CurAppVersionNum);
                if (Global.IsTestEnv())
                {
                    retName = string.Format("velvenixfudao-win-V{0}-{1}-test.zip", CurAppVersion, CurAppVersionNum);
                }
                return retName;
            }
        }
        /// <summary>
        /// Read again from Utility.GetAppVersion on every access.
        /// </summary>
        private string CurAppVersion
        {
            get { return Utility.GetAppVersion().ToString(); }
        }
        /// <summary>
        /// Numeric version, sent as versionNum in the package info.
        /// </summary>
        private long CurAppVersionNum
        {
            get { return Utility.CalcuteVersionNumber(CurAppVersion); }
        }
        private string CurPostVersionName
        {
            get
            {
                return "V" + CurAppVersion;
            }
        }

        public PublishApp()
        {
            InitializeComponent();

            //设置icon信息
            this.Icon = Global.GetIcon();

            lbl_Version.Text = Utility.GetAppVersion().ToString();

            //Inon工具的路径
            lbl_InnoPath.Text = @"C:\Program Files (x86)\Inno Setup 5\ISCC.exe";
            // Replaces the hard-coded default with the PATH search result, which may be empty. In
            // that case the setup button reports a missing file until btn_chooseInno supplies one.
            lbl_InnoPath.Text = GetInnoSetupExePath();

            this.CenterToScreen();
            this.WindowState = FormWindowState.Maximized;
        }


        /// <summary>
        /// Runs once the form is first displayed, so the account dialog appears over it before any
        /// files are copied.
        /// </summary>
        private void PublishApp_Shown(object sender, EventArgs e)
        {
            var frmInput = new AccountInputFrm();
            if (frmInput.ShowDialog() == DialogResult.OK)
            {
                curLoginParam = frmInput.loginparam;
            }
            else
            {
                // Setting DialogResult does not leave this method, so the copy and listing below
                // still run after a cancel.
                this.DialogResult = DialogResult.Cancel;
            }

            //拷贝目标文件夹
            localPublishTmpFolder = Path.Combine(SysSettingBll.g_AifudaoPublishRootPath, "好分数辅导");
            // Clears leftovers from an earlier run so the metadata scan sees only this copy.
            FileHelper.DeleteDir(localPublishTmpFolder, false);
            // Metadata is gathered only when the copy reports success; otherwise the list stays
            // empty and the grid gets no rows.
            if (FileHelper.CopyToNewFolder(SysSettingBll.g_AifudaoRunningRootPath, localPublishTmpFolder, true,
                new List<string> { ".dll", ".exe", ".wav", ".mp3", ".config" }))
            {
                //检测变动文件
                uplateFileMetaList = CheckAutoUpdateBll.GetAllFileInfoList(localPublishTmpFolder, localPublishTmpFolder);
            }
            AddUpdateFileInfoListToDg(uplateFileMetaList);
        }

        /// <summary>
        /// Returns at once on a null or empty list; otherwise each entry gets one new row appended
        /// after any existing rows.
        /// </summary>
        public void AddUpdateFileInfoListToDg(List<UpdateFileInfo> infolist)
        {
            if (infolist == null || infolist.Count == 0) return;

            // Layout is suspended while rows are added in bulk and resumed once at the end.
            dgv_ManangerFiles.SuspendLayout();
            for (int i = 0; i < infolist.Count; i++)
            {
                var fileinfo = infolist[i];
                int rowindex = dgv_ManangerFiles.Rows.Add();
                var newrow = dgv_ManangerFiles.Rows[rowindex];
                UpdateTargetDgRow(newrow, fileinfo);
            }
            dgv_ManangerFiles.ResumeLayout();
        }
        /// <summary>
        /// Leaves the row blank when either argument is null. The hidden "data" column keeps the
        /// whole UpdateFileInfo object.
        /// </summary>
        void UpdateTargetDgRow(DataGridViewRow dgrow, UpdateFileInfo filemeta)
        {
            if (dgrow != null && filemeta != null)
            {
                dgrow.Cells["filename"].Value = filemeta.filename;
                dgrow.Cells["folderrule"].Value = filemeta.folderrule;
                dgrow.Cells["md5val"].Value = filemeta.md5;
                dgrow.Cells["filesize"].Value = filemeta.filesize.ToString();
                dgrow.Cells["data"].Value = filemeta;
            }
        }

        /// <summary>
        /// Checks run in order: installer present, release notes not empty, then a version newer
        /// than the one online. The button is disabled only after all checks pass.
        /// </summary>
        private void btn_Publish_Click(object sender, EventArgs e)
        {
            if (uplateFileMetaList.Exists(p => p.filename == ExeFileName) == false)
            {
                Global.ShowToastAlertFrm("发版报错", "没有找到需要的exe文件.");
                this.btn_Publish.Enabled = true;
                return;
            }
            if (string.IsNullOrEmpty(tb_PulishDetaiInfo.Text))
            {
                MessageBox.Show("包更新的内容不能为空!");
                return;
            }

            //获取发布需要写入的信息
            curReleaseInfo = new RealseInfo();
            curReleaseInfo.remark = tb_PulishDetaiInfo.Text;
            curReleaseInfo.isForce = cb_ForceUpdate.Checked;
            curReleaseInfo.isWindowPopup = cb_ShowRemark.Checked;
            curReleaseInfo.versionName = CurPostVersionName;
            curReleaseInfo.versionNum = CurAppVersionNum.ToString();
            if (Global.IsTestEnv()) curReleaseInfo.SetEnv(PublishEnv.Test);
            else curReleaseInfo.SetEnv(PublishEnv.Pro);

            var versiondata = new LaststVersionData();
            versiondata.forceUpgrade = cb_ForceUpdate.Checked;
            versiondata.copy = tb_PulishDetaiInfo.Text;
            versiondata.filemetas = uplateFileMetaList;
            versiondata.versionStr = Utility.GetAppVersion().ToString();
            versiondata.version = Utility.CalcuteVersionNumber(versiondata.versionStr).ToString();
            // Equal versions are rejected too, so the app version must be raised before
            // republishing.
            if (Global.laststVersion.VersionNum >= versiondata.VersionNum)
            {
                Global.ShowToastAlertFrm("发版报错", "当前要发布的版本号小于或等于线上发布的版本，请更新版本再试");
                this.btn_Publish.Enabled = true;
                return;
            }
            // Stays disabled until every upload succeeds; on partial failure it is not re-enabled.
            this.btn_Publish.Enabled = false;

            //生成并拷贝要传的文件
            var jsonMeta = new UploadFileMeta();
            jsonMeta.fileLocalFullPath = Path.Combine(localPublishTmpFolder, Constants.UpdateJsonName);
            jsonMeta.filefullkey = SysSettingBll.g_PublishFileRootKey + CurAppVersion + @"/hfsfdupdate.json";
            jsonMeta.filename = Constants.UpdateJsonName;
            JsonHelper.SerializeObjectToJsonFile(versiondata, jsonMeta.fileLocalFullPath);
            var metalist = GenerateUploadFileMetaList(versiondata.filemetas);
            // The JSON entry is appended last, so it counts toward metalist.Count like any file.
            metalist.Add(jsonMeta);

            var mutiTask = new UploadFilesHelper(metalist);
            int finishnum = 0;
            UpdateProgress(0, metalist.Count, true);
            // finishnum equals the total only if every upload reported success, and only then is
            // the package posted. For example, 12 files with 10 successes shows "2 files not
            // uploaded".
            mutiTask.dlg_AllTaskFinished += delegate ()
            {
                if (finishnum == metalist.Count)
                {
                    //提交成功后向服务端登记发包的消息
                    PostPublishInfo();

                    UpdateProgress(finishnum, metalist.Count, isvisible: false);

                    // The completion callback may run off the UI thread. Button, folder cleanup
                    // and message are then marshalled back; on the UI thread only the button is
                    // re-enabled.
                    if (InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            this.btn_Publish.Enabled = true;

                            //清除临时文件夹
                            FileHelper.DeleteDir(ISSAppFolder, false);
                            FileHelper.DeleteDir(localPublishTmpFolder, false);
                            this.uplateFileMetaList.Clear();

                            MessageBox.Show(string.Format("版本{0} 发布成功，一共{1}个文件", versiondata.versionStr, metalist.Count));
                        }));
                        return;
                    }
                    this.btn_Publish.Enabled = true;
                }
                else
                {
                    MessageBox.Show(string.Format("版本{0} 包提交失败，一共{1}个文件未传成功!", versiondata.versionStr, metalist.Count - finishnum));
                }
            };
            // Only UploadFileMeta results with uploadResult true advance the counter and progress
            // bar; failures are counted later as total minus finishnum.
            mutiTask.dlg_OneTaskFinished += delegate (object s)
            {
                if (s.GetType() == typeof(UploadFileMeta))
                {
                    var meta = s as UploadFileMeta;
                    if (meta.uploadResult == true)
                    {
                        finishnum++;
                        UpdateProgress(finishnum, metalist.Count);
                    }
                }
            };
            mutiTask.Start(null, 0);
        }

        /// <summary>
        /// filezip holds the setup exe entry and filesetup the zip entry. Without both nothing is
        /// posted and false is returned. The file keys come from the metadata list, and the
        /// uploader comes from the login.
        /// </summary>
        bool PostPublishInfo()
        {
            //获取上面传成功了的文件上传地址
            var filezip = uplateFileMetaList.Find(p => p.filename == ExeFileName);
            var filesetup = uplateFileMetaList.Find(p => p.filename == ZipFileName);
            if (filezip == null || filesetup == null) return false;

            //提交发布包基本信息
            var appinfo = new PackageAppInfo();

            if (Global.IsTestEnv()) appinfo.SetEnv(PublishEnv.Test);
            else appinfo.SetEnv(PublishEnv.Pro);
            appinfo.exePath = filezip.filekey;
            appinfo.zipPath = filesetup.filekey;
            appinfo.zipMD5 = filesetup.md5;
            appinfo.versionNum = CurAppVersionNum.ToString();
            appinfo.versionName = CurPostVersionName;
            appinfo.uploader = curLoginParam.userName;
            appinfo.platform = "windows";

            string msg = "";
            var post = CheckAutoUpdateBll.PostPackage(appinfo, ref msg);
            if (post == false)
            {
                Global.ShowToastAlertFrm("提交失败", msg);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Flow: check the ISCC path, locate the .iss script, refill its "app" folder from the
        /// publish copy, run ISCC, then record the exe and a zip of the app folder.
        /// </summary>
        private void btn_GenenralSetupexe_Click(object sender, EventArgs e)
        {
            //1.获取文件路径
            if (File.Exists(lbl_InnoPath.Text) == false)
            {
                Global.ShowToastAlertFrm("生成exe报错", string.Format("文件{0}不存在", lbl_InnoPath.Text));
                return;
            }

            var curDirInfo = new DirectoryInfo(SysSettingBll.g_AifudaoRunningRootPath);
            // Default script location is "package\valvador-pro.iss" two directories above the
            // running root; if it is missing, the user picks one.
            var issfilePath = Path.Combine(curDirInfo.Parent.Parent.FullName, "package", "valvador-pro.iss");
            if (File.Exists(issfilePath) == false)
            {
                var openfile = new OpenFileDialog();
                openfile.Filter = "ISS|*.iss";
                openfile.Multiselect = false;
                if (openfile.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (openfile.FileNames.Length == 0) return;
                var path = openfile.FileNames[0];
                issfilePath = path;
            }
            ISSAppFolder = Path.Combine(Path.GetDirectoryName(issfilePath), "app");
            // The folder is created and then emptied, so the copy starts from a clean directory
            // whether or not it existed.
            FileHelper.CreateDir(ISSAppFolder);
            FileHelper.DeleteDir(ISSAppFolder, false);
            FileHelper.CopyToNewFolder(localPublishTmpFolder, ISSAppFolder, false, new List<string>() { ".vshost." });

            // /o sets the output folder to the publish root and /F the base name. The installer
            // therefore lands at g_AifudaoPublishRootPath\ExeFileName, where it is looked for
            // below.
            var param = string.Format("/o\"{0}\" /F\"{1}\" \"{2}\" ",
                SysSettingBll.g_AifudaoPublishRootPath, ExeFileName.Replace(".exe", ""), issfilePath);
            var setupinfo = new System.Diagnostics.ProcessStartInfo();
            setupinfo.FileName = lbl_InnoPath.Text;
            setupinfo.Arguments = param;
            // Blocks the UI thread until ISCC exits.
            System.Diagnostics.Process.Start(setupinfo).WaitForExit();//挂起等待执行结束

            //获取生成exe信息,并创建压缩包
            {
                var setupFilePath = Path.Combine(SysSettingBll.g_AifudaoPublishRootPath, ExeFileName);
                {
                    // If ISCC produced no installer, nothing is added to the list, but the output
                    // folder is still opened.
                    if (File.Exists(setupFilePath))
                    {
                        //1.生成exe后，去获取安装包的信息
                        var testinfo1 = CheckAutoUpdateBll.GetUpdateFileMeta(setupFilePath,
                            SysSettingBll.g_AifudaoPublishRootPath);
                        // Marked not to be downloaded by clients, unlike the scanned application
                        // files.
                        testinfo1.isNeedDownLoad = false;
                        uplateFileMetaList.Add(testinfo1);

                        //2.生成压缩包
                        var zipFilePath = Path.Combine(SysSettingBll.g_AifudaoPublishRootPath, ZipFileName);
                        Compress.ZipFiles(ISSAppFolder, zipFilePath);

                        //3.压缩好后再去获取文件包信息
                        var testinfo2 = CheckAutoUpdateBll.GetUpdateFileMeta(zipFilePath,
                            SysSettingBll.g_AifudaoPublishRootPath);
                        testinfo2.isNeedDownLoad = false;
                        uplateFileMetaList.Add(testinfo2);

                        var addtedObjList = new List<UpdateFileInfo>();
                        //datagridview追加一行记录
                        AddUpdateFileInfoListToDg(new List<UpdateFileInfo>() { testinfo1, testinfo2 });

                    }

                    //打开目标文件夹
                    System.Diagnostics.Process.Start(SysSettingBll.g_AifudaoPublishRootPath);
                }
            }

        }

        List<UploadFileMeta> GenerateUploadFileMetaList(List<UpdateFileInfo> fileinfo)
        {
            var ret = new List<UploadFileMeta>();
            if (fileinfo == null || fileinfo.Count == 0) return ret;

            fileinfo.ForEach(p =>
            {
                var meta = new UploadFileMeta();
                meta.filefullkey = p.filekey;
                meta.fileLocalFullPath = p.localFullPath;
                meta.filename = p.filename;
                meta.keyPrex = p.filekey.Substring(0, p.filekey.Length - p.filename.Length);
                meta.maxRetryTime = 3;
                meta.retryTime = 0;
                ret.Add(meta);
            });
            return ret;
        }

        /// <summary>
        /// Re-invokes itself on the UI thread when called from another thread, and does nothing
        /// while the progress panel is hidden. The label shows the value read before stepping.
        /// </summary>
        void UpdateProgressAddOneStep()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker del = delegate ()
                {
                    UpdateProgressAddOneStep();
                };
                this.Invoke(del);
                return;
            }
            if (flp_progress.Visible == false) return;
            var value = pgb_progress.Value;
            var maxval = pgb_progress.Maximum;
            if (value <= maxval)
                pgb_progress.Value += pgb_progress.Step;
            else pgb_progress.Value = maxval;

            lbl_progress.Text = string.Format("{0}/{1}", value, maxval);
        }
        /// <summary>
        /// Safe to call from worker threads through Invoke. Maximum is set before Value, and Value
        /// is clamped to total: cnt 5 with total 3 sets the bar to 3 while the label reads "5/3".
        /// </summary>
        void UpdateProgress(int cnt, int total, bool isvisible = true)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker del = delegate ()
                {
                    UpdateProgress(cnt, total, isvisible);
                };
                this.Invoke(del);
                return;
            }
            flp_progress.Visible = isvisible;
            pgb_progress.Maximum = total;
            pgb_progress.Step = 1;
            if (cnt <= total) pgb_progress.Value = cnt;
            else pgb_progress.Value = total;

            lbl_progress.Text = string.Format("{0}/{1}", cnt, total);
        }

        /// <summary>
        /// Only a file named exactly "ISCC.exe" is accepted; any other choice clears the path and
        /// shows a warning.
        /// </summary>
        private void btn_chooseInno_Click(object sender, EventArgs e)
        {
            var openfile = new OpenFileDialog();
            openfile.Filter = "ISCC|*.exe";
            openfile.Multiselect = false;
            if (openfile.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (openfile.FileNames.Length == 0) return;
            var path = openfile.FileNames[0];
            if (Path.GetFileName(path) != "ISCC.exe")
            {
                Global.ShowToastAlertFrm("文件有误", "请选择ISCC文件");
                lbl_InnoPath.Text = "";
                return;
            }
            lbl_InnoPath.Text = openfile.FileNames[0];
        }
        /// <summary>
        /// Splits PATH on ';' and returns ISCC.exe from the first entry whose text contains "Inno"
        /// and where that file exists. The match is case-sensitive, and "" is returned when none is
        /// found.
        /// </summary>
        private string GetInnoSetupExePath()
        {
            var env = Environment.GetEnvironmentVariable("Path");
            var arry = env.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var p in arry)
            {
                if (p.Contains("Inno"))
                {
                    var fullname = Path.Combine(p, "ISCC.exe");
                    if (File.Exists(fullname))
                    {
                        return fullname;
                    }
                }
            }
            return "";
        }
    }
}
