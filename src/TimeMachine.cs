/*
 * Tracks elapsed time x against a duration y, advanced once per frame by UpdateMe using
 * Time.deltaTime. While x is below y, UpdateMe clamps x at y, sets rate to x / y and sets
 * smoothRate to the smoothstep value. After the duration ends, the next call zeroes both rates and
 * returns false. ParabolaRate is 0 at both ends and peaks at 1 when rate is 0.5, changing linearly
 * in between.
 */
using UnityEngine;

public struct TimeMachine
{
    private float x;
    private float y;
    private float rate;
    private float smoothRate;

    public TimeMachine(float _x, float _y)
    {
        x = _x;
        y = _y;
        rate = 0;
        smoothRate = 0;
    }

    public TimeMachine(float time)
    {
        x = 0;
        y = time;
        rate = 0;
        smoothRate = 0;
    }

    public float X
    {
        get { return x; }
    }

    public float Y
    {
        get { return y; }
    }

    public bool InTime
    {
        get { return x < y; }
    }

    public float Rate
    {
        get { return rate; }
    }

    public float SmoothRate
    {
        get { return smoothRate; }
    }

    public float ParabolaRate
    {
        get
        {
            // For example, rate 0.25 gives f 0.25 and a result of 0.5.
            float f = rate - 0.5f;
            if (f < 0)
                f = -f;
            return 2 * (0.5f - f);
        }
    }

    /// <summary>
    /// Returns a new all-zero value with InTime false; this instance is left unchanged.
    /// </summary>
    public TimeMachine Zero
    {
        get { return new TimeMachine(); }
    }

    public void SetTime(float time)
    {
        x = 0;
        y = time;
        rate = 0;
        smoothRate = 0;
    }

    public void ResetTime()
    {
        x = 0;
        y = 0;
        rate = 0;
        smoothRate = 0;
    }

    /// <summary>
    /// Restarts from zero but keeps the duration y.
    /// </summary>
    public void RewindTime()
    {
        x = 0;
        rate = 0;
        smoothRate = 0;
    }

    public bool UpdateMe()
    {
        if (x < y)
        {
            x += Time.deltaTime;
            rate = x / y;
            if (rate > 1)
            {
                rate = 1;
                x = y;
            }
            // Smoothstep: rate 0.5 gives 0.5, and rate 0.25 gives 0.15625.
            smoothRate = rate * rate * (3 - 2 * rate);
            return true;
        }
        else if (rate != 0)
        {
            rate = 0;
            smoothRate = 0;
        }

        return false;
    }
}
