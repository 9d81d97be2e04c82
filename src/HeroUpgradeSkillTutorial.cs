/*
 * Shows dialogue 11, and only when it ends starts a five-step forced guide for upgrading a hero
 * skill. The guide moves forward on ShowUI events only, using the same queue handoff as
 * DungeonForceGuide. When the last step matches, it may chain straight into a guide for dungeon 2
 * and then disables itself.
 */
using UnityEngine;
using System.Collections.Generic;
using FenreBex;
using JokerEvent;
using inch.dramevo;

public class HeroUpgradeSkillTutorial : MonoBehaviour, JokerEventListener
{
	private Queue<FenreBex.GuideAction> actionQueue = new Queue<FenreBex.GuideAction>();
	
	public HeroUpgradeSkillTutorial()
	{
		
	}
	
	void Start()
	{
		Dialogue3D_Mgr.getInstance().Show_Dialogue(11);
		// The callback is assigned after Show_Dialogue, so no guide state or subscription exists
		// while the dialogue plays.
		Dialogue3D_Mgr.getInstance().EndNotify = GuideStart;
	}
	
	void GuideStart()
	{
		TutorialUtils.forceGuide = true;

		UI_WorldMap_Manager.getInstance().SetButton_Hero_Enable(GameWorldmap.gCtl.UI_WorldmapInfo,true);
		// The hero button is wired to call ShowTavernUI on this object, so the first guided step
		// can be reached.
		UI_WorldMap_Manager.getInstance().SetButton_Hero(GameWorldmap.gCtl.UI_WorldmapInfo,this.gameObject,"ShowTavernUI",0);
		TutorialUtils.CurrentCameraMask = GameWorldmap.gCtl.CameraMaskInstance;
		
		JokerEventDispatcher.Subscribe(Joker_Event_Type.ShowUI, this);
		actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.SelectInstanceHeroButton>.getInstance());
		actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.SelectHeroCard>.getInstance());
		actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.SelectHeroTalentPoints2>.getInstance());
		actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.UpgradeHeroSkill>.getInstance());
		actionQueue.Enqueue(FenreBex.GuideInstance<FenreBex.TavernBuildingButtonClose>.getInstance());

		// The first step gets no parameter because nothing comes before it.
		actionQueue.Peek().EnterAction(null);
	}
	
	public void ProcessJokerEvent(JEvent evt)
	{
		if (actionQueue != null && actionQueue.Count > 0) {
			var act = actionQueue.Peek();
			if (act.CheckEvent(evt)) {
				var newParam = act.ExitAction();
				actionQueue.Dequeue ();
				if (actionQueue.Count > 0) {
					actionQueue.Peek().EnterAction(newParam);
				} else {
					// EndCall runs before the disable, so the follow-up guide is added while this
					// component still exists.
					EndCall();
					this.enabled = false;
				}
			}
		}
	}

	void EndCall()
	{
		if (!AchievementController.GetInstance().IsTutorialAchievementFinished(505)) {
			// The new component's Start runs later, after SetDungeonID has set the dungeon to 2.
			DungeonForceGuide guide = this.gameObject.AddComponent<DungeonForceGuide>();
			guide.SetDungeonID(2);
		}
	}

	void OnDisable()
	{
		TutorialUtils.forceGuide = false;
		// Unsubscribes the same ShowUI type that GuideStart subscribed to.
		JokerEventDispatcher.UnSubscribe(Joker_Event_Type.ShowUI, this);
	}

	void OnDestroy()
	{
		TutorialUtils.forceGuide = false;
	}
}
