/*
 * Runs a forced guide that walks the player into one dungeon. Start turns off the world-map hero
 * button, raises the shared TutorialUtils.forceGuide flag, listens to every event type, queues
 * three guide steps and enters the first with a quest parameter built from guidingDungeon. Each
 * event is tested against the front step only, and a match hands that step's exit result to the
 * next step. SetDungeonID has to run before Start, because Start reads guidingDungeon.
 */
using UnityEngine;
using System.Collections.Generic;
using FenreBex;
using JokerEvent;
using inch.dramevo;

public class DungeonForceGuide : MonoBehaviour, JokerEventListener
{
	private Queue<FenreBex.GuideAction> actionQueue = new Queue<FenreBex.GuideAction>();
	private uint guidingDungeon;

	public void SetDungeonID(uint id)
	{
		guidingDungeon = id;
	}

	void Start()
	{
		UI_WorldMap_Manager.getInstance().SetButton_Hero_Enable(GameWorldmap.gCtl.UI_WorldmapInfo,false);
		TutorialUtils.forceGuide = true;

		JokerEventDispatcher.Subscribe(Joker_Event_Type.All, this);

		actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.InstanceLevel>.getInstance());
		actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.InstancePage>.getInstance());
		actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.EnterInstance>.getInstance());

		QuestObjectParam param = new QuestObjectParam();
		param.type.SetValue(3);
		param.body.instancePass = new QuestObjectParam.BODY.InstancePass();
		param.body.instancePass.instanceID.SetValue(guidingDungeon);

		// Only the front step is entered here; later steps are entered one at a time from
		// ProcessJokerEvent.
		actionQueue.Peek().EnterAction(param);
	}
	
	public void ProcessJokerEvent(JEvent evt)
	{
		if (actionQueue != null && actionQueue.Count > 0) {
			var act = actionQueue.Peek();
			if (act.CheckEvent(evt)) {
				var newParam = act.ExitAction();
				// The step is removed only after ExitAction has produced the parameter for the
				// next step.
				actionQueue.Dequeue ();
				if (actionQueue.Count > 0) {
					actionQueue.Peek().EnterAction(newParam);
				} else {
					// Disabling runs OnDisable, which clears the flag and unsubscribes.
					this.enabled = false;
				}
			}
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
	}
}
