/*
 * Plain payload classes for a classroom service API: request objects built through constructors
 * (joining, leaving, syncing the board, creating lessons, reporting status) and result objects
 * whose fields are read after a call. SynerelHttpResult is the common envelope, with a numeric
 * code, a message and an untyped data slot. Success() depends on CurrentErrorType, which maps the
 * raw code onto the ErrorCode enum. Several requests carry the same sessionId, so the value from
 * JoinRoomResult ties later calls to one room session.
 */
using System;
using System.Collections.Generic;

namespace FenvaTix.Core.CoreApi
{
    public class SynerelHttpResult
    {
        /// <summary>
        /// Starts at -1, so an envelope whose code was never set is still resolved through
        /// CurrentErrorType like any other code.
        /// </summary>
        public int code = -1;
        public string msg = "";
        public object data = null;
        public object finaleObj = null;

        public ErrorCode CurrentErrorType
        {
            get
            {
                // Scans the enum in the order Enum.GetValues returns and returns the first member
                // whose integer value equals code. If no member matches, the loop finishes and
                // NO_ITEM_NOW is returned instead of throwing.
                foreach (ErrorCode item in Enum.GetValues(typeof(ErrorCode)))
                {
                    if (code == (int)item)
                    {
                        return item;
                    }
                }
                return ErrorCode.NO_ITEM_NOW;
            }
        }

        public override string ToString()
        {
            return ValvadorJsonHelper.SerializeObject(this);
        }

        /// <summary>
        /// 总是接口返回值是否成功
        /// </summary>
        /// <returns></returns>
        public bool Success()
        {
            // A code with no matching ErrorCode member resolves to NO_ITEM_NOW, so it is only
            // treated as success if NO_ITEM_NOW itself is SUCCESS.
            return this.CurrentErrorType == ErrorCode.SUCCESS;
        }
    }

    public class Heartbeat
    {
        public int rtmState;

        public Heartbeat(bool rtmOnline)
        {
            // Online is sent as 1 and offline as 2, never 0; for example, new Heartbeat(false)
            // gives rtmState 2.
            this.rtmState = rtmOnline ? 1 : 2;
        }
    }

    public class FudaoTokenResult
    {
        public string appId = "";
        public int uid = 0;
    }

    public class AgoraTokenResult
    {
        public string rtmToken = "";
        public string rtcToken = "";
    }

    public class JoinRoom
    {
        //进入教室
        public string lessonToken;

        public JoinRoom(string lessonToken)
        {
            this.lessonToken = lessonToken;
        }
    }

    public class JoinRoomAgain
    {
        //进入教室
        public string lessonToken;
        public int sessionId;

        public JoinRoomAgain(string lessonToken, int sessionId)
        {
            this.lessonToken = lessonToken;
            this.sessionId = sessionId;
        }
    }

    public class JoinRtcSuccess
    {
        public int sessionId;

        public JoinRtcSuccess(int sessionId)
        {
            this.sessionId = sessionId;
        }
    }

    public class JoinRoomResult
    {
        public int sessionId;
        public int uid;
        public string rtcToken;

        public Desktop desktop;
        public LessonInfo lessonInfo;
        /// <summary>
        /// Stays 0 when the response leaves it unset, so 0 can't be told apart from a real start
        /// time of zero.
        /// </summary>
        public long startTime = 0;

        public string lessonToken;
    }


    public class LeaveRoom
    {
        //离开教室
        public int reason = 0;
        public int sessionId;

        public LeaveRoom(int reason, int sessionId)
        {
            this.reason = reason;
            this.sessionId = sessionId;
        }
    }

    public class SyncBoard
    {
        // 同步所有操作
        public int opsId = 0;
        public int limit;
        public int sessionId;

        /// <summary>
        /// The values are stored as given with no range checks, so a negative or zero limit reaches
        /// the request unchanged.
        /// </summary>
        public SyncBoard(int opsId, int limit, int sessionId)
        {
            this.opsId = opsId;
            this.limit = limit;
            this.sessionId = sessionId;
        }
    }

    //教室返回的信息
    public class Desktop
    {
        public int maxPage = 0;
        public int maxWidth = 0;
        public int maxHeight = 0;
    }

    public class LessonInfo
    {
        public string lessonId;
        public string teacherUsername;
        public string studentUsername;
        public LessonType lessonType;
    }

    public class QACheck
    {
        public string teacher;

        public QACheck(string teacher)
        {
            this.teacher = teacher;
        }
    }

    public class CreateLesson
    {
        public string student;

        public CreateLesson(string student)
        {
            this.student = student;
        }
    }

    public class CreateLessonResult
    {
        public string lessonToken;
    }
    public class CreatPostVersion
    {
        public string student;
        public string teacher;
        /// <summary>
        /// Carried as a plain int here, while LessonInfo types the same idea as the LessonType
        /// enum, so the caller converts between them.
        /// </summary>
        public int lessonType;
        public string lessonToken;

        public CreatPostVersion(string student, string teacher, int lessonType, string lessonToken)
        {
            this.student = student;
            this.teacher = teacher;
            this.lessonType = lessonType;
            this.lessonToken = lessonToken;
        }
    }

    public class CreatVersionResult
    {
        public int version = 0;
    }
    public class RoomStatus
    {
        public int rtmState;
        public int rtcState;
        public int sessionId;

        public RoomStatus(bool rtmOnline, bool rtcOnline, int sessionId)
        {
            // Uses the same 1 for online and 2 for offline encoding as Heartbeat; for example,
            // rtmOnline true and rtcOnline false give rtmState 1 and rtcState 2.
            this.rtmState = rtmOnline ? 1 : 2;
            this.rtcState = rtcOnline ? 1 : 2;
            this.sessionId = sessionId;
        }
    }

    public class RoomStatusResult
    {
        public int duration = 0;
        public CientInfo clientInfo;
        public CientInfo otherClientInfo;
    }

    // 白板操作数返回
    public class SyncBoardResult
    {
        public bool last;/* 同步白板完毕 */
        public int remainCount = 0;
        /// <summary>
        /// Defaults to null rather than an empty list, so a reader must check for null before
        /// iterating.
        /// </summary>
        public List<string> ops = null;
    }

    public class FrontCover
    {
        public int sessionId;
        public string url;

        public FrontCover(int sessionId, string url)
        {
            this.sessionId = sessionId;
            this.url = url;
        }
    }

    public class BoardChannel
    {
        public int sessionId;
        public string url;

        public BoardChannel(int sessionId, string url)
        {
            this.sessionId = sessionId;
            this.url = url;
        }
    }

    public class SysSelectRes
    {
        /// <summary>
        /// Separate from the envelope's code, so it is not resolved through ErrorCode or Success().
        /// </summary>
        public int errorCode;
        public bool isNewSys;
    }
}
