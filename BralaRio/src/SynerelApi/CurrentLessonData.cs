/*
 * Models the lesson data received from the server and turns each knowledge point into a flat list
 * of LessonImgMeta entries, each with a local save path and a display title. GenerateImageMetaList
 * first emits the knowledge cards, then the in-lesson and practice questions grouped by category
 * in first-seen order. It builds those question entries through
 * GetImageMetaListFromLessonQuestion, which also writes default values into the question objects
 * it reads. WithinLessonQuestion parses its raw type 1 question into a cached KbQuestion the first
 * time its text is read. SetSelectedQuesitonRelatedInfo depends on that cache, so a text getter
 * has to run before it.
 */
using System;
using System.Collections.Generic;
using BralaRio.UtilityHelper;
using System.IO;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Holds the data for one lesson; GenerateImageMetaList processes its knowledgePoints list one
    /// point at a time.
    /// </summary>
    public class CurrentLessonData
    {
        /// <summary>
        /// <para >课程类型</para>
        /// <para >试听课 1</para>
        /// <para >付费课 2</para>
        /// </summary>
        /// <param name="type">课程类型</param>
        public int type;
        /// <summary>
        /// <para >课程计划id 过去的课则没有</para>
        /// </summary>
        /// <param name="coursePlanId">课程计划id</param>
        public string coursePlanId;
        /// <summary>
        /// <para >课程id</para>
        /// </summary>
        /// <param name="lessonId">课程Id</param>
        public string lessonId;
        /// <summary>
        /// <para >课程标题</para>
        /// </summary>
        /// <param name="title">课程标题</param>
        public string name;
        /// <summary>
        /// <para >科目id</para> 
        /// </summary> 
        public int subject;
        /// <summary>
        /// <para >科目名称</para> 
        /// </summary>
        public string subjectText;
        /// <summary>
        /// <para >学生ID</para>
        /// </summary>
        /// <param name="studentId">学生ID</param>
        public string studentId;
        /// <summary>
        /// <para >学生名称</para>
        /// </summary>
        /// <param name="studentName">学生名称</param>
        public string studentName;
        /// <summary>
        /// <para >老师ID</para>
        /// </summary>
        /// <param name="teacherId">老师ID</param>
        public string teacherId;
        /// <summary>
        /// <para >老师名称</para>
        /// </summary> 
        public string teacherName;
        /// <summary>
        /// 索引关键字
        /// 用于单知识点资源列表获取索引
        /// key 1 : 课程ID
        /// key 1-2 :知识点ID
        /// key 1-2-0 : 知识点讲解
        /// key 1-2-0-0-0 : 知识点讲解图片URL
        /// key 1-2-1 : 关联知识点 |关联讲解(1-2-1-0)
        /// key 1-2-2 :类别|该类别下习题(1-2-2-0-tag 0编号暂时不考虑 tag 习题tag 前端自维护 暂时用 当前题组 识别标记tag 由前端生成)
        /// 
        /// 以下 前端维护
        /// key 1-2-3 : 该知识点听课前测 |以前64方式新增
        /// key 1-2-4 : 该知识点习题
        /// key 1-2-5 : 该知识点讲题 |听课后测以前64方式新增
        /// </summary> 
        public List<KnowledgePoint> knowledgePoints;

    }

    /// <summary>
    /// One knowledge point; GenerateImageMetaList reads knowledgeCards, withinLessonQuestions and
    /// practiceLessonQuestions, and ignores the other lists.
    /// </summary>
    public class KnowledgePoint
    {
        /// <summary>
        /// <para >知识点id</para>
        /// </summary> 
        public long id;
        /// <summary>
        /// <para >知识点名称</para>
        /// </summary> 
        public string name;
        /// <summary>
        /// <para >知识点讲解图片url</para>
        /// </summary> 
        public List<String> definitionPics;
        /// <summary>
        /// <para >知识点卡片</para>
        /// </summary> 
        public List<DefineKnowledgeCards> knowledgeCards;
        /// <summary>
        /// <para >关联知识点</para>
        /// </summary> 
        public List<DefineRelatedKnowledgePoints> relatedKnowledgePoints;
        /// <summary>
        /// <para >类别</para>
        /// </summary> 
        public List<DefineCategories> categories;
        /// <summary>
        /// <para >听课前测(podium)</para>
        /// </summary> 
        public List<WithinLessonQuestion> preLessonQuestions;
        /// <summary>
        /// <para >习题</para>
        /// </summary> 
        public List<WithinLessonQuestion> withinLessonQuestions;
        /// <summary>
        /// <para >习题</para>
        /// </summary> 
        public List<WithinLessonQuestion> practiceLessonQuestions;
        /// <summary>
        /// <para >讲题(podium3)</para>
        /// </summary> 
        public List<WithinLessonQuestion> postLessonQuestions;



        /// <summary>
        /// 生成ImageMeta的List
        /// </summary>
        /// <param name="imgextention">img扩展名 .jpg .png .gif</param>
        /// <param name="saverootpath">存储路径</param>
        /// <returns>ImageMeta列表</returns>
        public List<LessonImgMeta> GenerateImageMetaList(string saverootpath , string imgextention = ".jpg")
        {
            // The output order is fixed: every kept card comes first in list order, followed by
            // the question entries grouped by category.
            List<LessonImgMeta> metalistret = new List<LessonImgMeta>();
            
            
            if (knowledgeCards != null && knowledgeCards.Count > 0)
            {
                for (int i = 0; i < knowledgeCards.Count; i++)
                {
                    LessonImgMeta meta = new LessonImgMeta();
                    // The index keeps ids unique within the point, and the id also names the local
                    // file. For example, point 12 with three cards gives definition_12_0,
                    // definition_12_1 and definition_12_2.
                    meta.id = string.Format("definition_{0}_{1}", id, i);

                    meta.m_eImgType = LessonImgType.KnowledgePoint;

                    meta.m_sUrl = knowledgeCards[i].image;
                    meta.m_QuestionKbStr = knowledgeCards[i].text;
                    meta.originId = knowledgeCards[i].id;
                    meta.type = knowledgeCards[i].type;
                    meta.key = knowledgeCards[i].key;
                    // Root plus id plus extension, e.g. root C:\cache with the default .jpg gives
                    // C:\cache\definition_12_0.jpg.
                    meta.m_sLocalSaveFullPath = Path.Combine(saverootpath, meta.id + imgextention);
                    meta.difineKnowledgeCardsObj = knowledgeCards[i];
                    // A card with neither an image URL nor text is dropped, so the ids in the
                    // output can skip numbers. For example, if card 1 is empty, the list holds
                    // definition_12_0 and then definition_12_2.
                    if (!string.IsNullOrEmpty(meta.m_sUrl) || !string.IsNullOrEmpty(meta.m_QuestionKbStr))
                        metalistret.Add(meta);
                }
            }



            //习题&讲题有tag类型的 【这种是分类 类型 讲题 都是一样的】
            //先把已分类的先组装起来 具备分类的都已经考虑完毕
            List<String> tmpCategoryLabelOrder = new List<string>();
            // Both helper calls share tmpCategoryLabelOrder by ref, so it records each category
            // once in first-seen order, with in-lesson questions read before practice ones.
            List<LessonImgMeta> tmpCategory = new List<LessonImgMeta>();
            if (withinLessonQuestions != null && withinLessonQuestions.Count > 0)
            {
                tmpCategory.AddRange(GetImageMetaListFromLessonQuestion(withinLessonQuestions , saverootpath, LessonImgType.Question,ref tmpCategoryLabelOrder, imgextention));
            }
            if (practiceLessonQuestions != null && practiceLessonQuestions.Count > 0)
            {
                tmpCategory.AddRange(GetImageMetaListFromLessonQuestion(practiceLessonQuestions, saverootpath, LessonImgType.Practice, ref tmpCategoryLabelOrder, imgextention));
            }

            Dictionary<string, List<LessonImgMeta>> dicImgMeta = new Dictionary<string,List<LessonImgMeta>>();
            // Groups the entries by category. CategoryStr is never null here because the helper
            // replaces empty categories, which keeps it usable as a dictionary key. Inside each
            // group, in-lesson entries come before practice entries.
            tmpCategory.ForEach(p => { if (!dicImgMeta.ContainsKey(p.CategoryStr)) dicImgMeta.Add(p.CategoryStr, new List<LessonImgMeta>());  dicImgMeta[p.CategoryStr].Add(p);});
            // Emits the groups in label order. For example, in-lesson categories A, B, A and
            // practice categories B, C give the order A, B, C and the titles A: 例题1, 例题2; B: 例题1,
            // 习题1; C: 习题1.
            for (int i = 0; i < tmpCategoryLabelOrder.Count; i++)
            {
                // Both counters restart at 1 for each category, so numbering runs per category,
                // not per knowledge point.
                int showindexQues = 1;
                int showindexPractice = 1;
                string strlabel = tmpCategoryLabelOrder[i];
                if (dicImgMeta.ContainsKey(strlabel))
                {
                    for (int j = 0 ; j < dicImgMeta[strlabel].Count; j++)
                    {
                        LessonImgMeta tmpMeta = dicImgMeta[strlabel][j];
                        if (tmpMeta.m_eImgType == LessonImgType.Question)
                        {
                            tmpMeta.ShowTitle = string.Format("例题{0}", (showindexQues++));
                        }
                        else if (tmpMeta.m_eImgType == LessonImgType.Practice)
                        {
                            tmpMeta.ShowTitle = string.Format("习题{0}", (showindexPractice++));
                        }
                        // Analysis entries never appear in this list; each one travels on its
                        // question entry's relatedAnalysisMeta.
                        metalistret.Add(tmpMeta);
                    }
                }
            }
            return metalistret;
        }


        /// <summary>
        /// Builds one entry per question and edits each question in place: an empty teachingTip, a
        /// null knowledgeNames or an empty category gets a default value that later readers will
        /// see. categorylist is created if it is null. Every element must be non-null and have a
        /// non-null id, because id.ToString() is called on it.
        /// </summary>
        private List<LessonImgMeta> GetImageMetaListFromLessonQuestion(List<WithinLessonQuestion> questionlist, string saverootpath, LessonImgType type,ref List<String> categorylist, string imgextention = ".jpg")
        {
            List<LessonImgMeta> metalistret = new List<LessonImgMeta>();
            // A null or empty list returns an empty result and leaves categorylist as it is, even
            // when it is null.
            if(questionlist == null || questionlist.Count == 0)
            {
                return metalistret;
            }
            if(categorylist == null)
            {
                categorylist = new List<string>();
            }
            for (int i = 0; i < questionlist.Count; i++)
            {
                WithinLessonQuestion question = questionlist[i];
                if(string.IsNullOrEmpty(question.teachingTip))
                {
                    question.teachingTip = "暂无讲法信息";
                }
                if(question.knowledgeNames == null)
                {
                    question.knowledgeNames = new List<string>();
                }
                LessonImgMeta meta = new LessonImgMeta();
                // The type name comes first; for example, point 12, question q7, index 0 in
                // Practice gives Practice_12_q7_0. The index keeps ids distinct even if question
                // ids repeat.
                meta.id = string.Format("{3}_{0}_{1}_{2}", id, question.id, i , type.ToString());
                meta.originId = question.id.ToString();
                meta.m_eImgType = type;

                // The category has to be filled before CategoryStr is copied, because the caller
                // groups entries by CategoryStr.
                if(string.IsNullOrEmpty( question.category))
                {
                    question.category = "未命名考法";
                }
                meta.CategoryStr = question.category;
                // Each label is added only once, so the list length equals the number of distinct
                // categories seen across both calls.
                if(!categorylist.Contains(meta.CategoryStr))
                {
                    categorylist.Add(question.category);
                }
                
                // QuestionPic never returns null, so a missing picture becomes an empty URL.
                // Unlike a card, a question entry is kept even when both its URL and its text are
                // empty.
                meta.m_sUrl = question.QuestionPic;
                meta.m_sLocalSaveFullPath = Path.Combine(saverootpath, meta.id + imgextention);
                meta.questionObj = question;
                // Reading QuesitonKbStr parses and caches the raw type 1 question, and
                // SetSelectedQuesitonRelatedInfo later depends on that cache.
                meta.m_QuestionKbStr = question.QuesitonKbStr;
                metalistret.Add(meta);


                // An analysis entry is built only when there is an analysis picture or analysis
                // text. AnalysisKbStr reuses the cache that was filled just above.
                if(!string.IsNullOrEmpty(question.AnalysisPic) || !string.IsNullOrEmpty(question.AnalysisKbStr))
                {
                    LessonImgMeta analysismeta = new LessonImgMeta();
                    analysismeta.id = string.Format("Analysis_{0}_{1}_{2}", id, question.id , i);
                    analysismeta.m_eImgType = LessonImgType.Analysis;
                    if (string.IsNullOrEmpty(question.category))
                    {
                        question.category = "未命名考法";
                    }
                    analysismeta.CategoryStr = question.category;

                    analysismeta.m_sUrl = question.AnalysisPic;
                    analysismeta.m_QuestionKbStr = question.AnalysisKbStr;
                    analysismeta.m_sLocalSaveFullPath = Path.Combine(saverootpath, analysismeta.id + imgextention);
                    
                    // The analysis entry is attached to the question entry and not returned, so
                    // callers reach it through relatedAnalysisMeta.
                    meta.relatedAnalysisMeta = analysismeta;
                }
            }
            return metalistret;
        }

    }
    public class DefineCategories
    {
        public string id;

        public string key;
        public string name;
        public List<DefineKaofaKnowledgePoint> knowledges;
    }

    public class DefineKaofaKnowledgePoint
    {
        public String name;
        public string content;
        public string image;
    }
    /// <summary>
    /// GenerateImageMetaList turns each card into one entry: image becomes the URL, text becomes
    /// the display string, and id, type and key are copied through.
    /// </summary>
    public class DefineKnowledgeCards
    {
        /// <summary>
        /// type
        /// </summary>
        public int type;
        public string id;
        public string key;
        public string text;
        public string title;
        public string image;

    }

    public class DefineRelatedKnowledgePoints
    {
        public int id;
        public string name;
    }

    public class DefinitionCard
    {
        public string id;
        public string title;
        public string text;
        public string image;
    }
    /// <summary>
    /// type selects the source: 1 parses question into KbQuestion, 2 uses customQuestion, 3 uses
    /// ixlanoQuestion.
    /// </summary>
    public class WithinLessonQuestion
    {
        /// <summary>
        /// type 1 己类习题
        /// type 2 自定义
        /// </summary>
        public int type;
        public string id;
        public string categoryId;
        /// <summary>
        /// Gets a default label when it is empty during conversion, so the question object itself
        /// changes.
        /// </summary>
        public string category;

        public string teachingTip;
        public string difficulty;
        public List<string> knowledgeNames;
        public string questionPic;
        public List<String> options;
        public List<String> answers;
        /// <summary>
        /// 1 单选
        /// 2 问答
        /// 3 多选
        /// </summary>
        public int style;
        public List<List<String>> xbAnswers;
        /// <summary>
        /// type 1   己类习题自定义,需要做类型转换 
        /// </summary>
        public object question;
        public CustomQuestion customQuestion;
        /// <summary>
        /// Cache for the parsed question. It is filled on the first read of QuesitonKbStr or
        /// AnalysisKbStr, and only when type is 1 and question is set.
        /// </summary>
        private KbQuestion QuestionTypeFstObj;
        public IXLANOQuestion ixlanoQuestion;
        /// <summary>
        /// 解析图片url
        /// </summary>
        public string answerAnalysisPic;
        public QuestionStyle QuesStyle
        {
            get
            {
                
                // Picks the QuestionStyle member whose number equals style; a number that matches
                // no member gives SUBJECTIVE.
                foreach(QuestionStyle style2 in Enum.GetValues(typeof(QuestionStyle)))
                {
                    if(style == (int)style2)
                    {
                        return style2;
                    }
                }
                return QuestionStyle.SUBJECTIVE;
            }
        }
        public string QuesitonKbStr
        {
            get
            {
                // Parsing runs only while the cache is null, so a parse that yields null is
                // retried on every later read. Any type other than 1 returns an empty string.
                if(QuestionTypeFstObj == null && type == 1 &&question != null)
                {
                    QuestionTypeFstObj = JsonHelper.DeserializeJsonObj <KbQuestion>(question.ToString());
                }
                if(QuestionTypeFstObj != null)
                {
                    return QuestionTypeFstObj.QuestionStr;
                }
                return "";
            }
        }

        public string AnalysisKbStr
        {
            get
            {
                if (QuestionTypeFstObj == null && type == 1 && question != null)
                {
                    QuestionTypeFstObj = JsonHelper.DeserializeJsonObj<KbQuestion>(question.ToString());
                }
                if (QuestionTypeFstObj != null)
                {
                    return QuestionTypeFstObj.AnalysisStr;
                }
                return "";
            }
        }

        public string QuestionPic
        {
            get
            {
                if(!string.IsNullOrEmpty(questionPic))
                {
                    return questionPic;
                }
                return "";
            }
        }
        public string AnalysisPic
        {
            get
            {
                if(!string.IsNullOrEmpty(answerAnalysisPic))
                {
                    return answerAnalysisPic;
                }
                return "";
            }
        }

        /// <summary>
        /// 难度
        /// </summary>
        public int Difficulty
        {
            get
            {
                // difficulty is held as a string; 3 is passed to ToInt32Default as the fallback
                // value.
                return StringUtility.ToInt32Default(difficulty, 3);
            }
        }

        /// <summary>
        /// 答案和选项 style 相关信息填充
        /// </summary>
        public void SetSelectedQuesitonRelatedInfo()
        {
            // style starts at 3 and stays 3 when the type does not match the filled source, e.g.
            // type 2 with only ixlanoQuestion set.
            style = 3;
            // With no source at all, style becomes 0 and answers and options are left untouched.
            // For type 1, only the text getters fill the cache, so calling this before any of them
            // skips the type 1 branch.
            if(QuestionTypeFstObj == null && customQuestion == null && ixlanoQuestion == null)
            {
                style = 0;
                //存在对象为空的情况
                return;
            }            
            if(type == 1 && QuestionTypeFstObj != null)
            {
                // IsOneSelectedQuestion fills answers and options through out parameters. If it
                // returns false, style stays 3; otherwise more than one answer sets 2, and any
                // other count sets 1.
                if (QuestionTypeFstObj.IsOneSelectedQuestion(out answers , out options))
                {
                    if (answers.Count > 1)
                    {
                        style = 2;
                    }
                    else
                    {
                        style = 1;
                    }
                }
            }
            else if(type == 2 && customQuestion != null)
            {
                // answers and options now refer to the customQuestion's own lists, not copies.
                // Null lists are replaced with empty ones so later code can enumerate them.
                style = customQuestion.style;
                answers = customQuestion.answers;
                options = customQuestion.options;
                if (answers == null)
                {
                    answers = new List<string>();
                }
                if (options == null)
                {
                    options = new List<string>();
                }
            }
            else if(type == 3 && ixlanoQuestion != null)
            {
                // Works like type 2 but reads from ixlanoQuestion, whose answer list is named
                // answer. xbAnswers is copied as it is, including when it is null.
                style = ixlanoQuestion.style;
                answers = ixlanoQuestion.answer;
                options = ixlanoQuestion.options;
                xbAnswers = ixlanoQuestion.xbAnswers;
                if (answers == null)
                {
                    answers = new List<string>();
                }
                if (options == null)
                {
                    options = new List<string>();
                }
            }
        }
    }

    public class CustomQuestion
    {
        public string id;
        public string url;
        public List<string> options;
        public List<string> answers;
        public int difficulty;
        /// <summary>
        ///  中台client api中使用
        ///1为选择题，2为解答题，3为解答题 | 1 ： 单选 2 ： 问答 3 ： 多选
        /// </summary>
        public int style;
        public string analysis;
        public object relatedKnowledgePoints;
    }

    /// <summary>
    /// Source for type 3 questions; SetSelectedQuesitonRelatedInfo copies its style, answer,
    /// options and xbAnswers.
    /// </summary>
    public class IXLANOQuestion
    {
        public string id;
        public List<string> urls;
        public List<string> options;
        public List<string> answer;
        public List<List<String>> xbAnswers;
        public int style;
        public int difficulty;
        public string examId;
        public string paperId;
        public double gradeAverageScore;
        public double manfenRate;

    }
}
