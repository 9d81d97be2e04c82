/*
 * Runs scripted sequences: a QScript owns a first-in, first-out queue of QScriptTask objects that
 * a derived script fills in Plan(), and callers take the current task through Top(). ReadyToGo()
 * must run first; it empties the queue, resets the script to Init, calls Plan(), and then marks
 * the script Processing. Each task is driven from outside. QInstantCall fires on its first
 * Execute, QDelayCall fires once the deltaTime it has summed reaches its delay, and QEventCall
 * fires from HandleEvent on a matching event or from TestEventDone when its condition delegate
 * returns true. Each concrete task ends by moving to WaitClose, which freezes its state and lets
 * Top() discard it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using JokerEvent;

public abstract class QScriptTask
{
    /// <summary>
    /// Each concrete task shown implements this by moving to WaitClose, and after that ChangeState
    /// ignores any further change.
    /// </summary>
    public abstract void Close();

    //////////////////////////////////////////////////
    /// 　状态
    //////////////////////////////////////////////////
    private QScriptTaskState m_CurrState;

    //////////////////////////////////////////////////
    /// 任务类型
    //////////////////////////////////////////////////
    private QScriptType m_Type;

    //////////////////////////////////////////////////
    /// 任务ID
    //////////////////////////////////////////////////
    public int UniqueID;
    
    //////////////////////////////////////////////////
    /// 产生流水号所用的静态变量
    //////////////////////////////////////////////////
    public static int UniqueTaskID = 0;


    //////////////////////////////////////////////////
    /// 取得Task类型
    //////////////////////////////////////////////////
    public QScriptType GetTaskType()
    {
        return m_Type;
    }


    //////////////////////////////////////////////////
    /// State 建构
    //////////////////////////////////////////////////
    public QScriptTask(QScriptType type)
    {
        // Tasks begin in Init, and each concrete task shown switches to Active at the end of its
        // own constructor.
        m_CurrState = QScriptTaskState.Init;
        m_Type = type;

        // The post-increment hands out 0, 1, 2 and so on across every task type, because one
        // static counter is shared by all subclasses; nothing here resets it.
        UniqueID = UniqueTaskID++;
    }

    /////////////////////////////////////////////////////////
    /// 更换状态
    /////////////////////////////////////////////////////////
    public void ChangeState(QScriptTaskState state)
    {
        // 如果执行完成了
        // 就无法改变状态了
        if (m_CurrState == QScriptTaskState.WaitClose)
        {
            return;
        }

        m_CurrState = state;
    }

    /////////////////////////////////////////////////////////
    /// 取得目前状态
    /////////////////////////////////////////////////////////
    public QScriptTaskState GetState()
    {
        return m_CurrState;
    }

    /////////////////////////////////////////////////////////
    /// 各个状态内可以作的执行
    /////////////////////////////////////////////////////////
    public virtual void Execute(float deltaTime)
    {

    }

    /// <summary>
    /// The base versions of HandleEvent and TestEventDone do nothing, so only tasks that override
    /// them (QEventCall here) react to events or conditions.
    /// </summary>
    public virtual void HandleEvent(JEvent evt)
    {

    }

    public virtual void TestEventDone()
    {

    }
}


/// <summary>
/// A script plans its tasks once per ReadyToGo and hands them out in queue order; its own State is
/// set only by ReadyToGo and ChangeState, and nothing here ties it to the states of its tasks.
/// </summary>
public class QScript
{
    //////////////////////////////////////////////////
    /// 　状态
    //////////////////////////////////////////////////
    private QScriptState State;

    //////////////////////////////////////////////////
    /// 剧本编号
    //////////////////////////////////////////////////
    private int UniqueID;

    //////////////////////////////////////////////////
    /// 在注意的事件名单
    //////////////////////////////////////////////////
    private List<Joker_Event_Type> CareEvents = new List<Joker_Event_Type>();

    //////////////////////////////////////////////////
    /// 计画中的动作列表
    //////////////////////////////////////////////////
    private Queue<QScriptTask> QTaskList = new Queue<QScriptTask>();

    //////////////////////////////////////////////////
    /// Script建构子
    //////////////////////////////////////////////////
    protected QScript()
    {
        //填入简易资料
        State = QScriptState.Init;
        // This uses the same post-increment scheme as the task counter but a separate static, so
        // script IDs and task IDs are numbered independently.
        UniqueID = UniqueID_Count++;
    }

    //////////////////////////////////////////////////
    /// 产生流水号所用的静态变量
    //////////////////////////////////////////////////
    private static int UniqueID_Count = 0;

    //////////////////////////////////////////////////
    /// 取得剧本流水号
    //////////////////////////////////////////////////
    public int GetUniqueID()
    {
        return UniqueID;
    }

    //////////////////////////////////////////////////
    /// 切换状态
    //////////////////////////////////////////////////
    public void ChangeState(QScriptState state)
    {
        State = state;
    }

    //////////////////////////////////////////////////
    /// 取得状态
    //////////////////////////////////////////////////
    public QScriptState GetState()
    {
        return State;
    }


    //////////////////////////////////////////////////
    /// 准备
    //////////////////////////////////////////////////
    public virtual void ReadyToGo()
    {
        // Clearing first means a second call to ReadyToGo replans from scratch instead of
        // appending a second copy of the tasks.
        QTaskList.Clear();
        State = QScriptState.Init;
        // Plan() runs while State is still Init and fills the queue through PushQTask; the switch
        // to Processing comes only after the queue is complete.
        Plan();
        ChangeState(QScriptState.Processing);
    }
    
    //////////////////////////////////////////////////
    /// 规划
    //////////////////////////////////////////////////
    protected virtual void Plan()
    {
        //在继承类别中实作计画方法
    }

    #region 任务队列处理相关函数
    //////////////////////////////////////////////////
    /// 在队列后面增加动作
    //////////////////////////////////////////////////
    protected void PushQTask(QScriptTask task)
    {
        // Null tasks are dropped without notice, so a Plan that builds tasks conditionally can
        // push null without checking.
        if (task != null)
        {
            QTaskList.Enqueue(task);
        }
    }

    public QScriptTask Top()
    {
        if (QTaskList == null && QTaskList.Count == 0)
        {
            return null;
        }

        // Closed tasks at the head are dequeued, so the caller sees the first task that is still
        // live; an empty queue gives null. A closed task behind a live one stays queued until it
        // reaches the front, and Top never removes the task it returns, so two calls without
        // closing that task return the same task.
        QScriptTask retTask = null;
        while (QTaskList.Count > 0)
        {
            retTask = QTaskList.Peek();
            if (retTask.GetState() == QScriptTaskState.WaitClose)
            {
                //后续不会再触发的就清掉
                QTaskList.Dequeue();
            }
            else
            {
                break;
            }
        }
        return retTask;
    }

    /// <summary>
    /// This count includes closed tasks that Top has not yet reached and removed.
    /// </summary>
    public int TaskCount()
    {
        if (QTaskList == null)
        {
            return 0;
        }
        return QTaskList.Count;
    }
    #endregion

    public virtual void Destroy()
    {
    }
}


//////////////////////////////////////////////////
/// 事件引发的动作
//////////////////////////////////////////////////
public class QEventCall : QScriptTask
{
    public delegate void Function();
    public delegate bool CondCmpFunc();

    private Function m_foo;

    private CondCmpFunc m_condCmp;

    //事件type
    private JokerEvent.Joker_Event_Type evtType;
    
    //比较参数
    private JokerEvent.EventArgs compareArgs;
    
    ///////////////////////////////////////////////////////////
    /// 建构功能，填入任务参数
    ///////////////////////////////////////////////////////////
    public QEventCall(Function foo, JokerEvent.Joker_Event_Type EvtType, JokerEvent.EventArgs CompareArgs,CondCmpFunc cmpFunc)
        : base(QScriptType.WaitEvent)
    { 
        m_foo = foo;
        m_condCmp = cmpFunc;

        evtType = EvtType;
        compareArgs = CompareArgs;

        ChangeState(QScriptTaskState.Active);
    }

    /// <summary>
    /// The task fires only when the event type matches and, if compare arguments were given,
    /// ArgEquals on the event argument also passes; null compare arguments accept any argument for
    /// that event type.
    /// </summary>
    public override void HandleEvent(JokerEvent.JEvent evt)
    {
        bool cmpPass = false;
        if (evt.TYPE == evtType)
        {
            //尝试比较额外条件
            if (compareArgs != null)
            {
                cmpPass = compareArgs.ArgEquals(evt.arg);
            }
            else
            {
                cmpPass = true;
            }
        }

        if (cmpPass)
        {
            if (m_foo != null)
                m_foo();

            // Closing moves the task to WaitClose, after which Top drops it once it reaches the
            // front of the queue.
            if (GetState() == QScriptTaskState.Active)
                Close();
        }
    }

    /// <summary>
    /// This is the polling path: with no condition delegate it never fires, and otherwise a true
    /// result runs the callback and closes the task.
    /// </summary>
    public override void TestEventDone()
    {
        if (m_condCmp != null && m_condCmp())
        {
            if (m_foo != null)
                m_foo();

            Close();
        }
    }

    public override void Close()
    {
        ChangeState(QScriptTaskState.WaitClose);
    }
}

//////////////////////////////////////////////////
/// 即时的动作
//////////////////////////////////////////////////
public class QInstantCall : QScriptTask
{
    public delegate void Function();

    private Function m_foo;

    //事件type
    private JokerEvent.Joker_Event_Type evtType;

    ///////////////////////////////////////////////////////////
    /// 建构功能，填入任务参数
    ///////////////////////////////////////////////////////////
    public QInstantCall(Function foo)
        : base(QScriptType.Instant)
    {
        m_foo = foo;
        ChangeState(QScriptTaskState.Active);
    }

    /// <summary>
    /// The callback runs on the first Execute whatever deltaTime is, and the task closes at once.
    /// </summary>
    public override void Execute(float deltaTime)
    {
        if (m_foo != null)
            m_foo();
        Close();
    }

    public override void Close()
    {
        ChangeState(QScriptTaskState.WaitClose);
    }
}

////////////////////////////////////////////////////////////
/// Delay一段时间后呼叫
////////////////////////////////////////////////////////////
public class QDelayCall : QScriptTask
{
    public delegate void Function();

    private Function m_foo;

    private float m_delay;   // 延迟时间
    private float m_Timepassed = 0;  // 已经经过时间

    ///////////////////////////////////////////////////////////
    /// 建构功能，填入任务参数
    ///////////////////////////////////////////////////////////
    public QDelayCall(float delay, Function foo)
        : base(QScriptType.Instant)
    {
        m_delay = delay;
        m_foo = foo;
        ChangeState(QScriptTaskState.Active);
    }

    public override void Execute(float deltaTime)
    {
        // The check comes before deltaTime is added, so firing lags by one call. With a delay of
        // 0.5 and steady 0.2 steps, the time seen at the checks is 0, 0.2, 0.4 and 0.6, and the
        // callback runs on the fourth call. A delay of 0 or less fires on the first call.
        if (m_delay <= m_Timepassed)
        {
            if (m_foo != null)
                m_foo();

            Close();
        }

        m_Timepassed += deltaTime;
    }

    public override void Close()
    {
        ChangeState(QScriptTaskState.WaitClose);
    }

}
