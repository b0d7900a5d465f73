/*
 * Enumerations and parameterless delegates for the view layer; several enumerations attach display
 * text through the DescriptionAttribute from System.ComponentModel.
 */
using System.ComponentModel;
namespace BralaRio.View
{
	/// <summary>
	/// Several members share text: UNKNOW, DOWN and DETECTING carry identical descriptions, as do
	/// EXCELLENT and GOOD.
	/// </summary>
	internal enum NetQuality
	{

		[Description("检测失败，建议重新检测")]
		QUALITY_UNKNOW,
		[Description("很好")]
		QUALITY_EXCELLENT,
		[Description("很好")]
		QUALITY_GOOD,
		[Description("一般")]
		QUALITY_POOR,
		[Description("较差，建议优化后上课")]
		QUALITY_BAD,
		[Description("很差，建议优化后上课")]
		QUALITY_VBAD,
		[Description("检测失败，建议重新检测")]
		QUALITY_DOWN,
		[Description("检测失败，建议重新检测")]
		QUALITY_DETECTING = 8
	}
	public enum NetStatus
	{
		Good,
		Mid,
		Bad
	}
	public enum OpRefreshType
	{
		None,
		ConnectFudaoStatus
	}
	/// <summary>
	/// Numbering starts at 1 (White = 1, Beige = 2, BeanGeen = 3), so the default value 0 matches
	/// no named member.
	/// </summary>
	public enum ShieldEyeMode
	{

		[Description("白色")]
		White = 1,
		[Description("米黄色")]
		Beige,
		[Description("豆沙绿")]
		BeanGeen
	}
	public enum ShowFrmType
	{
		Calendar,
		TeacherListForStu,
		ChatForm,
		ClassForm,
		TeacherResource,
		PlayBackForm,
		QuestionTest,
		MyAccount,
		Subscribe
	}
	public enum ShowLocation
	{
		Default,
		CenterScreen,
		CenterParent,
		ShowEqualWithParent
	}
	public enum TeacherAuthStatus
	{
		NOT_AUTH = 1,
		AUTH,
		DENIED
	}
	public delegate void TickFinishHandler();
	public enum ToastType
	{
		None,
		Warning,
		Error,
		Success
	}
	public delegate void WaitTimeoutHandler();
	internal enum frmStatus
	{
		SubsrcibeRule,
		InfoComfirm,
		SubsrcibeFial,
		SelectTea,
		MergeCourse,
		ChangeClassHourOrTea,
		ConnectConsultant
	}
}
