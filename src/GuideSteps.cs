using System.Collections.Generic;
using JokerEvent;

/// <summary>
/// The steps of a forced guide: they run one after the other, each entered with what the previous
/// one hands on, and the guide is forced (masks) while they run. When the last step is done,
/// Finished is called, or Stop where none is given.
/// </summary>
public class GuideSteps : JokerEventListener
{
    private Queue<FenreBex.GuideAction> actionQueue = new Queue<FenreBex.GuideAction>();

    public System.Action Finished;

    public void Begin(params FenreBex.GuideAction[] steps)
    {
        TutorialUtils.forceGuide = true;
        JokerEventDispatcher.Subscribe(Joker_Event_Type.All, this);

        foreach (FenreBex.GuideAction step in steps)
        {
            actionQueue.Enqueue(step);
        }

        actionQueue.Peek().EnterAction(null);
    }

    public void ProcessJokerEvent(JEvent evt)
    {
        if (actionQueue.Count == 0)
        {
            return;
        }
        FenreBex.GuideAction act = actionQueue.Peek();
        if (!act.CheckEvent(evt))
        {
            return;
        }
        object param = act.ExitAction();
        actionQueue.Dequeue();
        if (actionQueue.Count > 0)
        {
            actionQueue.Peek().EnterAction(param);
        }
        else if (this.Finished != null)
        {
            this.Finished();
        }
        else
        {
            this.Stop();
        }
    }

    public void Stop()
    {
        TutorialUtils.forceGuide = false;
        JokerEventDispatcher.UnSubscribe(Joker_Event_Type.All, this);
    }
}
