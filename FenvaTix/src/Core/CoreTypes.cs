using System;
using log4net;

namespace FenvaTix.Core
{
    /// <summary>
    /// Errors that close a class. The screens' names stand beside the core's names they mean.
    /// </summary>
    public enum ClassSessionErrorCode
    {
        CLASS_ROOM_HEART_BEAT_EXCEPTION = 1,
        JOIN_RTM_CHANNEL_ERROR = 2,
        GET_RTM_MEMBER_ERROR = 3,
        RTM_DISCONNECTED_ERROR = 4,
        RTM_BANNED = 5,
        RTM_KICKOUT = 6,
        RTC_ERROR = 7,
        RTC_TOKEN_ERROR = 8,
        RTC_JOIN_CHANNLE_FAILURE = 9,
        RTC_TOKEN_EXPIRED = 10,
        TIMETABLE_NOT_EXIST = 11,
        CLASSROOM_CLOSED = 12,
        BEYOND_CLASSROOM_ENTRANCE_RANGE = 13,
        STUDENT_DISABLED = 14,
        TEACHER_DISABLED = 15,
        NO_BOUND_RELATIONSHIP = 16,
        PrivateTeacherServerChange = 20,
        PublicTeacherServerChange = 21,
        PrivateStudentServerChange = 22,
        PublicStudentServerChange = 23,
        ReloadClass = 24,
        ClassIDExist = 25,
        VeryLongClassErrorCode = 26,
        ClassException = 27,
        ClassPostFailed = 28,
        IllegalParameter = 29,
        DataError = TIMETABLE_NOT_EXIST,
        AccountTempDisabled = RTM_BANNED,
        RelogInOtherDevice = RTM_KICKOUT,
        Session_Error_Other_Login = RTM_KICKOUT,
        Session_Error_Token_Expired = RTC_TOKEN_EXPIRED,
        classHasFinished = CLASSROOM_CLOSED,
        notInClassTime = BEYOND_CLASSROOM_ENTRANCE_RANGE,
        studentDisabled = STUDENT_DISABLED,
        teacherDisabled = TEACHER_DISABLED,
        studentTeacherNotBindShip = NO_BOUND_RELATIONSHIP,
    }

    public enum ClassSessionWarningCode
    {
        RTC_NORMAL_ERROR = 1,
        RTC_VIDEO_ERROR = 2,
        InitLiveFailed = 3,
        StreamError = RTC_VIDEO_ERROR,
    }

    /// <summary>
    /// Why entering a class failed. The screens' names stand beside the core's names they mean.
    /// </summary>
    public enum ClassCallStartErrorCode
    {
        JOIN_ROOM_ERROR = 1,
        START_TIMEOUT = 2,
        CHECK_CALL_ERROR = 3,
        PARSE_LESSON_TOKEN_JSON_ERROR = 4,
        CREATE_CLASS_ERROR = 5,
        CALLER_USER_REFUSED = 6,
        CALLER_USER_NOT_RESPONDING = 7,
        CALLER_EXPIRE = 8,
        CALLER_OTHER_ERROR = 9,
        CALLED_USER_CANCELED = 10,
        CALLED_EXPRIE = 11,
        CALLED_OTHER_ERROR = 12,
        RTM_TOKEN_ERROR = 13,
        RTM_LOGIN_ERROR = 14,
        INVALID_COOKIE = 15,
        TIMETABLE_NOT_EXIST = 16,
        CLASSROOM_CLOSED = 17,
        BEYOND_CLASSROOM_ENTRANCE_RANGE = 18,
        STUDENT_DISABLED = 19,
        TEACHER_DISABLED = 20,
        NO_BOUND_RELATIONSHIP = 21,
        QA_STUDENT_BLOCK = 22,
        QA_TEACHER_BLOCK = 23,
        BOTH_BIND = 24,
        QA_DOU_NOT_ENOUGH = 25,
        QA_SESSION_CONFLICT = 26,
        RT_CLASSROOM_CLOSED = 27,
        RT_FORBID_ENTER_AGORA = 28,
        WaiJiaoClassAlreadyOver = 30,
        OldToNew = 31,
        QANoneOfClassTime = 32,
        TeacherOffline = 33,
        NetError = JOIN_ROOM_ERROR,
        ReqTimeOut = START_TIMEOUT,
        ReqError = CHECK_CALL_ERROR,
        OtherError = CALLED_OTHER_ERROR,
        InvalidCookie = INVALID_COOKIE,
        ClassIdError = TIMETABLE_NOT_EXIST,
        ClassAlreadyOver = CLASSROOM_CLOSED,
        NoneOfClassTime = BEYOND_CLASSROOM_ENTRANCE_RANGE,
        MyAccountIsDisabled = STUDENT_DISABLED,
        TeacherAccountIsDisabled = TEACHER_DISABLED,
        RelationIsAbnormal = NO_BOUND_RELATIONSHIP,
        QAMyAccountIsDisabled = QA_STUDENT_BLOCK,
        QATeacherAccountIsDisabled = QA_TEACHER_BLOCK,
        CoinIsNotEnough = QA_DOU_NOT_ENOUGH,
        InClass = QA_SESSION_CONFLICT,
        TeacherRefuse = CALLER_USER_REFUSED,
        NoResponse = CALLER_USER_NOT_RESPONDING,
        StudentQAIsCanceled = CALLED_USER_CANCELED,
    }

