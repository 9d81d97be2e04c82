using System.Collections.Generic;
using JokerEvent;

/// <summary>
/// The arena guide, started from the challenge screen until tutorial achievement 513 is finished:
/// it points at the arena card, the matched player's hero icon, and the first attack button.
/// The steps run one after the other, each entered with what the previous one hands on; the
/// guide is forced (masks) while it runs.
/// </summary>
public class ArenaGuide : JokerEventListener
{
    private Queue<FenreBex.GuideAction> actionQueue = new Queue<FenreBex.GuideAction>();

    public void Start()
    {
        TutorialUtils.forceGuide = true;
        JokerEventDispatcher.Subscribe(Joker_Event_Type.All, this);

        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.ChooseArenaCard>.getInstance());
        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.ArenaMatchHeroIcon>.getInstance());
        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.ArenaMatchSelectHeroIcon>.getInstance());
        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.ArenaMatchHeroCardAtkBtn>.getInstance());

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
