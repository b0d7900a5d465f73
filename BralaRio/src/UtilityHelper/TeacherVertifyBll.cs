using System.Collections.Generic;
using System.IO;
using BralaRio.SynerelApi;

namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// The teacher's certification test: a random set of questions and the past attempts, read
    /// from the teacher API.
    /// </summary>
    public static class TeacherVertifyBll
    {
        /// <summary>
        /// One test has twenty questions, numbered 1..20 by indexQuestion.
        /// </summary>
        public const int TestQuestionsNum = 20;

        /// <summary>
        /// A new random set of questions, or an empty list when the server gives none.
        /// </summary>
        public static List<Questions> GetRadonTestQuestionInfo()
        {
            HttpResponseResult result = TeacherFlatApi.GetRandomTestingQuestions(new GetRandomTestQuestion() { questionsNum = TestQuestionsNum });
            GetRandomTestQuestionResult questions = result.finaleObj as GetRandomTestQuestionResult;
            if (result.CurrentErrorType != ErrorCode.SUCCESS || questions == null || questions.questions == null)
            {
                return new List<Questions>();
            }
            return questions.GetRandomTestQuestionMetaList();
        }

        /// <summary>
        /// The teacher's past attempts in the server's order, or an empty list.
        /// </summary>
        public static List<Records> GetTestingQuestionForTeacher()
        {
            HttpResponseResult result = TeacherFlatApi.GetTestingRecord();
            GetTestQuestionRecord records = result.finaleObj as GetTestQuestionRecord;
            if (result.CurrentErrorType != ErrorCode.SUCCESS || records == null || records.records == null)
            {
                return new List<Records>();
            }
            return records.GetRecordMetaList();
        }
    }

    /// <summary>
    /// Local data of the certification test.
    /// </summary>
    public static class VertifyDataBll
    {
        /// <summary>
        /// The questions of the test in progress with the answers given so far, one file per
        /// teacher, kept until the test is submitted.
        /// </summary>
        public static string VertifyDataTestQuestionsJsonFile
        {
            get { return Path.Combine(SysSettingBll.g_AifudaoTestDataPath, string.Format("{0}_testQuestions.json", Global.g_userId)); }
        }
    }
}
