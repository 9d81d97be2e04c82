/*
 * Lazily builds one touch-tip UI and moves a single tip around it for the tutorial steps. Every
 * public method finds its target the same way: it fetches a window's root object through
 * HomelandUIMnger, its data component, or the first active object of a data type. It then takes a
 * button or card from that window, with the camera that renders it, and passes both to Show or
 * ShowLabel. Where only a screen position is known, it uses ShowAt instead. The tip UI is created
 * inside the Tips getter the first time a tip is shown, and Clear_All_Tips never creates it.
 */
using UnityEngine;

/// <summary>
/// Shows the tutorial's touch tips: a hand (or a labelled tip) on the button or card a step wants
/// the player to touch, on the touch tips UI (UI_TouchTips_Data, made on first use). A tip follows
/// its target as the target's camera sees it, or stands at a screen point; Clear_All_Tips takes
/// every tip away. A forced guide also opens the camera mask on the target.
/// </summary>
public class UITouchTipsManager
{
	// Radius of the camera mask a forced guide opens on the target.
	private const float MaskRadius = 0.1f;

	/// <summary>
	/// The only instance; the constructor is private, so getInstance is the one way to obtain it.
	/// </summary>
	private static UITouchTipsManager smThis;

	/// <summary>
	/// Stays null until Tips is first read. Clear_All_Tips reads this field rather than the
	/// property, so that clearing before any tip has been shown creates nothing.
	/// </summary>
	private UI_TouchTips_Data mTips;

	private UITouchTipsManager()
	{
	}

	public static UITouchTipsManager getInstance()
	{
		// Created on the first call; every later call returns the same object and the same mTips.
		if (smThis == null)
		{
			smThis = new UITouchTipsManager();
		}
		return smThis;
	}

	private UI_TouchTips_Data Tips
	{
		get
		{
			// If Create_TouchTips returns an object without UI_TouchTips_Data, GetComponent yields
			// null, mTips stays null, and the next read calls Create_TouchTips again.
			if (mTips == null)
			{
				mTips = UI_Manager.getInstance().Create_TouchTips().GetComponent<UI_TouchTips_Data>();
			}
			return mTips;
		}
	}

	#region common
	public void Clear_All_Tips()
	{
		// Nothing to clear when the UI was never made. Otherwise the tips are removed first and
		// then the whole tip UI is hidden; the next Show calls Display again.
		if (mTips != null)
		{
			mTips.ClearAllTips();
			mTips.Disappear();
		}
	}

	/// <summary>
	/// A tip on target as cam sees it, drawn over the window of uiType.
	/// </summary>
	public void ShowTouchTips_Common(UI_Manager.UI_ObjectType uiType, GameObject target, Camera cam, UI_Type_TouchTip tipType = UI_Type_TouchTip.Hand)
	{
		// Goes through Show with force false, so this route never opens the camera mask.
		Show(target, cam, tipType, false);
	}

	private void Show(GameObject target, Camera cam, UI_Type_TouchTip tipType, bool force)
	{
		// Returns before Tips is read. A missing target or camera therefore neither creates the
		// tip UI nor disturbs a tip already showing.
		if (target == null || cam == null)
		{
			return;
		}
		UI_TouchTips_Data tips = Tips;
		tips.Display();
		// Puts the tip camera one depth step above the camera that renders the target, so in Unity
		// it draws on top of that window. The cast truncates toward zero: a depth of 2.6 gives 3,
		// and a depth of -1.5 gives -1 + 1 = 0.
		tips.SetCameraDepth((int)cam.depth + 1);
		// The tip is created before it is bound to the target and before following is switched on,
		// so the follow settings apply to the new tip.
		tips.CreateFollowTouchTips(tipType);
		tips.SetFollowTarget(cam, target);
		tips.SetFollowTarget_isEnabled(true);
		// Only six callers pass force true: the homeland building button, the nickname, the name
		// input box, the building branch-upgrade button, the main-upgrade list, and the building
		// close button. The mask opens at the target's world position with radius MaskRadius.
		if (force)
		{
			TutorialUtils.ShowCurrentCameraMask(cam, target.transform.position, MaskRadius);
		}
	}

