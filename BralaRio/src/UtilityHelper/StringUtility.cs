/*
 * Converts loosely typed values to numbers by trimming their text and parsing it. For example, "
 * 42 " gives 42, while "4.2" or null gives def.
 */
namespace BralaRio.UtilityHelper
{
    public static class StringUtility
    {
        public static int ToInt32Default(object value, int def)
        {
            int n;
            return value != null && int.TryParse(value.ToString().Trim(), out n) ? n : def;
        }

        public static long ToLongDefault(object value, long def)
        {
            long n;
            return value != null && long.TryParse(value.ToString().Trim(), out n) ? n : def;
        }
    }
}
