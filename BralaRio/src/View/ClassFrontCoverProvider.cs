/*
 * Builds a lesson cover image and publishes it as a URL. OnClassSessionGetFrontCover reads the
 * subject, teacher and lesson name from Global, picks a subject background, draws the two strings
 * onto a copy of it and scales the result to 986 × 768. OnClassSessionGetFrontCoverURL then saves
 * that image under a session-specific path, uploads it and deletes the local file in the
 * background.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.IO;
using WhiteBoardDll;
using BralaRio.UtilityHelper;
using BralaRio.Properties;
using System.ComponentModel;
using BralaRio.SynerelApi;
using FenvaTix.Core.Classroom;

namespace BralaRio.View
{
    class ClassFrontCoverProvider : FrontCoverProvider
    {
        public Image OnClassSessionGetFrontCover()
        {
            Image ret = null;

            Subject subject = Global.g_frontCoverLessonSubject;
            string teacherName = Global.g_frontCoverTeacherName;
            string lessonName = Global.g_frontCoverLessonName;

            Image backgroundImg = ChooseBackgroundImg(subject);

            Image front = drawClassFrontCover(backgroundImg, lessonName, teacherName);
            // The background can be released here because drawClassFrontCover drew onto its own
            // Bitmap copy, not onto the background itself.
            backgroundImg.Dispose();

            Bitmap cloneBitmap = new Bitmap(front);
            ret = ImageHelper.ResizeImage(cloneBitmap, new Size(986, 768));
            cloneBitmap.Dispose();

            return ret;
        }

        public string OnClassSessionGetFrontCoverURL(Image image)
        {
            string res_url = "";
            string downloadLink = "";

            bool ret = false;

            FileHelper.SafetySaveImg(image, FrontImageFullPath, true);

            // Makes up to three attempts and stops at the first one that returns true. If all of
            // them fail, the method still returns whatever res_url holds, starting from an empty
            // string.
            for (int i = 0; i < 3 && false == ret; i++)
            {
                ret = KsManagerBll.UploadImageAndGetUrl(FrontImageFullPath, ref res_url, ref downloadLink);
            }

            // Runs after the upload loop whether or not any attempt succeeded.
            deleteFrontCoverFromLocal();

            return res_url;
        }

        /// <summary>
        /// Recomputed from the current globals on every read. A session id of 42 gives
        /// 42frontImg.jpeg under the data root, with no separator between the id and the name.
        /// </summary>
        private String FrontImageFullPath
        {
            get
            {
                return Path.Combine(Global.g_AifudaoDataRootPath, Global.g_sessionId.ToString() + "frontImg.jpeg");
            }
        }

        private Image ChooseBackgroundImg(Subject subject)
        {
            Image ret;
            switch (subject)
            {
                case Subject.CHINESE:
                    ret = Resources.首页背景语文;
                    break;
                case Subject.MATHEMATICS:
                    ret = Resources.首页背景数学;
                    break;
                case Subject.ENGLISH:
                    ret = Resources.首页背景英语;
                    break;
                case Subject.GEOGRAPHY:
                    ret = Resources.首页背景地理;
                    break;
                case Subject.HISTORY:
                    ret = Resources.首页背景历史;
                    break;
                case Subject.POLITICS:
                    ret = Resources.首页背景政治;
                    break;
                case Subject.PHYSICS:
                    ret = Resources.首页背景物理;
                    break;
                case Subject.CHEMISTRY:
                    ret = Resources.首页背景化学;
                    break;
                case Subject.BIOLOGY:
                    ret = Resources.首页背景生物;
                    break;
                // Any other subject shares the MATHEMATICS background.
                default:
                    ret = Resources.首页背景数学;
                    break;
            }

            return ret;
        }

        private Image drawClassFrontCover(Image backgroundImg, string title, string teacher)
        {
            Image retImage = new Bitmap(backgroundImg);

            System.Drawing.Graphics g = Graphics.FromImage(retImage);
            // 消除锯齿   
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            Font titleFont = new System.Drawing.Font("微软雅黑", 35, FontStyle.Bold);
            Font teacherFont = new System.Drawing.Font("微软雅黑", 20);
            Brush textBrush = new SolidBrush(Color.FromArgb(51, 51, 51));
            // Positions are in pixels of the background image, before the later resize to 986 ×
            // 768, so the text scales along with the picture.
            g.DrawString(title, titleFont, textBrush, new PointF(453f, 142f));
            g.DrawString(teacher, teacherFont, textBrush, new PointF(458f, 225f));
            g.Dispose();

            return retImage;
        }

        public void deleteFrontCoverFromLocal()
        {
            // Each call creates a new worker, so IsBusy is false and the deletion always starts;
            // the method returns before the file is gone.
            BackgroundWorker bwMain = new BackgroundWorker();

            bwMain.DoWork += new DoWorkEventHandler(
                (s, r) =>
                {
                    FileHelper.DeleteFile(this.FrontImageFullPath);
                }
            );
            if (!bwMain.IsBusy)
            {
                bwMain.RunWorkerAsync();
            }
        }
    }
}
