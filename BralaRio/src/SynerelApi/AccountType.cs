/*
 * Maps three account types to the values 1, 2 and 3.
 */
using BralaRio.Properties;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 辅道的账号类型
    /// </summary>
    public enum AccountType
    {
        pelrozo = 1,
        velvenix = 2,
        zaltano = 3,

    }
}
