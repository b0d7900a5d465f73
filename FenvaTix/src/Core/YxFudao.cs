using System.IO;
using System.Windows.Forms;
using FenvaTix.Core.ClassCall;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTC;
using FenvaTix.Core.RTM;
using WhiteBoardDll;
using YxBase.Cache;

namespace FenvaTix.Core
{
    /// <summary>
    /// The core's entry: Init once on the UI thread after login (it also brings the user online),
    /// then Join (or QACall/AcceptQACall)
    /// enters a class, NewClassSesssion runs it on a board, Test is the device check. The RTM and
    /// RTC engines and the online state are one each for the program.
    /// </summary>
    public static class YxFudao
    {
        private const string AppId = "fudao";

        private static UserInfo userInfo;
        private static FudaoConfig fudaoConfig;
        private static CacheConfig cacheConfig;
        private static KVCache kvCache;
        private static IFileUploader fileUploader;
        private static UIThread uiThread;
        private static YxRTM rtm;
        private static YxRTC rtc;
        private static RTLogin rtLogin;
        private static RTCTest test;

        /// <summary>
        /// The user, the device settings (cache folder fudaoConfig.cacheDirPath) and the uploader of
        /// board recordings and QoS logs. Callbacks are posted to the thread that calls this.
        /// </summary>
        public static void Init(UserInfo user, FudaoConfig config, IFileUploader uploader)
        {
            userInfo = user;
            fudaoConfig = config;
            LorroRo.fudaoConfig = config;
            fileUploader = uploader;
            cacheConfig = new CacheConfig(config.cacheDirPath);
            cacheConfig.Init();
            kvCache = new KVCache(Path.Combine(config.cacheDirPath, "Core", user.GetUsername() + ".kv.json"));
            if (uiThread == null)
            {
                Control control = new Control();
                control.CreateControl();
                uiThread = new UIThread(control);
            }
            // A new login replaces the previous user's online state and RTM engine.
            Logout();
            // The user goes online (heartbeat, session of the classroom API, RTM login) so that calls
            // can reach a teacher and the class calls find their session.
            RTLogin().Login(true);
        }

        /// <summary>The user goes offline (heartbeat stopped, RTM logged out), as at the program's logout.</summary>
        public static void Logout()
        {
            rtLogin?.Logout();
            rtm = null;
            rtLogin = null;
        }

        private static YxRTM Rtm()
        {
            if (rtm == null)
            {
                rtm = new YxRTMImpl(AppId, userInfo);
            }
            return rtm;
        }

        private static YxRTC Rtc()
        {
            if (rtc == null)
            {
                rtc = new YxRTCImpl(AppId);
            }
            return rtc;
        }

        /// <summary>The user's online state (heartbeat and RTM login), for taking calls.</summary>
        public static RTLogin RTLogin()
        {
            if (rtLogin == null)
            {
                rtLogin = new RTLoginImpl(userInfo, Rtm(), uiThread, cacheConfig, fileUploader);
            }
            return rtLogin;
        }

        /// <summary>Enters the class of a lesson token.</summary>
        public static IClassCall Join(string lessonToken)
        {
            return new NormalClassCall(Rtm(), uiThread, lessonToken, userInfo);
        }

        /// <summary>A student asks a teacher for a question-and-answer class.</summary>
        public static IClassCall QACall(string teacher)
        {
            return new QAClassCall(Rtm(), uiThread, userInfo, teacher);
        }

        /// <summary>A teacher accepts the call of a student (after OnReceiveCall).</summary>
        public static IClassCall AcceptQACall(string student)
        {
            return new AcceptQAClassCall(Rtm(), uiThread, userInfo, student);
        }

        /// <summary>Who is told of an incoming call (caller, content).</summary>
        public static void OnReceiveCall(OnRTMReceiveCallListener listener)
        {
            Rtm().SetOnRTMReceiveCallListener(listener);
        }

        public static ClassSession NewClassSesssion(DrawBoard drawBoard, JoinRoomResult roomInfo, IFileUploader uploader, ClassSessionListener listener)
        {
            return new ClassSessionImpl(drawBoard, roomInfo, userInfo, fudaoConfig, kvCache, Rtm(), Rtc(), uiThread, cacheConfig, uploader, listener);
        }

        public static RTCTest Test()
        {
            if (test == null)
            {
                if (uiThread == null)
                {
                    Control control = new Control();
                    control.CreateControl();
                    uiThread = new UIThread(control);
                }
                test = new RTCTestProxy(Rtc().Test(), uiThread);
            }
            return test;
        }
    }
}
