/*
 * Converts between DateTime values and whole-second timestamps counted from 1970, in UTC or local
 * time. Also gives a few clock readings: day counts, the local UTC offset, an hour-minute value
 * and the tick counter.
 */
using System;

namespace Base
{
    public class TimeStamp
    {
        public const int Onehour = 3600;
        public const int OneMinute = 60;

        //获取时间戳(格林尼治的标准时间)
        public static string GetUtcNowTimeStamp()
        {
            // Convert.ToInt64 rounds fractional seconds to the nearest whole second, so 1.6 s
            // gives 2.
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }

        //获取时间戳(格林尼治的标准时间)
        public static long GetUtcNowTimeStampLong()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds);
        }

        //获取时间戳(当前本地时间)
        public static string GetNowTimeStamp()
        {
            // Measures from the epoch with the local clock, so the result differs from the UTC
            // stamp by the local UTC offset.
            TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }

        //获取时间戳(当前本地时间)
        public static long GetNowTimeStampLong()
        {
            TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds);
        }

        //把时间戳转换为DateTime (不一定是当前时间)
        public static DateTime StampToDateTime(string timeStamp)
        {
            DateTime dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            long lTime = 0;
            try
            {
                // Appending seven zeros turns seconds into 100-ns ticks: "1" becomes 10000000, one
                // second. A string that does not parse leaves 0, so the result is the epoch
                // itself.
                lTime = long.Parse(timeStamp + "0000000");
            }
            catch (Exception ex)
            {
                LogModule.LogDebug("StampToDateTime Excepation, timestamp:{0},long.maxvalue:{1}, Msg:{2}", timeStamp, long.MaxValue, ex.Message);
            }
            TimeSpan toNow = new System.TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        //把DateTime转换为时间戳 (不一定是当前时间)
        public static int DateTimeToStamp(System.DateTime time)
        {
            // Inverse of StampToDateTime; the int cast limits results to about 68 years on either
            // side of the epoch.
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return (int)(time - startTime).TotalSeconds;
        }

        public static int GetNowDays()
        {
            // Whole days from the epoch to the current local time.
            return (DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).Days;
        }

        public static int GetDate()
        {
            return DateTime.Now.Day;
        }

        public static int GetTimeUtcOffset()
        {
            DateTime utcTime = DateTime.Now;
            return (int)TimeZone.CurrentTimeZone.GetUtcOffset(utcTime).TotalSeconds;
        }

        public static long SysTimeGetEx()
        {
            return GetUtcNowTimeStampLong();
        }

        /// <summary>
        /// Packs the local hour and minute as HHMM, so 14:05 gives 1405.
        /// </summary>
        public static uint SysTimeGet()
        {
            DateTime now = DateTime.Now;
            return (uint)(now.Hour * 100 + now.Minute);
        }

        /// <summary>
        /// Milliseconds since the system started, as an int that turns negative after about 24.9
        /// days.
        /// </summary>
        public static int TimeGet()
        {
            return Environment.TickCount;
        }
    }
}
