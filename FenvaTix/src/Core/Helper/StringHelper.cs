using System;
using System.Linq;
using System.Text;

namespace FenvaTix.Core.Helper
{
    public class StringHelper
    {
        /// <summary>
        /// Each character is turned into one ISO-8859-1 byte and those bytes are decoded as UTF-8,
        /// so a string whose characters hold raw UTF-8 bytes is repaired. For example, "Ã©" (C3 A9)
        /// becomes "é".
        /// </summary>
        public static string GetUft8(string unicodeString)

        {
            UTF8Encoding utf8 = new UTF8Encoding();
            Encoding encoding = Encoding.GetEncoding("ISO-8859-1");
            Byte[] encodedBytes = encoding.GetBytes(unicodeString);
            return utf8.GetString(encodedBytes);
        }

        /// <summary>
        /// Percent-encodes every UTF-8 byte, ASCII included, as uppercase hex; "é" gives "%C3%A9".
        /// Format "X" does not pad, so the byte 0x0A is written as "%A".
        /// </summary>
        public static string StringToUtf8(string input)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(input);
            var builder = new StringBuilder();
            foreach (byte bytechar in bytes)
            {
                builder.Append('%');
                builder.Append(bytechar.ToString("X"));
            }

            return builder.ToString();
        }

        /// <summary>
        /// 获取指定Unicode字符串的UTF8编码串。
        /// </summary>
        /// <param name="unicodeString"></param>
        /// <returns></returns>
        public static string GetUTF8(string unicodeString)
        {
            string ret;
            byte[] bb = Encoding.UTF8.GetBytes(unicodeString);
            ret = System.Text.Encoding.UTF8.GetString(bb);
            return ret;
        }
    }
}
