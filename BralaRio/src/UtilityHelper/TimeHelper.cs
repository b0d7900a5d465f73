/*
 * Date and time helpers: absolute differences, loose parsing of year-month-day text, Unix-epoch
 * timestamp conversions, a text formatter for hours, minutes and seconds, and a 64-bit byte-order
 * swap. The millisecond conversions measure from the epoch shifted into the current time zone, so
 * for local DateTimes they give true Unix milliseconds and round-trip with one another.
 * GetTimeStamp instead works from UtcNow in seconds.
 */
using System;
using System.Linq;
using System.Text;

namespace BralaRio.UtilityHelper
{
    public class TimeHelper
    {
        /// <summary>
        /// 获取两个时间相差的时间小时
        /// </summary>
        /// <param name="start">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns></returns>
        public static double GetTowTimeDiffHours(DateTime start, DateTime end)
        {
            // Argument order does not matter and the result is never negative; 09:00 and 07:30
            // give 1.5 either way.
            return Math.Abs((end - start).TotalHours);
        }
        /// <summary>
        /// 获取两个时间相差的时间毫秒
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static double GetTwoTimeDiffMS(DateTime start, DateTime end)
        {
            return Math.Abs((end - start).TotalMilliseconds);
        }

        public static DateTime GetDateTimeFromString(string datestr)
        {
            DateTime targetDT = new DateTime(1900, 1, 1);
            if (string.IsNullOrEmpty(datestr))
                return targetDT;
            // Parts can be separated by '-', a space or '.'; only the first three are read, so any
            // time after the date is ignored, and fewer than three parts return the 1900-01-01
            // fallback.
            string[] datearr = datestr.Split(new char[] { '-', ' ', '.' });
            if (datearr.Length < 3)
                return targetDT;

            int y = StringUtility.ToInt32Default(datearr[0], 1900);
            int m = StringUtility.ToInt32Default(datearr[1], 1);
            int d = StringUtility.ToInt32Default(datearr[2], 1);
            // A value the DateTime constructor rejects, such as month 13 or day 31 in a 30-day
            // month, throws ArgumentOutOfRangeException here.
            targetDT = new DateTime(y, m, d);
            return targetDT;
        }

        /// <summary>   
        /// 获取时间戳
        /// </summary>  
        /// <returns></returns>   
        public static uint GetTimeStamp()
        {
            // Whole seconds since the Unix epoch in UTC; Convert.ToUInt32 rounds the fractional
            // second to the nearest value, with ties to even, rather than truncating.
            return Convert.ToUInt32((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds / 1000);
        }

        /// <summary>   
        /// 获取时间戳
        /// </summary>  
        /// <returns></returns>   
        public static Int64 GetTimeStampMs(DateTime targettime)
        {
            // The epoch is converted from UTC to local time, so at UTC+8 it is 08:00 local;
            // subtracting it from a local time gives real Unix milliseconds.
            DateTime startTimeStamp = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // The cast drops fractional milliseconds, truncating toward zero.
            Int64 at = (long)(targettime - startTimeStamp).TotalMilliseconds;

            return at;
        }

        /// <summary>
        /// 将时间戳转换为 C# DateTime 时间格式
        /// </summary>
        /// <param name="timeStamp">时间戳</param>
        /// <returns>C# DateTime</returns>
        public static DateTime ConvertStringToDateTime(string timeStamp)
        {
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending "0000" multiplies the millisecond value by 10,000 to get 100-ns ticks, so
            // "1500" becomes 15,000,000 ticks, which is 1.5 s after the local epoch. Text that is
            // not an integer makes long.Parse throw.
            long lTime = long.Parse(timeStamp + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dateTimeStart.Add(toNow);
        }



        /// <summary>
        /// 将时间戳转换为 C# DateTime 时间格式
        /// </summary>
        /// <param name="d">时间戳</param>
        /// <returns>C# DateTime</returns>
        public static DateTime ConvertLongToDateTime(long d)
        {
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Same conversion via text: the long's digits plus "0000" become ticks, so values
            // above about 9.2e14 ms overflow in long.Parse.
            long lTime = long.Parse(d + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dateTimeStart.Add(toNow);
        }



        /// <summary>
        /// 毫秒数转换为时分秒
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        public static string SpanTimeLongToTimeHHmmss(long l)
        {
            int hh = 0;
            int mm = 0;
            int ss = 0;

            // The long is cast to int before dividing, so input must stay within int range (about
            // 24.8 days) and leftover milliseconds are dropped. For example, 3,725,000 ms gives
            // 3725 s, then 62 min 5 s, then 1 h 2 min, giving "1时2分5秒".
            ss = (int)(l) / 1000;
            if (ss >= 60)
            {
                mm = ss / 60;
                ss = ss % 60;
            }
            if (mm >= 60)
            {
                hh = mm / 60;
                mm = mm % 60;
            }
            return hh + "时" + mm + "分" + ss + "秒";
        }


        /// <summary>
        /// 将时间转换为时间戳
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static long ConvertDataTimeToLong(DateTime dt)
        {
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            TimeSpan toNow = dt.Subtract(dateTimeStart);
            long lTime = toNow.Ticks;
            // Removing the last four digits of the tick count truncates to whole milliseconds, the
            // reverse of ConvertLongToDateTime. A tick count with four characters or fewer throws,
            // from long.Parse("") or from Substring.
            lTime = long.Parse(lTime.ToString().Substring(0, lTime.ToString().Length - 4));
            return lTime;
        }

        /// <summary>
        /// 大小端转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static long BigLittleEnd(long data)
        {
            // On little-endian hosts the eight bytes are reversed, converting between big-endian
            // and host order either way, so 1 becomes 0x0100000000000000; on big-endian hosts the
            // value comes back unchanged.
            byte[] bytes = BitConverter.GetBytes(data);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            var d = BitConverter.ToInt64(bytes, 0);

            return d;
        }
    }
}
