namespace FenvaTix.Core.Classroom
{
	//课堂关注信息
	class ClassPakcetKey
	{
		//白板数据
		public static string WhiteboardBoardOps()
		{
			// Service 2, group 2, type 200 gives "2.2.200", as Packet.Head() does for such a packet.
			return RTM.Packet.Key(2, 2, 200);
		}

		//富媒体-答疑
		public static string RichMediaQuestion()
		{
			return RTM.Packet.Key(2, 3, 301);
		}

		//获取gif图片
		public static string RichMediaGif()
		{
			return RTM.Packet.Key(2, 3, 300);
		}

		//级联命令
		public static string ControlClientStatus()
		{
			return RTM.Packet.Key(2, 1, 100);
		}

		//控制开启视频
		public static string ControlOpenVideo()
		{
			return RTM.Packet.Key(2, 1, 106);
		}

		//第三方进入教室计算进入延时
		public static string JoinRoomNotify()
		{
			return RTM.Packet.Key(2, 1, 103);
		}

		//udp-qos信息
		public static string ServerQos()
		{
			return RTM.Packet.Key(2, 1, 102);
		}
	}
}
