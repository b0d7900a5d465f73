/*
 * Enumerations for question id item states and for which sides or corners of a shape are rounded.
 */
namespace BralaRio.View
{
	internal enum QuestionIdItemStyle
	{
		UnSelected = 0,
		Selected = 1,
		Right = 2,
		Error = 3
	}
	public enum RoundStyle
	{
		None,
		All,
		Left,
		Right,
		Top,
		Bottom,
		BottomLeft,
		BottomRight
	}
}
