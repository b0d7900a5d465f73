/*
 * Wraps a server response: code starts at -1 and msg at empty, data and finaleObj hold the
 * payloads, CurrentErrorType maps code onto ErrorCode, and ToString returns the JSON form.
 */
using System;
using System.Windows.Forms;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    public class HttpResponseResult
    {
        public int code = -1;
        public string msg = "";
        public ErrorCode CurrentErrorType
        {
            get
            {
                foreach(ErrorCode resultcode in Enum.GetValues(typeof(ErrorCode)))
                {
                    if(code == (int)resultcode)
                    {
                        return resultcode;
                    }
                }
                // A code that matches no ErrorCode member falls back to NO_ITEM_NOW.
                return ErrorCode.NO_ITEM_NOW;
            }
        }
        public object data = null;

        public object finaleObj = null;

        /// <summary>
        /// Success under the names some callers compare CurrentErrorType with.
        /// </summary>
        public static class ErrorType
        {
            public const ErrorCode NoError = ErrorCode.SUCCESS;
            public const ErrorCode SUCCESS = ErrorCode.SUCCESS;
        }
        /// <summary>
        /// Another alias for SUCCESS, alongside ErrorCodeMenu below.
        /// </summary>
        public static class ResponseErrorType
        {
            public const ErrorCode ResponseSuccessed = ErrorCode.SUCCESS;
        }
        public static class ErrorCodeMenu
        {
            public const ErrorCode CorrectResult = ErrorCode.SUCCESS;
        }


        /// <summary>
        /// Passes the whole instance, payload fields included, to JsonHelper.SerializeObject.
        /// </summary>
        public override string ToString()
        {
            return JsonHelper.SerializeObject(this);
        }

    }
}
