/*
 * Drives the called side of an RTM call for one student. After Start, it creates a lesson on a
 * worker thread and accepts the incoming call with the serialized lesson result. It then waits for
 * the remote accepted event, joins the room and reports success. A volatile state field moves
 * through Wait, Start, CreateLesson, WaitAcceptSuccess and JoinRoomIng, and each step returns
 * early unless the state is the one the previous step set, so a stop or failure in between halts
 * the chain. All failure paths end in the doOnStartFail override, which lets only the first one
 * through.
 */
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.ClassCall
{
	internal class AcceptQAClassCall : BaseClassCall, RTMAcceptCallListener
	{
		volatile private AcceptQAState state = AcceptQAState.Wait;

		private string student;

		private string lessonToken;

		/// <summary>
		/// Registration happens at construction rather than in Start, and doOnStop is where it is
		/// removed.
		/// </summary>
		public AcceptQAClassCall(YxRTM rtm, UIThread uiThread, UserInfo userInfo, string student) : base(rtm, uiThread, userInfo)
		{
			this.student = student;

			//添加rtm接受呼叫回调
			rtm.AcceptCallManager().AddRTMAcceptCallListener(this);
		}
		protected override void doOnStart()
		{
			//状态为wait,被呼叫flow
			if (state != AcceptQAState.Wait)
			{
				FenvaTixLogger.Error(string.Format("AcceptQAClassCall start failure,curr state={0}", state));
				doOnStartFail(ClassCallStartErrorCode.CALLED_OTHER_ERROR, 0);
				return;
			}
			//被叫状态切换到start
			state = AcceptQAState.Start;
			FenvaTixLogger.Info("AcceptQAClassCall start");
			// The lesson request is a synchronous web call, so it runs off the calling thread and
			// Start returns at once.
			System.Threading.Tasks.Task.Run(delegate
			{
				//被叫创建lessonToken
				createLesson();
			});
		}

		private void createLesson()
		{
			//状态不为start，意味着已经取消(让后续逻辑停止)
			if (state != AcceptQAState.Start)
			{
				FenvaTixLogger.Info(string.Format("AcceptQAClassCall createLesson,before state is not OK,state={0}", state));
				return;
			}
			//当前流程切换到说创建lessonlToken
			state = AcceptQAState.CreateLesson;
			FenvaTixLogger.Info(string.Format("AcceptQAClassCall createLesson"));
			//创建课堂
			var result = SynerelRtcApi.PostTeacherCreateQAlesson(student);
			CreateLessonResult createLessonResult = (CreateLessonResult)result.finaleObj;
			// A result without a token counts as a failure, just like a null result. The API code
			// is turned into both the reported error code, defaulting to CREATE_CLASS_ERROR, and
			// the numeric reason.
			if (createLessonResult != null && createLessonResult.lessonToken != null)
			{
				//创建成功
				FenvaTixLogger.Info(string.Format("AcceptQAClassCall createLesson success"));
				// Kept for joinRoom, which runs later from OnRTMAcceptCallRemoteAccepted.
				lessonToken = createLessonResult.lessonToken;
				var data = ValvadorJsonHelper.SerializeObject(createLessonResult);
				acceptCall(data);
			}
			else
			{
				//创建失败
				int reason = ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.CREATE_CLASS_ERROR, result.code);
				FenvaTixLogger.Error(string.Format("AcceptQAClassCall createLesson failure:reason={0}",reason));
				doOnStartFail(ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(result.code, ClassCallStartErrorCode.CREATE_CLASS_ERROR), reason);
			}
		}

		//接受呼叫
		private void acceptCall(string data)
		{
			//不在话务状态，或直接退出，改为精细话务之后不需要这样特殊处理了，但是保留之行有利于扩展
			//接受呼叫中的错误更应该在RTMAcceptCallListener中进行处理，而不是主动轮询
			if (state != AcceptQAState.CreateLesson)
			{
				FenvaTixLogger.Info(string.Format("AcceptQAClassCall rtm  accept call,before state is not OK,state={0}", state));
				return;
			}
			//等待成功
			state = AcceptQAState.WaitAcceptSuccess;
			FenvaTixLogger.Info(string.Format("AcceptQAClassCall rtm  accept call"));
			rtm.AcceptCallManager().Accept(data);
		}

		private void joinRoom(string lessonToken)
		{
			if (state != AcceptQAState.WaitAcceptSuccess)
			{
				FenvaTixLogger.Info(string.Format("AcceptQAClassCall joinRoom,before state is not OK,state is={0}", state));
				return;
			}
			state = AcceptQAState.JoinRoomIng;
			FenvaTixLogger.Info(string.Format("AcceptQAClassCall joinRoom"));
			var result = SynerelRtcApi.PostJoinRoom(lessonToken);
			if (result.finaleObj != null)
			{
				//加入教室成功
				var roomresult = (JoinRoomResult)result.finaleObj;
				FenvaTixLogger.Info(string.Format("AcceptQAClassCall joinRoom success:successId={0},rtcUid={1}", roomresult.sessionId, roomresult.uid));
				doOnStartSuccess(roomresult);
			}
			else
			{
				//加入教室失败
				int reason = ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.JOIN_ROOM_ERROR, result.code);
				FenvaTixLogger.Error(string.Format("AcceptQAClassCall joinRoom failure:reason={0}",reason));
				doOnStartFail(ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(result.code, ClassCallStartErrorCode.JOIN_ROOM_ERROR), reason);
			}
		}

		protected override void doOnStop()
		{
			// Setting Stop first makes any pending step on the worker or callback threads return
			// at its state check.
			state = AcceptQAState.Stop;
			FenvaTixLogger.Info(string.Format("AcceptQAClassCall stop,rtm call refuse"));
			rtm.AcceptCallManager().Refuse("");
			rtm.AcceptCallManager().RemoveRTMAcceptCallListener(this);
		}

		protected override void doOnTimeout(object source, System.Timers.ElapsedEventArgs e)
		{
			//触发方超时一分钟无应答，通知客户端
			FenvaTixLogger.Error(string.Format("AcceptQAClassCall start timeout"));
			doOnStartFail(ClassCallStartErrorCode.START_TIMEOUT, 0);
		}

		//启动失败原因，外层调用所有启动失败操作都在这里，这样可以保证，只会有一个停止原因
		override protected void doOnStartFail(ClassCallStartErrorCode errorCoder, int reason)
		{
			//已经是stop状态，不再通知客户端失败
			if (state == AcceptQAState.Stop)
			{
				return;
			}
			//切换到stop状态
			state = AcceptQAState.Stop;
			base.doOnStartFail(errorCoder, reason);
		}

		/*start RTMCallListener回调*/
		public void OnRTMAcceptCallRemoteAccepted()
		{
			FenvaTixLogger.Info(string.Format("AcceptQAClassCall rtm call remote accepted"));
			// joinRoom ignores this unless the accept was sent, so an accepted event after a stop
			// or failure does nothing.
			joinRoom(lessonToken);
		}

		public void OnRTMAcceptCallRemoteCanceled()
		{
			FenvaTixLogger.Info(string.Format("AcceptQAClassCall rtm call remote canceled"));
			state = AcceptQAState.Cancel;
			doOnStartFail(ClassCallStartErrorCode.CALLED_USER_CANCELED, 0);
		}

		public void OnRTMAcceptCallFailure(int code)
		{
			FenvaTixLogger.Error(string.Format("AcceptQAClassCall rtm call failure:code={0}", code));
			//话务超时-失败码定义
			if (code == 3)
			{
				doOnStartFail(ClassCallStartErrorCode.CALLED_EXPRIE, code);
			}
			else
			{
				doOnStartFail(ClassCallStartErrorCode.CALLED_OTHER_ERROR, code);
			}
		}
		/*end RTMCallListener回调*/
	}
}
