/*
 * Schedules per-unit AI behaviours and passes messages to them. Each behaviour is a shared object,
 * registered in a static table by type, that maps event types to handlers. A unit's
 * BehaviourControl tracks which behaviours are active, orders them by priority for messages, and
 * keeps a heap of run times for periodic updates. process removes every entry due at the current
 * time, sends Enter on its first run and Process afterwards, then reschedules it by the
 * behaviour's interval. Exiting a behaviour removes it at once, but its heap entry stays behind
 * and is dropped when it next comes up.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

namespace AI
{
    public class Behaviour
    {
        public delegate void EventHandler(CanPlacedUnit owner, AIContext context);

        /// <summary>
        /// Registering by type means a later behaviour of the same type replaces the earlier one in
        /// the global table; the type must map to 0..12.
        /// </summary>
        public Behaviour(BehaviourType type, int priority, int interval)
        {
            m_type = type;
            m_priority = priority;
            m_interval = interval;

            g_Behaviours[(int)type] = this;
        }
        static Behaviour[] g_Behaviours = new Behaviour[13];

        BehaviourType m_type;
        int m_priority;
        int m_interval;
        /// <summary>
        /// One handler per event type. Registering again for an event replaces its handler, and
        /// events without a handler are ignored.
        /// </summary>
        EventHandler[] m_handles = new EventHandler[18];

        public BehaviourType getType()
        {
            return m_type;
        }
        public int getPriority()
        {
            return m_priority;
        }
        public int getInterval()
        {
            return m_interval;
        }

        protected void registerEvent(EventType eventType, EventHandler handler)
        {
            m_handles[(int)eventType] = handler;
        }

        public void onMessage(EventType eventType, CanPlacedUnit owner, AIContext context)
        {
            EventHandler handler = m_handles[(int)eventType];
            if (handler == null) return;
            handler(owner, context);
        }

        public static Behaviour getBahaviour(BehaviourType type)
        {
            return g_Behaviours[(int)type];
        }
    }

    public class BehaviourInfo : HeapNode<BehaviourInfo>
    {
        public BehaviourInfo(Behaviour behaviour)
        {
            m_behaviour = behaviour;
            m_nextTime = 0;
        }
        public Behaviour m_behaviour;
        public int m_nextTime;

        /// <summary>
        /// Ranks by next run time, with earlier times ranking lower; at equal times a larger
        /// priority value ranks lower. Equal time and equal priority compare as 0.
        /// </summary>
        public int CompareHeapKey(BehaviourInfo other)
        {
            if (other.m_nextTime != m_nextTime)
            {
                return other.m_nextTime < m_nextTime ? 1 : -1;
            }
            if (other.m_behaviour.getPriority() != m_behaviour.getPriority())
            {
                return other.m_behaviour.getPriority() > m_behaviour.getPriority() ? 1 : -1;
            }
            return 0;
        }
    }

    public class BehaviourControl
    {
        private CanPlacedUnit m_owner;

        /// <summary>
        /// This unit's AI clock, advanced by process after dispatch; run times are compared against
        /// it.
        /// </summary>
        private int m_currentTime;

        private int addbehaviourTimes;

        Behaviour[] m_behaviours = new Behaviour[13];

        /// <summary>
        /// Current schedule entry per type. A heap entry that no longer matches this object is
        /// stale and is skipped.
        /// </summary>
        BehaviourInfo[] m_behaviourInfos = new BehaviourInfo[13];

        private BinaryHeap<BehaviourInfo> m_behaviourTimes = new BinaryHeap<BehaviourInfo>(13);

        /// <summary>
        /// Active behaviours keyed by priority, so no two behaviours active on one unit may share a
        /// priority: Add throws on a duplicate key.
        /// </summary>
        SortedDictionary<int, Behaviour> m_behaviourPrioritys = new SortedDictionary<int, Behaviour>();
        public BehaviourControl(CanPlacedUnit owner)
        {
            m_owner = owner;
            m_currentTime = 0;
            enterBehaviour(BehaviourType.Default);
        }

        static BehaviourType[] tempBehabiours = new BehaviourType[13];

        /// <summary>
        /// Does nothing if the type is already active. The new entry starts with a next time of 0,
        /// which process reads as not yet entered.
        /// </summary>
        public void enterBehaviour(BehaviourType type)
        {
            if (hasBehaviour(type)) return;
            Behaviour behaviour = Behaviour.getBahaviour(type);
            m_behaviours[(int)behaviour.getType()] = behaviour;
            m_behaviourPrioritys.Add(behaviour.getPriority(), behaviour);
            BehaviourInfo info = new BehaviourInfo(behaviour);
            m_behaviourInfos[(int)behaviour.getType()] = info;
            AddBehaviour2Heap(info);
        }
        /// <summary>
        /// Removes the behaviour before sending Exit, so the handler sees it as inactive; its heap
        /// entry stays and is skipped later.
        /// </summary>
        public void exitBehaviour(BehaviourType type)
        {
            Behaviour behaviour = m_behaviours[(int)type];
            if (behaviour == null) return;
            m_behaviours[(int)type] = null;
            m_behaviourPrioritys.Remove(behaviour.getPriority());
            behaviour.onMessage(EventType.Behaviour_Exit, m_owner, null);
        }

        /// <summary>
        /// Runs every due entry in heap order, using the time before this frame's DeltaTime is
        /// added. Example with interval 250: an entry entered at time 0 is rescheduled to 250; with
        /// frames of 100 it runs again at time 300 and is then due at 500. A frame gap longer than
        /// the interval makes an entry run several times in one call.
        /// </summary>
        public void process(int DeltaTime)
        {
            if (m_behaviourTimes.Count == 0) return;
            while (true)
            {
                BehaviourInfo info = m_behaviourTimes.FirstNode();
                if (info == null || info.m_nextTime > m_currentTime) break;
                m_behaviourTimes.Remove();
                Behaviour behaviour = info.m_behaviour;
                // Drops stale entries left by an exit, or by leaving and re-entering, which
                // creates a new entry.
                if (!hasBehaviour(behaviour.getType()) || m_behaviourInfos[(int)behaviour.getType()] != info) continue;
                if (info.m_nextTime == 0)
                {
                    behaviour.onMessage(EventType.Behaviour_Enter, m_owner, null);
                    // Anchors the schedule at the current time, so the first Process comes one
                    // interval after Enter.
                    info.m_nextTime = m_currentTime;
                }
                else
                {
                    behaviour.onMessage(EventType.Behaviour_Process, m_owner, null);
                }
                // A handler may have exited the behaviour, in which case it is not rescheduled.
                if (!hasBehaviour(behaviour.getType()) || m_behaviourInfos[(int)behaviour.getType()] != info) continue;
                // An interval of 0 means the behaviour only receives Enter and is never processed
                // on a timer.
                if (behaviour.getInterval() == 0) continue;
                info.m_nextTime += behaviour.getInterval();
                AddBehaviour2Heap(info);
            }

            m_currentTime += DeltaTime;
        }

        void AddBehaviour2Heap(BehaviourInfo info)
        {
            m_behaviourTimes.Add( info);
        }

        /// <summary>
        /// Sends Exit to each active behaviour and empties the heap; the clock is left unchanged.
        /// </summary>
        public void clear()
        {
            for (int iLoop = 0; iLoop < m_behaviours.Length; iLoop++)
            {
                Behaviour behaviour = m_behaviours[iLoop];
                if (behaviour == null) continue;
                exitBehaviour(behaviour.getType());
            }
            m_behaviourTimes.Clear();
        }
        public SortedDictionary<int, Behaviour> getBehavioursByPrioritys()
        {
            return m_behaviourPrioritys;
        }

        public bool hasBehaviour(BehaviourType type)
        {
            return m_behaviours[(int)type] == null ? false : true;
        }

        /// <summary>
        /// Copies the active types first so handlers can enter or exit behaviours during dispatch.
        /// Behaviours exited meanwhile are skipped, and ones entered meanwhile miss this message.
        /// The copy buffer is static and shared by all units.
        /// </summary>
        public void onMessage(EventType eventType, AIContext context)
        {
            int size = 0;
            foreach (KeyValuePair<int, Behaviour> pair in m_behaviourPrioritys)
            {
                tempBehabiours[size++] = pair.Value.getType();
            }
            for (int iLoop = 0; iLoop < size; iLoop++)
            {
                if (!hasBehaviour(tempBehabiours[iLoop])) continue;
                Behaviour.getBahaviour(tempBehabiours[iLoop]).onMessage(eventType, m_owner, context);
            }
        }

        public static void broadcast(EventType eventType, AIContext context)
        {
            broadcast(AIFunctions.getAllUnits(), eventType, context);
        }

        /// <summary>
        /// Null and dead units are skipped.
        /// </summary>
        public static void broadcast(HashSet<CanPlacedUnit> units, EventType eventType, AIContext context)
        {
            foreach (CanPlacedUnit unit in units)
            {
                if (unit == null || unit.getUnitStateCtrl().hasState(UNIT_STATE.US_DEAD)) continue;
                unit.GetAICtrl().getBehaviourControl().onMessage(eventType, context);
            }
        }
    }
}
