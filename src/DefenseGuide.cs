using System.Collections.Generic;
using JokerEvent;

/// <summary>
/// The defence guide of the PvP layout screen, run until tutorial achievement 515 is finished: it
/// points at the hero button and then at the first hero of the list.
/// The steps run one after the other, each entered with what the previous one hands on; the
/// guide is forced (masks) while it runs.
/// </summary>
public class DefenseGuide : JokerEventListener
{
    private Queue<FenreBex.GuideAction> actionQueue = new Queue<FenreBex.GuideAction>();

    public void Start()
    {
        TutorialUtils.forceGuide = true;
        JokerEventDispatcher.Subscribe(Joker_Event_Type.All, this);

        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.DefenseSceneHeroBtn>.getInstance());
        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.DefenseSceneHeroListBtn>.getInstance());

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
        else
        {
            TutorialUtils.forceGuide = false;
            JokerEventDispatcher.UnSubscribe(Joker_Event_Type.All, this);
        }
    }
}
