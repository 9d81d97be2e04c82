/**
 * @file : QuestGuider
 * @brief: 任务引导控制器,用于控制玩家跳转到指定界面的处理逻辑
 */


//为建筑升级引导开放的一键式操作接口

using System;
using System.Collections.Generic;
using inch.dramevo;
using JokerEvent;

namespace FenreBex
{
	/// <summary>
	/// Runs step-by-step tutorial guides that walk the player through in-game screens. It keeps one
	/// queue of step objects, each taken from its GuideInstance&lt;T&gt; singleton. Each Push
	/// method appends a fixed sequence of steps and calls EnterAction on the head of the queue,
	/// usually passing a parameter. The constructor subscribes to every joker event.
	/// ProcessJokerEvent then moves forward: when the head step's CheckEvent accepts an event, the
	/// step's ExitAction result becomes the EnterAction argument of the next step. ClearActionQueue
	/// and ClearAllAction exit the active step and drop the rest.
	/// </summary>
	public class QuestGuider : GuideInstance<QuestGuider>, JokerEventListener
	{
		//行为队列(线性引导)
		Queue<FenreBex.GuideAction>	actionQueue;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FenreBex.QuestGuider"/> class.
		/// </summary>
		public QuestGuider()
		{
			//创建
			actionQueue = new Queue<FenreBex.GuideAction>();
			// Subscribes with Joker_Event_Type.All, so ProcessJokerEvent sees every dispatched
			// event and relies on the head step's CheckEvent to filter them. The queue is created
			// before subscribing, so an event delivered right away finds a valid, empty queue.
			JokerEventDispatcher.Subscribe(Joker_Event_Type.All, this);

		}
		
		/// <summary>
		/// Gets the acion queue.
		/// 获得操作队列
		/// </summary>
		/// <returns>The acion queue.</returns>
		public int GetAcionQueue()
		{
			// Despite the method name, this returns only the number of pending steps, not the
			// queue. Zero means no guide is running. A value of 3 right after
			// PushUpGradeBuildingAction means none of its three steps has finished.
			return this.actionQueue.Count;
		}
		
		/// <summary>
		/// Clears the action queue.
		/// </summary>
		public void ClearActionQueue()
		{
			//清除操作队列
			if(this.actionQueue.Count > 0)
			{
				// Only the head step has had EnterAction called, so only it is exited. The queued
				// steps behind it were never entered and are discarded without ExitAction. The
				// Count check avoids calling Peek on an empty queue, which would throw.
				actionQueue.Peek().ExitAction();						
				// Clearing after the exit leaves the queue empty, so later events reach no step
				// until another Push method runs. Unlike ClearAllAction, this leaves
				// UITouchTipsManager tips in place.
				actionQueue.Clear();	
			}
			
		}

		//为开发一键式引导所作的接口

		//-------------------------------------------升级主基地引导-----------------------------------
		/// <summary>
		/// Pushs up grade building action ex.
		/// 升级建筑ext
		/// </summary>
		/// <param name="param">Parameter.</param>
		public void PushUpGradeBuildingActionEx(object param)
		{
			// Same steps as PushUpGradeBuildingAction plus a fourth, SelectBuildingUpgrade4. The
			// steps are appended rather than replacing the queue, so if a guide is already running
			// these wait behind its steps.
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeBuilding.SelectBuildingUpgrade>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeBuilding.SelectBuildingUpgrade2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeBuilding.SelectBuildingUpgrade3>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeBuilding.SelectBuildingUpgrade4>.getInstance() as FenreBex.GuideAction);

			// Only the first step gets the caller's param directly. Each later step receives
			// whatever the step before it returned from ExitAction, through ProcessJokerEvent. If
			// the queue was not empty before this call, Peek returns the older head, and that step
			// is entered again.
			actionQueue.Peek().EnterAction(param);
		}

