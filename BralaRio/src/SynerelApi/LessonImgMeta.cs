using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using BralaRio.UtilityHelper;
using WhiteBoardDll;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// One page of courseware: a knowledge card, a question, its analysis or perfect answers, or
    /// a PDF page. Its picture comes from m_sUrl (or, for an IXLANO question without one, the
    /// question's own pictures stacked top to bottom) and is kept in m_sLocalSaveFullPath.
    /// </summary>
    public class LessonImgMeta
    {
        public string id;
        public string originId;
        public string key;
        public int type;
        public string categoryId;
        /// <summary>
        /// The category (考法) of a question page. A knowledge card has none and is filed under
        /// "definition", the key under which the handout viewer lists and finds it.
        /// </summary>
        public string CategoryStr
        {
            get { return categoryStr == null && m_eImgType == LessonImgType.KnowledgePoint ? "definition" : categoryStr; }
            set { categoryStr = value; }
        }
        private string categoryStr;
        public string ShowTitle;
        public LessonImgType m_eImgType;
        public string m_sUrl;
        public string m_QuestionKbStr;
        public string m_sLocalSaveFullPath;
        public string m_sLocalCompressedSavePath;
        /// <summary>
        /// Page number of a PDF page.
        /// </summary>
        public int pageindex;
        public Subject eSubject = Subject.UNKNOWN;
        public DefineKnowledgeCards difineKnowledgeCardsObj;
        public WithinLessonQuestion questionObj;
        public LessonImgMeta relatedAnalysisMeta;
        public LessonImgMeta relateXbAnswerMeta;
        /// <summary>
        /// Perfect answers: the pictures of each answer, and the local file of each answer.
        /// </summary>
        public List<List<string>> xbAnswerUrlList;
        public List<string> xbAnswerLocalImgList;
        public List<LatexData> mLatexDataList;
        /// <summary>
        /// How the page goes onto the board once it is sent there.
        /// </summary>
        public InsertImageMeta insertImgMeta;
        /// <summary>
        /// True while the picture is being downloaded to the local file.
        /// </summary>
        public volatile bool m_bSaveingImgToLocal;
        private int xbAnswerIndex;

        /// <summary>
        /// Where a question comes from, by its type: 1 KB, 2 teacher's own, 3 IXLANO; pages that
        /// are no question are NotPpt.
        /// </summary>
        public QuestionSource M_ePptImageType
        {
            get { return questionObj == null ? QuestionSource.NotPpt : (QuestionSource)questionObj.type; }
        }

        /// <summary>
        /// Gets the page's picture from the local file or from its URLs in the order that
        /// getImageType (a CourseWareGetImageType) names; Auto takes the local file first. A
        /// downloaded picture is saved to the local file. With isReturnImage false only the local
        /// file is made and null is returned. Null when no source gives a picture.
        /// </summary>
        public Image GetImage(bool isReturnImage = true, int getImageType = (int)CourseWareGetImageType.Auto)
        {
            CourseWareGetImageType how = (CourseWareGetImageType)getImageType;
            bool urlFirst = how == CourseWareGetImageType.ForeUrl || how == CourseWareGetImageType.SelectUrlThenLocal;
            bool useLocal = how != CourseWareGetImageType.ForeUrl;
            bool useUrl = how != CourseWareGetImageType.ForceLocalImage;
            bool found = !urlFirst && useLocal && File.Exists(m_sLocalSaveFullPath);
            if (!found && useUrl)
            {
                found = SaveFromUrls(ImageUrls(), m_sLocalSaveFullPath);
            }
            if (!found)
            {
                found = urlFirst && useLocal && File.Exists(m_sLocalSaveFullPath);
            }
            return found && isReturnImage ? FileHelper.GetImageFromLocalFile(m_sLocalSaveFullPath) : null;
        }

        /// <summary>
        /// The picture of the current perfect answer, or with isNext of the next one (after the
        /// last comes the first again); downloaded to its local file the first time.
        /// </summary>
        public Image GetXbAnswerImage(bool isNext)
        {
            if (xbAnswerUrlList == null || xbAnswerLocalImgList == null || xbAnswerUrlList.Count == 0)
            {
                return null;
            }
            if (isNext)
            {
                xbAnswerIndex = (xbAnswerIndex + 1) % xbAnswerUrlList.Count;
            }
            string path = xbAnswerLocalImgList[xbAnswerIndex];
            if (File.Exists(path) || SaveFromUrls(xbAnswerUrlList[xbAnswerIndex], path))
            {
                return FileHelper.GetImageFromLocalFile(path);
            }
            return null;
        }

        /// <summary>
        /// Releases the pictures of the page's formulas.
        /// </summary>
        public void Dispose()
        {
            if (mLatexDataList != null)
            {
                mLatexDataList.ForEach(p => p.Dispose());
            }
        }

        private List<string> ImageUrls()
        {
            if (!string.IsNullOrEmpty(m_sUrl))
            {
                return new List<string> { m_sUrl };
            }
            if (questionObj != null && questionObj.ixlanoQuestion != null && questionObj.ixlanoQuestion.urls != null)
            {
                return questionObj.ixlanoQuestion.urls;
            }
            return new List<string>();
        }

        /// <summary>
        /// Downloads the pictures, stacks them top to bottom and saves the result to path. False
        /// when there is nothing to download or a download fails.
        /// </summary>
        private bool SaveFromUrls(List<string> urls, string path)
        {
            if (urls == null || urls.Count == 0 || string.IsNullOrEmpty(path))
            {
                return false;
            }
            m_bSaveingImgToLocal = true;
            List<Image> parts = new List<Image>();
            try
            {
                foreach (string url in urls)
                {
                    using (Stream stream = Utility.DownLoadFileToMemoryStream(url))
                    {
                        if (stream == null)
                        {
                            return false;
                        }
                        using (Image part = Image.FromStream(stream))
                        {
                            parts.Add(new Bitmap(part));
                        }
                    }
                }
                int width = 0, height = 0;
                parts.ForEach(p => { width = Math.Max(width, p.Width); height += p.Height; });
                using (Bitmap whole = new Bitmap(width, height))
                {
                    using (Graphics g = Graphics.FromImage(whole))
                    {
                        g.Clear(Color.White);
                        int top = 0;
                        foreach (Image part in parts)
                        {
                            g.DrawImage(part, 0, top, part.Width, part.Height);
                            top += part.Height;
                        }
                    }
                    return FileHelper.SafetySaveImg(whole, path, true);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("LessonImgMeta download " + ex.Message);
                return false;
            }
            finally
            {
                parts.ForEach(p => p.Dispose());
                m_bSaveingImgToLocal = false;
            }
        }
    }

    /// <summary>
    /// A courseware, handout or PDF as the classroom lists it: its pages and the page shown.
    /// </summary>
    public class LessonImgShowItem
    {
        public enum ShowItemType
        {
            PPT,
            Pdf,
            PDFimg = Pdf
        }

        public string id;
        public string guid = Guid.NewGuid().ToString();
        public ShowItemType type;
        public string showTitle;
        public List<LessonImgMeta> imgMetaList;
        public int curShowIndex;
        public CSItem dataItem;

        public override string ToString()
        {
            return showTitle;
        }
    }
}
