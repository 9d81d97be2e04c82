/*
 * One timer entry, holding a handler with its args, a configured interval, a running countdown
 * that Timer decrements, and two flags. Stop and Start pause firing without removing the entry.
 * ShutDown marks it for removal by Timer.
 */
using UnityEngine;

public class TimerInvoker
{
    public TimeEventHandler handler;
    public object [] args;
    public bool RunOnce;

    bool PendingKill;
    float settingInterval;
    float runningInterval;
    bool bStop;
    public TimerInvoker()
    {
        PendingKill = false;
        RunOnce = false;

        settingInterval = 0;
        runningInterval = 0;
        handler = null;
        args = null;
        bStop = false;
    }
    /// <summary>
    /// Both values are set, so the first firing comes after the full interval.
    /// </summary>
    public void SetInterval(float interval)
    {
        settingInterval = interval;
        runningInterval = interval;
    }

    public void ResetInverval()
    {
        runningInterval = settingInterval;        
    }

    public float RunningInterval
    {
        get { return runningInterval; }
        set { runningInterval = value; }
    }

    public bool Stopped
    {
        get { return bStop; }
    }
    public void Stop()
    {
        bStop = true;
    }

    public void Start()
    {
        bStop = false;
    }

    public void ShutDown()
    {
        PendingKill = true;

    }

    public bool WaitKill
    {
        get { return PendingKill; }
    }
    
}
