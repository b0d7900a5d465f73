/*
 * Gathers recent log files and a log.txt into a zip inside a fresh temporary folder and uploads it
 * to cloud storage on a background worker, while the form shows a progress bar. Load attaches the
 * worker's three handlers and starts it. DoWork reports 1, 30 and 100 percent, and ProgressChanged
 * moves the bar to each value. On completion the done panel and confirm button appear, and either
 * button closes the form.
 */
using CCWin.SkinControl;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    public partial class FrmFeedback : CCWin.CCSkinMain
    {
        public FrmFeedback()
        {
            InitializeComponent();
            this.CenterToParent();
        }

        private void FrmFeedback_Load(object sender, EventArgs e)
        {
            p_uploadOK.Visible = false;
            lb_uploading.Visible = true;

            uploadWorker.DoWork += new DoWorkEventHandler(uploadWorker_DoWork);
            uploadWorker.ProgressChanged += new ProgressChangedEventHandler(uploadWorker_ProgressChanged);
            uploadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(uploadWork_RunWorkCompleted);

            uploadWorker.RunWorkerAsync();
            ColorChange();
        }

        #region 异步上传日志
        private void uploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //上传日志
            uploadWorker.ReportProgress(1);
            string logDir = Path.Combine(SysSettingBll.g_AifudaoRunningRootPath, "log");

            //生成上传临时文件夹
            string feedbackTmpDir = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString());
            FileHelper.CreateDir(feedbackTmpDir);

            DirectoryInfo dir = new DirectoryInfo(logDir);// 获取log目录下所有文件
            FileInfo[] files = dir.GetFiles();

            List<string> copeFileSourceList = new List<string>();//复制新建临时文件列表
            // log.txt is zipped from its live path rather than copied, and it keeps the list from
            // ever being empty, so the Count check below always passes.
            copeFileSourceList.Add(Path.Combine(SysSettingBll.g_AifudaoRunningRootPath, "log.txt"));
            try
            {
                //找出需要上传的日志
                foreach (var fileItem in files)
                {
                    // Only files less than 72 hours old by this helper are taken: one created 80
                    // hours ago is skipped, one created 10 hours ago is copied.
                    if (TimeHelper.GetTowTimeDiffHours(fileItem.CreationTime, DateTime.Now) < 72)
                    {//上传指定日期范围内的日志文件
                        string fileTmpPath = Path.Combine(feedbackTmpDir, fileItem.Name);
                        // Any exception from copying, zipping or uploading jumps to the catch
                        // block, which skips the remaining steps, including the temp folder
                        // cleanup.
                        File.Copy(fileItem.FullName, fileTmpPath);//先生成临时文件
                        if (File.Exists(fileTmpPath))
                        {
                            copeFileSourceList.Add(fileTmpPath);
                        }
                    }
                }
                uploadWorker.ReportProgress(30);

                if (copeFileSourceList.Count > 0)
                {
                    string feedbackZipPath = Path.Combine(feedbackTmpDir, Guid.NewGuid() + ".zip");
                    // The remote key depends on user name and date only, so two uploads on one day
                    // use the same key.
                    string ksyUrl = $"synerel/userlog/{Global.g_userName}/{DateTime.Now.ToString("yyyy-MM-dd")}.zip";
                    Compress.ZipFiles(copeFileSourceList.ToArray(), feedbackZipPath);

                    KsManagerBll.KsClouStoreInstance.UpLoadFile(ksyUrl, feedbackZipPath);

                    File.Delete(feedbackZipPath);
                    FileHelper.DeleteDir(feedbackTmpDir, true);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged: progress still reaches 100 and the completion panel
                // still shows.
                LogManager.WriteError(ex.Message, ex);
            }
            uploadWorker.ReportProgress(100);
        }
        private void uploadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so the bar is only touched there.
            pb_upload.Maximum = 100;
            // Values arriving here are 1, 30 and 100.
            pb_upload.Value = e.ProgressPercentage;
        }
        private void uploadWork_RunWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Shown whether or not the upload succeeded, since e.Error is not checked.
            p_uploadOK.Visible = true;
            bt_ok.Visible = true;
        }
        #endregion

        private void bt_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_closeApp_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 窗体换色处理
        private void ColorChange()
        {
            // Other user types keep the designer colors.
            if (Global.utype == UserType.student || Global.utype == UserType.parent)
            {
                p_topBar.BackColor = UIThemeColor.MainUIColor;
                label1.BackColor = UIThemeColor.MainUIColor;
                bt_closeApp.BackColor = UIThemeColor.MainUIColor;
                bt_closeApp.FlatAppearance.MouseOverBackColor = UIThemeColor.MainUIColor;
                pb_upload.TrackFore = UIThemeColor.MainUIColor;
                bt_ok.BackColor = UIThemeColor.MainUIColor;
            }
        }
        #endregion
    }
}
