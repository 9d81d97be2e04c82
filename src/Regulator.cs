/*
 * A polled rate limiter on the stopwatch millisecond clock. isReady returns true at most once per
 * period, and only after StartRegulator. In once mode it returns true a single time until
 * ResetRegulator or StartRegulator clears the flag.
 */
using UnityEngine;

public class Regulator
{
    //每个调整器可以配置调整的周期
    long m_UpdatePeriod;

    //下一次调整器允许处理的时间
    long m_NextUpdateTime;

    bool isCheckReady = false;

    bool isOnlyOnce;

    bool isStart = false;

    /// <summary>
    /// The first deadline is set here, but the regulator stays inactive until StartRegulator, which
    /// resets the deadline from its own call time.
    /// </summary>
    public Regulator(long UpdateOffset, bool isOnce = false)
    {
        isOnlyOnce = isOnce;

        //设置UpdateUpdateOffset(默认为0)值可以配置所有调整
        m_UpdatePeriod = UpdateOffset;

        //获取下次处理的时间
        m_NextUpdateTime = GameManager.TimeMgr.GetCurMsTime() + m_UpdatePeriod;

        
    }

    public bool isReady()
    {
        if (!isStart)
        {
            return false;
        }

        if (isOnlyOnce && isCheckReady)
        {
            return false;
        }

        long currentTime = GameManager.TimeMgr.GetCurMsTime();

        //如果是就绪时间，就进入下次更新时间
        if (currentTime >= m_NextUpdateTime)
        {
            isCheckReady = true;
            // The next deadline counts from the poll time, not the missed deadline, so late polls
            // shift the schedule. For example, period 500, deadline 1000, polled at 1200 gives
            // 1700.
            m_NextUpdateTime = currentTime + m_UpdatePeriod;
            return true;

        }
        return false;
    }

    public void ResetRegulator()
    {
        m_NextUpdateTime = GameManager.TimeMgr.GetCurMsTime() + m_UpdatePeriod;
        isCheckReady = false;
    }

    public void StartRegulator()
    {
        isStart = true;
        ResetRegulator();
    }

    public void CancelRegulator()
    {
        isStart = false;
    }

    public void ChangePeriodTime(long UpdateOffset)
    {
        // The new period takes effect at the next reset or the next ready result.
        m_UpdatePeriod = UpdateOffset;
    }
}
