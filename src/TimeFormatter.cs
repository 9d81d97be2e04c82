/*
 * Converts between "yyyy-MM-dd HH:mm:ss" strings and whole seconds counted from DateTime's year-1
 * epoch rather than Unix seconds. TIME_BASE_1970 is the offset between the two.
 */
using System;
using UnityEngine;

//客户端时间和对应得字串接口
public class TimeFormatter
{
    // DateTime.Ticks 返回 1年1月1日至今的Ticks
    // timestamp 从1970年1月1日0时到当前的计时(SECONDS)
    public const long TIME_BASE_1970 = 62135596800; //dateTime = new DateTime(1970, 1, 1), timeMis = dateTime.Ticks/TimeSpan.TicksPerSecond;

    /// <summary>
    /// Expects the date and time separated by a space, with dash and colon fields, and malformed
    /// input throws. The division by 10000000 is ticks per second.
    /// </summary>
    public static long get_time_t(string timeStr)
    {
        long t = 0;
        string[] timeAyyay = timeStr.Split(' ');

        string[] yearTime = timeAyyay[0].Split('-');
        string[] halfDayTime = timeAyyay[1].Split(':');
        int year = int.Parse(yearTime[0]);
        int month = int.Parse(yearTime[1]);
        int day = int.Parse(yearTime[2]);
        int hour = int.Parse(halfDayTime[0]);
        int minute = int.Parse(halfDayTime[1]);
        int second = int.Parse(halfDayTime[2]);

        t = new DateTime(year, month, day, hour, minute, second).Ticks / 10000000;
        return t;
    }

    public static string get_time_string(long seconds)
    {
        // The input is seconds since year 1, so Unix seconds need TIME_BASE_1970 added first.
        return new DateTime(seconds * TimeSpan.TicksPerSecond).ToString("yyyy-MM-dd HH:mm:ss");
    }
}