		/// <summary>
		/// Three-step form of the building-upgrade guide. PushEnhanceUnitAction and
		/// PushInstanceUpgradeSmithy call it with a QuestObjectParam of type QOT_UPGRADEBUILDING
		/// that they build themselves.
		/// </summary>
		public void PushUpGradeBuildingAction(object param)
		{
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeBuilding.SelectBuildingUpgrade>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeBuilding.SelectBuildingUpgrade2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeBuilding.SelectBuildingUpgrade3>.getInstance() as FenreBex.GuideAction);
			
			// The head receives the caller's param, which may be a QuestObjectParam built by one
			// of the helper methods further down.
			actionQueue.Peek().EnterAction(param);
		}

		//-------------------------------------------黑市交易引导-------------------------------------
		public void PushBlackMarketAction(object param)
		{
			// Two steps, both from the FenreBexBlackMarket namespace. The guide ends once the
			// second step's event is accepted.
			this.actionQueue.Enqueue(GuideInstance<FenreBexBlackMarket.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexBlackMarket.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//-------------------------------------------生产装备引导-------------------------------------
		public void PushProduceEquipAction(object param)
		{
			// Five steps that run in order through the FenreBexProduceEquip step types. The last
			// one is the page-close step.
			this.actionQueue.Enqueue(GuideInstance<FenreBexProduceEquip.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexProduceEquip.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexProduceEquip.MadeEquipmentButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexProduceEquip.ProduceButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexProduceEquip.ProducePageCloseButton>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//--------------------------------------------副本引导----------------------------------------
		//副本引导扩展
		public void PushInstanceActionEx(object param)
		{
			// Queues only the first two steps of PushInstanceAction, so this guide ends after
			// InstanceChallengeButton.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.HomelandAttackButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.InstanceChallengeButton>.getInstance() as FenreBex.GuideAction);


			// As in the other Push methods, the head is entered right after queuing. Nothing
			// happens for a step until it reaches the head.
			actionQueue.Peek().EnterAction(param);
		}

		public void PushInstanceAction(object param)
		{
			// Full five-step form of the instance guide. It shares its first two steps with
			// PushInstanceActionEx and PushMaxInstanceAction.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.HomelandAttackButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.InstanceChallengeButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.InstanceLevel>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.InstancePage>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.EnterInstance>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		/// <summary>
		/// Also reached through PushUnitBattle, which passes its param straight on.
		/// </summary>
		public void PushMaxInstanceAction(object param)
		{
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.HomelandAttackButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.InstanceChallengeButton>.getInstance() as FenreBex.GuideAction);
			// This path uses InstanceMaxLevel and SelectMaxInstance4 in place of the
			// InstanceLevel/InstancePage/EnterInstance steps.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.InstanceMaxLevel>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstance.SelectMaxInstance4>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//--------------------------------------------英雄更换装备----------------------------------------
		public void PushEquipHeroAction(object param)
		{
			// The steps come from the HERO_Buy namespace, not a FenreBex one. There are five in
			// all, ending with ReplaceEquipButton.
			this.actionQueue.Enqueue(GuideInstance<HERO_Buy.HomelandHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<HERO_Buy.SelectHerowearEquipment>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<HERO_Buy.SelectHerowearEquipment2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<HERO_Buy.SelectHerowearEquipment3>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<HERO_Buy.ReplaceEquipButton>.getInstance() as FenreBex.GuideAction);
			// The caller's param is ignored here. The head step always receives null, so it cannot
			// depend on quest data from the caller.
			actionQueue.Peek().EnterAction(null);
		}
		
		//-------------------------------------------英雄PVP引导-------------------------------------
		
		public void PushHeroPVPAction(object param)
		{
			// Two-step guide. The second step is entered with whatever the first step's ExitAction
			// returns.
			this.actionQueue.Enqueue(GuideInstance<FenreBexHeroPVP.SelectPVPFighting>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexHeroPVP.SelectPVPFighting2>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//-------------------------------------------杀死敌军引导-------------------------------------
		
		public void PushKillUnitAction(object param)
		{
			// Four steps in order, SelectKillUnit through SelectKillUnit4.
			this.actionQueue.Enqueue(GuideInstance<FenreBexKillUnit.SelectKillUnit>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexKillUnit.SelectKillUnit2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexKillUnit.SelectKillUnit3>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexKillUnit.SelectKillUnit4>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//-------------------------------------------强化英雄技能-------------------------------------
		public void PushHeroEnhanceAction(object param)
		{
			// Two-step guide using the FenreBexHeroEnhance step types.
			this.actionQueue.Enqueue(GuideInstance<FenreBexHeroEnhance.SelectHeroStrengthen>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexHeroEnhance.SelectHeroStrengthen2>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//-------------------------------------------放置兵力----------------------------------------
		public void PushPlaceDefendArmyAction(object param)
		{
			// Six steps. The first two use the shared open-building pattern (building button, then
			// which building); the others are the numbered SelectDefendArmy steps.
			this.actionQueue.Enqueue(GuideInstance<FenreBexDefendArmy.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexDefendArmy.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexDefendArmy.SelectDefendArmy2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexDefendArmy.SelectDefendArmy3>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexDefendArmy.SelectDefendArmy4>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexDefendArmy.SelectDefendArmy5>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//-------------------------------------------升级兵种----------------------------------------
		//升级兵种
		public void PushUnitLvUpAction(object param)
		{
			// Four steps. PushEnhanceUnitAction calls this with a QOT_UNITLVUP param that names
			// unit index 1001 and level 1.
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeUnitLevel.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeUnitLevel.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeUnitLevel.UpgradeUnitIndex>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeUnitLevel.UpgradeUnit>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//升级兵种技能
		public void PushUpgradeUnitSkill(object param)
		{
			// Same four-step shape as PushUnitLvAction, but with the FenreBexUpGradeUnitSkill step
			// types.
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpGradeUnitSkill.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpGradeUnitSkill.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpGradeUnitSkill.UpgradeUnitSkillIndex>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpGradeUnitSkill.UpgradeUnitSkill>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//------------------------------------------勇士兵收集-------------------------------------------
		public void PushUnitNumAction(object param)
		{
			// Three steps: open the building, then SelectProduceUnit2.
			this.actionQueue.Enqueue(GuideInstance<FenreBexWarriorCollect.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexWarriorCollect.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexWarriorCollect.SelectProduceUnit2>.getInstance() as FenreBex.GuideAction);
			
			actionQueue.Peek().EnterAction(param);
		}
		
		//-----------------------------------------人口现有量---------------------------------------------
		public void PushCurPopulationAction(object param)
		{
			// Three steps, matching PushUnitNumAction's shape but with the FenreBexCurPopulation
			// types.
			this.actionQueue.Enqueue(GuideInstance<FenreBexCurPopulation.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexCurPopulation.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexCurPopulation.SelectProduceCurUnit2>.getInstance() as FenreBex.GuideAction);
			
			actionQueue.Peek().EnterAction(param);
		}
		
		//-----------------------------------------英雄加天赋点--------------------------------------------
		//加天赋点
		public void PushAddGiftPtAction(object param)
		{
			// Four steps that start from the hero button rather than a building.
			this.actionQueue.Enqueue(GuideInstance<FenreBexAddGiftPoint.HomelandHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexAddGiftPoint.HomelandWhichHeroSkill>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexAddGiftPoint.SelectHeroTalentPoints2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexAddGiftPoint.SelectHeroTalentPoints3>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//----------------------------------------购买苦力工人---------------------------------------------
		public void PushWorkerNumAction(object param)
		{
			// Two-step guide using the FenreBexWorkersNum step types.
			this.actionQueue.Enqueue(GuideInstance<FenreBexWorkersNum.SelectBuyWorkers>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexWorkersNum.SelectBuyWorkers2>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//----------------------------------------重置属性技能---------------------------------------------
		//重置属性技能
		public void PushResetPassiveSkill(object param)
		{
			// Six steps: the hero button, the hero-skill selection, then four numbered reset
			// steps.
			this.actionQueue.Enqueue(GuideInstance<FenreBexResetPassiveSkill.HomelandHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexResetPassiveSkill.HomelandWhichHeroSkill>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexResetPassiveSkill.SelectResetPassiveSkill2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexResetPassiveSkill.SelectResetPassiveSkill3>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexResetPassiveSkill.SelectResetPassiveSkill4>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexResetPassiveSkill.SelectResetPassiveSkill5>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//----------------------------------------赌场游戏---------------------------------------------
		public void PushCasinoAction(object param)
		{
			// Two steps only: open the building list and pick the building.
			this.actionQueue.Enqueue(GuideInstance<FenreBexCasino.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexCasino.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			
			actionQueue.Peek().EnterAction(param);
		}
		
		//----------------------------------------打开成就面板---------------------------------------------
		public void PushAchieveAction(object param)
		{
			// A single step. Once its event is accepted, ProcessJokerEvent dequeues it, finds the
			// queue empty, and enters nothing further.
			this.actionQueue.Enqueue(GuideInstance<FenreBexAchievementOpen.SelectAchieve>.getInstance() as FenreBex.GuideAction);
			
			actionQueue.Peek().EnterAction(param);
		}
		
		//----------------------------------------升级塔---------------------------------------------
		//升级塔
		public void PushUpgradeTowerAction(object param)
		{
			// Three steps ending with UpgradeUnit from FenreBexUpgradeTower, a different type from
			// the unit-upgrade guide's UpgradeUnit.
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeTower.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeTower.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeTower.UpgradeUnit>.getInstance() as FenreBex.GuideAction);
			
			actionQueue.Peek().EnterAction(param);
		}
		
		//----------------------------------------升级陷阱---------------------------------------------
		public void PushUpgradeTrapAction(object param)
		{
			// Same three-step shape as the tower guide, with the FenreBexUpgradeTrap types.
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeTrap.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeTrap.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeTrap.UpgradeUnit>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}

		//--------------------------------------修改昵称---------------------------------------------
		public void PushChangeNickNameAction(object param)
		{
			// Three steps, ending with the confirm-button step.
			this.actionQueue.Enqueue(GuideInstance<FenreBexChangeNickName.SelectChooseNickNameButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexChangeNickName.SelectInputNameBox>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexChangeNickName.InputNameConfirmBtn>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}

		//-----------------------------------------签到----------------------------------------------
		public void PushCheckInAction(object param)
		{
			// Two steps: the check-in button, then the reward.
			this.actionQueue.Enqueue(GuideInstance<FenreBexCheckIn.SelectCheckInButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexCheckIn.SelectCheckInReward>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}

		//-----------------------------------------一键出售装备----------------------------------------
		public void PushSellEquipAction(object param)
		{
			// Both checks below run before anything is queued. If either fails, the method returns
			// silently: no step is queued or entered and no message is shown.
			UserInfoManager	userInfoMnger = GameManager.UserInfoMgr;

			//仓库里面没有装备可以出售
			Item[] units = userInfoMnger.getUserItemPacket().getItems(ItemCategory.IC_EQUIPMENT);
			// A null or empty equipment array counts as having nothing to sell.
			if(null == units || units.Length < 1)
			{
				return;
			}
			//武器屋里没有可用装备
			UI_Build_Store_Data warHouseUI = HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Build_Store) as UI_Build_Store_Data;
			// Returns the first unworn equipment index in the store UI; -1 means there is none, so
			// the guide is skipped. This relies on the UI returned by GetUI being a
			// UI_Build_Store_Data, since the as cast gives null otherwise.
			int ret = warHouseUI.GetFirstUnWearEquipIndex();
			if(ret == -1)
				return;

			// Five steps that open the store building, the equipment tab, an item, and then the
			// sell action.
			this.actionQueue.Enqueue(GuideInstance<FenreBexSellEquip.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexSellEquip.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexSellEquip.SelectWareEquipButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexSellEquip.SelectWareHouseEquip>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexSellEquip.SelectWareHouseSell>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}

		//-----------------------------------------连接Facebook-----------------------------------------
		public void PushFacebookAction(object param)
		{
			// Two steps: the chat button, then the Facebook button.
			this.actionQueue.Enqueue(GuideInstance<FenreBexFacebook.SelectChatButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexFacebook.SelectFacebookButton>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}

		//-----------------------------------------加入兄弟会----------------------------------------
		public void PushJoinConfraternity(object param)
		{
			// Two steps only. PushApplyConfraternity queues a parallel pair from its own
			// namespace.
			this.actionQueue.Enqueue(GuideInstance<FenreBexJoinConfraternity.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexJoinConfraternity.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}

		//-----------------------------------------兄弟会捐款+兄弟会增援军--------------------------------
		public void PushContributeConfraternityAmry(object param)
		{
			UserInfoManager	userInfoMnger = GameManager.UserInfoMgr;

			//如果不属于兄弟会,不能引导
			bool userGuildInfo = userInfoMnger.GetUserAllianceInfo().hasConfraternity;
			if(false == userGuildInfo)
			{
				// Text entry 603 from the hint reader is shown through ShowScreenErrorMessage with
				// a 2f duration argument. The method then returns without queuing, so the player
				// gets feedback instead of a silent no-op.
				string msg = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(603).content.GetValue();
				GameManager._GMgr.ShowScreenErrorMessage(msg, 2f);
				return;
			}

			// Three steps: the alliance building, the donate button, then the apply-ally-army
			// button.
			this.actionQueue.Enqueue(GuideInstance<FenreBexConfraternityDonateArmy.SelectAllianceBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexConfraternityDonateArmy.PointAtDonateButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexConfraternityDonateArmy.PointAtApplyAllyArmyButton>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//-----------------------------------------提升英雄主动技------------------------------------
		//提升英雄主动技
		public void PushUpgradeHeroSkill(object param)
		{
			// Four steps, ending with the FenreBexUpgradeHeroSkill.UpgradeHeroSkill step.
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeHeroSkill.HomelandHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeHeroSkill.HomelandWhichHeroSkill>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeHeroSkill.SelectHeroTalentPoints2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpgradeHeroSkill.UpgradeHeroSkill>.getInstance() as FenreBex.GuideAction);
			
			actionQueue.Peek().EnterAction(param);
		}

		//--------------------------------------加入兄弟会--------------------------------
		public void PushApplyConfraternity(object param)
		{
			// Two steps that open the building list and pick the confraternity building.
			this.actionQueue.Enqueue(GuideInstance<FenreBexConfraternityApply.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexConfraternityApply.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}

		//--------------------------------------英雄进阶--------------------------------------------
		public void PushEvolotionHero(object param)
		{
			// Three steps. PushInstanceHeroGiftAction also reaches this method, passing the boxed
			// int 0 as param.
			this.actionQueue.Enqueue(GuideInstance<FenreBexHeroEvolotion.HomelandHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexHeroEvolotion.HomelandWhichHeroAdvance>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexHeroEvolotion.HeroAdvance>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}

		//----------------------------部队演习----------------------------------------------
		public void PushUnitBattle(object param)
		{
			// Only delegates: the same four-step max-instance guide runs with the same param.
			PushMaxInstanceAction(param);
		}

		//----------------------------专属装备升级----------------------------------------------
		public void PushExclusiveEquipLevel(object param)
		{
			// Three steps that open the building and then upgrade the exclusive equipment.
			this.actionQueue.Enqueue(GuideInstance<FenreBexExclusiveEquipLevel.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexExclusiveEquipLevel.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexExclusiveEquipLevel.UpgradeExclusiveEquip>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}

		//-----------------------------英雄专属装备技能升级-----------------------------------------
		public void PushExclusiveEquipSkill(object param)
		{
			// Four steps from the hero button to the skill upgrade. PushInstanceExclusiveSkill
			// queues a parallel set from FenreBexInstanceExclusiveSkill.
			this.actionQueue.Enqueue(GuideInstance<FenreBexExclusiveEquipSkill.HomelandHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexExclusiveEquipSkill.HomelandWhichHeroExclusiveEquipSkill>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexExclusiveEquipSkill.ExclusiveEquipSkillPage>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexExclusiveEquipSkill.UpgradeExclusiveEquipSkill>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);
		}
		
		//--------------------------------------------主基地升级-------------------------------------
		public void PushUpgradeCastleAction()
		{
			// A single step with a null param. Unlike PushUpGradeBuildingAction, no
			// QuestObjectParam is built.
			this.actionQueue.Enqueue(GuideInstance<FenreBexUpdateCastle.SelectBuildingUpgrade>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Peek().EnterAction(null);
		}
		
		//-------------------------------------------强化战士兵-------------------------------------

		public void PushEnhanceUnitAction()
		{
			// The level of building 16 decides the branch. A value of 0 or less takes the
			// upgrade-building path; anything higher takes the unit level-up path.
			int buildLevel = GameManager.UserInfoMgr.GetBuildingLevel(16);

			if( 0 >= buildLevel)
			{
				// Example: with buildLevel 0, this builds a QOT_UPGRADEBUILDING param for the
				// infantry barracks type at level 1. It then runs the three-step building-upgrade
				// guide.
				QuestObjectParam param = new QuestObjectParam();
				param.type.SetValue((int)QuestObjectType.QOT_UPGRADEBUILDING);
				param.body = new QuestObjectParam.BODY();
				param.body.upgradeBuilding = new QuestObjectParam.BODY.UpgradeBuilding();
				param.body.upgradeBuilding.buildingType.SetValue((int)BuildingDetailType_Enum.BuildingDType_InfantryBar);
				param.body.upgradeBuilding.buildingLv.SetValue(1);

				PushUpGradeBuildingAction(param);
			}
			else
			{
				// Example: with buildLevel 3, this builds a QOT_UNITLVUP param with unit index
				// 1001 and level 1, then runs the four-step unit level-up guide.
				QuestObjectParam param = new QuestObjectParam();
				param.type.SetValue((int)QuestObjectType.QOT_UNITLVUP);
				param.body = new QuestObjectParam.BODY();
				param.body.unitLvUp = new QuestObjectParam.BODY.UnitLvUp();
				param.body.unitLvUp.unitLv.SetValue(1);
				param.body.unitLvUp.unitIndex.SetValue(1001);
				PushUnitLvUpAction(param);
			}
		}

		//-------------------------------------------副本英雄强化技能-------------------------------------
		
		/// <summary>
		/// 副本英雄强化技能
		/// </summary>
		public void PushInstanceHeroEnhanceAction()
		{
			// -1 means no hero skill can be upgraded. The guide is then replaced by an on-screen
			// message.
			int index = HeroControl.GetInstance().GetFirstHeroSkillCanBeUpgraded();

			if( -1 == index)
			{
				// Shows hint text entry 7009 with a 2f duration argument and queues nothing, as
				// the confraternity check does with entry 603.
				string msg = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(7009).content.GetValue();
				GameManager._GMgr.ShowScreenErrorMessage(msg, 2f);
				return;
			}

			// Four steps, all entered with null params, starting from the instance hero button.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroEnhance.SelectInstanceHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroEnhance.HomelandWhichHeroSkill>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroEnhance.SelectHeroTalentPoints2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroEnhance.UpgradeHeroSkill>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(null);
			
		}

		//-------------------------------------------副本英雄升级-------------------------------------

		public void PushInstanceHeroUpgradeAction()
		{
			// Two steps, with the head entered with null.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroUpgrade.SelectMaxPassedInstanceLevel>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroUpgrade.SelectMaxPassedInstance>.getInstance() as FenreBex.GuideAction);

			actionQueue.Peek().EnterAction(null);
		}

		//-------------------------------------------副本英雄加天赋-------------------------------------

		public void PushInstanceHeroGiftAction()
		{
			// -1 means no hero can take a talent point. Instead of stopping, the method switches
			// to the hero-advance guide.
			int index = HeroControl.GetInstance().GetFirstHeroCanUpdateTalentGift();

			if( -1 == index)
			{
				// Passes the boxed int 0 as param, so the first hero-evolution step receives an
				// int rather than a QuestObjectParam.
				PushEvolotionHero(0);
				return;
			}

			// Four steps, mirroring PushAddGiftPtAction with the instance-specific step types.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceAddGiftPoint.SelectInstanceHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceAddGiftPoint.HomelandWhichHeroTalentGift>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceAddGiftPoint.SelectHeroTalentPoints2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceAddGiftPoint.SelectHeroTalentPoints3>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(null);
		}

		//---------------------------------------------进阶英雄----------------------------------

		public void PushInstanceHeroEvolveAction()
		{
			// Three steps, mirroring PushEvolotionHero with the instance-specific step types.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroEvolve.SelectInstanceHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroEvolve.HomelandWhichHeroAdvance>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroEvolve.HeroAdvance>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(null);
		}

		//---------------------------------------------重置属性技能----------------------------------
		
		public void PushInstanceHeroLeaderShipAction()
		{
			// Six steps: the instance hero button, the leadership selection, then four numbered
			// reset steps.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroLeaderShip.SelectInstanceHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroLeaderShip.HomelandWhichHeroLeaderShip>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroLeaderShip.SelectResetPassiveSkill2>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroLeaderShip.SelectResetPassiveSkill3>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroLeaderShip.SelectResetPassiveSkill4>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroLeaderShip.SelectResetPassiveSkill5>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(null);
		}
		
		//---------------------------------------------副本制造出战装备----------------------------------
		public void PushInstanceHeroEquipmentAction()
		{
			// Builds a QOT_PRODUCEEQUIP param with equipment type 1021 and times 1, and hands it
			// to the first step.
			QuestObjectParam param = new QuestObjectParam();
			param.type.SetValue((int)QuestObjectType.QOT_PRODUCEEQUIP);
			param.body = new QuestObjectParam.BODY();
			param.body.produceEquip = new QuestObjectParam.BODY.ProduceEquip();
			param.body.produceEquip.equipType.SetValue(1021);
			param.body.produceEquip.times.SetValue(1);
			
			// Three steps that stop at MadeEquipmentButton, not the five of
			// PushProduceEquipAction.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroEquipment.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroEquipment.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroEquipment.MadeEquipmentButton>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(param);

		}
		
		//---------------------------------------------副本强化装备----------------------------------
		public void PushInstanceExhanceEquip()
		{
			QuestObjectParam param = new QuestObjectParam();
			param.type.SetValue((int)QuestObjectType.QOT_PRODUCEEQUIP);
			param.body = new QuestObjectParam.BODY();
			param.body.produceEquip = new QuestObjectParam.BODY.ProduceEquip();
			param.body.produceEquip.equipType.SetValue(1021);
			param.body.produceEquip.times.SetValue(1);

			// Three steps ending at EnhanceEquipmentButton. The head step is entered with null.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceEnhanceEquip.SelectHomelandBuildingButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceEnhanceEquip.SelectHomelandWhichBuilding>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceEnhanceEquip.EnhanceEquipmentButton>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(null);
			
		}

		//---------------------------------------英雄升星------------------------------------------
		public void PushInstanceHeroStarLvUp()
		{
			// Two steps: the instance hero button, then the star level-up button.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroStarLvUp.SelectInstanceHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceHeroStarLvUp.HeroStarLvUpBtn>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(null);
		}

		//---------------------------------------- 副本会动态开启专属装备技能--------------------
		public void PushInstanceExclusiveSkill()
		{
			UserInfoManager	userInfoMnger = GameManager.UserInfoMgr;

			//如果铁匠铺小于2不能开启
			int smithyLevel = GameManager.UserInfoMgr.GetBuildingLevel((int)BuildingDetailType_Enum.BuildingDType_Smithy);
			// A smithy below level 2 switches to the homeland scene and sets the smithy-upgrade
			// and failed-instance flags on user info. Nothing is queued here; any guide must start
			// from those flags after the scene change.
			if(smithyLevel < 2)
			{
				GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand,  LoadingUITypeEnum.Normal, false);
				userInfoMnger.SetGuideUpgradeSmithy(true);
				userInfoMnger.SetIsInFaildPassInstance(true);
				return;
			}

			//如果没有可进阶的英雄,不能引导
			bool flag = HeroControl.GetInstance().HaveHeroCanAdvance();
			if(false == flag)
			{
				GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand,  LoadingUITypeEnum.Normal, false);
				userInfoMnger.SetGuideUpgradeExclusiveEquip(true);
				userInfoMnger.SetIsInFaildPassInstance(true);
				return ;
			}


			// Four steps, entered with null once both checks pass.
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceExclusiveSkill.SelectInstanceHeroButton>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceExclusiveSkill.HomelandWhichHeroExclusiveEquipSkill>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceExclusiveSkill.ExclusiveEquipSkillPage>.getInstance() as FenreBex.GuideAction);
			this.actionQueue.Enqueue(GuideInstance<FenreBexInstanceExclusiveSkill.UpgradeExclusiveEquipSkill>.getInstance() as FenreBex.GuideAction);
			actionQueue.Peek().EnterAction(null);
		}

		//---------------------------------------- 副本会动态开启铁匠铺--------------------
		public void PushInstanceUpgradeSmithy()
		{
			// Builds a QOT_UPGRADEBUILDING param for the smithy at level 2, the same threshold
			// PushInstanceExclusiveSkill checks. It then runs the three-step building-upgrade
			// guide.
			QuestObjectParam param = new QuestObjectParam();
			param.type.SetValue((int)QuestObjectType.QOT_UPGRADEBUILDING);
			param.body = new QuestObjectParam.BODY();
			param.body.upgradeBuilding = new QuestObjectParam.BODY.UpgradeBuilding();
			param.body.upgradeBuilding.buildingType.SetValue((int)BuildingDetailType_Enum.BuildingDType_Smithy);
			param.body.upgradeBuilding.buildingLv.SetValue(2);
			PushUpGradeBuildingAction(param);

		}
	
//-------------------事件处理接口
		/// <summary>
		/// Processs the joker event.
		/// joker事件处理接口
		/// </summary>
		/// <param name="evt">Evt.</param>
		public void ProcessJokerEvent(JEvent evt)
		{
			//进入操作处理
			if((null != actionQueue) && (actionQueue.Count > 0))
			{

				// Only the head step is asked about the event. Steps behind it never see events
				// until they reach the head.
				GuideAction action = actionQueue.Peek();			

				// If CheckEvent returns false, the event is ignored and the step stays active.
				if(action.CheckEvent(evt))
				{
					// ExitAction runs before Dequeue, and its return value carries data forward.
					// Example: in the building-upgrade guide, what SelectBuildingUpgrade returns
					// here becomes SelectBuildingUpgrade2's EnterAction argument.
					object param = action.ExitAction();
					actionQueue.Dequeue();			
					// After the last step is dequeued, nothing is entered. The guide ends, and
					// later events are dropped until another Push method fills the queue.
					if(actionQueue.Count != 0)
						actionQueue.Peek().EnterAction(param);
				}
			}
		}
		
		/// <summary>
		/// Clears the all action.
		/// 清除剩余的引导操作
		/// </summary>
		public void ClearAllAction()
		{
			// When the queue is empty this returns early, so touch tips are not cleared in that
			// case.
			if(this.actionQueue.Count <= 0)
				return ;
			
			// As in ClearActionQueue, only the entered head step gets ExitAction. Its return value
			// is discarded.
			actionQueue.Peek().ExitAction();	
			actionQueue.Clear();	
			
			// Unlike ClearActionQueue, this also clears every UITouchTipsManager tip.
			UITouchTipsManager.getInstance().Clear_All_Tips();
		}

	}
}
