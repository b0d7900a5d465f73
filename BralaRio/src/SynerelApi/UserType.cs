/*
 * Login user kinds: teacher 1, student 2, parent 3.
 */
namespace BralaRio.SynerelApi
{
    /**
    * 登录用户类型枚举
    * @enum {number}
    */
    public enum UserType
    {
        teacher = 1,
        student = 2,
        parent = 3
    }
}
