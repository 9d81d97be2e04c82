/*
 * Keeps a list of TimerInvokers and counts them down in seconds on each TickTime, while
 * CreateTimer takes its interval in milliseconds. Due invokers that are stopped stay in the list,
 * and shut-down ones are removed. Every other due invoker runs its handler and is then removed if
 * run-once or rearmed otherwise. TimeSinceStart is only stored here, and nothing in this class
 * advances it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Timer {


     float fSinceStart = 0f;
     LinkedList<TimerInvoker> TimerFunList; 
     public Timer()
     {
    	 TimerFunList = new LinkedList<TimerInvoker>();
     }
     public float TimeSinceStart
     {
    	 get   {return fSinceStart;}
    	 set   {fSinceStart = value;}
     }

     /// <summary>
     /// 创建计时器
     /// </summary>
     /// <param name="tickTimer">ms为单位</param>
     public TimerInvoker CreateTimer(long tickTimer, bool isRunOnce, TimeEventHandler hander, params object [] args)
     {
    	 TimerInvoker Invoker = new TimerInvoker();
         Invoker.handler = hander;
         Invoker.args = args;
         // For example, 1500 ms becomes 1.5 seconds.
         Invoker.SetInterval((float)tickTimer / 1000);
         Invoker.RunOnce = isRunOnce;
    	 TimerFunList.AddLast(Invoker);
         return Invoker;
     }

     public void TickTime(float deltaTime)
     {
         LinkedListNode<TimerInvoker> next;
         // next is captured before the node is handled, so removing the node does not break the
         // walk.
         for (LinkedListNode<TimerInvoker> node = TimerFunList.First; node != null; node = next)
         {
             next = node.Next;
             TimerInvoker Invoker = node.Value;
             // The countdown keeps running while stopped, so an overdue invoker fires on the first
             // tick after Start.
             Invoker.RunningInterval -= deltaTime;

             if (Invoker.RunningInterval <= 0)
             {
                 if (Invoker.Stopped)
                 {
                     continue;
                 }

                 // ShutDown takes effect only once the countdown is due.
                 if (Invoker.WaitKill)
                 {
                     TimerFunList.Remove(node);
                     continue;
                 }

                 Invoker.handler(Invoker.args);
                 // Re-read after the handler, which may add timers or clear the list.
                 next = node.Next;
                 
                 if (Invoker.RunOnce)
                 {
                     // The node is removed only if the handler has not already cleared the list
                     // with StopAllTimers.
                     if (node.List == TimerFunList)
                     {
                         TimerFunList.Remove(node);
                     }
                 }
                 else
                 {
                     // The invoker is rearmed to the full interval and any overshoot is discarded.
                     // For example, interval 1 with a delta of 1.3 fires and then waits a full
                     // second.
                     Invoker.ResetInverval();
                 }
             }
         }
     }

     public void StopAllTimers()
     {
         TimerFunList.Clear();
     }
}
