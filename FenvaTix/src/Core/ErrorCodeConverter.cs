/*
 * Converts failures from login, class-call start and class session into numeric reasons, and
 * translates numeric API codes into class-call or session error enums, with a caller-supplied
 * fallback for unknown codes.
 */
namespace FenvaTix.Core
{
    public class ErrorCodeConverter
    {
		/// <summary>
		/// A reason of -1 is replaced with the enum value plus 9999, so enum value 3 gives 10002.
		/// Any other reason is returned unchanged, and the two methods below follow the same rule.
		/// </summary>
		public static int GetLoginNetErrorReason(LoginErrorCode errorCode, int reason)
		{
			if (reason == -1)
			{
				reason = (int)errorCode + 9999;
			}
			return reason;
		}

		public static int GetClassCallNetErrorReason(ClassCallStartErrorCode errorCode, int reason)
		{
			if (reason == -1)
			{
				reason = (int)errorCode + 9999;
			}
			return reason;
		}

		public static int GetClassSessionNetErrorReason(ClassSessionErrorCode errorCode, int reason)
		{
			if (reason == -1)
			{
				reason = (int)errorCode + 9999;
			}
			return reason;
		}

		/// <summary>
		/// Any login error other than a token error, including unknown values, becomes
		/// RTM_LOGIN_ERROR.
		/// </summary>
		public static ClassCallStartErrorCode LoginErrorCode2ClassCallStartErrorCode(LoginErrorCode loginErrorCode)
		{
			switch (loginErrorCode)
			{
				case LoginErrorCode.RTM_TOKEN_ERROR:
					return ClassCallStartErrorCode.RTM_TOKEN_ERROR;
				case LoginErrorCode.RTM_LOGIN_ERROR:
					return ClassCallStartErrorCode.RTM_LOGIN_ERROR;
				default:
					return ClassCallStartErrorCode.RTM_LOGIN_ERROR;
			}
		}

		/// <summary>
		/// Recognises more codes than the session mapping: 1101, the 3001–3005 range and 2003/2006
		/// are in addition to 5001–5006. Every other code returns defaultCode.
		/// </summary>
		public static ClassCallStartErrorCode ApiErrorCode2ClassCallStartErrorCode(int code, ClassCallStartErrorCode defaultCode)
		{
			switch (code)
			{
				case 1101:
					return ClassCallStartErrorCode.INVALID_COOKIE;
				case 5001:
					return ClassCallStartErrorCode.TIMETABLE_NOT_EXIST;
				case 5002:
					return ClassCallStartErrorCode.CLASSROOM_CLOSED;
				case 5003:
					return ClassCallStartErrorCode.BEYOND_CLASSROOM_ENTRANCE_RANGE;
				case 5004:
					return ClassCallStartErrorCode.STUDENT_DISABLED;
				case 5005:
					return ClassCallStartErrorCode.TEACHER_DISABLED;
				case 5006:
					return ClassCallStartErrorCode.NO_BOUND_RELATIONSHIP;
				case 3001:
					return ClassCallStartErrorCode.QA_STUDENT_BLOCK;
				case 3002:
					return ClassCallStartErrorCode.QA_TEACHER_BLOCK;
				case 3003:
					return ClassCallStartErrorCode.BOTH_BIND;
				case 3004:
					return ClassCallStartErrorCode.QA_DOU_NOT_ENOUGH;
				case 3005:
					return ClassCallStartErrorCode.QA_SESSION_CONFLICT;
				case 2003:
					return ClassCallStartErrorCode.RT_CLASSROOM_CLOSED;
				case 2006:
					return ClassCallStartErrorCode.RT_FORBID_ENTER_AGORA;
			}
			return defaultCode;
		}

		/// <summary>
		/// Only 5001–5006 are recognised here; every other code, including those known to the
		/// class-call mapping, returns defaultCode.
		/// </summary>
		public static ClassSessionErrorCode ApiErrorCode2ClassSessionErrorCode(int code, ClassSessionErrorCode defaultCode)
		{
			switch (code)
			{
				case 5001:
					return ClassSessionErrorCode.TIMETABLE_NOT_EXIST;
				case 5002:
					return ClassSessionErrorCode.CLASSROOM_CLOSED;
				case 5003:
					return ClassSessionErrorCode.BEYOND_CLASSROOM_ENTRANCE_RANGE;
				case 5004:
					return ClassSessionErrorCode.STUDENT_DISABLED;
				case 5005:
					return ClassSessionErrorCode.TEACHER_DISABLED;
				case 5006:
					return ClassSessionErrorCode.NO_BOUND_RELATIONSHIP;
				default:
					return defaultCode;
			}
		}
	}
}
