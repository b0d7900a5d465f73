using System.Collections.Generic;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// A page request of /v1/lessons/historical-lessons; total and lessons are filled from the
    /// reply.
    /// </summary>
    public class GetHistoryCourseDataRequestParam
    {
        public int start;
        public int limit = 20;
        public int total;
        public List<HistoryCourseLessons> lessons;

        public string GetHistoryCourseParamStr
        {
            get { return string.Format("start={0}&limit={1}", start, limit); }
        }
    }

    /// <summary>
    /// One past lesson, copied from the reply's Lessons.
    /// </summary>
    public class HistoryCourseLessons : Lessons
    {
    }

    // The classes below are the replies and bodies of calls that nothing in the program makes;
    // they hold only the fields the API layer itself reads.

    /// <summary>
    /// The course and knowledge point of /v1/courses/{courseId}/knowledge-progresses/{key}.
    /// </summary>
    public class KnowledgeChange
    {
        public string courseId;
        public string key;
    }

    public class KnowledgeChangeResponseData
    {
    }

    public class KnowledgePointListInfo
    {
    }

    /// <summary>
    /// Body of POST /v1/courses/{courseId}/knowledge-progress.
    /// </summary>
    public class AddKonwledgePoint
    {
    }

    /// <summary>
    /// Reply of /v1/courses/id.
    /// </summary>
    public class CourseID
    {
    }

    /// <summary>
    /// Reply of /v1/formal-lessons/{lessonId}.
    /// </summary>
    public class LessonDetail
    {
    }

    /// <summary>
    /// The teacher's journal of one lesson (/v1/formal-lessons/{lessonId}/lesson-journal).
    /// </summary>
    public class GetSomeOneLessonJournal
    {
        public int attend;
        public int networkCondition;
        public int concentration;
        public int reaction;
        public int homework;
        public int homeworkAccuracyPercentage;
        public string annotation;
        public StageEvaluation stageEvaluation;
        public int positiveDegree;
        public int comprehensionAcceptance;
        public string suggestion;
    }

    public class StageEvaluation
    {
        public string content;
        public string result;
        public string analysis;
    }

    /// <summary>
    /// Reply of /v1/session-resource/used-questions.
    /// </summary>
    public class GetLessonUsedQuestions
    {
    }

    public class GetHomeworkReport
    {
        public string homeworkId;
    }

    public class GetHomeworkReportResultData
    {
    }
}
