/*
 * Models a knowledge-base question read from JSON and renders its parts as HTML fragments for
 * slide display. KbQuestion holds the question metadata and one KbQuestionBlock. QuestionStr and
 * AnalysisStr join the description, stems, options and solutions with "<br/>" breaks. KbStemItem
 * keeps its options as an untyped object and re-parses them into a key/value dictionary on every
 * read of OptionDic. Both StemStr and IsOneSelectedQuestion depend on that dictionary. CurTiType
 * maps the raw type string onto KbTiType by comparing enum descriptions.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    public class KbQuestion
    {
        public string category;
        public long id;
        public string subject;
        public string period;
        public string description;
        /// <summary>
        /// 题目备注
        /// </summary>
        public string comment;
        /// <summary>
        /// 题目类型，对应KbTiType
        /// </summary>
        public string type;
        public string difficulty;
        public KbQuestionBlock blocks;

        /// <summary>
        /// PPT显示，题面：题干和选项等内容的集合，使用HTML描述
        /// </summary>
        public string QuestionStr
        {
            get
            {
                // The description comes first and gets its own break only when it is non-empty.
                // With no blocks and no description the result is an empty string.
                string Result = "";
                string LineFlag = "<br/>";
                if (!string.IsNullOrEmpty(this.description))
                {
                    Result += description;
                    Result += LineFlag;
                }
                if (blocks != null)
                {
                    Result += blocks.StemStr;
                }
                return Result;
            }
        }

        /// <summary>
        /// PPT显示，答案解析：答案解析的集合，使用HTML描述
        /// </summary>
        public string AnalysisStr
        {
            get
            {
                if (blocks != null)
                {
                    return blocks.AnalysisStr;
                }
                return "";
            }
        }

        /// <summary>
        /// 题目类型标识
        /// </summary>
        public KbTiType CurTiType
        {
            get
            {
                // Linear scan of every KbTiType value, comparing each value's description with
                // type by exact, case-sensitive string equality; if none matches, Unknown is
                // returned.
                foreach(var TmpTiType in Enum.GetValues(typeof(KbTiType)))
                {
                    string TmpTiName = EnumHelper.GetDescription((Enum)TmpTiType,true);
                    if(TmpTiName == this.type)
                    {
                        return (KbTiType)TmpTiType;
                    }
                }
                return KbTiType.Unknown;
            }
        }


        /// <summary>
        /// 是否单选题，是则将选项集合及正确答案赋值
        /// </summary>
        /// <param name="options"></param>
        /// <param name="answers"></param>
        /// <returns></returns>
        public bool IsOneSelectedQuestion(out List<string> answers,out List<string> options)
        {
            // Both out lists are created before any check, so a false result still hands callers
            // empty lists rather than null.
            options = new List<string>();
            answers = new List<string>();
            //已知：单选题（虽然目前type只有“单选题”这一个数据，还是多此一举）
            if(string.IsNullOrEmpty(this.type))
            {
                return false;
            }

            //题目根节点
            if(this.blocks == null || this.blocks.stems == null || this.blocks.stems.Count != 1 || this.blocks.answers == null || this.blocks.answers.Count != 1)
            {
                // The question needs exactly one stem and exactly one answer entry; any other
                // count is treated as not single-choice.
                return false;
            }

            //选项
            KbStemItem TmpStem = this.blocks.stems[0];
            // OptionDic is null only when options is null; a non-null options value is parsed as
            // JSON here.
            if(TmpStem.OptionDic == null)
            {
                return false;
            }
            // Option labels are the JSON property names in parse order, e.g. {"A":"1","B":"2"}
            // gives ["A","B"]; fewer than two labels rejects the question.
            foreach(string TmpKey in TmpStem.OptionDic.Keys)
            {
                options.Add(TmpKey);
            }
            if(options.Count <= 1)
            {
                return false;
            }

            //正确答案
            string TmpAnsStr = this.blocks.answers[0].ToString().ToUpper();
            // The single answer entry is upper-cased and every A–Z letter is kept, e.g. "b" gives
            // ["B"] and "a,c" gives ["A","C"]; digits and punctuation are dropped.
            for (int i = 0; i < TmpAnsStr.Length;i++)
            {
                if(TmpAnsStr[i] >= 'A' && TmpAnsStr[i] <= 'Z')
                {
                    answers.Add(TmpAnsStr[i].ToString());
                }
            }
            // Reaching here means at least two options exist, so the result hinges on whether any
            // answer letter was found.
            if(options.Count <=0 || answers.Count <= 0)
            {
                return false;
            }
            return true;
        }

    }

    /// <summary>
    /// Holds the body of a question: raw answer entries, solution texts and the stems with their
    /// options.
    /// </summary>
    public class KbQuestionBlock
    {
        public List<object> answers;
        public List<string> solutions;
        public List<KbStemItem> stems;

        /// <summary>
        /// PPT显示，题面：题干及全部选项
        /// </summary>
        public string StemStr
        {
            get
            {
                string Result = "";
                string LineFlag = "<br/>";
                // Each stem is written followed by a break, then one line per option as
                // "key.value", e.g. "A.3<br/>B.4<br/>".
                foreach (var TmpStem in stems)
                {
                    Result += TmpStem.stem + LineFlag;
                    if (TmpStem.options != null)
                    {
                        // OptionDic parses the options JSON anew on each access, so it is read
                        // once into a local and indexed from there.
                        var TmpDic = TmpStem.OptionDic;
                        if (TmpDic != null && TmpDic.Count > 0)
                        {
                            foreach (string TmpKey in TmpDic.Keys)
                            {
                                string TmpItemStr = TmpKey + "." + TmpDic[TmpKey];
                                Result += TmpItemStr + LineFlag;
                            }
                        }
                    }
                }
                return Result;
            }
        }

        /// <summary>
        /// PPT显示，答案解析：题目解析（完整题解）
        /// </summary>
        public string AnalysisStr
        {
            get
            {
                // Null or empty solutions yield an empty string; otherwise every solution is
                // followed by a break, including the last.
                if(solutions == null ||solutions.Count == 0)
                {
                    return "";
                }
                string Result = "";
                string LineFlag = "<br/>";
                foreach(var TmpItem in solutions)
                {
                    Result += TmpItem + LineFlag;
                }
                return Result;
            }
        }

    }

    public class KbStemItem
    {
        /// <summary>
        /// Kept untyped; whatever ToString returns for it must be JSON object text for OptionDic to
        /// parse it.
        /// </summary>
        public object options;
        public string stem;

        /// <summary>
        /// 选项
        /// </summary>
        public Dictionary<string, string> OptionDic
        {
            get
            {
                if (options == null)
                {
                    return null;
                }
                Dictionary<string, string> TmpDic = new Dictionary<string, string>();
                // JObject.Parse throws when the text is not a JSON object, so a malformed options
                // value surfaces as an exception from every caller of OptionDic.
                JObject jobject = JObject.Parse(this.options.ToString());
                foreach (var jproperty in jobject.Properties())
                {
                    JToken TmpJToken = null;
                    bool bolPro = jobject.TryGetValue(jproperty.Name, out TmpJToken);
                    if (bolPro && TmpJToken != null)
                    {
                        // JToken.ToString on a string value returns the bare text without quotes,
                        // while nested objects or arrays come back as JSON text.
                        TmpDic.Add(jproperty.Name, TmpJToken.ToString());
                    }
                }
                return TmpDic;
            }
        }

    }
}
