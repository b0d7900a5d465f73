/*
 * Holds a single integer online status for a teacher.
 */
namespace BralaRio.SynerelApi
{
    public class OnlineStatusTeacher
    {
        public int onlineStatus;
    }

}
