using System;
using System.Globalization;

/// <summary>
/// Time helpers for chat and login records. Times are Unix seconds, shown in local time.
/// </summary>
public static class DateTimeEx
{
    /// <summary>
    /// The current time in Unix seconds, as stamped on chat messages.
    /// </summary>
    public static long GetCreatetime()
    {
        return Base.TimeStamp.GetUtcNowTimeStampLong();
    }

    /// <summary>
    /// The local time of a Unix-seconds stamp.
    /// </summary>
    public static DateTime GetTime(ulong uTime)
    {
        return Base.TimeStamp.StampToDateTime(uTime.ToString());
    }

    /// <summary>
    /// The Unix seconds of a local time given as "yyyyMMddHHmm" (more characters are ignored);
    /// the current time when it can't be read.
    /// </summary>
    public static long GetCreatTime_Format1(string strTime)
    {
        DateTime time;
        if (strTime != null && strTime.Length >= 12
            && DateTime.TryParseExact(strTime.Substring(0, 12), "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
        {
            return Base.TimeStamp.DateTimeToStamp(time);
        }
        return GetCreatetime();
    }

    /// <summary>
    /// A server Unix-seconds stamp as local "yyyy-MM-dd HH:mm:ss".
    /// </summary>
    public static string ConvertServerTime(long lTime)
    {
        return Base.TimeStamp.StampToDateTime(lTime.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
    }
}
