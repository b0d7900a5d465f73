/*
 * Sends a room heartbeat every interval with the RTM and RTC online flags for one session, and
 * passes each returned room state to the listener. It stops itself when the server reports the
 * class finished or after too many failures.
 */
using FenvaTix.Core.CoreApi;

namespace FenvaTix.Core.Classroom
{
	internal class ClassHeartbeat
	{
		private const string TAG = "ClassHeartbeat";
		private System.Timers.Timer timer;
		private RTC.YxRTC rtc;
		private RTM.YxRTM rtm;
		private ClassHeartbeatListener listener;
		volatile private bool isStared;
		private int sessionId;

		/// <summary>
		/// Starts at 4, so a failure before the first success reaches 5 and stops the heartbeat at
		/// once. A success resets it to 0, after which five failures in a row are needed.
		/// </summary>
		private int heartBeatErrorTimes = 4;

		public ClassHeartbeat(int interval, RTC.YxRTC rtc, RTM.YxRTM rtm, ClassHeartbeatListener listener, int sessionId)
		{
			this.rtc = rtc;
			this.rtm = rtm;
			this.listener = listener;
			timer = new System.Timers.Timer(interval);
			timer.AutoReset = true;
			timer.Enabled = true;

			this.sessionId = sessionId;

			timer.Elapsed += beat;//到达时间时执行事件；
		}

		public void Start()
		{
			FenvaTixLogger.Info(string.Format("{0} strt", TAG));
			isStared = true;
			timer.Start();   //启动定时器
			FenvaTixStaticLog.Log("class heartbeat start");
		}

		public void Stop()
		{
			FenvaTixLogger.Info(string.Format("{0} stop", TAG));
			if (!isStared)
			{
				return;
			}
			isStared = false;
			timer.Stop();
			timer.Close();
			timer = null;
			FenvaTixStaticLog.Log("class heartbeat stop");
		}
			
		private void beat(object source, System.Timers.ElapsedEventArgs e)
		{
			System.Threading.Tasks.Task.Run(delegate
			{
				//停止之后避免继续心跳
				if (!isStared)
				{
					return;
				}
				//发送心跳
				var respone = SynerelRtcApi.PostRoomHeartbeat(rtm.IsOnline(), rtc.IsOnline(), sessionId);
				if (respone.Success() && respone.finaleObj != null)
				{
					heartBeatErrorTimes = 0;
					var returnObj = ((RoomStatusResult)respone.finaleObj);
					listener.OnClassHeartbeatRefreshRoomState(returnObj);
				}
				else
				{
					FenvaTixStaticLog.Log(string.Format("class heartbeat fail, errorcode={0}", respone.code));
					//上课已经完成，不再尝试
					if (respone.code == 2003)
					{
						Stop();
						listener.OnClassHeartbeatClassFinished();
					}
					else
					{
						heartBeatErrorTimes = heartBeatErrorTimes + 1;
						if (heartBeatErrorTimes >= 5)
						{
							Stop();
							listener.OnClassHeartbeatException();							
						}
					}
				}

			});

		}

	}
}
