/*
 * Joins a class by lesson token. Start sets state to Start and, on a worker thread, registers for
 * RTM login events and logs in. The login success callback moves to JoinRoom and posts the join
 * request, and a returned room result becomes Success and is reported through doOnStartSuccess.
 * Each step checks the state the previous one set, so a login callback arriving out of turn is
 * dropped. Login failure, join failure and the timeout all report through the base doOnStartFail.
 */
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.ClassCall
{
	//通过课堂Token加入课堂，包括学生和老师通过，课堂Token加入教室
	public class NormalClassCall : BaseClassCall, OnRTMLoginListener
	{
		private string lessonToken;

		volatile private JoinRoomResult roomInfo;

		volatile private State state = State.Stop;

		public NormalClassCall(YxRTM rtm, UIThread uiThread, string lessonToken, UserInfo userInfo) : base (rtm, uiThread, userInfo)
		{
			this.lessonToken = lessonToken;
		}

		protected override void doOnStart()
		{
			FenvaTixLogger.Info(string.Format("NormalClassCall start"));
			state = State.Start;
			System.Threading.Tasks.Task.Run(delegate
			{
				//rtm 登录
				loginRtm();
			});
		}

		private void joinRoom()
		{
			if (state != State.JoinRoom)
			{
				FenvaTixLogger.Info(string.Format("NormalClassCall joinRoom,before state is not OK,state={0}", state));
				return;
			}
			FenvaTixLogger.Info(string.Format("NormalClassCall joinRoom"));
			var result = SynerelRtcApi.PostJoinRoom(lessonToken);
			// A null result object is the only failure test here. The API code picks the reported
			// error, defaulting to JOIN_ROOM_ERROR.
			if (result.finaleObj != null)
			{
				state = State.Success;
				//加入教室成功
				roomInfo = (JoinRoomResult)result.finaleObj;
				FenvaTixLogger.Info(string.Format("NormalClassCall joinRoom success:successId={0},rtcUid={1}", roomInfo.sessionId, roomInfo.uid));
				//判定状态如果是主动退出，不再回调，避免退出的时候无效回调
				if (state != State.Success)
				{
					return;
				}
				doOnStartSuccess(roomInfo);
			}
			else
			{
				//加入教室失败
				int reason = ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.JOIN_ROOM_ERROR, result.code);
				FenvaTixLogger.Error(string.Format("NormalClassCall joinRoom failure:reason={0}",reason));
				doOnStartFail(ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(result.code,ClassCallStartErrorCode.JOIN_ROOM_ERROR), reason);
			}
		}

		private void loginRtm()
		{
			if (state != State.Start)
			{
				FenvaTixLogger.Info(string.Format("NormalClassCall login rtm,before state is not OK,state={0}", state));
				return;
			}
			state = State.LoginRtm;
			FenvaTixLogger.Info(string.Format("NormalClassCall login rtm"));
			//监听回调
			rtm.LoginManager().AddOnRTMLoginListener(this);
			//rtm登录
			rtm.LoginManager().Login();
		}

		protected override void doOnTimeout(object source, System.Timers.ElapsedEventArgs e)
		{
			//启动超时
			FenvaTixLogger.Info(string.Format("NormalClassCall start timeout"));
			doOnStartFail(ClassCallStartErrorCode.START_TIMEOUT, 0);
		}

		protected override void doOnStop()
		{
			FenvaTixLogger.Info(string.Format("NormalClassCall stop"));
			//如果是老师，不退出rtm，老师可以一直保持在线，接听学生的答疑申请
			bool isTeacher = userInfo.GetUserType() == UserTypeCore.Teacher;
			// doOnStop also runs from doOnStartSuccess after state has become Success. So a
			// student who joined stays logged in, while one who failed, timed out or stopped early
			// is logged out; teachers stay logged in either way.
			if (!isTeacher && state != State.Success)
			{
				//未成功，暂停退出rtm
				//修改为目前只有答疑用到这种情况，在答疑的时候确保退出的时候可以释放rtm连接，这样对方可以尽快判定用户不在线
				FenvaTixLogger.Info(string.Format("NormalClassCall logout rtm"));
				rtm.LoginManager().Logout();
			}
			//取消监听
			rtm.LoginManager().RemoveOnRTMLoginListener(this);
		}

		public void OnRTMLoginSuccess()
		{
			//区别开始之后由于这个回调会在别的线程触发，导致在stop之后还能成功，这样会导致流程继续，取消流程会失效
			if (state != State.LoginRtm)
			{
				FenvaTixLogger.Info(string.Format("NormalClassCall rtm login success,before state is not OK,state={0}", state));
				return;
			}
			state = State.JoinRoom;
			FenvaTixLogger.Info(string.Format("NormalClassCall rtm login success"));
			joinRoom();
		}

		public void OnRTMLoginFail(LoginErrorCode errorCode,int reason)
		{
			FenvaTixLogger.Error(string.Format("NormalClassCall rtm login failure:errorCode={0},reason={1}",errorCode, reason));
			// Not guarded by state. The error code is mapped from the login code, and reason
			// passes through unchanged.
			ClassCallStartErrorCode coderCode = ErrorCodeConverter.LoginErrorCode2ClassCallStartErrorCode(errorCode);
			doOnStartFail(coderCode, reason);
		}
	}
}
