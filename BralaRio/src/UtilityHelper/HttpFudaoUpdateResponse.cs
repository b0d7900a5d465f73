/*
 * Holds an update-service reply (numeric code, message, payload) and maps the code onto an
 * UpdateApiError member; ToString returns the object serialized through JsonHelper.
 */
using System;

using BralaRio;

namespace BralaRio.UtilityHelper
{
    public class HttpFudaoUpdateResponse
    {
        public int code = -1;
        public string msg = "";
        public object data = null;

        public object finaleObj = null;
        public override string ToString()
        {
            return JsonHelper.SerializeObject(this);
        }

        public UpdateApiError CurrentErrorType
        {
            get
            {
                // Returns the first enum member whose integer value equals code; with no match,
                // including the default -1 unless a member has that value, the result is FAIL.
                foreach (UpdateApiError c in Enum.GetValues(typeof(UpdateApiError)))
                {
                    if (code == (int)c)
                    {
                        return c;
                    }
                }
                return UpdateApiError.FAIL;
            }
        }
    }
}
