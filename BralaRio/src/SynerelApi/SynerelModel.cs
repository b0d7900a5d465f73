/*
 * Holds the data shapes exchanged with the lesson, teacher, playback, chat and assessment
 * services, and most are plain field holders. OnlineCoursewareDetail.GenerateImageMetaList turns
 * one courseware into an ordered list of LessonImgMeta entries: knowledge cards come first, then
 * category knowledge points, in-lesson examples and practice questions. Those later entries are
 * grouped by category name, in the order each name first appears, with example and exercise
 * numbers restarting in each group. The two request-parameter classes build paging query strings
 * and tell when the last page has arrived. Several getters map a raw int onto an enum member,
 * falling back to a default when no member matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    //课件对象信息
    public class OnlineCoursewareDetail
    {
        /// <summary>
        /// Every meta id built below embeds this value, so two coursewares saved under the same
        /// root folder keep distinct file names only if their ids differ.
        /// </summary>
        public string id;//课件id
        //（teacherId和studentId无论其中隐藏一个都表示为课件模板,只有当你两个字段同时存在时，才表示为你有课件）
        public string teacherId;////	Y	课件所属老师id（课件模板不用返回）
        public string studentId;//	Y	课件所属学生id（课件模板不用返回）
        public string studentName;//	Y	学生名字
        public string name;

        public int studyPhase;//	Y	学段（1：小学，2：初中, 3：高中）
        public int subject;//	Y	学科（1：语数英+物，2：物，3：化，4：生 5：政 6：史 7：地）

        public string definition;//概念网（已废弃）
        public string difficulty;//重难点
        public List<string> definitionPics; //这个字段保存知识卡片中的绝对删除上的图片地址，用来下载该卡片

        public List<DefineCategories> categories;//考法（新定义）
        public List<DefineKnowledgeCards> knowledgeCards;//知识卡片（含绝对电题，还有之前的概念网。新定义）

        public List<DefineRelatedKnowledgePoints> relatedKnowledgePoints;//重难点（新定义）

        public string knowledgePointId;

        public List<WithinLessonQuestion> withinLessonQuestions;

        public List<WithinLessonQuestion> practiceLessonQuestions;

        //根据课件详情数据生成图片信息列表
        public List<LessonImgMeta> GenerateImageMetaList(string saverootpath, string imgextention = ".jpg")
        {
            // The result gets the knowledge-card entries first. The category, example and practice
            // entries are appended after the grouping pass. An entry from any source is kept only
            // when it has a picture URL or text content.
            List<LessonImgMeta> imgs = new List<LessonImgMeta>();

            // The try covers only the card loop. If reading a card throws, for example on a null
            // element in knowledgeCards, the error is logged, cards already added stay in the
            // list, and the rest of the method still runs.
            try
            {
                if (knowledgeCards != null && knowledgeCards.Count > 0)
                {
                    for (int i = 0; i < knowledgeCards.Count; i++)
                    {
                        LessonImgMeta img = new LessonImgMeta();
                        // The index counts every card, including skipped ones, so ids can have
                        // gaps; with id "abc" the third card becomes "definition_abc_2" and is
                        // saved as definition_abc_2.jpg under saverootpath with the default
                        // extension.
                        img.id = string.Format("definition_{0}_{1}", id, i);
                        img.m_eImgType = LessonImgType.KnowledgePoint;
                        img.m_sUrl = knowledgeCards[i].image;
                        img.m_QuestionKbStr = knowledgeCards[i].text;
                        img.originId = knowledgeCards[i].id;
                        img.type = knowledgeCards[i].type;
                        img.key = knowledgeCards[i].key;
                        img.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, img.id + imgextention);
                        img.difineKnowledgeCardsObj = knowledgeCards[i];
                        // A card with neither an image URL nor text gives no entry, but it still
                        // uses up its index in the id.
                        if (!string.IsNullOrEmpty(img.m_sUrl) || !string.IsNullOrEmpty(img.m_QuestionKbStr))
                        {
                            imgs.Add(img);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GenerateImageMetaList先获取知识点图片列表失败:" + ex.Message, ex);
            }

            // categorylist is passed by ref to all three helpers and collects category names in
            // first-seen order across them. Because the knowledge-point helper runs first, its
            // category names lead the final order, followed by names first seen in examples and
            // then in practice questions.
            List<string> categorylist = new List<string>();
            // Holds category knowledge points, example stems and practice stems in call order.
            // Analysis and standard-answer metas are not here; they only hang off their stem.
            List<LessonImgMeta> usedimg = new List<LessonImgMeta>(); //已使用的图片，但是需要进行排序
            //考法知识点
            if (categories != null && categories.Count > 0)
            {
                usedimg.AddRange(GetImageMetaListFromCategories(categories, saverootpath, LessonImgType.KaofaKnowledgePoint, ref categorylist, imgextention));
            }
            //课中例题
            if (withinLessonQuestions != null && withinLessonQuestions.Count > 0)
            {
                usedimg.AddRange(GetImageMetaListFromLessonQuestion(withinLessonQuestions, saverootpath, LessonImgType.Question, ref categorylist, imgextention));
            }
            //课后习题
            if (practiceLessonQuestions != null && practiceLessonQuestions.Count > 0)
            {
                usedimg.AddRange(GetImageMetaListFromLessonQuestion(practiceLessonQuestions, saverootpath, LessonImgType.Practice, ref categorylist, imgextention));
            }
            //将所有使用的对象转化为字典,方便排序
            Dictionary<string, List<LessonImgMeta>> metadic = new Dictionary<string, List<LessonImgMeta>>();
            usedimg.ForEach(p =>
            {
                if (!metadic.ContainsKey(p.CategoryStr))
                {
                    metadic.Add(p.CategoryStr, new List<LessonImgMeta>());
                }
                metadic[p.CategoryStr].Add(p);
            });

            // Every group key was also recorded in categorylist, so each collected entry is
            // emitted exactly once. categorylist can hold names whose entries were all filtered
            // out, which is why ContainsKey is checked.
            for (int i_c = 0; i_c < categorylist.Count; i_c++)
            {
                // Both counters restart for each category; a category with two examples and one
                // practice question yields 例题1, 例题2, 习题1, and the next category starts again at 1.
                int indx1 = 1; //用来标记课中例题的编号
                int indx2 = 1; //用来标习题的编号
                string categoryName = categorylist[i_c];
                if (metadic.ContainsKey(categoryName))
                {
                    for (int i_knowledge = 0; i_knowledge < metadic[categoryName].Count; i_knowledge++)
                    {
                        // Knowledge-point entries match neither branch and keep the ShowTitle
                        // their helper copied from the knowledge point name.
                        LessonImgMeta meta = metadic[categoryName][i_knowledge];
                        if (meta.m_eImgType == LessonImgType.Question)
                        {
                            meta.ShowTitle = string.Format("例题{0}", indx1++);
                        }
                        else if (meta.m_eImgType == LessonImgType.Practice)
                        {
                            meta.ShowTitle = string.Format("习题{0}", indx2++);
                        }
                        imgs.Add(meta);
                    }
                }
            }
            return imgs;
        }

        /// <summary>
        /// Builds one stem entry per question and returns only the stems. Analysis and
        /// standard-answer metas are attached to their stem and never returned on their own, so
        /// they are dropped whenever their stem is filtered out. Each question object is changed in
        /// place: empty teachingTip and category get placeholder text, and a null knowledgeNames
        /// gets an empty list. The caller therefore sees these values afterwards.
        /// </summary>
        private List<LessonImgMeta> GetImageMetaListFromLessonQuestion(List<WithinLessonQuestion> questionlist, string saverootpath, LessonImgType type, ref List<string> categorylist, string imgextention = ".jpg")
        {
            List<LessonImgMeta> imgs = new List<LessonImgMeta>();
            // An empty or null list returns at once, before categorylist is touched or created.
            if (questionlist == null || questionlist.Count == 0)
            {
                return imgs;
            }
            // Because categorylist is passed by ref, a list created here replaces the caller's
            // null variable.
            if (categorylist == null)
            {
                categorylist = new List<string>();
            }
            for (int i_question = 0; i_question < questionlist.Count; i_question++)
            {
                WithinLessonQuestion question = questionlist[i_question];
                if (string.IsNullOrEmpty(question.teachingTip))
                {
                    question.teachingTip = "暂无讲法信息";
                }

                if (question.knowledgeNames == null)
                {
                    question.knowledgeNames = new List<string>();
                }
                //查看题干
                LessonImgMeta stemimg = new LessonImgMeta();
                // Format slot 3 comes first, so type Question, courseware "abc", question id 7 and
                // index 0 give "Question_abc_7_0".
                stemimg.id = string.Format("{3}_{0}_{1}_{2}", id, question.id, i_question, type.ToString());
                stemimg.originId = question.id.ToString();
                stemimg.categoryId=question.categoryId;
                stemimg.m_eImgType = type;
                // The placeholder is written back onto the question, so later reads of
                // question.category, including the analysis and answer checks below, see the
                // placeholder rather than an empty name.
                if (string.IsNullOrEmpty(question.category))
                {
                    question.category = "未命名考法";
                }
                stemimg.CategoryStr = question.category;
                // The name is added to categorylist even if this stem is filtered out just below,
                // which is why the grouping pass checks ContainsKey.
                if (!categorylist.Contains(stemimg.CategoryStr))
                {
                    categorylist.Add(question.category);
                }
                stemimg.m_sUrl = question.QuestionPic;
                stemimg.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, stemimg.id + imgextention);
                stemimg.questionObj = question;
                stemimg.m_QuestionKbStr = question.QuesitonKbStr;

                // m_sUrl and m_QuestionKbStr were copied from the question before this call, so
                // later changes to those question values do not reach this meta. The check below
                // reads question.ixlanoQuestion after the call.
                stemimg.questionObj.SetSelectedQuesitonRelatedInfo();//处理绝对电题找不到图片的情况
                // A stem is kept if it has a picture URL, m_QuestionKbStr text, or an ixlanoQuestion.
                if (!string.IsNullOrEmpty(stemimg.m_sUrl) || !string.IsNullOrEmpty(stemimg.m_QuestionKbStr) || question.ixlanoQuestion != null)
                {
                    imgs.Add(stemimg);
                }

                //加入解析图片
                if (!string.IsNullOrEmpty(question.AnalysisPic) || !string.IsNullOrEmpty(question.AnalysisKbStr)) //题干有解析
                {
                    LessonImgMeta analysisimg = new LessonImgMeta();
                    analysisimg.id = string.Format("Analysis_{0}_{1}_{2}", id, question.id, i_question);
                    analysisimg.m_eImgType = LessonImgType.Analysis;
                    if (string.IsNullOrEmpty(question.category))
                    {
                        question.category = "未命名考法";
                    }
                    analysisimg.CategoryStr = question.category;
                    analysisimg.m_sUrl = question.AnalysisPic;
                    analysisimg.m_QuestionKbStr = question.AnalysisKbStr;
                    analysisimg.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, analysisimg.id + imgextention);
                    stemimg.relatedAnalysisMeta = analysisimg;
                }
                //题干标准解
                if (question.ixlanoQuestion != null && question.ixlanoQuestion.xbAnswers != null && question.ixlanoQuestion.xbAnswers.Count > 0)
                {
                    if (string.IsNullOrEmpty(question.category))
                    {
                        question.category = "未命名考法";
                    }

                    LessonImgMeta perfectAnswer = new LessonImgMeta();
                    perfectAnswer.m_eImgType = LessonImgType.PerfectAnswer;
                    perfectAnswer.id = string.Format("Perfect_{0}_{1}_{2}", id, question.id, i_question);
                    // The URL list is shared with ixlanoQuestion, not copied, so changing one changes
                    // the other.
                    perfectAnswer.xbAnswerUrlList = question.ixlanoQuestion.xbAnswers;
                    perfectAnswer.xbAnswerLocalImgList = new List<string>();
                    for (int iu=0;iu< perfectAnswer.xbAnswerUrlList.Count;iu++)
                    {
                        string localcachepath = System.IO.Path.Combine(saverootpath, perfectAnswer.id +"_"+iu.ToString()+ imgextention);
                        perfectAnswer.xbAnswerLocalImgList.Add(localcachepath);
                    }
                    stemimg.relateXbAnswerMeta = perfectAnswer;
                }
            }

            return imgs;
        }
        /// <summary>
        /// Produces one entry per knowledge point, in category order and then knowledge order. A
        /// category with no knowledges is skipped entirely and its name never reaches categorylist.
        /// A category whose points are all filtered out still has its name recorded.
        /// </summary>
        private List<LessonImgMeta> GetImageMetaListFromCategories(List<DefineCategories> categories, string saverootpath, LessonImgType type, ref List<string> categorylist, string imgextention = ".jpg")
        {
            List<LessonImgMeta> imgs = new List<LessonImgMeta>();
            if (categories == null || categories.Count == 0)
            {
                return imgs;
            }
            if (categorylist == null)
            {
                categorylist = new List<string>();
            }

            for (int i_category = 0; i_category < categories.Count; i_category++)
            {
                DefineCategories category = categories[i_category];
                if (category.knowledges == null || category.knowledges.Count == 0)
                {
                    continue;
                }
                for (int i_knowledge = 0; i_knowledge < category.knowledges.Count; i_knowledge++)
                {
                    DefineKaofaKnowledgePoint knowldegePoint = category.knowledges[i_knowledge];
                    LessonImgMeta meta = new LessonImgMeta();
                    // Ids use positions rather than source ids, so reordering categories renames
                    // files; type KaofaKnowledgePoint, courseware "abc", category 0 and point 3
                    // give "KaofaKnowledgePoint_abc_0_3".
                    meta.id = string.Format("{3}_{0}_{1}_{2}", id, i_category, i_knowledge, type.ToString());
                    meta.m_eImgType = type;
                    // Every point in an unnamed category falls under the same placeholder name
                    // that unnamed questions get. Unnamed points and unnamed questions therefore
                    // end up in one group.
                    if (string.IsNullOrEmpty(category.name))
                    {
                        meta.CategoryStr = "未命名考法";
                    }
                    else
                    {
                        meta.CategoryStr = category.name;
                    }
                    if (!categorylist.Contains(meta.CategoryStr))
                    {
                        categorylist.Add(meta.CategoryStr);
                    }

                    // This title survives GenerateImageMetaList's numbering pass only because the
                    // caller passes a type that is neither Question nor Practice.
                    meta.ShowTitle = knowldegePoint.name;
                    meta.m_sUrl = knowldegePoint.image;
                    meta.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, meta.id + imgextention);
                    meta.m_QuestionKbStr = knowldegePoint.content;
                    if (!string.IsNullOrEmpty(meta.m_sUrl) || !string.IsNullOrEmpty(meta.m_QuestionKbStr))
                    {
                        imgs.Add(meta);
                    }
                }
            }
            return imgs;
        }
    }

    //自由学概览
    public class FreeLesson
    {
        public string id;
        public string name;//标题
        public int subject;//学科
        public string subjectText;//学科文本

        public long startTime;//开始时间
        public long endTime;//结束时间

        public bool isPostLessonReportReady;

        public List<KnowledgePoint> knowledgePoints;
    }

    //自由学报告详情
    public class LearningBehaviorAssessment
    {
        public int motivation;//求知动机指数
        public int habitat;//良好习惯指数
        public int ability;//思维能力指数
        public int skill;//解题技巧指数
    }

    public class KnowledgeAssessment
    {
        public long id;
        public string name;//知识点名称
        public int degree;//掌握度
    }

    public class LessonComprehensiveAssessment
    {
        public int knowledge;//知识点理解度
        public int skill;//解题技能掌握
        public int thought;//科学思维分析
    }

    public class FreeLessonReport
    {
        public LearningBehaviorAssessment learningBehavior;//学习行为评估
        public List<KnowledgeAssessment> knowledgePoints;//知识点评估
        public LessonComprehensiveAssessment lessonComprehensive;//课程综合评估
        public string suggestion;//重要建议
    }

    //指定老师的新课程iD概要信息
    public class CoursePlanLessonDetail
    {
        public string id;
        public string name;//标题
        public long startTime;//开始时间
        public long endTime;//结束时间
        public string teacherId;//老师id
        public string teacherUsername;
        public string teacherName;//老师名字
        public bool isFinished;

        public bool isPrepared;

        public List<KnowledgePoint> knowledgePoints;//知识点

        public CoursePlanLessonDetail nextLesson;//省去一次请求,下个课程的课程信息
    }

    //课程评价
    public class LessonReport
    {
        public int positiveDegree;//同学积极程度指数
        public int comprehensionAcceptance;//知识点理解和接受程度
        public string suggestion;
    }

    //绑定小纸条的记录
    public class BeanRecord
    {
        public long time;//时间
        public int amount;//数量
        public string remark;//备注
    }
    public class BeanRecordData//绑定小纸条记录整体数据
    {
        public int remainValue;
        public List<BeanRecord> records;
        public int total;
    }

    //对问题反馈进行描述
    public class ErrorReportBody
    {
        public string afdId;
        public List<int> errReportPoints;
        public string errReportDescription;
    }

    public class FeedBack
    {
        public string afdId;
        public int feedback;
    }

    public class Judgement
    {
        public string afdId;
        public int teacherJudgementScore;
        public string teacherJudgementComment;
    }
    //对课堂的评价
    public class JudgeMentFromStu
    {
        public string sessionId;
        public int lessonType;
        public string teacherInfoId;
        public int studentJudgementScore;
        public string studentJudgementComment;
    }

    public class CwInfo
    {
        public string afdId;
        public List<CSItem> coursewaresInfo;
        /// <summary>
        /// Reading the property replaces a null coursewaresInfo with a new empty list and stores
        /// it, so after the first read the field itself is no longer null.
        /// </summary>
        public List<CSItem> CourseWaresInfoList
        {
            get
            {
                if(coursewaresInfo==null)
                { coursewaresInfo = new List<CSItem>(); }
                return coursewaresInfo;
            }

        }
    }

    public class CSItem
    {
        public string id;
        public int type;
        public string name;
        public string resourceUrl;
    }
   
    public class InfoModePicture
    {
        public string id;
    }

    public class CollectPicInfo
    {
        public string picId;
        public int teacherGiveScore;
        public string teacherMark;
        public long resolveStartTime;
        public long resolveEndTime;
    }

    //所有用过的图片
    public class UsedPictureInfo
    {
        public string afdId;
        public int pictureFrom;
        public long sendTime;
        public string categoryId;
        public string questionId;
        public int type;
        public string key;
        public string id;
        public string url;
        public string paperId;
        public string examId;
        public string categoryName;
        public string categoryKnowledgeName;
    }
    //点赞
    public class AFDSessionIdPraise
    {
        public string afdSessionId;
        public int rewardType;
    }
    //感谢
    public class AFDSessionIdThanks
    {
        public string sessionId;
        public int rewardType;
    }

    public class StuCollectPicInfo
    {
        public string picId;
        public string studentAnswer;
    }
    public class PayBean
    {
        public string sessionId;
        public int amount;
    }
    public class playbacks
    {
        public string sessionId { get; set; }
        public string type { get; set; }
        public string studentId { get; set; }
        public string teacherId { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public string url { get; set; }
        public string imageUrl { get; set; }
        public string studentJudgementScore { get; set; }
        public string studentJudgementComment { get; set; }
        public string teacherJudgementScore { get; set; }
        public string teacherJudgementComment { get; set; }
        public string lessonId { get; set; }
        public string lessonName { get; set; }
        public string studentName { get; set; }
        public string teacherFamilyName { get; set; }
        public string teacherAvatar { get; set; }
        public string subjectText { get; set; }
        public string reportGenerated { get; set; }

    }
    public class RootObject
    {
        public string total { get; set; }
        public List<playbacks> playbacks { get; set; }
    }

    public class videoSessionids
    {
        public List<string> sessionIds;
    }

    public class PlayBackVideoDownLoadData
    {
        public long expire;
        public string sessionId;
        public PlayBackVideoStatus status;
        public int videoSize;
        public string videoUrl;
        public string webUrl;
    }
    //最近的评级
    public class RecentJudgement
    {
        public int judgementScore;
        public string judgementComment;
    }

    //老师列表相关数据结构=================================================
    public class TeacherDataRequestParam
    {
        /// <summary>
        /// The default -1 lies outside 1 to 3, so GetParamStr leaves grade out of the query unless
        /// a real grade is set.
        /// </summary>
        public int grade = -1;
        public int subject = -1;
        public bool isTYTeacher;
        public int start;
        public int limit;
        public string search;
        public List<TeacherData> teacherList;
        /// <summary>
        /// Start and limit stay 0 here. With limit 0, HasQueryAll cannot become true until limit is
        /// assigned.
        /// </summary>
        public TeacherDataRequestParam()
        {

        }
        /// <summary>
        /// Negative start is raised to 0 and a limit below 1 becomes 20; (-5, 0, "x") gives start 0
        /// and limit 20.
        /// </summary>
        public TeacherDataRequestParam(int st, int lt, string searchstr)
        {
            start = st;
            if (start < 0)
            {
                start = 0;
            }
            limit = lt;
            if (limit < 1)
            {
                limit = 20;
            }
            search = searchstr;
        }
        /// <summary>
        /// Applies the same start and limit clamping as the search constructor, and stores grade
        /// and subject exactly as given.
        /// </summary>
        public TeacherDataRequestParam(int gd, int sb, int st, int lt, bool istyteacher)
        {
            grade = gd;
            subject = sb;
            start = st;
            if (start < 0)
            {
                start = 0;
            }
            limit = lt;
            if (limit < 1)
            {
                limit = 20;
            }
            isTYTeacher = istyteacher;
        }
        /// <summary>
        /// True only when teacherList is set and holds fewer items than limit, meaning the last
        /// page came back short. A null list reads as false. A page of exactly limit items also
        /// reads as false, so one more request may return nothing.
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                if (teacherList != null && teacherList.Count < limit)//选择的条目小于请求的条目
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// start 0, limit 20, grade 2, search "li" and isTYTeacher true give
        /// "start=0&amp;limit=20&amp;grade=2&amp;search=li&amp;isTYTeacher=true". Grades other than
        /// 1, 2 or 3, an empty search and a false flag each leave their part out.
        /// </summary>
        public string GetParamStr
        {
            get
            {
                string parm = string.Format("start={0}&limit={1}", start, limit);
                if (grade == 1 || grade == 2 || grade == 3)//年级 
                {
                    parm += string.Format("&grade={0}", grade);
                }
                if (!string.IsNullOrEmpty(search)) //含有搜索关键字
                {
                    parm += string.Format("&search={0}", search);
                }
                if (isTYTeacher)//是不是铜钥匙老师
                {
                    parm += string.Format("&isTYTeacher={0}", "true");
                }
                return parm;
            }
        }


    }

    public class TeacherData
    {
        public string id;
        public string username;
        public string familyName;
        public string avatar;
        public int onlineStatus;
        public string teachingAge;
        public List<string> subjects;
        public List<string> subjectTexts;
        public List<string> grades;
        public List<string> periodTexts;
        public string levelText;
        public string locale;
        public double judgementScore;
        public bool isTyTeacher;
        public BoundRelationship boundRelationship;

        /// <summary>
        /// A null familyName is replaced by an empty string in the field itself, so a teacher with
        /// no family name shows just the suffix.
        /// </summary>
        public string TeacherShowName
        {
            get
            {
                if (familyName == null)
                {
                    familyName = "";
                }
                return familyName + "老师";
            }
        }

        /// <summary>
        /// Joins the texts with commas and trims the trailing comma; ["A","B"] gives "A,B", and a
        /// null or empty list gives "". TrimEnd also removes commas that end the last text itself.
        /// </summary>
        public string SubjectStr
        {
            get
            {
                StringBuilder s = new StringBuilder();
                if (subjectTexts != null && subjectTexts.Count > 0)
                {
                    foreach (string subjecttext in subjectTexts)
                    {
                        s.Append(subjecttext).Append(",");
                    }
                    return s.ToString().TrimEnd(',');
                }
                return "";
            }
        }
        /// <summary>
        /// Built the same way as SubjectStr: ["A","B"] gives "A,B", and a null or empty list gives
        /// "".
        /// </summary>
        public string PeriodStr
        {
            get
            {
                StringBuilder s = new StringBuilder();
                if (periodTexts != null && periodTexts.Count > 0)
                {
                    foreach (string periodtext in periodTexts)
                    {
                        s.Append(periodtext).Append(",");
                    }
                    return s.ToString().TrimEnd(',');
                }
                return "";
            }
        }

        /// <summary>
        /// Scans the defined members for one equal to the raw number. A number that matches no
        /// member gives OFFLINE instead of an undefined enum value.
        /// </summary>
        public TeacherOnlineStatus OnlineStatus
        {
            get
            {
                Array arr = Enum.GetValues(typeof(TeacherOnlineStatus));
                foreach (TeacherOnlineStatus item in arr)
                {
                    if (item == (TeacherOnlineStatus)onlineStatus)
                    {
                        return item;
                    }
                }
                return TeacherOnlineStatus.OFFLINE;
            }
        }
    }
    //老师详细信息
    public class TeacherDataDetail
    {
        public string username;
        public string familyName;
        public string avatar;
        public int onlineStatus;
        public int boundRelationship;
        public string teachingAge;
        public List<string> subjects;
        public List<string> subjectTexts;
        public List<string> grades;
        public List<string> periodTexts;
        public string levelText;
        public string locale;
        public double judgementScore;
        public int sessionCount;
        public int judgementCount;
        /// <summary>
        /// Any raw number that matches no defined member gives NOT_BOUND.
        /// </summary>
        public BoundRelationship RelatetionShip
        {
            get
            {
                Array arr = Enum.GetValues(typeof(BoundRelationship));
                foreach (BoundRelationship item in arr)
                {
                    if (item == (BoundRelationship)boundRelationship)
                    {
                        return item;
                    }
                }
                return BoundRelationship.NOT_BOUND;

            }
        }
        /// <summary>
        /// Same lookup as TeacherData.OnlineStatus; an undefined number gives OFFLINE.
        /// </summary>
        public TeacherOnlineStatus OnlineStatus
        {
            get
            {
                Array arr = Enum.GetValues(typeof(TeacherOnlineStatus));
                foreach (TeacherOnlineStatus item in arr)
                {
                    if (item == (TeacherOnlineStatus)onlineStatus)
                    {
                        return item;
                    }
                }
                return TeacherOnlineStatus.OFFLINE;
            }
        }
    }
    //AccountServer上传的秘钥参数
    public class KsConfig
    {
        public string ak;
        public string policy;
        public string signature;
        public string bucket;
        public string host;
        public string keyPrefix;
        public DateTime refreshTime;
    }

    //通过新的key获取临时完整地址=========================
    public class KsToUrlData
    {
        public List<string> urls;
    }

    //通过新的key获取临时完整地址=============================
    public class KsPostUrlsData
    {
        public List<string> keys;
    }
    #region // ==================YXClient协议转化========================
    //返回学生朋友列表信息
    public class ContactStuInfo
    {
        public string id;
        public string avatar;
        public string username;
        public string name;
    }

    //返回老师朋友列表接口信息
    public class ContactTeaInfo
    {
        public string id;
        public string avatar;
        public string username;
        public string teacherFamilyName;
        public string onlineStatus;
    }


    //网关ip,和端口数据
    public class GateObj
    {
        public string gateId;
        public string address;
        public string audioAddr;
        public int pingTime = 1000;
        public string gateAddressIp = "";
        public int gateAdressPort = -1;
        public string audioAddrIp = "";
        public int audioPort = -1;
    }
    #endregion
    #region 聊天相关数据结构
    //获取学生姓名头像
    public class UserNameStuInfo
    {
        public string id;
        public string avatar;
        public string realname;
    }
    //获取老师姓名头像
    public class UserNameTeachInfo
    {
        public string id;
        public string avatar;
        public string realname;
        public string displayName;
    }
    //获取老师联系人
    public class ContactsTeacherRPC
    {
        public long startTime;
        public int size;
        public string id;
        public string avatar;
        public string username;
        public string realname;
        public string displayName;

        public LastMsg lastMsg;
    }
    public class LastMsg
    {
        public string msgId;
        public string sender;
        public string receiver;
        public string content;
        public string msgType;
        public string msgTime;

    }
    //获取学生联系人
    public class ContactsStudentRPC
    {
        public string id;
        public string avatar;
        public string username;
        public string realname;
        public string displayName;
        public LastMsg lastMsg;
    }

    public class UserChatRecordsRPC
    {
        public int total;
        public List<ChatRecordsRPC> records;
    }
    public class ChatRecordsRPC
    {
        public string msgId;
        public string sender;

        public string receiver;
        public string content;
        public string msgType;
        public string msgTime;
        public string isRead;

        /// <summary>
        /// The conversion and its handling of an unparsable msgTime belong to
        /// Utility.ConvertStringToDateTime; this passes the "yyyy-MM-dd" format.
        /// </summary>
        public string GetDateFromTimeStr()
        {
            return Utility.ConvertStringToDateTime(msgTime, "yyyy-MM-dd");
        }

    }
    #endregion

    #region 回放数据源

    public class PlayBackDataRequestParam
    {
        public string types;
        public string studentId = "";
        public string teacherId = "";
        public int start;
        public int limit;
        public string total;
        public int subject;
        /// <summary>
        /// Starts as an empty list, so HasQueryAll can run before any page arrives. With a positive
        /// limit it then reports true until results are stored.
        /// </summary>
        public List<PlayBackResultData> PlayBackResult = new List<PlayBackResultData>();
        public string subjectText = "";
        /// <summary>
        /// Unlike TeacherDataRequestParam, start and limit are stored without clamping. A limit of
        /// 0 or less keeps HasQueryAll false for any non-null list.
        /// </summary>
        public PlayBackDataRequestParam(int st, int lt, string coursetype)
        {
            start = st;
            limit = lt;
            types = coursetype;

        }
        /// <summary>
        /// True when PlayBackResult holds fewer items than limit, which marks a short last page. A
        /// null list or a full page reads as false.
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                if (PlayBackResult!=null && PlayBackResult.Count < limit)//选择的条目小于请求的条目
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// types "1,2", start 0 and limit 10 give "types=1,2&amp;start=0&amp;limit=10".
        /// </summary>
        public string GetParamStr
        {
            get
            {
                string parm = string.Format("types={0}", types);
                parm += string.Format("&start={0}&limit={1}", start, limit);
                return parm;
            }
        }
    }
    public class PlayBackResultData
    {
        public string sessionId;
        public int type;
        public string studentId;
        public string studentName;
        public string teacherId;
        public string teacherFamilyName;
        public long startTime;
        public long endTime;
        public string url;
        public string imageUrl;
        public int studentJudgementScore;
        public string studentJudgementComment;
        public int teacherJudgementScore;
        public string teacherJudgementComment;
        public string lessonId;
        public string lessonName;
        public string teacherAvatar;
        public int subject;
        public string subjectText;
        public string coursePlanId;
        /// <summary>
        /// Like TeacherData.TeacherShowName, a null teacherFamilyName is written back as an empty
        /// string before the suffix is added.
        /// </summary>
        public string TeacherShowName
        {
            get
            {
                if (teacherFamilyName == null)
                {
                    teacherFamilyName = "";
                }
                return teacherFamilyName + "老师";
            }
        }
    }


    #endregion
    #region 考核相关

    public class GetTeacherVertifyStatusData//获取老师可用的认证状态
    {
        public int authStatus;//考核状态
        public bool dataCheckStatus;// 资格审核状态
        public bool interviewTrainStatus;//入麯训传状态
        public bool noFreeLesson;//不曾 使用自由 学
        public bool furtherTrainStatus;//拓展培训状态
        public bool examStatus;//考核状态  
        public int onlineType;
        public int authCanceledCount; //考核被取消次数
        public int furtherTrainPassNum;//拓展培训历史通过次数
    }
    public class GetRandomTestQuestion
    {
        public int questionsNum;//当前请求第几个问题
    }
    //获取答案下来的结果
    public class GetRandomTestQuestionResult
    {
        public List<Questions> questions;

        /// <summary>
        /// questions must be non-null, or the loop throws. Each copy shares the answers and
        /// alternativeAnswers lists with its source rather than cloning them. It also starts with a
        /// fresh empty teaAns, checkResult NOCHECK and no localPath, whatever the source held.
        /// </summary>
        public List<Questions> GetRandomTestQuestionMetaList()
        {
            List<Questions> questionmetalist = new List<Questions>();
            for (int i_q = 0; i_q < questions.Count; i_q++)
            {
                Questions question = new Questions();
                question.id = questions[i_q].id;
                question.url = questions[i_q].url;
                question.answers = questions[i_q].answers;
                question.alternativeAnswers = questions[i_q].alternativeAnswers;
                question.difficulty = questions[i_q].difficulty;
                question.style = questions[i_q].style;
                question.analysis = questions[i_q].analysis;
                // Numbering is 1-based by position, so the third question gets indexQuestion 3.
                question.indexQuestion = i_q + 1;
                questionmetalist.Add(question);
            }

            return questionmetalist;
        }
    }
    public class Questions
    {
        public string id;
        public string url;
        public List<string> answers;
        public List<string> alternativeAnswers;
        public int difficulty;
        public int style;
        public string analysis;
        public int indexQuestion;
        /// <summary>
        /// Starting empty keeps hasAnswered false and TeacherAns "" until answers are added.
        /// </summary>
        public List<string> teaAns = new List<string>();
        /// <summary>
        /// Upload sends this as its int value through GetUploadAnswer, so a question never checked
        /// is reported as NOCHECK.
        /// </summary>
        public CheckQuestionResult checkResult = CheckQuestionResult.NOCHECK;
        public string localPath;
        /// <summary>
        /// Turns a null url into "", so callers never get null.
        /// </summary>
        public string URL
        {
            get
            {
                if (!string.IsNullOrEmpty(url))
                {
                    return url;
                }
                return "";
            }
        }

        public string Analysis
        {
            get
            {
                if (!string.IsNullOrEmpty(analysis))
                {
                    return analysis;
                }
                return "";
            }
        }

        /// <summary>
        /// False for a null or empty teaAns, true as soon as one answer is present.
        /// </summary>
        public bool hasAnswered
        {
            get
            {
                if (teaAns == null || teaAns.Count == 0)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Joins answers with commas; ["A","C"] gives "A,C", and a null or empty list gives "".
        /// </summary>
        public string TeacherAns
        {
            get
            {
                if (teaAns == null || teaAns.Count == 0)
                {
                    return "";
                }
                return string.Join(",", teaAns.ToArray());
            }
        }

        /// <summary>
        /// Built like TeacherAns from the correct answers; ["B"] gives "B".
        /// </summary>
        public string RightAns
        {
            get
            {
                if (answers == null || answers.Count == 0)
                {
                    return "";
                }
                return string.Join(",", answers.ToArray());
            }
        }






        /// <summary>
        /// The answer lists are handed over as the same list objects, so changing teaAns after this
        /// call also changes the upload's teacherAnswer. checkResult is sent as its int value.
        /// </summary>
        public UpLoadAnswers GetUploadAnswer()
        {
            return new UpLoadAnswers() { questionId = id, questionStyle = style, rightAnswer = answers, teacherAnswer = teaAns, checkResult = (int)checkResult };
        }
    }
    public class PostQuestionStatus
    {
        public double accuracy;
        public List<UpLoadAnswers> answers;
    }
    public class UpLoadAnswers
    {
        public string questionId;
        public int questionStyle;
        public List<string> rightAnswer;
        public List<string> teacherAnswer;
        public int checkResult;
    }

    public class GetTestQuestionRecord
    {
        /// <summary>
        /// Starting with an empty list makes GetRecordMetaList return an empty list when no records
        /// were set.
        /// </summary>
        public List<Records> records = new List<Records>();

        /// <summary>
        /// Returns new Records objects holding only accuracy and time, so changing the returned
        /// items leaves records untouched.
        /// </summary>
        public List<Records> GetRecordMetaList()
        {

            List<Records> recordMetaList = new List<Records>();
            for (int i_q = 0; i_q < records.Count; i_q++)
            {
                Records record = new Records();
                record.accuracy = records[i_q].accuracy;
                record.time = records[i_q].time;
                recordMetaList.Add(record);
            }
            return recordMetaList;
        }
    }
    public class Records
    {
        public double time;
        public float accuracy;
    }

    #endregion
    //师生关系
    public class Relationship
    {
        /// <summary>
        /// A fresh Relationship reports NORMAL until ship is set.
        /// </summary>
        public BoundRelationship ship = BoundRelationship.NORMAL;
    }
    //关联孩子详细信息
    public class FollowerInfo
    {
        public string id;
        public int type;//类型，1：普通用户，2：老乡，3：老师绑定的学生
        public string name;
        public string phone;
        public string username;
    }
    //添加关联孩子的姓名跟subject
    public class RelationshipInfo
    {
        public string id;
        public string username;
        public string familyName;
        public int subject;
    }
    #region  教师预约相关数据结构
    public class SubscribeClassTime
    {
        public long begin;           //课程开始时间
        public int period;               //使用课时数
    }
    public class SubscribeClass
    {
        public string teacherId;
        public List<SubscribeClassTime> classes;
    }
    public class CancelSubscribeItem
    {
        public string teacherId;
        public string key;
    }
    //学生请求下来的报名明细
    public class StuAppointmentFlag
    {
        public bool isReserved;
    }


    //学生获取的老师约课轻量级信息
    public class AppointmentsLightweight
    {
        public string name;
        public Grade grade;
        public Subject sbuject;
    }


    //获取老师的日程安排的数据源
    public class TeaTimeTable
    {
        public string key;
        public LessonType lessonType;
        public string studentId;
        public long startTime;
        public long endTime;
    }
    //获取老师的预约信息
    public class TeaFreeTime
    {
        public string key;
        public string dayOfWeek;

        public long startOfDay;
        public string startOfDayText;
        public long startOffsetMilliseconds;
        public long endOffsetMilliseconds;
    }

    //检测预约老师的时候老师的日历相关参数
    public class SubcribeConfig
    {
        public EnterClassConfig ecrConfig;
        public CancelSubcribeClassConfig clConfig;
        public AboutSubcribeConfig alConfig;
    }
    //入班城范围
    public class TeaEnterClassConfig
    {
        public EnterClassConfig ecrConfig;
    }
    public class EnterClassConfig
    {
        public int before;
        public int after;
    }
    //取消的范围
    public class CancelSubcribeClassConfig
    {
        public int after;
    }

    public class AboutSubcribeConfig
    {
        public int after;
    }
    //安排完成后自动通知授课的时候推送的topic，类型，字段结构
    public class SubscribeNotify
    {
        public int notifyType = 2;

    }
    #endregion  // 教师预约相关数据结构

    #region 历史课程

    public class RootHistoryCourseObj
    {
        public int total { get; set; }
        public List<Lessons> lessons { get; set; }
    }

    public class Lessons
    {
        public int lessonType { get; set; }
        public string lessonId { get; set; }
        public string coursePlanId { get; set; }
        public string lessonName { get; set; }
        public long startTime { get; set; }
        public long endTime { get; set; }
        public int duration { get; set; }
        public bool isPostLessonReportReady { get; set; }
        public int studentJudgementScore { get; set; }
        public string studentJudgementComment { get; set; }
        public string teacherComment { get; set; }
        public int realPeriods { get; set; }
        public bool hadJournal { get; set; }
        public string studentId { get; set; }
        public string studentName { get; set; }
        public string avatar { get; set; }
        public bool isPlaybackReady { get; set; }
        public bool isFdReportReady { get; set; }
    }


    #endregion //历史课程

    #region 目标课总览

    public class UsedCoursewaresObj
    {
        public string id { get; set; }
        public int type { get; set; }
        public string name { get; set; }
        public string url { get; set; }
    }

    #endregion //目标课总览
}
