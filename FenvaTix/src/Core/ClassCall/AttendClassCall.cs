/*
 * Holds the RTM and UI thread references given at construction, and stores the success and fail
 * callbacks passed in through the IClassCall setters.
 */
namespace FenvaTix.Core.ClassCall
{
	/// <summary>
	/// 呼叫出勤系统管理员点名进入课堂，暂不支持
	/// </summary>
	public class AttendClassCall: IClassCall
	{
		private RTM.YxRTM rtm;
		private UIThread uiThread;

		private OnSuccess onSuccess;
		private OnFail onFail;

		public AttendClassCall(RTM.YxRTM rtm, UIThread uiThread)
		{
			this.rtm = rtm;
			this.uiThread = uiThread;
		}

		public void Start(int tiemout)
		{
		}

		public void Stop()
		{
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
