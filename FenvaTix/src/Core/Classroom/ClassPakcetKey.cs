namespace FenvaTix.Core.Classroom
{
	//课堂关注信息
	class ClassPakcetKey
	{
		//白板数据
		public static string WhiteboardBoardOps()
		{
			// String concatenation gives "22200", with the channel and type digits followed by the
			// op code. The same scheme makes "23301", "21100" and so on.
			return ((((2 + "") + 2) + "") + 200);
		}

		//富媒体-答疑
		public static string RichMediaQuestion()
		{
			return ((((2 + "") + 3) + "") + 301);
		}

		//获取gif图片
		public static string RichMediaGif()
		{
			return ((((2 + "") + 3) + "") + 300);
		}

		//级联命令
		public static string ControlClientStatus()
		{
			return ((((2 + "") + 1) + "") + 100);
		}

		//控制开启视频
		public static string ControlOpenVideo()
		{
			return ((((2 + "") + 1) + "") + 106);
		}

		//第三方进入教室计算进入延时
		public static string JoinRoomNotify()
		{
			return ((((2 + "") + 1) + "") + 103);
		}

		//udp-qos信息
		public static string ServerQos()
		{
			return ((((2 + "") + 1) + "") + 102);
		}
	}
}
