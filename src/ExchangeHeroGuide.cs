using System.Collections.Generic;
using JokerEvent;

/// <summary>
/// The guide to the hero draw, offered once (marker ExchangeHero) to a player who owns none of the
/// exchangeable heroes: shop button, the first card of the shop, the single draw and its
/// confirmation.
/// The steps run one after the other, each entered with what the previous one hands on; the
/// guide is forced (masks) while it runs.
/// </summary>
public class ExchangeHeroGuide : JokerEventListener
{
    private Queue<FenreBex.GuideAction> actionQueue = new Queue<FenreBex.GuideAction>();

    public void Start()
    {
        Guide_Marker_Saver.Save(Guide_Marker_Enum.ExchangeHero);
        TutorialUtils.forceGuide = true;
        JokerEventDispatcher.Subscribe(Joker_Event_Type.All, this);

        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.HomelandButtonShop>.getInstance());
        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.ShopMainListCard>.getInstance());
        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.OneConsecutiveDraw>.getInstance());
        actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.OneConsecutiveDrawConfirm>.getInstance());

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