	/// <summary>
	/// Shorthand used by most steps: a hand tip with no mask.
	/// </summary>
	private void Show(GameObject target, Camera cam)
	{
		Show(target, cam, UI_Type_TouchTip.Hand, false);
	}

	private void ShowLabel(GameObject target, Camera cam, string label)
	{
		// This guard is needed even though Show has the same one. Without it, SetTipLabel below
		// would still read Tips, creating the UI and labelling whatever tip it held.
		if (target == null || cam == null)
		{
			return;
		}
		Show(target, cam, UI_Type_TouchTip.LabelTipTR, false);
		// The label is set after Show, because Show is what creates the LabelTipTR tip that
		// carries the text.
		Tips.SetTipLabel(label);
	}

	/// <summary>
	/// A tip standing at a point of the screen (pixels).
	/// </summary>
	private void ShowAt(Vector3 screenPos, UI_Type_TouchTip tipType)
	{
		// Unlike Show, there is no null guard and no camera depth is set, so callers check their
		// data themselves.
		UI_TouchTips_Data tips = Tips;
		tips.Display();
		tips.CreateFollowTouchTips(tipType);
		// Following is switched off before the position is set, so the tip stays at the given
		// pixel point instead of tracking a target.
		tips.SetFollowTarget_isEnabled(false);
		tips.SetTouchTipsPosition_ScreenPoint(screenPos);
	}

	private static GameObject Root(UI_Manager.UI_ObjectType type)
	{
		return HomelandUIMnger.GetGameObject(type);
	}

	private static Camera CamOf(UI_Base_Data data)
	{
		// A null data gives a null camera, which Show then ignores. Otherwise it returns the first
		// active Camera found on the data object or its children.
		return data == null ? null : data.GetComponentInChildren<Camera>();
	}
	#endregion

	#region homeland
	public void ShowTouchTips_HomeLandHeroButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		Show(UI_HomeLand_Manager.GetHeroButton_Obj(root), UI_HomeLand_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_HomeLandBuilingButton(bool force)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		Show(UI_HomeLand_Manager.GetBuildButton_Obj(root), UI_HomeLand_Manager.GetMainCam(root), UI_Type_TouchTip.Hand, force);
	}

