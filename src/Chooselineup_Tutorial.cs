using System.Collections.Generic;
using UnityEngine;
using JokerEvent;

/// <summary>
/// The lineup guide of the first instance, run until tutorial achievement 504 is finished, on a
/// lineup that starts empty: a hero from the list onto the combat slots, the soldier list, soldiers
/// until the lineup is full, and the attack button.
/// Added to the lineup screen by UI_ChooseLineup_Data; forced (masks) until its last step is done.
/// </summary>
public class Chooselineup_Tutorial : MonoBehaviour, JokerEventListener
{
    private Queue<FenreBex.GuideAction> actionQueue = new Queue<FenreBex.GuideAction>();

    void Start()
    {
        TutorialUtils.forceGuide = true;
        JokerEventDispatcher.Subscribe(Joker_Event_Type.All, this);

        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.HomeHero>.getInstance());
        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.SoldierListButton>.getInstance());
        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.SentMaxCountSoldiers>.getInstance());
        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.AttackButton>.getInstance());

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
            this.enabled = false;
        }
    }

    void OnDisable()
    {
        TutorialUtils.forceGuide = false;
        JokerEventDispatcher.UnSubscribe(Joker_Event_Type.All, this);
    }

    void OnDestroy()
    {
        TutorialUtils.forceGuide = false;
        JokerEventDispatcher.UnSubscribe(Joker_Event_Type.All, this);
    }
}
