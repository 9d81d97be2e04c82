using UnityEngine;
using System;
using System.Diagnostics;

/** 
 * 1. 客户端利用PING获取的时间戳，得到本地到服务端的时间偏差 TimeDif；
 * 2. 如果需要对下一秒倒计时的计算需要亚毫秒级别精度，可由stopwatch.Ticks（绝对时间戳或大概基于 1601 年 1 月 1 日）
 *    或者stopwatch.ElapsedTicks（相对于启动时间计时器差）再向上递归，然后转换为绝对时间戳，最后减去TimeDif得出剩余时间；
 * 3. 如果需要获得高精度时间戳，可转换为 UTC标准时间（通过与 1970 年 1 月 1 日所差的 Ticks 数推算年月日时分秒的绝对值或者理解为 Unix 时间戳的绝对值）；
 * 4. 如果需要相对计算倒计时可将拿到的服务器端时间戳对比到１９７０年的时间差得到如下代码 timeVal.tv_sec；
 *    如果需要ＵＴＣ时间绝对值可由客户端传一个时间标记，然后倒数的时间（即到了某个时间执行的时间）将迁就服务器的时间戳：
 *    比如服务器当前时间戳是 3000，倒数10秒发生某事件，就是3010；
 */

///================= UTC TimeBase ===========
/// Unix time is the number of seconds that have elapsed since 00:00:00, Thursday, 1 January 1970, UTC
/// the definition of a day is not several hours or minutes but 86400 seconds;
/// let us talk in number of seconds since 0:00 UTC 1st January 1970 -> called Unix Time
/// Unix times are usually stored in Int32, 
//The .NET framework's epoch (of DateTime.Ticks) is January 1st of year 1 at midnight.
//With a DateTime you can get a DayOfWeek. DateTime represents a date and time. 
//Let us forget DayOfWeek and consider time as a 32-bit integer instead of being a DateTime.
//========================================== 

/// <summary>
/// Server clock as a base timestamp in seconds plus the stopwatch time since the last sync. It also
/// owns two Timers and the daily-reset check.
/// </summary>
public class TimeManager
{
    long lastTimeStamp;
    
    //服务器基准时戳
    long serverBaseTime;
    long serverBaseTimeWithTimeZone;
    long mTimeZoneOffset;

    public float timeScale = 1f;
    /// <summary>
    /// One slot for each TimeMarkEnum value below MaxNum (Battle, System).
    /// </summary>
    Timer[] timerDic = new Timer[2];
    float[] timeMarkDic = new float[2];
    
    private Stopwatch stopwatch = new Stopwatch();
    
    public TimeManager()
    {
        Init_timeMarkDic();
    }

    private void Init_timeMarkDic()
    {
        for (int i = 0; i < 2; i++)
        {
            timerDic[i] = new Timer();
            timeMarkDic[i] = timerDic[i].TimeSinceStart;
        }
    }

    public Timer GetTimer(TimeMarkEnum timeMarkType)
    {
        return timerDic[(int)timeMarkType];
    }

    //返回时间 遍历timeMarkDic使用
    public void ResetTime_Mark(TimeMarkEnum timeMarkType)
    {
        UnityEngine.Debug.Log(string.Format("========ResetTime_Mark========"));
        int timeMarkType_int = (int)timeMarkType;
        timeMarkDic[timeMarkType_int] = timerDic[timeMarkType_int].TimeSinceStart;
    }
    #region 返回用时间

    public float GetCurTime_Mark(TimeMarkEnum timeMarkType)
    {
        int timeMarkType_int = (int)timeMarkType;
        return timerDic[timeMarkType_int].TimeSinceStart - timeMarkDic[timeMarkType_int];
    }
    #endregion

    #region 时间相关接口
    public void ResetClientBaseTime(long baseTime, int timeZone)
    {
        serverBaseTime = baseTime;
        // The time zone is an offset in seconds that is added to the UTC time.
        serverBaseTimeWithTimeZone = baseTime + timeZone;
        mTimeZoneOffset = timeZone;
        //设置上次时间
        lastTimeStamp = serverBaseTimeWithTimeZone + 62135596800; //从0000开始至本地时间的差，所以GetNowTimeWithTimeZoneStartAtZERO()的值
        stopwatch.Reset();
        stopwatch.Start();
    }

