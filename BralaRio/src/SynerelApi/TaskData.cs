namespace BralaRio.SynerelApi
{
    /// <summary>
    /// One entry of the reply of /v1/tasks/task-operation. rewardNum counts how often the
    /// operation has been rewarded today, this time included; the callers grant credits while it
    /// is 5 or less.
    /// </summary>
    public class TakeOperatioResult
    {
        public int operation;
        public int credit;
        public int rewardNum;
    }

    /// <summary>
    /// Reply of /v1/tasks/class-task-operation.
    /// </summary>
    public class TakeClassOperationResult
    {
    }

    /// <summary>
    /// One operation of /v1/user-center/today-credit-info: how often it was rewarded today and
    /// the credits it gave.
    /// </summary>
    public class TodayCreditInfoItem
    {
        public int operation;
        public int count;
        public int creditSum;
    }

    /// <summary>
    /// Today's credits by kind, as the student's summary after class shows them: praise (2001),
    /// reward (2002) and judging the teacher (2004).
    /// </summary>
    public class TodayCreditInfoText
    {
        public int prais;
        public int praisCredit;
        public int reward;
        public int rewardCrdit;
        public int judge;
        public int judgeCredit;
    }

    /// <summary>
    /// Body of /v1/user-center/learning-info: what the student looked at (LearningType) and for
    /// how many seconds.
    /// </summary>
    public class StuLearnInfo
    {
        public int type;
        public int duration;
    }

    /// <summary>
    /// Reply of /v1/user-center/learning-info.
    /// </summary>
    public class StuLearnInfoResult
    {
    }

    /// <summary>
    /// Reply of /v1/classroom/token: the token that enters the lesson's classroom.
    /// </summary>
    public class EnterRoomResp
    {
        public string lessonToken;
    }

    /// <summary>
    /// A span of a day in millisecond timestamps.
    /// </summary>
    public class timePeriod
    {
        public long beginTime;
        public long endTime;
    }

    /// <summary>
    /// A span of a day in local time.
    /// </summary>
    public class dateTimePeriod
    {
        public System.DateTime beginTime;
        public System.DateTime endTime;
    }
}
