/*
 * Tracks up to eight unit states as countdown timers in an array indexed by UNIT_STATE. A value of
 * 0 means absent, -1 means held until exitState, and a positive value is time left. process counts
 * timers down, and entries and exits are reported through the two delegates.
 */
using UnityEngine;

public class UnitStateController
{
    private const int NEED_MANUAL_EXIT = -1;

    public delegate void OnStateChange(UNIT_STATE state);
    public OnStateChange OnEnterState = null;
    public OnStateChange OnExitState = null;

    private int[] m_states = new int[8];

    public UnitStateController()
    {
        reset();
    }

    public void reset()
    {
        for (int i = 0; i < m_states.Length; ++i)
        {
            m_states[i] = 0;
        }
    }

    private void setState(UNIT_STATE state, int duration)
    {
        m_states[(int)state] = duration;
    }

    public int getState(UNIT_STATE state)
    {
        return m_states[(int)state];
    }

    /// <summary>
    /// Re-entering an active state only overwrites its duration; OnEnterState fires only when the
    /// state was absent.
    /// </summary>
    public void enterState(UNIT_STATE state, int duration = NEED_MANUAL_EXIT)
    {
        bool doEnterSync = !hasState(state);

        setState(state, duration);
        if (doEnterSync && OnEnterState != null)
            OnEnterState(state);
    }

    public void exitState(UNIT_STATE state)
    {
        // OnExitState fires even if the state was already absent.
        m_states[(int)state] = 0;

        if (OnExitState != null)
            OnExitState(state);
    }

    public bool hasState(UNIT_STATE state)
    {
        return getState(state) != 0;
    }

    /// <summary>
    /// Held (-1) and absent states are skipped. A duration of 100 with steps of 40 goes 60, 20,
    /// then −20, which exits.
    /// </summary>
    public void process(int deltaTime)
    {
        for (int i = 0; i < m_states.Length;++i )
        {
            var left = m_states[i];
            if (left <= 0)
                continue;

            m_states[i] -= deltaTime;
            if (m_states[i] <= 0)
            {
                exitState((UNIT_STATE)i);
            }
        }
    }
}
