/*
 * Runs the student side of a question call as a chain of steps: a server check, an RTM login, an
 * RTM call to the teacher, reading the lesson token from the teacher's accept payload, then
 * joining the room. Each step first checks that the state field holds the value the previous step
 * set, then moves it on. Once a failure, timeout or stop has changed the state, later steps and
 * late RTM callbacks return without acting. Every failure goes through doOnStartFail, which
 * reports only while the state is not already Stop.
 */
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.ClassCall
{
	//答疑call，仅学生作为调用方须使用
	public class QAClassCall : BaseClassCall, OnRTMLoginListener, RTMCallListener
	{	    
		private string teacher;

	    /// <summary>
	    /// Starts as Stop, so a failure raised before doOnStart sets Start is not reported. It is
	    /// volatile because the start task, the RTM callbacks and the timer all read and write it.
	    /// </summary>
	    volatile private QAState state = QAState.Stop;

		public QAClassCall(YxRTM rtm, UIThread uiThread, UserInfo userInfo, string teacher):base (rtm, uiThread, userInfo)
		{
			this.teacher = teacher;
		}

		protected override void doOnStart()
	    {
		    FenvaTixLogger.Info(string.Format("QAClassCall start"));
		    state = QAState.Start;
		    // Task.Run keeps the synchronous HTTP check and the join request off the caller's
		    // thread.
		    System.Threading.Tasks.Task.Run(delegate
		    {
			    checking();
		    });
	    }

	    private void checking()
	    {
		    if (state != QAState.Start)
		    {
				FenvaTixLogger.Info(string.Format("QAClassCall checking,before state is not OK,state={0}", state));
				return;
		    }

		    state = QAState.Checking;
		    FenvaTixLogger.Info(string.Format("QAClassCall checking"));
			SynerelHttpResult result = SynerelRtcApi.PostStudentQACheck(teacher);
		    // The server check must pass before any RTM login, so a call refused by the server
		    // never reaches the teacher.
		    if (result.Success())
		    {
			    FenvaTixLogger.Info(string.Format("QAClassCall checking success"));
				loginRtm();
		    }
		    else
		    {
			    //检查失败
			    FenvaTixLogger.Error(string.Format("QAClassCall checking failure"));
				doOnStartFail(
					ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(result.code, ClassCallStartErrorCode.CHECK_CALL_ERROR),
					ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.CHECK_CALL_ERROR, result.code));
		    }
	    }

	    private void loginRtm()
	    {
			// The guard stops the chain if a stop or failure moved the state away from Checking
			// while the check request was running.
			if (state != QAState.Checking)
			{
				FenvaTixLogger.Info(string.Format("QAClassCall login rtm,before state is not OK,state={0}", state));
				return;
			}

		    FenvaTixLogger.Info(string.Format("QAClassCall login rtm"));
		    state = QAState.WaitRtmLogin;
			
			//绑定rtm回调
		    rtm.LoginManager().AddOnRTMLoginListener(this);
		    //登录
		    rtm.LoginManager().Login();
	    }

	    private void joinRoom(string lessonToken)
	    {
			// Only OnRemoteAccepted sets ParseLessonToken, so a room is joined only after a parsed
			// accept.
			if (state != QAState.ParseLessonToken)
			{
				FenvaTixLogger.Info(string.Format("QAClassCall joinRoom,before state is not OK,state={0}", state));
				return;
			}
		    state = QAState.JoinRoomIng;
		    FenvaTixLogger.Info(string.Format("QAClassCall joinRoom"));
		    var result = SynerelRtcApi.PostJoinRoom(lessonToken);
		    // A non-null finaleObj counts as success and is cast to JoinRoomResult. The reason is
		    // computed twice with the same arguments, so the logged value matches the reported
		    // one.
		    if (result.finaleObj != null)
		    {
			    //加入教室成功
				var roomresult = (JoinRoomResult)result.finaleObj;
				FenvaTixLogger.Info(string.Format("QAClassCall joinRoom success:successId={0},rtcUid={1}", roomresult.sessionId, roomresult.uid));
			    doOnStartSuccess(roomresult);
		    }
		    else
		    {
			    //加入教室失败
				int reason = ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.JOIN_ROOM_ERROR, result.code);
				FenvaTixLogger.Error(string.Format("QAClassCall joinRoom failure:reason={0}",reason));
				doOnStartFail(
					ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(result.code,ClassCallStartErrorCode.JOIN_ROOM_ERROR), 
					ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.JOIN_ROOM_ERROR, result.code));
			}
	    }
		/*start OnRTMLoginListener回调*/
		public void OnRTMLoginSuccess()
		{
			// A login success that arrives after a stop or failure is ignored, so no call is
			// placed.
			if (state != QAState.WaitRtmLogin)
			{
				FenvaTixLogger.Info(string.Format("QAClassCall rtm logged, before state is not OK,state={0}", state));
				return;
			}
			state = QAState.WaitRtmCallRespone;
			FenvaTixLogger.Info(string.Format("QAClassCall rtm logged, start rtm call"));
			// The call listener is registered before Call is issued, so an immediate accept or
			// refuse is not lost.
			rtm.CallManager().AddRTMCallListener(this);
			var content = new QAContent();
			content.realname = userInfo.GetUserRealName();
			var jsonData = ValvadorJsonHelper.SerializeObject(content);
			//QA call，使用canCallId，teacher为canCallId
			rtm.CallManager().Call(teacher, jsonData);
		}

		//接收rtm回调
		public void OnRTMLoginFail(LoginErrorCode errorCode, int reason)
		{
			// There is no state check here, so a login failure after a stop is dropped only by the
			// Stop check in doOnStartFail.
			FenvaTixLogger.Error(string.Format("QAClassCall rtm login failure"));
			ClassCallStartErrorCode coderCode = ErrorCodeConverter.LoginErrorCode2ClassCallStartErrorCode(errorCode);			
			doOnStartFail(coderCode, reason);
		}
		/*end OnRTMLoginListener回调*/


		/*start RTMCallListener回调*/
		public void OnRemoteAccepted(string data)
		{
			// An accept that arrives after a cancel, timeout or refuse is ignored.
			if (state != QAState.WaitRtmCallRespone)
			{
				return;
			}

			// The state changes before parsing, so a second accept for the same call fails the
			// guard above.
			state = QAState.ParseLessonToken;
			FenvaTixLogger.Info(string.Format("QAClassCall rtm call accepted"));
			// The teacher's accept payload must hold a lessonToken. If it is missing or the JSON
			// cannot be read, the call fails with PARSE_LESSON_TOKEN_JSON_ERROR.
			var response = ValvadorJsonHelper.DeserializeJsonObj<JoinRoom>(data );
			if (response != null && response.lessonToken != null)
			{
				FenvaTixLogger.Info(string.Format("QAClassCall rtm call response parse success"));
				joinRoom(response.lessonToken);
			}
			else
			{
				FenvaTixLogger.Error(string.Format("QAClassCall rtm call response parse error:response={0}", data));
				//其实就是进入教室失败，改为不直接加入是因为，不能在抽象话务中统一进行加入，因为被叫进入方式不同，被叫方直接创建课堂
				doOnStartFail(ClassCallStartErrorCode.PARSE_LESSON_TOKEN_JSON_ERROR, 0);
			}
		}

		/// <summary>
		/// A refuse after a stop is not reported, because doOnStartFail returns on Stop.
		/// </summary>
		public void OnRemoteRefused()
		{
			FenvaTixLogger.Info(string.Format("QAClassCall rtm call refused"));
			doOnStartFail(ClassCallStartErrorCode.CALLER_USER_REFUSED, 0);
		}

		public void OnFailure(int code)
		{
			FenvaTixLogger.Error(string.Format("QAClassCall rtm call failure:code={0}",code));
			// The raw RTM code is passed on as the reason. For example, code 3 reports
			// CALLER_EXPIRE with reason 3, and code 2 falls to CALLER_OTHER_ERROR.
			switch (code)
			{
				//教师无响应
				case 1:
					doOnStartFail(ClassCallStartErrorCode.CALLER_USER_NOT_RESPONDING, code);
					break;

				//呼叫超时
				case 3:
					doOnStartFail(ClassCallStartErrorCode.CALLER_EXPIRE, code);
					break;

				//系统错误，获取不到具体原因
				default:
					doOnStartFail(ClassCallStartErrorCode.CALLER_OTHER_ERROR, code);
					break;
			}
		}
		/*end RTMCallListener回调*/
		protected override void doOnTimeout(object source, System.Timers.ElapsedEventArgs e)
		{
			//启动超时
			FenvaTixLogger.Info(string.Format("QAClassCall start timeout"));
			// A timeout that fires after a stop or failure reports nothing, because doOnStartFail
			// ignores it.
			doOnStartFail(ClassCallStartErrorCode.START_TIMEOUT, 0);
		}

		protected override void doOnStop()
		{
			System.Action delayLogout;
			FenvaTixLogger.Info(string.Format("QAClassCall stop"));
			//移除监听
			rtm.LoginManager().RemoveOnRTMLoginListener(this);
			// Both listeners are removed first, so callbacks that come in response to the cancel
			// below do not reach this object.
			rtm.CallManager().RemoveRTMCallListener(this);
			//如果不是成功，需要进行错误处理
			if (state != QAState.Succuss)
			{
				// Only a stop that ends a call that never succeeded cancels the call and logs out.
				// After success, the RTM session stays logged in.
				state = QAState.Stop;
				//主动通知对方话务取消
				rtm.CallManager().Cancel(teacher);
				//加个延迟
				delayLogout = () =>
				{
					// Logout runs on a pool thread about 2000 ms after Cancel is issued, so
					// doOnStop returns without waiting.
					System.Threading.Thread.Sleep(2000);
					FenvaTixLogger.Info(string.Format("QAClassCall logout rtm"));
					rtm.LoginManager().Logout();
				};
				System.Threading.Tasks.Task.Run(delayLogout);
			}
		}

		//启动失败原因，外层调用所有启动失败操作都在这里，这样可以保证，只会有一个停止原因
		override protected void doOnStartFail(ClassCallStartErrorCode errorCoder, int reason)
		{
			//已经是stop状态，不再通知客户端失败
			if (state == QAState.Stop)
			{
				// Returning here keeps a second failure from overwriting the first report.
				return;
			}
			//切换到stop状态
			state = QAState.Stop;
			base.doOnStartFail(errorCoder, reason);
		}

		protected override void doOnStartSuccess(JoinRoomResult roomInfo)
		{
			//如果已经退出或者错误的状态退出，不回调，避免退出的时候无效回调
			if (state != QAState.JoinRoomIng)
			{
				// Succuss can only be reached from JoinRoomIng. It also tells doOnStop to skip the
				// cancel and logout.
				return;
			}
			state = QAState.Succuss;
			base.doOnStartSuccess(roomInfo);
		}
	}
}
