/*
 * Script tasks that run a callback and then mark themselves JobDone. The first waits for a
 * matching event or a polled condition, the second runs at once, and the third runs after a delay.
 * Each constructor hands its Close method back through the ref EndInvoker, so the caller can end
 * the task early. Close runs the end action and moves the task to WaitClose.
 */
using UnityEngine;
using System;

public class QEventCallIntvEnd : QScriptTask
{
    public delegate void Function();
    public delegate bool CondCmpFunc();


    private Function m_foo;
    private Function m_endAction;
    private CondCmpFunc m_condCmp;
    JokerEvent.Joker_Event_Type evtType;
    JokerEvent.EventArgs compareArgs;
	
	public QEventCallIntvEnd(Function foo, ref GuideTypes.EndCall EndInvoker, Function EndAction, JokerEvent.Joker_Event_Type EvtType, JokerEvent.EventArgs CompareArgs, CondCmpFunc cmpFunc) : base(QScriptType.WaitEvent)
	{
		m_foo = foo;
        evtType = EvtType;
		EndInvoker = new GuideTypes.EndCall(this.Close);
		m_endAction = EndAction;
		m_condCmp = cmpFunc;
        compareArgs = CompareArgs;
		ChangeState(QScriptTaskState.Active);
	}
	
	public override void HandleEvent(JokerEvent.JEvent evt)
	{
		bool bTryEvent = false;
		// Try to match with specified event type
		if (evt.TYPE == evtType)
		{
            if(compareArgs != null)
            {
                // With compare args, the event must also carry equal arguments; without them, any
                // event of the type matches.
                bTryEvent = compareArgs.ArgEquals(evt.arg);
            }
            else
            {
                bTryEvent = true;
            }
		}
		
		// Only matched ones can be handled
		if(bTryEvent)
		{
			if(m_foo != null)
			{
				m_foo();
			}
			
			// Only Active moves to JobDone, so a state that m_foo set itself is kept.
			if(GetState() == QScriptTaskState.Active)
			{
				ChangeState(QScriptTaskState.JobDone);
			}
		}
	}
	
    /// <summary>
    /// Polled alternative to the event. When the condition returns true, m_foo runs and the task
    /// becomes JobDone whatever its current state. Without a condition, the task never finishes
    /// this way.
    /// </summary>
    public override void TestEventDone()
    {
        if (m_condCmp != null)
        {
            if (m_condCmp())
            {
                if (m_foo != null)
                {
                    m_foo();
                }

                ChangeState(QScriptTaskState.JobDone);
            }
        }

    }

    public override void Close()
	{		
        if (m_endAction != null)
        {
            m_endAction();
        }		
        ChangeState(QScriptTaskState.WaitClose);		
	}	

}





// instant,执行一次后关闭
public class QInstantCallIntvEnd : QScriptTask
{
    public delegate void Function();

    private Function m_foo;
    private Function m_endAction;
    JokerEvent.Joker_Event_Type evtType;


    public QInstantCallIntvEnd(Function foo, ref GuideTypes.EndCall EndInvoker, Function EndAction)
        : base(QScriptType.Instant)
	{
		m_foo = foo;		
		m_endAction = EndAction;		
        ChangeState(QScriptTaskState.Active);
		EndInvoker = new GuideTypes.EndCall(this.Close);
	}
	
	public override void Execute(float deltaTime)
	{
		if(m_foo != null)
		{
			m_foo();
		}
		
		// 内部没有修改状态
		if(GetState() == QScriptTaskState.Active)
		{
			// 修改为下一个就行
			ChangeState(QScriptTaskState.JobDone);
		}
	}
	
	public override void Close()
	{
		if(m_endAction != null)
		{
			m_endAction();
		}		
		ChangeState(QScriptTaskState.WaitClose);		
	}	

}







// 等待一段时间，然后执行某操作就结束。
// 时间到关闭之前可以被终止动作关闭。即“超时操作”，如计时器等待为了关闭对话框。
public class QDelayCallIntvEnd : QScriptTask
{
    public delegate void Function();

    private Function m_foo;
    private Function m_endAction;        
    private float m_delay;
    private float m_Timepassed;


    public QDelayCallIntvEnd(float delay, Function foo, ref GuideTypes.EndCall EndInvoker, Function EndAction) 
        : base(QScriptType.Instant)
	{
		m_delay = delay;
		m_foo = foo;		
		m_endAction = EndAction;
		ChangeState(QScriptTaskState.Active);
		EndInvoker = new GuideTypes.EndCall(this.Close);
	}
	
	public override void Execute(float deltaTime)
	{
		// Time is checked before it is added. With a delay of 1 and steps of 0.4, m_foo fires on
		// the fourth Execute (elapsed 1.2); a delay of 0 fires on the first.
		if(m_delay <= m_Timepassed)
		{
			if(m_foo != null)
			{
				m_foo();
			}
			
			// 内部没有修改状态
			if(GetState() == QScriptTaskState.Active)
			{
				// 修改为下一个就行
				ChangeState(QScriptTaskState.JobDone);
			}
		}
		
		m_Timepassed += deltaTime;
	}
	
	public override void Close()
	{
		if(m_endAction != null)
		{
			m_endAction();
		}		
		ChangeState(QScriptTaskState.WaitClose);		
	}	

}
