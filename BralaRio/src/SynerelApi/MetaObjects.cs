namespace BralaRio.SynerelApi
{
    // Request bodies of the teacher API: each carries the fields its endpoint takes, so that the
    // JSON leaves out what the call does not send.

    /// <summary>
    /// Body of PUT /v1/resources/{id}/favorite-status: "true" or "false".
    /// </summary>
    public class PostMetaObj
    {
        public string isFavorite;
        public PostMetaObj(string isFavorite)
        {
            this.isFavorite = isFavorite;
        }
    }

    /// <summary>
    /// Body of POST /v1/resources/resource without a grade.
    /// </summary>
    public class POST_MetaData_NoGrade
    {
        public int type;
        public string fileType;
        public string url;
        public string title;
        public int subject;
        public POST_MetaData_NoGrade(int type, string fileType, string url, string title, int subject)
        {
            this.type = type;
            this.fileType = fileType;
            this.url = url;
            this.title = title;
            this.subject = subject;
        }
    }

    /// <summary>
    /// Body of POST /v1/resources/resource without a subject.
    /// </summary>
    public class POST_MetaData_NoSubject
    {
        public int type;
        public string fileType;
        public string url;
        public string title;
        public int grade;
        public POST_MetaData_NoSubject(int type, string fileType, string url, string title, int grade)
        {
            this.type = type;
            this.fileType = fileType;
            this.url = url;
            this.title = title;
            this.grade = grade;
        }
    }

    /// <summary>
    /// Body of POST /v1/resources/resource without grade and subject.
    /// </summary>
    public class POST_MetaData_NoSubject_NoGrade
    {
        public int type;
        public string fileType;
        public string url;
        public string title;
        public POST_MetaData_NoSubject_NoGrade(int type, string fileType, string url, string title)
        {
            this.type = type;
            this.fileType = fileType;
            this.url = url;
            this.title = title;
        }
    }

    /// <summary>
    /// Body of PUT /v1/resources/{id}.
    /// </summary>
    public class PUT_MetaData
    {
        public string id;
        public string url;
        public string title;
        public int subject;
        public int grade;
        public PUT_MetaData(string id, string url, string title, int subject, int grade)
        {
            this.id = id;
            this.url = url;
            this.title = title;
            this.subject = subject;
            this.grade = grade;
        }
    }

    /// <summary>
    /// Body of PUT /v1/resources/{id}/status.
    /// </summary>
    public class DelteNetMeta_ResRepository
    {
        public string id;
        public int status;
        public DelteNetMeta_ResRepository(string id, int status)
        {
            this.id = id;
            this.status = status;
        }
    }

    /// <summary>
    /// Body of POST /v1/playbacks/{afdId}/used-picture for a picture of the paper library
    /// (pictureFrom 3).
    /// </summary>
    public class PicInfo_Library_Full
    {
        public string afdId;
        public int pictureFrom;
        public long sendTime;
        public string id;
        public string key;
        public int type;
        public PicInfo_Library_Full(string afdId, int pictureFrom, long sendTime, string id, string key, int type)
        {
            this.afdId = afdId;
            this.pictureFrom = pictureFrom;
            this.sendTime = sendTime;
            this.id = id;
            this.key = key;
            this.type = type;
        }
    }

    /// <summary>
    /// Used picture of the material library (pictureFrom 7).
    /// </summary>
    public class PicInfo_Source_Full
    {
        public string afdId;
        public int pictureFrom;
        public long sendTime;
        public string categoryName;
        public string categoryKnowledgeName;
        public string url;
        public PicInfo_Source_Full(string afdId, int pictureFrom, long sendTime, string categoryName, string categoryKnowledgeName, string url)
        {
            this.afdId = afdId;
            this.pictureFrom = pictureFrom;
            this.sendTime = sendTime;
            this.categoryName = categoryName;
            this.categoryKnowledgeName = categoryKnowledgeName;
            this.url = url;
        }
    }

    /// <summary>
    /// Used picture of the question bank (pictureFrom 1).
    /// </summary>
    public class PicInfo_Question_Full
    {
        public string afdId;
        public int pictureFrom;
        public long sendTime;
        public string categoryId;
        public string questionId;
        public PicInfo_Question_Full(string afdId, int pictureFrom, long sendTime, string categoryId, string questionId)
        {
            this.afdId = afdId;
            this.pictureFrom = pictureFrom;
            this.sendTime = sendTime;
            this.categoryId = categoryId;
            this.questionId = questionId;
        }
    }

    /// <summary>
    /// Used picture of an exam paper (any other pictureFrom).
    /// </summary>
    public class PicInfo_Paper_Full
    {
        public string afdId;
        public int pictureFrom;
        public long sendTime;
        public string questionId;
        public string url;
        public string paperId;
        public string examId;
        public PicInfo_Paper_Full(string afdId, int pictureFrom, long sendTime, string questionId, string url, string paperId, string examId)
        {
            this.afdId = afdId;
            this.pictureFrom = pictureFrom;
            this.sendTime = sendTime;
            this.questionId = questionId;
            this.url = url;
            this.paperId = paperId;
            this.examId = examId;
        }
    }

    /// <summary>
    /// Body of PATCH /v1/session-resource/{picId}/picture-info with the teacher's score.
    /// </summary>
    public class PatchMetaObj
    {
        public string picId;
        public long resolveStartTime;
        public long resolveEndTime;
        public int teacherGiveScore;
        public PatchMetaObj(string picId, long resolveStartTime, long resolveEndTime, int teacherGiveScore)
        {
            this.picId = picId;
            this.resolveStartTime = resolveStartTime;
            this.resolveEndTime = resolveEndTime;
            this.teacherGiveScore = teacherGiveScore;
        }
    }

    /// <summary>
    /// Body of PATCH /v1/session-resource/{picId}/picture-info with the times only.
    /// </summary>
    public class PatchMetaObj_NoScore
    {
        public string picId;
        public long resolveStartTime;
        public long resolveEndTime;
        public PatchMetaObj_NoScore(string picId, long resolveStartTime, long resolveEndTime)
        {
            this.picId = picId;
            this.resolveStartTime = resolveStartTime;
            this.resolveEndTime = resolveEndTime;
        }
    }

    /// <summary>
    /// Body of POST /v1/playbacks/{afdSessionId}/praise.
    /// </summary>
    public class PraiseMetaTicket
    {
        public string afdSessionId;
        public int rewardType;
        public PraiseMetaTicket(string afdSessionId, int rewardType)
        {
            this.afdSessionId = afdSessionId;
            this.rewardType = rewardType;
        }
    }
}
