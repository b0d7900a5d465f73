/*
 * Carries a user name and password as plain public fields with no checks.
 */
namespace BralaRio.UtilityHelper
{
   public class LoginFudaoUpdateParam
    {
        public string userName;
        public string password;
    }
}
