using System;

/// <summary>
/// Conversions between the server's Unix timestamps (whole seconds since 1970-01-01 UTC) and local
/// dates, and the texts the panels show for dates and durations.
/// </summary>
public static class DateTimeUtils
{
    static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// The twelve signs in calendar order from Capricorn, so that ToConstellation can index them.
    /// </summary>
    public static string[] constellations = new string[]
    {
        "摩羯座", "水瓶座", "双鱼座", "白羊座", "金牛座", "双子座",
        "巨蟹座", "狮子座", "处女座", "天秤座", "天蝎座", "射手座"
    };

    // Day of the month on which each month's second sign starts (index 0 = January).
    static readonly int[] constellationStartDay = { 20, 19, 21, 20, 21, 22, 23, 23, 23, 24, 23, 22 };

    /// <summary>
    /// Seconds since the epoch to local time, e.g. 0 is 1970-01-01 00:00 UTC in the local zone.
    /// </summary>
    public static DateTime UnixTimestampToDateTime(long timestamp)
    {
        return UnixEpoch.AddSeconds(timestamp).ToLocalTime();
    }

    public static int DateTimeToUnixTimestamp(DateTime time)
    {
        return (int)(time.ToUniversalTime() - UnixEpoch).TotalSeconds;
    }

    /// <summary>
    /// A timestamp in seconds as local time in the given format.
    /// </summary>
    public static string TimeFormat(long timestamp, string format)
    {
        return UnixTimestampToDateTime(timestamp).ToString(format);
    }

    /// <summary>
    /// A past span in seconds in its largest unit: days, else hours, else minutes (at least 1).
    /// </summary>
    public static string TimeFormat2(long seconds)
    {
        if (seconds < 0) seconds = 0;
        if (seconds >= 86400) return (seconds / 86400) + "天";
        if (seconds >= 3600) return (seconds / 3600) + "小时";
        return Math.Max(1, seconds / 60) + "分钟";
    }

    /// <summary>
    /// A duration in seconds as days and hours, hours and minutes, or minutes and seconds; zero
    /// parts are left out, e.g. 90000 is "1天1小时" and 3600 is "1小时".
    /// </summary>
    public static string TimeFormat3(long seconds)
    {
        if (seconds < 0) seconds = 0;
        long d = seconds / 86400, h = seconds % 86400 / 3600, m = seconds % 3600 / 60, s = seconds % 60;
        if (d > 0) return d + "天" + (h > 0 ? h + "小时" : string.Empty);
        if (h > 0) return h + "小时" + (m > 0 ? m + "分钟" : string.Empty);
        if (m > 0) return m + "分钟" + (s > 0 ? s + "秒" : string.Empty);
        return s + "秒";
    }

    /// <summary>
    /// A countdown in seconds as hours:minutes:seconds, e.g. 90 is "00:01:30".
    /// </summary>
    public static string TimeFormat4(long seconds)
    {
        if (seconds < 0) seconds = 0;
        return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
    }

    /// <summary>
    /// A timestamp in seconds as a short local date and time, for record lists.
    /// </summary>
    public static string TimeFormat5(long timestamp)
    {
        return TimeFormat(timestamp, "MM-dd HH:mm");
    }

    /// <summary>
    /// Whole years from birth to now; the year counts only once the birthday has passed.
    /// </summary>
    public static int GetAge(DateTime birthday, DateTime now)
    {
        int age = now.Year - birthday.Year;
        if (now.Month < birthday.Month || (now.Month == birthday.Month && now.Day < birthday.Day)) age--;
        return age;
    }

    public static string ToConstellation(DateTime date)
    {
        int month = date.Month - 1;
        int index = date.Day >= constellationStartDay[month] ? month + 1 : month;
        return constellations[index % 12];
    }
}