    public enum LoginErrorCode
    {
        RTM_LOGIN_ERROR = 1,
        RTM_TOKEN_ERROR = 2,
        ONLINE_ERROR = 3,
        OFFLINE_ERROR = 4,
    }

    /// <summary>
    /// Steps of NormalClassCall and of RTLoginImpl.
    /// </summary>
    public enum State
    {
        Stop, Start, LoginRtm, JoinRoom, Success,
        Login, UpdateOnline, LoginSuccess, LoginFailure, Logout, RtmClosed
    }

    public enum Network
    {
        Wired = 1,
        Wifi = 2
    }

    public enum UserTypeCore
    {
        Teacher = 1,
        Student = 2
    }

    /// <summary>
    /// The logged-in user as the classroom core sees it (not Im.UserInfo).
    /// </summary>
    public class UserInfo
    {
        private readonly UserTypeCore userType;
        private readonly string username, userToken, realName;

        public UserInfo(UserTypeCore userType, string username, string userToken, string realName)
        {
            this.userType = userType;
            this.username = username;
            this.userToken = userToken;
            this.realName = realName;
        }

        public UserTypeCore GetUserType() { return userType; }
        public string GetUsername() { return username; }
        public string GetUserToken() { return userToken; }
        public string GetUserRealName() { return realName; }
    }

    /// <summary>
    /// Uploads the teacher's board recording and the QoS reports; handed in by the program.
    /// </summary>
    public interface IFileUploader
    {
        /// <summary>Uploads a local file and returns its URL, or null.</summary>
        string Upload(string localPath, string remoteName);
        void UploadRTCLog(string log);
    }

    /// <summary>
    /// Being online for calls: the user's online state, its heartbeat and the RTM login.
    /// </summary>
    public interface RTLogin
    {
        void Login(bool loginRtm);
        void Logout();
        void AddOnRTLoginListener(OnRTStateChangedListener listener);
        void RemoveOnRTLoginListener(OnRTStateChangedListener listener);
    }

    public interface OnRTStateChangedListener
    {
        void OnRTLoginSuccess();
        void OnRTLoginFail(LoginErrorCode errorCode, int reason);
        void OnRTReconnected();
        void OnRTDisconnected();
        void OnRTBanned();
        void OnRTKickout();
    }

    /// <summary>
    /// The core's log (log4net logger "FenvaTix").
    /// </summary>
    public static class FenvaTixLogger
    {
        private static readonly ILog log = LogManager.GetLogger("FenvaTix");

        public static void Info(string msg) { log.Info(msg); }
        public static void Debug(string msg) { log.Debug(msg); }
        public static void Debug(string format, params object[] args) { log.Debug(string.Format(format, args)); }
        public static void Error(string msg) { log.Error(msg); }
        public static void Error(string msg, Exception e) { log.Error(msg, e); }
    }

    /// <summary>
    /// The classroom's statistics log: hands each line to the StaticLog the program plugs in.
    /// </summary>
    public static class FenvaTixStaticLog
    {
        private static StaticLog staticLog;

        public static void SetStaticLog(StaticLog log) { staticLog = log; }

        public static void Log(string log)
        {
            FenvaTixLogger.Info(log);
            staticLog?.Log(log);
        }
    }
}

namespace FenvaTix
{
    /// <summary>
    /// A sink for the statistics log (BralaRio.ValvoLia.FenvaTixStaticLog).
    /// </summary>
    public interface StaticLog
    {
        void Log(string log);
    }

    /// <summary>
    /// The environment the core runs in: test or live classroom API, and the device settings.
    /// </summary>
    public static class LorroRo
    {
        public static bool isCurrentTestEnv { get { return fudaoConfig.isCurrentTestEnv; } }
        /// <summary>The classroom API's base URL (setting SYNEREL_RTC_URL); null = the live host.</summary>
        public static string rtcUrl = System.Configuration.ConfigurationManager.AppSettings["SYNEREL_RTC_URL"];
        public static Core.FudaoConfig fudaoConfig = new Core.FudaoConfig("", "");
    }
}

namespace FenvaTix.Core.ClassCall
{
    using FenvaTix.Core.CoreApi;

    public delegate void OnSuccess(JoinRoomResult roomInfo);
    public delegate void OnFail(ClassCallStartErrorCode errorCode, int reason);

    /// <summary>
    /// One attempt to enter a class: set both callbacks, then Start; Stop ends it.
    /// </summary>
    public interface IClassCall
    {
        void Start(int timeout);
        void Stop();
        void SetOnStartSuccess(OnSuccess onSuccess);
        void SetOnStartFail(OnFail onFail);
    }

    public enum QAState
    {
        Stop, Start, Checking, WaitRtmLogin, WaitRtmCallRespone, ParseLessonToken, JoinRoomIng, Succuss
    }

    public enum AcceptQAState
    {
        Wait, Start, CreateLesson, WaitAcceptSuccess, JoinRoomIng, Stop, Cancel
    }
}