    public long GetCurTicks()
    {
        return stopwatch.Elapsed.Ticks;
    }

    public long GetCurSec()
    {
        return stopwatch.Elapsed.Ticks / TimeSpan.TicksPerSecond;
    }

    public long GetCurMsTime()
    {
        return stopwatch.Elapsed.Ticks / TimeSpan.TicksPerMillisecond;
    }


    //根据当前时间获取时间偏移，要求开始时间域当前时间一致。 
    //inTime为UTC格式
    //InTime changed to inSecurrent time seconds on server
    public int GetOffTimeBaseOnNow(int inTime)
    {
        return GetNowTimeBaseOnServer() - inTime;
    }

    //InTime changed to inSec 表示自1970年以来的秒数
    public int GetOffTimeBaseOnNow(int inAllSec, ref string outStr)
    {
        int tmOff = GetNowTimeBaseOnServer() - inAllSec;
        outStr = BuildingInfoSpot.GetTimeString(tmOff); 
        return tmOff;
    }

    //根据当前时间获取时间，要求开始时间域当前时间一致。Client Time base on Server Base Time System
    public int GetNowTimeBaseOnServer()
    {
        // Casting to int limits the value to Int32 seconds.
        return (int)(serverBaseTime + GetCurSec());
    }

    //根据当前时间获取时间，要求开始时间域当前时间一致。
    public long GetNowTime()
    {
        return serverBaseTime + GetCurSec();
    }

    //根据当前时间获取时间，要求开始时间域当前时间一致。
    public long GetNowTimeWithTimeZone()
    {
        return serverBaseTimeWithTimeZone + GetCurSec();
    }

    
    public long GetNowTimeBaseOnServerStartAtZERO()
    {
        return GetNowTimeBaseOnServer() + 62135596800;
    }

    public long GetNowTimeWithTimeZoneStartAtZERO()
    {
        return GetNowTimeWithTimeZone() + 62135596800;
    }
    
    public long GetToday()
    {
        // Whole local days since 1970. A base of 86399 with an offset of 28800 is day 1.
        return (serverBaseTimeWithTimeZone + GetCurSec()) / 86400L;
    }
    
    public long TimeToday()
    {
        return GetToday() * 86400L;
    }

    /// <summary>
    /// Expects a UTC time and compares it in the local day.
    /// </summary>
    public bool IsToday(long time)
    {
        long calTime = (time + mTimeZoneOffset) / 86400L;
        return calTime == GetToday();
    }

    //转化为UTC时间
    public long CovertTime2UTC(long localTime)
    {
        return localTime - mTimeZoneOffset;
    }

    //转换为本地时间
    public long CovertTime2Local(long utcTime)
    {
        return utcTime + mTimeZoneOffset;
    }

    /// <summary>
    /// Compares raw day numbers with no zone applied, so callers pass times that are already in the
    /// same zone.
    /// </summary>
    public bool IsSameDay(long time1, long time2)
    {
        return time1 / 86400L == time2 / 86400L;
    }
    #endregion

    //当前时间自动触发的事件（不可以跟服务器上的相同）
    private void UpdateTimeEvent()
    {
        // This compares the local day of the month, as GetToday does, so the reset happens at local
        // midnight. Each call also moves lastTimeStamp forward.
        DateTime lastTime = new DateTime(lastTimeStamp * TimeSpan.TicksPerSecond);
        long oldTime = lastTime.Day;
        lastTimeStamp = GetNowTimeWithTimeZoneStartAtZERO();
        lastTime = new DateTime(lastTimeStamp * TimeSpan.TicksPerSecond);
        if (lastTime.Day != oldTime)
        {
            HandleNewDayEvent();
        }
    }

    //新一天的到了触发的事件
    private void HandleNewDayEvent()
    {
        QuestController.GetInstance().DailyQuestRefresh();
        HomelandUIMnger.BroadCast("OnNewDay");
    }

    //帧刷新
    public void TickTime(float deltaTime)
    {
        // Ticks both timers before the day check, on every frame.
        for (int i = 0; i < 2; i++)
        {
            timerDic[i].TickTime(deltaTime);
        }

        UpdateTimeEvent();
    }
}
