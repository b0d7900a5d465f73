/*
 * Shared skeleton for class calls. Start arms a one-shot timeout timer and hands over to the
 * subclass's doOnStart. Subclasses end the attempt through doOnStartSuccess or doOnStartFail,
 * which stop the timer, run doOnStop and post the user callback on the UI thread. Both user
 * callbacks are cleared after use or by Stop, so an attempt reports to the caller at most once.
 */
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.ClassCall
{
	public abstract class BaseClassCall:IClassCall
	{
		protected YxRTM rtm;
		protected UIThread uiThread;
		protected UserInfo userInfo;
		protected OnSuccess onSuccess;
		protected OnFail onFail;

		private System.Timers.Timer timer;
		volatile private bool isStoped;

		public BaseClassCall(YxRTM rtm, UIThread uiThread, UserInfo userInfo)
		{
			this.rtm = rtm;
			this.uiThread = uiThread;
			this.userInfo = userInfo;
		}

		public void Start(int tiemout)
		{
			// A live timer marks a call in progress, so a second Start is ignored. stopTimer nulls
			// the timer, which allows Start again.
			if (timer != null)
			{
				return;
			}
			// The timer is armed before doOnStart, so a failure raised synchronously inside
			// doOnStart can still find the timer and stop it.
			startTimer(tiemout);
			doOnStart();
		}

		public void Stop()
		{
			FenvaTixStaticLog.Log("class call stop");
			stopTimer();
			doOnStop();
			// With the callbacks cleared here, a delegate already posted to the UI thread finds
			// them null and reports nothing to a caller that has stopped.
			onSuccess = null;
			onFail = null;
		}

		abstract protected void doOnStart();
		abstract protected void doOnStop();
		abstract protected void doOnTimeout(object source, System.Timers.ElapsedEventArgs e);

		virtual protected void doOnStartSuccess(JoinRoomResult roomInfo)
		{
			FenvaTixLogger.Info(string.Format("ClassCall start success:sessionId={0},rtcUid={1}", roomInfo.sessionId, roomInfo.uid));
			//排除特殊情况，否则后续操作无意义
			stopTimer();
			doOnStop();
			uiThread.Invoke(delegate
			{
				//成功回调
				if (!isStoped && onSuccess != null)
				{
					onSuccess(roomInfo);
				}
				//执行回调后，再置空
				onSuccess = null;
				onFail = null;
			});
			//调用成功
			FenvaTixStaticLog.Log("class call start success");
		}

		virtual protected void doOnStartFail(ClassCallStartErrorCode errorCode, int reason)
		{
			int showReason = (int)errorCode;
			//重复判定
			if (!showReason.ToString().EndsWith(reason.ToString()))
			{
				showReason = (int)errorCode + reason;
			}
			FenvaTixLogger.Error(string.Format("ClassCall start fail:errorCoder={0},reason={1}", errorCode, reason));
			//排除特殊情况，否则后续操作无意义
			stopTimer();
			doOnStop();
			//回调，不管成功失败，都需要回调，这样保证外层可以释放当前资源
			//这里会置空，保证当调用成功回调和失败回调之后
			//一定要stop进行资源回收，stop之后不能再次调用成功和失败回调
			uiThread.Invoke(delegate
			{
				if (!isStoped && onFail != null)
				{
					//失败回调
					onFail(errorCode, showReason);
				}
				//执行回调后，再置空
				onSuccess = null;
				onFail = null;
			});

			//调用失败
			FenvaTixStaticLog.Log(string.Format("class call start failure,,reason={0}",showReason));
		}

		private void startTimer(int timeout)
		{
			FenvaTixLogger.Info(string.Format("ClassCall startTimer:timeout={0}", timeout));
			timer = new System.Timers.Timer(timeout);
			// AutoReset false makes the timeout fire only once, on a thread-pool thread, with the
			// timeout given in milliseconds.
			timer.AutoReset = false;
			timer.Elapsed += doOnTimeout;    //到达时间时执行事件；
			timer.Start();        //启动定时器
		}
			
		private void stopTimer()
		{
			FenvaTixLogger.Info(string.Format("ClassCall stopTimer"));
			if (timer != null)
			{
				timer.Stop();
				timer.Close();
				timer = null;
			}
		}

		public void SetOnStartSuccess(OnSuccess onSuccess)
		{
			this.onSuccess = onSuccess;
		}

		public void SetOnStartFail(OnFail onFail)
		{
			this.onFail = onFail;
		}
	}
}
