/*
 * Carries a realname for a question request, empty rather than null by default.
 */
namespace FenvaTix.Core.ClassCall
{
	//答疑申请数据结构
	public class QAContent
	{
		public string realname="";
		public QAContent()
		{
		}
	}
}