	public void ShowTouchTips_HomeLandWorkerButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		Show(UI_HomeLand_Manager.GetWorker_Obj(root), UI_HomeLand_Manager.GetMainCam(root));
	}

	/// <summary>
	/// The homeland's building in this place of the building list.
	/// </summary>
	public void ShowTouchTipsHomelandWhichBuilding(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		Show(UI_HomeLand_Manager.GetBuildingList_Obj(root, index), UI_HomeLand_Manager.GetBuildingListCamera(root));
	}

	public void ShowTouchTips_AttackButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		// The root is checked here because ShowAt has no guard of its own. The tip stands at the
		// button's screen position rather than following it.
		if (root != null)
		{
			ShowAt(UI_HomeLand_Manager.GetAttackButton_Position(root), UI_Type_TouchTip.Hand);
		}
	}

	public void ShowTouchTips_ChallengeButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		// This tip follows the attack button object through the main camera, unlike
		// ShowTouchTips_AttackButton, which places it at a fixed screen point.
		Show(UI_HomeLand_Manager.GetAttackButton(root), UI_HomeLand_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_ChooseChatButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		Show(UI_HomeLand_Manager.GetOpenChatButton_Obj(root), UI_HomeLand_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_ChooseCheckInButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		Show(UI_HomeLand_Manager.GetCheckInButton_Obj(root), UI_HomeLand_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_ChooseCheckInReward()
	{
		// The root comes from the check-in window, but the button and camera are read through
		// UI_HomeLand_Manager.
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_CheckIn);
		Show(UI_HomeLand_Manager.GetCheckInClaimButton_Obj(root), UI_HomeLand_Manager.GetCheckInCam(root));
	}

	public void ShowTouchTips_ChooseFacebookButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		Show(UI_HomeLand_Manager.GetFaceBookShare_Obj(root), UI_HomeLand_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_ChooseNickName(bool force)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		Show(UI_HomeLand_Manager.GetNickName_Obj(root), UI_HomeLand_Manager.GetMainCam(root), UI_Type_TouchTip.Hand, force);
	}

	public void ShowTouchTips_ChooseInputBox(bool force)
	{
		// The explicit cast throws InvalidCastException if the returned data is not of this type,
		// and passes null through to the check below.
		UI_InputPlayerName_Data data = (UI_InputPlayerName_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_InputPlayerName);
		if (data != null)
		{
			Show(data.GetInputBox_Obj(), data.GetInputNameCam(), UI_Type_TouchTip.Hand, force);
		}
	}
	#endregion

	#region building
	public void ShowTouchTips_CastleUpgradeButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Building);
		Show(UI_Building_Manager.GetCastleUpgradeButton_Obj(root), UI_Building_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_BuildingUI_ButtonBranchUpgarde(bool force)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Building);
		Show(UI_Building_Manager.GetButton_BranchUpgarde_Obj(root), UI_Building_Manager.GetMainCam(root), UI_Type_TouchTip.Hand, force);
	}

	public void ShowTouchTips_BuildingUI_MainUpgradeList(int index, bool force)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Building);
		// The target is the index-th row of the main-upgrade list, seen through the list's own
		// camera rather than the main one.
		Show(UI_Building_Manager.GetMainUpgardeList_Obj(root, index), UI_Building_Manager.GetListCam(root), UI_Type_TouchTip.Hand, force);
	}

	public void ShowTouchTips_BuildingUI_BranchUpgradeList(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Building);
		Show(UI_Building_Manager.GetBranchUpgardeList_Obj(root, index), UI_Building_Manager.GetBranchListCam(root));
	}

	public void ShowTouchTips_BuildingUI_ButtonClose(bool force)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Building);
		Show(UI_Building_Manager.Get_Button_Close(root), UI_Building_Manager.GetMainCam(root), UI_Type_TouchTip.Hand, force);
	}

	public void ShowTouchTips_BarrackUI_SoilderList(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Build_Barracks);
		Show(UI_Build_Barracks_Manager.GetUnitList_Obj(root, index), UI_Build_Barracks_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_UpgradeUnit()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Build_Train);
		Show(UI_Build_Train_Manager.GetUpgradeUnit_Obj(root), UI_Build_Train_Manager.GetTrainBuildingCam(root));
	}

	public void ShowTouchTips_UpgradeUnitSkill()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Build_Train);
		Show(UI_Build_Train_Manager.GetUpgradeUnitSkill_Obj(root), UI_Build_Train_Manager.GetTrainBuildingCam(root));
	}

	public void ShowTouchTips_WorkerUI_WorkerButton(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_WorkerInfo);
		// The camera is also fetched per index, so each worker row is followed through the camera
		// returned for that row.
		Show(UI_WorkerInfo_Manager.GetButton_WorkButton_Obj(root, index), UI_WorkerInfo_Manager.GetInfoCam(root, index));
	}

	public void ShowTouchTips_ChooseStoreEquipButton()
	{
		UI_Build_Store_Data data = (UI_Build_Store_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_Store);
		if (data != null)
		{
			// The store data exposes no camera getter here, so CamOf uses the first camera under
			// it.
			Show(data.GetEquipButton_Obj(), CamOf(data));
		}
	}

	public void ShowTouchTips_ChooseStoreEquip(int index)
	{
		UI_Build_Store_Data data = (UI_Build_Store_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_Store);
		if (data != null)
		{
			Show(data.GetEquip_Obj(index), CamOf(data));
		}
	}

	public void ShowTouchTips_ChooseEquipSell()
	{
		UI_Build_Store_Data data = (UI_Build_Store_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_Store);
		if (data != null)
		{
			Show(data.GetEquipSell_Obj(), CamOf(data));
		}
	}
	#endregion

	#region smithy
	public void ShowTouchTips_Smithy_ButtonImproved()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Smithy);
		Show(UI_Smithy_Manager.GetButton_Improved_Obj(root), UI_Smithy_Manager.Get_MainCam(root));
	}

	public void ShowTouchTips_Smithy_ButtonForge()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Smithy);
		Show(UI_Smithy_Manager.GetButton_Forge_Obj(root), UI_Smithy_Manager.Get_MainCam(root));
	}

	public void ShowTouchTips_SmithyCreateButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Smithy);
		Show(UI_Smithy_Manager.GetButtonCreate_Obj(root), UI_Smithy_Manager.Get_MainCam(root));
	}

	/// <summary>
	/// The card of the equipment just made, on the smithy's produce page.
	/// </summary>
	public void ShowTouchTips_EquipInfoCard()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Smithy);
		Show(UI_Smithy_Manager.GetProducePageBack_Obj(root), UI_Smithy_Manager.Get_MainCam(root));
	}

	public void ShowTouchTips_SmithyProduceCloseButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Smithy);
		Show(UI_Smithy_Manager.GetProducePageCloseBtn_Obj(root), UI_Smithy_Manager.Get_MainCam(root));
	}
	#endregion

	#region hero
	public void ShowTouchTips_HeroCard(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		Show(UI_Hero_Manager.GetHeroCard_Obj(root, index), UI_Hero_Manager.GetHeroCard_Cam(root));
	}

	public void ShowTouchTips_HeroList(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		Show(UI_Hero_Manager.GetHeroHead_Obj(root, index), UI_Hero_Manager.GetMainCamera(root));
	}

	public void ShowTouchTips_HeroUI_SkillButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		Show(UI_Hero_Manager.GetHeroSkillButton_Obj(root), UI_Hero_Manager.GetHeroInfoCam(root));
	}

	public void ShowTouchTips_HeroUI_EquipButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		Show(UI_Hero_Manager.GetHeroEquipButton_Obj(root), UI_Hero_Manager.GetHeroInfoCam(root));
	}

	public void ShowTouchTips_HeroUI_Enhance_button()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		Show(UI_Hero_Manager.GetButton_Enhance_Obj(root), UI_Hero_Manager.GetHeroInfoCam(root));
	}

	public void ShowTouchTips_LeaderButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		Show(UI_Hero_Manager.GetHeroLeaderButton_Obj(root), UI_Hero_Manager.GetHeroInfoCam(root));
	}

	public void ShowTouchTips_HeroUI_EquipList(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		Show(UI_Hero_Manager.GetEquipList_Obj(root, index), UI_Hero_Manager.GetEquipListCam(root));
	}

	public void ShowTouchTips_HeroSkillLvUpButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		Show(UI_Hero_Manager.GetSkillLvUpButton_Obj(root), UI_Hero_Manager.GetMainCamera(root));
	}

	public void ShowTouchTips_UpgradeHeroGiftBtn(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		Show(UI_Hero_Manager.Get_treegift_Obj(root, index), UI_Hero_Manager.GetMainCamera(root));
	}

	public void ShowTouchTips_LeaderPage_ResetButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		Show(UI_Hero_Manager.GetResetButton_Obj(root), UI_Hero_Manager.GetLeaderCam(root));
	}

	public void ShowTouchTips_EnhanceHeroButtonLable(string label)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		// Labelled tips put the given text on a LabelTipTR tip instead of showing the plain hand.
		ShowLabel(UI_Hero_Manager.GetButton_Enhance_Obj(root), UI_Hero_Manager.GetHeroInfoCam(root), label);
	}

	public void ShowTouchTips_HeroGiftButtonLable(int index, string label)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		ShowLabel(UI_Hero_Manager.Get_treegift_Obj(root, index), UI_Hero_Manager.GetMainCamera(root), label);
	}

	public void ShowTouchTips_HeroLeaderSkillResetLable(string label)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		ShowLabel(UI_Hero_Manager.GetResetButton_Obj(root), UI_Hero_Manager.GetLeaderCam(root), label);
	}

	public void ShowTouchTips_HeroEquipLable(int index, string label)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		ShowLabel(UI_Hero_Manager.GetEquipBackGroundList_Obj(root, index), UI_Hero_Manager.GetEquipBackGroundList_Cam(root), label);
	}

	public void ShowTouchTips_HeroEvolutionButton_Obj(int index, string label)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Hero);
		ShowLabel(UI_Hero_Manager.GetEvolutionButton_Obj(root, index), UI_Hero_Manager.GetMainCamera(root), label);
	}
	#endregion

	#region alliance, challenge, arena, defence
	public void ShowTouchTips_DonateButton()
	{
		UI_Alliance_Main_Data data = (UI_Alliance_Main_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Alliance_Main);
		if (data != null)
		{
			Show(data.Get_Button_Donate_Object(), data.Cam);
		}
	}

	public void ShowTouchTips_ApplyAllyArmyButton()
	{
		UI_Alliance_Donate_Data data = (UI_Alliance_Donate_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Alliance_Donate);
		if (data != null)
		{
			Show(data.Get_Button_Request_Object(), data.GetCamera());
		}
	}

	public void ShowTouchTips_StoryButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Challenge);
		Show(UI_Challenge_Manager.Get_Button_Story(root), UI_Challenge_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_ArenaButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Challenge);
		Show(UI_Challenge_Manager.Get_Arena_Button(root), UI_Challenge_Manager.GetMainCam(root));
	}

	/// <summary>
	/// The way into the player battles (arena) on the challenge screen.
	/// </summary>
	public void ShowTouchTips_WorldMap_Battle()
	{
		// Both steps point at the same arena button of the challenge screen.
		ShowTouchTips_ArenaButton();
	}

	public void ShowTouchTips_ArenaMatch_Btn_Atk(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_ArenaMatch);
		Show(UI_ArenaMatch_Manager.GetMatchedHeroCard_Btn_Atk_Obj(root, index), UI_ArenaMatch_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_ArenaMatch_Btn_Defence()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_ArenaMatch);
		Show(UI_ArenaMatch_Manager.GetButtonDefence_Obj(root), UI_ArenaMatch_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_ArenaMatch_Btn_Store()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_ArenaMatch);
		Show(UI_ArenaMatch_Manager.GetButtonStore_Obj(root), UI_ArenaMatch_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_FightButton()
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Config);
		Show(UI_Config_Manager.Get_ButtonFight_Object(root), UI_Config_Manager.Get_MainCam(root));
	}

	public void ShowTouchTips_Defence_OutsideButton()
	{
		UI_Defense_Data data = (UI_Defense_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Defense);
		if (data != null)
		{
			Show(data.GetButton_Defence_OutsideButton_Obj(), data.GetCam());
		}
	}

	public void ShowTouchTips_Defence_RandomButton()
	{
		UI_Defense_Data data = (UI_Defense_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Defense);
		if (data != null)
		{
			Show(data.GetButtonRandom_Position(), data.GetCam());
		}
	}

	public void ShowTouchTips_Defence_SaveButton()
	{
		UI_Defense_Data data = (UI_Defense_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Defense);
		if (data != null)
		{
			Show(data.GetButtonSave_Obj(), data.GetCam());
		}
	}
	#endregion

	#region world map
	/// <summary>
	/// A tip on the world map at a screen point (the instance the step points at).
	/// </summary>
	public void ShowTouchTips_WorldMap_Main(Vector3 screenPos)
	{
		// The tip stays at the given screen point and does not follow anything on the map.
		ShowAt(screenPos, UI_Type_TouchTip.Hand);
	}

	public void ShowTouchTips_WorldMap_Button_Back()
	{
		// FindObjectOfType returns null when no active UI_WorldMap_Data exists, and the step then
		// shows nothing.
		UI_WorldMap_Data data = Object.FindObjectOfType<UI_WorldMap_Data>();
		if (data != null)
		{
			Show(data.GetButton_Back_Obj(), data.GetButton_Back_Cam());
		}
	}

	public void ShowTouchTips_InstanceHeroButton()
	{
		UI_WorldMap_Data data = Object.FindObjectOfType<UI_WorldMap_Data>();
		if (data != null)
		{
			Show(data.GetInstanceHeroButton_Obj(), data.Cam);
		}
	}

	public void ShowTouchTips_InstanceCard(int index, bool isNormal)
	{
		UI_WorldMap_Info_Data data = Object.FindObjectOfType<UI_WorldMap_Info_Data>();
		if (data != null)
		{
			Show(data.Get_Instance_Card_Obj(index, isNormal), data.Get_Instance_Cam());
		}
	}

	public void ShowTouchTips_NormalInstanceCard(int index)
	{
		// Always uses the normal card list, passing isNormal as true.
		ShowTouchTips_InstanceCard(index, true);
	}

	public void ShowTouchTips_NormalInstanceCardEnter(int index)
	{
		UI_WorldMap_Info_Data data = Object.FindObjectOfType<UI_WorldMap_Info_Data>();
		if (data != null)
		{
			GameObject card = data.Get_Instance_Card_Obj(index, true);
			if (card != null)
			{
				// The tip goes on the card's Enter_Button rather than on the card itself, seen
				// through the same instance camera.
				Show(card.GetComponent<UI_WorldMap_Info_CardSub>().Enter_Button.gameObject, data.Get_Instance_Cam());
			}
		}
	}
	#endregion

	#region battle
	// The battle's hero icons are on its combat bar (where FstChapter and Guide_Mgr open the mask).
	public void ShowTouchTips_Battle_hero(int index)
	{
		// The icon's screen position is read from the combat bar of the current GameAttack
		// controller. The tip then stands there without following it.
		ShowAt(UI_Attack_Manager.getInstance().GetNewUIHeroIcon(GameAttack.gCtl.GameObject_Combat, index), UI_Type_TouchTip.Hand);
	}

	public void ShowTouchTips_Battle_heroWithLabel(int index, string label)
	{
		ShowAt(UI_Attack_Manager.getInstance().GetNewUIHeroIcon(GameAttack.gCtl.GameObject_Combat, index), UI_Type_TouchTip.LabelTipTR);
		// Set after ShowAt so that the text lands on the LabelTipTR tip it has just created.
		Tips.SetTipLabel(label);
	}

	public void ShowTouchTips_Battle_Unit(int index)
	{
		UI_Attack_Data data = Object.FindObjectOfType<UI_Attack_Data>();
		if (data != null)
		{
			// The tip stands at the index-th slot of the battle screen's soldier list, given as a
			// screen position.
			ShowAt(data.GetSoliderList_Position(index), UI_Type_TouchTip.Hand);
		}
	}

	public void ShowTouchTips_OnCombatHero(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);
		// Lineup steps follow the index-th hero or soldier slot of the choose-lineup window
		// through its main camera.
		Show(UI_ChooseLineup_Manager.GetCombatHero_Obj(root, index), UI_ChooseLineup_Manager.GetMainCam(root));
	}

	public void ShowTouchTips_OnCombatSoldier(int index)
	{
		GameObject root = Root(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);
		Show(UI_ChooseLineup_Manager.GetCombatSoldier_Obj(root, index), UI_ChooseLineup_Manager.GetMainCam(root));
	}
	#endregion
}
