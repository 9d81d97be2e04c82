/*
 * Keeps one static table from event type number to a list of listeners, shared by every caller.
 * Subscribe and UnSubscribe edit that table. fireEvent runs the list for the event's own type and
 * then the list registered under All, calling ProcessJokerEvent on each entry, so a listener on
 * both lists hears the event twice.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JokerEvent
{
    public class JokerEventDispatcher
    {
        /// <summary>
        /// Keyed by the enum cast to int. A list is created on the first Subscribe for a type and
        /// stays in the table, possibly empty, after the last UnSubscribe.
        /// </summary>
        private static Dictionary<int, List<JokerEventListener>> EventMap = new Dictionary<int, List<JokerEventListener>>();

        //event system
        public static void Subscribe(Joker_Event_Type type, JokerEventListener listener)
        {
            int type_int = (int)type;

            if (!EventMap.ContainsKey(type_int))
            {
                EventMap.Add(type_int, new List<JokerEventListener>(3));
            }

            // Duplicates are not checked, so subscribing the same listener twice makes it run
            // twice per event.
            EventMap[type_int].Add(listener);
        }

        public static void UnSubscribe(Joker_Event_Type type, JokerEventListener listener)
        {
            int type_int = (int)type;

            if (!EventMap.ContainsKey(type_int))
                return;
            List<JokerEventListener> listenerList = EventMap[type_int];
            if (listenerList == null || listenerList.Count == 0)
                return;

            // Removes one occurrence only.
            listenerList.Remove(listener);
        }

        public static void fireEvent(JEvent evt)
        {
            int type_int = (int)evt.TYPE;

            if (EventMap.ContainsKey(type_int) && EventMap[type_int].Count != 0)
            {
                List<JokerEventListener> listenerList = EventMap[type_int];
                // Walks from the end, so a listener that unsubscribes itself inside its callback
                // does not make the pass skip the next entry.
                for (int i = EventMap[type_int].Count - 1; i >= 0; --i )
                {
                    JokerEventListener tListener =  EventMap[type_int][i];
                    if (tListener == null)
                    {
                        UnSubscribe((Joker_Event_Type)type_int, tListener);
                        continue;
                    }
                    
                    tListener.ProcessJokerEvent(evt);
                }
            }

            int type_int_all = (int)JokerEvent.Joker_Event_Type.All;
            if (EventMap.ContainsKey(type_int_all) && EventMap[type_int_all].Count != 0)
            {
                List<JokerEventListener> listenerList = EventMap[type_int_all];
                for (int i = listenerList.Count-1; i >= 0; --i )
                {
                    JokerEventListener listener = listenerList[i];
                    if (listener == null)
                    {
                        UnSubscribe(Joker_Event_Type.All, listener);
                    }
                    else
                    {
                        listener.ProcessJokerEvent(evt);
                    }
                }
            }
        }
    }
}
