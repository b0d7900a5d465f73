/*
 * Sorts numeric RTC warning codes: five listed codes become video errors, and every other code
 * becomes a normal error.
 */
namespace FenvaTix.Core
{
    public class WarningCodeConverter
    {
		public static ClassSessionWarningCode RTCWarningCode2ClassSessionWarningCode(int code)
		{
			switch(code)
			{
				case 8:
				case 16:
				case 1003:
				case 1004:
				case 1501:
					return ClassSessionWarningCode.RTC_VIDEO_ERROR;
			}
			return ClassSessionWarningCode.RTC_NORMAL_ERROR;
		}
	}
}
