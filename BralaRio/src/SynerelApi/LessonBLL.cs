/*
 * Loads a lesson from JSON, fetches student and report details on a background thread, and draws
 * slide images for the lesson into a per-lesson folder under the PPT data root. The constructor
 * deserializes the lesson, supplies a generated id when lessonId is empty, and publishes studentId
 * to Global.CurrentFudaoData. It then calls SetLessonDetail, which calls GetStuBasicInfo and,
 * depending on the lesson type, GetFreeLessonReport or GetCoursePlanLessonReport with a forced
 * refresh. Until that thread finishes, CurStuBasicInfo and CurCoursePlanLesson may still be null.
 * The static helpers build image metadata lists that surround the per-knowledge-point pages with a
 * drawn title page and a Q&A page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using Newtonsoft.Json;
using Microsoft.Win32;
using BralaRio.UtilityHelper;
using BralaRio.View;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 课节业务逻辑类
    /// </summary>
    public class LessonBLL : IDisposable
    {
        #region 类静态变量
        /// <summary>
        /// 图片保存文件扩展名
        /// </summary>
        public const string IMG_SAVE_EXTENSION = ".jpg";
        #endregion 类静态变量

        #region 类属性定义
        /// <summary>
        /// 课节数据属性
        /// </summary>
        public CurrentLessonData CurLessonData
        {
            get { return m_oLessonData; }
        }

        /// <summary>
        /// 课程当前学生信息
        /// </summary>
        public StuBasicInfo CurStuBasicInfo
        {
            get { return m_StuBasicInfo; }
        }

        /// <summary>
        /// 课节依赖的图片元数据列表
        /// </summary>
        public List<LessonImgMeta> LessonImgList
        {
            get
            {
                // A null list is replaced by a new empty one, so callers always receive a list.
                if(m_oLessonImgList == null)
                {
                    m_oLessonImgList = new List<LessonImgMeta>();
                }
                return m_oLessonImgList;
            }
        }

        /// <summary>
        /// 后台线程
        /// </summary>
        public Thread m_oBackDownloadThr;

        /// <summary>
        /// 课节依赖的图片元数据列表
        /// </summary>
        private List<LessonImgMeta> m_oLessonImgList = new List<LessonImgMeta>();

        /// <summary>
        /// 当前课节信息
        /// </summary>
        private CurrentLessonData m_oLessonData;

        /// <summary>
        /// 当前学生信息
        /// </summary>
        private StuBasicInfo m_StuBasicInfo;
        /// <summary>
        /// Filled by GetFreeLessonReport from the server's detail response for trial lessons; it
        /// stays null otherwise.
        /// </summary>
        public FreeLesson m_CurFreeLessonData;
        private FreeLessonReport _lessonReport;
        private CoursePlanLessonDetail m_CurCoursePlanLesson;

        public FreeLessonReport CurFreeLessonReport {
            get {
                // Builds an empty report with every member initialised, so callers get usable
                // collections without a server call; GetFreeLessonReport later replaces this
                // instance.
                if (_lessonReport == null) {
                    _lessonReport = new FreeLessonReport();
                    _lessonReport.knowledgePoints = new List<KnowledgeAssessment>();
                    _lessonReport.learningBehavior = new LearningBehaviorAssessment();
                    _lessonReport.lessonComprehensive = new LessonComprehensiveAssessment();
                    _lessonReport.suggestion = "";
                }

                return _lessonReport;
            }
        }

        public CoursePlanLessonDetail CurCoursePlanLesson {
            get {
                return m_CurCoursePlanLesson;
            }
        }
        #endregion 类属性定义

        /// <summary>
        /// Any deserialization failure is rethrown as a plain Exception with a fixed message, so
        /// the original exception is not carried along.
        /// </summary>
        public LessonBLL(string jsondata, bool downloadimg = true)
        {
            m_oLessonImgList = new List<LessonImgMeta>();
            #region 加载并设置当前课节信息
            try
            {
                m_oLessonData = JsonHelper.DeserializeJsonObj<CurrentLessonData>(jsondata);
            }
            catch
            {
                throw new Exception("当前课节的信息无法解析");
            }

            // stuId is cleared first, so a lesson that deserializes to null leaves it empty
            // instead of holding an earlier student's id.
            Global.CurrentFudaoData.stuId = "";
            if (m_oLessonData!=null)
            {
                if(string.IsNullOrEmpty(m_oLessonData.lessonId))
                {
                    // The lessonId also names the image folder, so the "guid" prefix plus a new
                    // Guid gives each id-less lesson its own directory.
                    m_oLessonData.lessonId = "guid" + Guid.NewGuid().ToString();
                }
                Global.CurrentFudaoData.stuId = m_oLessonData.studentId;
                // Returns at once; the student info and reports arrive later from a background
                // thread.
                SetLessonDetail();
            }
            
            #endregion
        }

        /// <summary>
        /// 从当前课节数据中生成课节Item集合，用于PPT的内容显示
        /// </summary>
        /// <returns></returns>
        public static List<LessonImgShowItem> GetImgShowItemListFromLessonData(CurrentLessonData lessondata)
        {
            List<LessonImgShowItem> Result = new List<LessonImgShowItem>();
            //首部，页尾
            if (lessondata !=null && (lessondata.knowledgePoints == null || lessondata.knowledgePoints.Count == 0))
            {
                return Result;
            }
            //当前课节所绘制内容的目录地址
            string TmpSaveRootPath = Path.Combine(SysSettingBll.g_PPTdataRootPath, lessondata.lessonId);
            FileHelper.CreateDir(TmpSaveRootPath);
            //生成首页信息
            LessonImgMeta TmpFirstPageMeta = GenerateFirstPage(lessondata,TmpSaveRootPath);   
            //生成ＱＡ页信息
            LessonImgMeta TmpQAPageMeta = GenerateQAPage(lessondata,TmpSaveRootPath);
            //对课节的每一个课程点(KnowledgePoint），生成对应的页信息
            for (int i = 0;i<lessondata.knowledgePoints.Count;i++)
            {
                KnowledgePoint TmpKp = lessondata.knowledgePoints[i];
                LessonImgShowItem TmpImgShowItem = new LessonImgShowItem();
                // ld_[课节Id]_[当前课节所包含课节点的下标]
                TmpImgShowItem.id = string.Format("ld_{0}_{1}", TmpKp.id, i);
                TmpImgShowItem.type = LessonImgShowItem.ShowItemType.PPT;
                TmpImgShowItem.showTitle = string.Format("{0}_Part{1}",lessondata.name, i);
                TmpImgShowItem.imgMetaList = new List<LessonImgMeta>();
                //在课节所包含的课程点的集合的首位置，增加首页图片
                TmpImgShowItem.imgMetaList.Add(TmpFirstPageMeta);
                TmpImgShowItem.curShowIndex = 0;
                //增加课节包含的课程点的详情图片
                TmpImgShowItem.imgMetaList.AddRange(TmpKp.GenerateImageMetaList(TmpSaveRootPath, IMG_SAVE_EXTENSION)); 
                // Adding the item before appending the Q&A page still works, because Result holds
                // a reference to the same item. Each item ends up ordered as title page, point
                // pages, Q&A page.
                Result.Add(TmpImgShowItem);
                //在课程点的集合的末尾位置，增加ＱＡ图片
                TmpImgShowItem.imgMetaList.Add(TmpQAPageMeta);
            }

            return Result;
        }

        /// <summary>
        /// 获取一个课节所需的绘制内容的图片集合
        /// </summary>
        /// <param name="lessondata"></param>
        /// <param name="savedir"></param>
        /// <returns></returns>
        public static List<LessonImgMeta> GetImgMetaListFromLessonData(CurrentLessonData lessondata, string savedir)
        {
            List<LessonImgMeta> Result = new List<LessonImgMeta>();
            // The same empty-lesson rule applies. Otherwise the list is flat: the title page, then
            // the pages of every knowledge point in order, then the Q&A page.
            if (lessondata != null && (lessondata.knowledgePoints == null || lessondata.knowledgePoints.Count == 0))
            {
                return Result;
            }
            //当前课节所绘制内容的目录地址
            string TmpSaveRootPath = Path.Combine(SysSettingBll.g_PPTdataRootPath, lessondata.lessonId);
            FileHelper.CreateDir(TmpSaveRootPath);
            //生成首页信息
            Result.Add(GenerateFirstPage(lessondata, TmpSaveRootPath));
            //增加课节包含的课程点的详情图片
            for (int i = 0; i < lessondata.knowledgePoints.Count; i++)
            {
                KnowledgePoint TmpKp = lessondata.knowledgePoints[i];
                Result.AddRange(TmpKp.GenerateImageMetaList(TmpSaveRootPath, IMG_SAVE_EXTENSION));
            }

            Result.Add(GenerateQAPage(lessondata, TmpSaveRootPath));

            return Result;

        }

        /// <summary>
        /// 绘制PPT的ＱＡ页
        /// </summary>
        /// <param name="lessondata"></param>
        /// <returns></returns>
        private static LessonImgMeta GenerateQAPage(CurrentLessonData lessondata, string saverootpath = "")
        {
            LessonImgMeta TmpFirstPageMeta = new LessonImgMeta();
            // The fixed id makes the file name "qa.jpg", so each call rewrites the same file for a
            // given lesson folder.
            TmpFirstPageMeta.id = "qa";
            TmpFirstPageMeta.m_eImgType = LessonImgType.QAPage;
            // An empty save path falls back to the lesson's own folder, which is created if
            // needed.
            if (string.IsNullOrEmpty(saverootpath))
            {
                //当前课节所绘制内容的目录地址
                string TmpSaveRootPath = Path.Combine(SysSettingBll.g_PPTdataRootPath, lessondata.lessonId);
                FileHelper.CreateDir(TmpSaveRootPath);
                saverootpath = TmpSaveRootPath;
            }
            TmpFirstPageMeta.m_sLocalSaveFullPath = Path.Combine(saverootpath, TmpFirstPageMeta.id + IMG_SAVE_EXTENSION);

            // Drawing or saving errors are logged and swallowed; the metadata is still returned
            // with its path even if no file was written.
            try
            {
                //绘制首页图
                Image TmpFirstPageImg = new Bitmap(BralaRio.Properties.Resources.ppt_home_bg);
                Graphics graphics = System.Drawing.Graphics.FromImage(TmpFirstPageImg);

                string TmpLessonClassType = "答疑时间Q&A";
                Font TmpLessonClassFont = new System.Drawing.Font("宋体", 20, System.Drawing.FontStyle.Bold);
                SizeF TmpLessonClassStrSize = graphics.MeasureString(TmpLessonClassType, TmpLessonClassFont);
                //文字中心坐标
                Point TmpCenterPoint = new Point(638, 370);
                //绘制的坐标
                PointF TmpDrawPoint = new PointF();
                // Centres the text horizontally: a width of 200 gives X = 638 - (100 + 1) = 537. Y
                // adds half the height to 370, so the text starts below the centre point, e.g. a
                // height of 30 gives Y = 385.
                TmpDrawPoint.X = (TmpCenterPoint.X - (TmpLessonClassStrSize.Width / 2 + 1));
                TmpDrawPoint.Y = TmpCenterPoint.Y + TmpLessonClassStrSize.Height / 2;
                graphics.DrawString(TmpLessonClassType, TmpLessonClassFont, Brushes.Black, TmpDrawPoint);

                graphics.Save();
                // The Graphics is disposed before the bitmap is written, so all drawing has
                // finished by the time it is saved.
                graphics.Dispose();
                FileHelper.SafetySaveImg(TmpFirstPageImg, TmpFirstPageMeta.m_sLocalSaveFullPath, true);
            }
            catch (Exception ex)
            {
                LogManager.WriteError("绘制QA页失败，详情：" + ex.Message);
            }
            return TmpFirstPageMeta;
        }

        /// <summary>
        /// 绘制PPT的首页信息 
        /// </summary>
        /// <param name="lessondata"></param>
        /// <returns></returns>
        private static LessonImgMeta GenerateFirstPage(CurrentLessonData lessondata, string saverootpath = "")
        {
            // Unlike the Q&A page this method has no try/catch, so a drawing or save failure
            // propagates to the static list builders.
            LessonImgMeta TmpFirstPageMeta = new LessonImgMeta();
            TmpFirstPageMeta.id = "first";
            TmpFirstPageMeta.m_eImgType = LessonImgType.FirstPage;
            if (string.IsNullOrEmpty(saverootpath))
            {
                //当前课节所绘制内容的目录地址
                string TmpSaveRootPath = Path.Combine(SysSettingBll.g_PPTdataRootPath, lessondata.lessonId);
                FileHelper.CreateDir(TmpSaveRootPath);
                saverootpath = TmpSaveRootPath;
            }
            TmpFirstPageMeta.m_sLocalSaveFullPath = Path.Combine(saverootpath, TmpFirstPageMeta.id + IMG_SAVE_EXTENSION);
            //绘制首页图
            Image TmpFirstPageImg = new Bitmap(BralaRio.Properties.Resources.ppt_home_bg);
            Graphics graphics = System.Drawing.Graphics.FromImage(TmpFirstPageImg);
            //课节名称，打印坐标为中心坐标
            Point TmpCenterPoint = new Point(638, 370);
            // The title joins student name and subject text with "试听课" when type is 1 and "正式课"
            // for any other type.
            string TmpLessonInfoStr = string.Format("{0}{1}{2}", lessondata.studentName, lessondata.subjectText, lessondata.type == 1 ? "试听课" : "正式课");
            Font TmpLessonInfoFont = new System.Drawing.Font("宋体", 20, System.Drawing.FontStyle.Bold);
            SizeF TmpLessonInfoStrSize = graphics.MeasureString(TmpLessonInfoStr, TmpLessonInfoFont);
            //绘制时，字体中心点Y坐标需要向上便宜
            PointF TmpDrawPoint = new PointF();
            //左上点X坐标
            TmpDrawPoint.X = (TmpCenterPoint.X - (TmpLessonInfoStrSize.Width/2 + 1));
            //左上点Y坐标
            TmpDrawPoint.Y = TmpCenterPoint.Y + TmpLessonInfoStrSize.Height / 2;
            graphics.DrawString(TmpLessonInfoStr,TmpLessonInfoFont,Brushes.Black, TmpDrawPoint);

            //授课老师
            string TmpLessonTeacherStr = string.Format("授课老师：{0}", lessondata.teacherName);
            // The teacher line is centred on the bottom edge of the title, e.g. a title drawn at Y
            // 385 with height 30 centres it at 415. Its own Y is then 415 plus half its height.
            TmpCenterPoint = new Point(638, (int)(TmpDrawPoint.Y + TmpLessonInfoStrSize.Height));
            TmpLessonInfoFont = new System.Drawing.Font("宋体", 12, System.Drawing.FontStyle.Regular);
            TmpLessonInfoStrSize = graphics.MeasureString(TmpLessonTeacherStr, TmpLessonInfoFont);
            //因为C#字符串的绘制坐标为左上点坐标
            //由于字符串本身有冗余像素，实际绘制坐标应该为（字符串宽度/2+0.5）
            //由于DrawString的最小绘制单位为像素，实际绘制坐标应该为（字符串宽度/2+1）
            TmpDrawPoint.X = (TmpCenterPoint.X - (TmpLessonInfoStrSize.Width/2 + 1));
            //绘制的Y坐标同理
            TmpDrawPoint.Y = TmpCenterPoint.Y + TmpLessonInfoStrSize.Height / 2;
            graphics.DrawString(TmpLessonTeacherStr, TmpLessonInfoFont, Brushes.Black, TmpDrawPoint);

            graphics.Save();
            graphics.Dispose();
            FileHelper.SafetySaveImg(TmpFirstPageImg, TmpFirstPageMeta.m_sLocalSaveFullPath, true);
            return TmpFirstPageMeta;
        }

        /// <summary>
        /// 获取当前学生信息
        /// </summary>
        public void SetLessonDetail()
        {
            // Does nothing when the lesson JSON deserialized to null.
            if(m_oLessonData == null)
            {
                return;
            }
            // The HTTP calls run off the calling thread. Any exception inside is only logged, so a
            // failed lookup leaves the corresponding field null.
            Thread TmpInitThread = new Thread(() =>
            {
                try
                {
                    m_StuBasicInfo = GetStuBasicInfo();
                    // Type 1 is a trial lesson and type 2 a course-plan lesson; any other type
                    // fetches only the student info.
                    if (m_oLessonData.type == 1)
                    {
                        GetFreeLessonReport(true);
                    }
                    else if (m_oLessonData.type == 2)
                    {
                        GetCoursePlanLessonReport(true);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteError(ex.Message);
                }
            });
            // As a background thread it does not keep the process alive at exit.
            TmpInitThread.IsBackground = true;
            TmpInitThread.Start();
        }

        /// <summary>
        /// 获取本课节的报告
        /// </summary>
        /// <param name="refresh"></param>
        /// <returns></returns>
        public FreeLessonReport GetFreeLessonReport(bool refresh = false)
        {
            // The cached report is returned unless refresh is requested.
            if (_lessonReport != null && refresh == false)
            {
                return _lessonReport;
            }
            
            // The report is reset before the request, so a failed request or a non-trial lesson
            // ends up with an empty report rather than stale data.
            _lessonReport = new FreeLessonReport();
            _lessonReport.knowledgePoints = new List<KnowledgeAssessment>();
            _lessonReport.learningBehavior = new LearningBehaviorAssessment();
            _lessonReport.lessonComprehensive = new LessonComprehensiveAssessment();
            _lessonReport.suggestion = "";

            if (m_oLessonData.type == 1) //试听课
            {
                HttpResponseResult rst= TeacherFlatApi.GetFreeLessonDetail(m_oLessonData.lessonId);
                if(rst!=null&&rst.data!=null&&rst.CurrentErrorType==ResultCodeEnum.OK)
                {
                    //第一次上课
                    m_CurFreeLessonData = JsonHelper.DeserializeToObject<FreeLesson>(rst.data.ToString());
                    if(m_CurFreeLessonData!=null&&m_CurFreeLessonData.knowledgePoints!=null)
                    {
                        // Each knowledge point of the trial lesson becomes an assessment with
                        // degree 0, keeping its id and name.
                        foreach(KnowledgePoint k in m_CurFreeLessonData.knowledgePoints)//迭代KnowledgeAssessment列表
                        {
                            KnowledgeAssessment ka = new KnowledgeAssessment();
                            ka.id = k.id;
                            ka.name = k.name;
                            ka.degree = 0;
                            _lessonReport.knowledgePoints.Add(ka);
                        }
                    }
                }
            }
            return _lessonReport;
        }

        /// <summary>
        /// 获取本课节的报告
        /// </summary>
        /// <param name="refresh"></param>
        /// <returns></returns>
        public CoursePlanLessonDetail GetCoursePlanLessonReport(bool refresh = false) {
            // A cached detail is returned unless refresh is requested; after a failed request the
            // previous value, possibly null, is kept and returned.
            if (m_CurCoursePlanLesson != null && refresh == false) {
                return m_CurCoursePlanLesson;
            }

            HttpResponseResult rst = TeacherFlatApi.GetCourseLessonDetail(m_oLessonData.coursePlanId, m_oLessonData.lessonId, true);
            if (rst != null && rst.data != null && rst.CurrentErrorType == ResultCodeEnum.OK) {
                m_CurCoursePlanLesson = JsonHelper.DeserializeToObject<CoursePlanLessonDetail>(rst.data.ToString());
            }

            return m_CurCoursePlanLesson;
        }
        
        public StuBasicInfo GetStuBasicInfo()
        {
            StuBasicInfo TmpStuInfo = null;
            // Runs synchronously on the caller's thread and returns null when the request fails or
            // has no data.
            HttpResponseResult rst= TeacherFlatApi.GetStuBasicInfo(m_oLessonData.studentId);
            if(rst!=null&&rst.CurrentErrorType==ResultCodeEnum.OK&&rst.data!=null)
            {
                TmpStuInfo = JsonHelper.DeserializeToObject<StuBasicInfo>(rst.data.ToString());
            }
            return TmpStuInfo;
        }
        
        /// <summary>
        /// 资源释放
        /// </summary>
        public void Dispose()
        {
            //如果后台线程未被释放，则关闭
            if (m_oBackDownloadThr != null && m_oBackDownloadThr.ThreadState == System.Threading.ThreadState.Running)
            {
                // Only a ThreadState exactly equal to Running triggers the abort; a thread that is
                // blocked, waiting or already stopped is left alone, and the field is kept.
                try
                {
                    m_oBackDownloadThr.Abort();
                }
                finally
                {
                    // The field is cleared even if Abort throws.
                    m_oBackDownloadThr = null;
                }
            }
        }
    }
}
