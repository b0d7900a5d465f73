/*
 * Turns numeric error codes and session error or warning enum values into Chinese messages shown
 * to users, and groups fixed message texts for login, class entry, question-and-answer calls and
 * accepting such calls. The three static methods are independent lookups with no shared state:
 * each switches on its input and returns a string, and the two session methods also write the
 * alert style through a ref parameter. The nested classes hold only constants. Some of their texts
 * carry a literal "code" token rather than a {0} format slot. The class-entry and both
 * question-and-answer groups use three underscore-separated parts, opening with a prompt heading
 * and closing with an acknowledgement phrase.
 */
namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Has no instance fields; every method is static and the nested classes hold only constants.
    /// </summary>
    public class YxErrorCode
    {
        /// <summary>
        /// 获取进入课堂api接口返回错误码的描述
        /// </summary>
        public static string GetEnterClassApiErrorDescription(int errorCode,bool isAuthApi,bool sysSelect=false)
        {
            // Every branch below assigns a message, so this empty start value is never what gets
            // returned.
            string msg="";
            // Codes fall into three groups. The four 4xxx codes listed get a fixed display offset,
            // 5001 to 5006 get specific explanations, and any other code gets an offset chosen by
            // API type.
            switch(errorCode)
            {
                // 4901 and 4001 always add 90000 whatever isAuthApi says, so 4901 is shown as
                // 94901 and 4001 as 94001.
                case 4901:
                    msg = string.Format("进入课堂失败（{0}），请稍后重试", 90000 + errorCode);
                    break;
                case 4001:
                    msg = string.Format("进入课堂失败（{0}），请稍后重试", 90000 + errorCode);
                    break;
                // 4902 and 4002 always add 100000, again ignoring isAuthApi, so 4902 is shown as
                // 104902 and 4002 as 104002.
                case 4902:
                    msg = string.Format("进入课堂失败（{0}），请稍后重试", 100000 + errorCode);
                    break;
                case 4002:
                    msg = string.Format("进入课堂失败（{0}），请稍后重试", 100000 + errorCode);
                    break;
                // No number is shown for this code or for 5003 to 5006, and string.Format with no
                // arguments returns the text unchanged.
                case 5001:
                    msg = string.Format("该课不存在，请刷新课程表重试");
                    break;
                case 5002:
                    // For an ended class, sysSelect takes priority over isAuthApi. If sysSelect is
                    // true the number is 115002; otherwise it is 95002 for the auth API and 105002
                    // for the other API.
                    int msgOftype = isAuthApi ? 95002 : 105002;
                    msg = string.Format("该课已结束（{0}），不可以再次进入该课堂", sysSelect ? 115002 : msgOftype);
                    break;
                case 5003:
                    msg = string.Format("不在上课时间内，不可以进入课堂");
                    break;
                case 5004:
                    msg = string.Format("学生的账户被禁用，不能进入课堂，请联系您的跟进人");
                    break;
                case 5005:
                    msg = string.Format("老师账户被禁用，本节课不能进入课堂，请联系您的跟进人");
                    break;
                case 5006:
                    msg = string.Format("您还未和对方绑定上课关系，请联系学生跟进人绑定关系");
                    break;
                default:
                    // Unlisted codes are offset by 90000 for the auth API and by 100000 otherwise,
                    // so code 1234 is shown as 91234 or 101234. Negative codes are added the same
                    // way, so -1 would be shown as 89999 or 99999.
                    int type = isAuthApi ? 90000 : 100000;
                    msg = string.Format("进入课堂失败（{0}），请稍后重试", type + errorCode);
                    break;
            }
            return msg;
        }

        /// <summary>
        /// 获取课堂异常码和提示UI方式
        /// </summary>
        public static string GetClassErrorDescription(FenvaTix.Core.ClassSessionErrorCode errorCoder,int reason,ref BralaRio.View.AlertType alertType)
        {
            // Because alertType is passed by ref, the caller must assign it before the call. A
            // branch that sets no text also leaves alertType as the caller passed it in.
            string desc = "";
            // Every case that writes text sets AlertType.Yes, except the private student server
            // change. That case is the only one that uses Toast, and its text says automatic
            // recovery is being attempted.
            switch (errorCoder)
            {
                // Cases whose text includes reason show it in parentheses, so reason 12 gives
                // "课堂异常(12),请退出重进课堂". The other cases drop reason entirely.
                case FenvaTix.Core.ClassSessionErrorCode.PrivateTeacherServerChange:
                    desc = string.Format("课堂异常({0}),请退出重进课堂", reason); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.PublicTeacherServerChange:
                    desc = string.Format("课堂异常({0}),请退出重进课堂", reason); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.PrivateStudentServerChange:
                    desc = string.Format("课堂异常（{0}）正在尝试自动恢复，请等待或退出课堂重新进入", reason); alertType = BralaRio.View.AlertType.Toast;
                    break;
                // This case sets nothing, so the method returns an empty string and alertType
                // stays as passed in. The empty result is what sets this case apart from the rest.
                case FenvaTix.Core.ClassSessionErrorCode.PublicStudentServerChange:
                    break;
                // AccountTempDisabled and studentDisabled produce exactly the same text and alert
                // style.
                case FenvaTix.Core.ClassSessionErrorCode.AccountTempDisabled:
                    desc = string.Format("您的帐户被禁用，不能继续上课，请及时退出课堂"); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.RelogInOtherDevice:
                    desc = string.Format("其他设备登录了您的账号，请重新登录，如不是本人操作需及时修改密码"); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.ReloadClass:
                    desc = string.Format("课堂异常({0}),请退出重进课堂", reason); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.ClassIDExist:
                    desc = string.Format("课堂异常({0}),请退出重进课堂", reason); alertType = BralaRio.View.AlertType.Yes;
                    break;
                // This case reports no failure. It gives an eye-care reminder about staying in
                // class a long time, yet still uses the Yes alert.
                case FenvaTix.Core.ClassSessionErrorCode.VeryLongClassErrorCode:
                    desc = string.Format("温馨提示，您保持在课堂时间很久了，注意保护眼睛哦！"); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.ClassException:
                    desc = string.Format("课堂异常({0}),请退出重进课堂", reason); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.ClassPostFailed:
                    desc = string.Format("课堂异常({0}),无法继续上课，请退出课堂", reason); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.classHasFinished:
                    desc = string.Format("该课已下课，请及时退出课堂"); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.notInClassTime:
                    desc = string.Format("不在上课时间内，请及时退出课堂"); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.studentDisabled:
                    desc = string.Format("您的帐户被禁用，不能继续上课，请及时退出课堂"); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.teacherDisabled:
                    desc = string.Format("老师帐户被禁用，不能继续上课，请及时退出课堂"); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.studentTeacherNotBindShip:
                    desc = string.Format("您还未和对方绑定上课关系，请及时退出课堂"); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.IllegalParameter:
                    desc = string.Format("课堂异常({0}),请退出重进课堂", reason); alertType = BralaRio.View.AlertType.Yes;
                    break;
                case FenvaTix.Core.ClassSessionErrorCode.DataError:
                    desc = string.Format("当前课堂存在数据异常，请退出课堂后再重新进入"); alertType = BralaRio.View.AlertType.Yes;
                    break;
                // Any enum value without its own case gets this generic text, which omits reason,
                // together with the Yes alert.
                default:
                    desc = string.Format("课堂异常,请退出重进课堂"); alertType = BralaRio.View.AlertType.Yes;
                    break;
            }
            return desc;
        }

        /// <summary>
        /// Unlike the class error method, this one has three outcomes. It returns null for warnings
        /// it does not handle, an empty string for InitLiveFailed, and a message for StreamError.
        /// </summary>
        public static string ClassVideoErrorCode(FenvaTix.Core.ClassSessionWarningCode errorCode, int reason, ref BralaRio.View.AlertType alertType)
        {
            string desc = "";
            switch (errorCode)
            {
                // InitLiveFailed breaks out with desc still empty and leaves alertType untouched.
                case FenvaTix.Core.ClassSessionWarningCode.InitLiveFailed:
                    break;
                // Stream errors show a toast saying video failed to start but audio class can
                // continue, so reason 5 gives "视频开启失败(5),不影响音频上课".
                case FenvaTix.Core.ClassSessionWarningCode.StreamError:
                    desc = string.Format("视频开启失败({0}),不影响音频上课", reason);alertType = BralaRio.View.AlertType.Toast;
                    break;
                default:
                    // Returns null at once, skipping the final return, and leaves alertType
                    // unchanged.
                    return null;
            }
            return desc;
        }

        /// <summary>
        /// 登录失败错误描述
        /// </summary>
        public class LoginErrorDescription
        {
            /// <summary>
            /// 登录api接口错误
            /// </summary>
            public const string API_ERROR = "网络异常（code），请检查网络后重试";
            /// <summary>
            /// 设置在线状态api接口错误
            /// </summary>
            public const string ONLINE_API_ERROR = "设置在线状态失败（code），请稍后重试";
            /// <summary>
            /// 获取rtmToken api接口错误
            /// </summary>
            public const string RTM_TOKEN_API_ERROR = "设置在线状态失败（code），请稍后重试";
            /// <summary>
            /// rtm登录错误
            /// </summary>
            public const string RTM_LOGIN_FAILED = "设置在线状态失败（code），请稍后重试";
            /// <summary>
            /// 重新登录
            /// </summary>
            public const string RELOGIN = "其他设备登录了您的账号，如不是本人操作，请重置密码后重新登录";
        }

        /// <summary>
        /// 进入课堂错误描述
        /// </summary>
        public class ClassCallStartErrorDescription
        {
            /// <summary>
            /// 课堂窗口初始化api接口错误
            /// </summary>
            public const string API_ERROR = "提示_网络异常（code），请检查网络后重试_知道了";
            /// <summary>
            /// 课堂窗口初始化cookie失效错误
            /// </summary>
            public const string COOKIE_INVALID = "提示_登录状态失效，请重新登录后上课_重新登录";
            /// <summary>
            /// 该课不存在
            /// </summary>
            public const string CLASS_NOT_EXIT = "提示_该课不存在，请刷新课程表重试_知道了";
            /// <summary>
            /// 该课已经关闭
            /// </summary>
            public const string CLASS_CLOSED = "提示_该课已结束（code），不可以再次进入该课堂_知道了";
            /// <summary>
            /// 不在上课时间内
            /// </summary>
            public const string NOT_CLASS_TIME = "提示_不在上课时间内，不可以进入课堂_知道了";
            /// <summary>
            /// 学生的账户被禁用
            /// </summary>
            public const string DISABLE_STUDENT = "提示_您的账户被禁用，不能进入课堂，请联系您的跟进人_知道了";
            /// <summary>
            /// 老师账户被禁用
            /// </summary>
            public const string DISABLE_TEACHER = "提示_老师账户被禁用，本节课不能进入课堂，请联系您的跟进人_知道了";
            /// <summary>
            /// 教师和学生没有绑定关系
            /// </summary>
            public const string NO_BIND_RELATIONSHIP = "提示_您还未和对方绑定上课关系，请联系学生跟进人绑定关系_知道了";
            /// <summary>
            /// 课堂窗口初始化失败code
            /// </summary>
            public const string JOIN_CLASS_FAILED = "提示_进入课堂失败（code），请稍后重试_知道了";
            /// <summary>
            /// 课堂窗口初始化超时 
            /// </summary>
            public const string START_TIMEOUT = "提示_进入课堂超时，请稍后重试_知道了";
            /// <summary>
            /// 不允许进入课堂
            /// </summary>
            public const string FORBID_JOIN_AGORA = "提示_该课堂是旧系统课堂，进入新系统课堂您需要联系您的学管师_知道了";           
        }

        /// <summary>
        /// 学生发起答疑错误描述
        /// </summary>
        public class QACallErrorDescription
        {
            /// <summary>
            /// 学生名下该老师已经排课
            /// </summary>
            public const string ALREADY_BIND = "提示_您已在老师名下排课，请在课表上课_知道了";
            /// <summary>
            /// 学生答疑豆不足
            /// </summary>
            public const string NO_DOU_DOU = "提示_您的答疑豆不足，不能发起答疑_知道了";
            /// <summary>
            /// 老师课堂冲突
            /// </summary>
            public const string CLASS_CONFLICT = "提示_老师即将上课，请更换老师答疑_知道了";
            /// <summary>
            /// 学生账户被禁用
            /// </summary>
            public const string DISABLE_STUDENT = "提示_您的账户被禁用，不能发起答疑，请联系您的跟进人_知道了";
            /// <summary>
            /// 老师账户被禁用
            /// </summary>
            public const string DISABLE_TEACHER = "提示_老师账户被禁用，请更换老师答疑_知道了";
            /// <summary>
            /// 检查创建答疑课堂权限接口错误
            /// </summary>
            public const string CHECK_QA_API_ERROR = "提示_发起答疑失败（code），请稍后重试_知道了";
            /// <summary>
            /// 课堂异常创建答疑课堂
            /// </summary>
            public const string CREAT_QA_FAILED = "提示_发起答疑失败（code），请稍后重试_知道了";
            /// <summary>
            /// 老师不在线
            /// </summary>
            public const string TEACHER_OFFLINE = "提示_老师不在线，请更换老师答疑_知道了";
            /// <summary>
            /// 老师无应答
            /// </summary>
            public const string TEACHER_NO_ANSWER = "提示_老师无应答，请更换老师答疑_知道了";
            /// <summary>
            /// 老师拒绝学生答疑
            /// </summary>
            public const string TEACHER_REJECT = "提示_老师拒绝了您的答疑，请更换老师答疑_知道了";
        }

        /// <summary>
        /// 接收答疑呼叫错误描述
        /// </summary>
        public class AcceptQACallErrorDescription
        {
            /// <summary>
            /// 课堂异常创建答疑课堂
            /// </summary>
            public const string CREAT_QA_FAILED = "提示_接收答疑失败（code），请让学生重新发起答疑_知道了";
            /// <summary>
            /// 老师接受答疑课堂失败
            /// </summary>
            public const string TEACHER_RECEIVE_FAILED = "提示_接收答疑失败（code），请让学生重新发起答疑_知道了";
            /// <summary>
            /// 学生取消答疑呼叫
            /// </summary>
            public const string STUDENT_CANCEL = "提示_学生取消了答疑_知道了";
        }

    }
}
