/*
 * Drives the pre-battle army template screen: the player picks up to a building-limited number of
 * heroes into slots, and the pick is then saved and used to start a PvE, PvP, duel or alliance
 * ruin battle. A single component instance is created by Init and reached through Instance. Each
 * Open or Show call sets mMode and an optional callback, then fills the screen. Filling runs in
 * order: slot limits, empty slots, the hero list with its unit-index-to-row map, and restoring the
 * last saved template. The fight button saves the selection and sends it to the server. Update
 * polls two static flags and starts the battle once both are set.
 */
using inch.dramevo;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ObraDor;

public class ArmyTemplateGUICtrl : MonoBehaviour
{
	/// <summary>
	/// Total number of slots drawn on screen; slots from mFightMaxHeroNum up to this count are
	/// shown locked.
	/// </summary>
	private const int MAXHERONUM = 4;	

	/// <summary>
	/// The single component instance, set by Init and read by Instance and attachObj.
	/// </summary>
	private static ArmyTemplateGUICtrl smThis;	
	/// <summary>
	/// Read when the type is first used and refreshed in TryShowArmyTemplateDlg.
	/// </summary>
	public static UserInfoManager uim = GameManager.UserInfoMgr;
	private static GameObject configGameObject;

	private int mFightMaxHeroNum;	
	private int mFightMaxPopulation;
	private int nowSelectHeroSlotIndex;
	private int mOperateHeroIndex;

	private struct ArmyTemplateHeroParam
	{
		public int slotID;
		public HeroAllInfo allInfo;
	};
	/// <summary>
	/// Current selection keyed by slot index 0..mFightMaxHeroNum-1; an entry with unitIndex 0 marks
	/// an empty slot. It is static, so every instance shares it.
	/// </summary>
	private static Dictionary<int,ArmyInfo> templateHeroDic = new Dictionary<int,ArmyInfo>();

	/// <summary>
	/// Maps a hero's unit index to its row in the hero list, so selection changes can restyle that
	/// row. It is rebuilt by SetupHeroList.
	/// </summary>
	private Dictionary<int, int> mHeroIdEverySlot = new Dictionary<int, int>();
	/// <summary>
	/// One information box, created lazily and shared by every yes/no prompt here; each prompt
	/// reconfigures its text and buttons before showing it.
	/// </summary>
	private static GameObject heroSpendInfoBox = null;
	/// <summary>
	/// Instance id of the colonizing hero whose withdraw prompt is open, or -1 when none is open.
	/// </summary>
	private int mHeroIIdToConfirm = -1;
	/// <summary>
	/// Instance id whose colony revoke was sent and is waiting for OnRevokeColonizeAck, or -1.
	/// </summary>
	private int mHeroIIdPending = -1;
	public static int BarrackInstanceId = -1;

	public static bool ShowCombatArmyTemplateUI_IsShowing = false;
	private uint RevengeRoleID;
	public delegate void ArmyTemplateOperationDelegate(bool flag);
	private ArmyTemplateOperationDelegate mOnArmyTemplateOperation = null;
	private enum Mode
	{
		PvE = 0,
		PvP = 1,
		Duel = 2,
		Ruin = 3,
	}
	private Mode mMode;
	/// <summary>
	/// Number of filled slots; the fight button refuses to start when it is 0.
	/// </summary>
	private int mCountSelection;
	/// <summary>
	/// Update starts the battle only when this and isSendUseCAT are both true, and then clears
	/// both.
	/// </summary>
	public static bool isTry2Battle = false;
	public static bool isSendUseCAT = false;
	/// <summary>
	/// Finds the object named "ArmyTemplateGUICtrl" or creates it under gameCtl, and makes sure it
	/// carries this component. Repeated calls return the same instance.
	/// </summary>
	public static ArmyTemplateGUICtrl Init(GameObject gameCtl)
	{ 
		GameObject obj = GameObject.Find("ArmyTemplateGUICtrl");

		if (obj == null) 
		{ 
			obj = new GameObject(); 
			obj.name = "ArmyTemplateGUICtrl"; 
			obj.transform.parent = gameCtl.transform;
		}

		smThis = obj.GetComponent<ArmyTemplateGUICtrl>(); 

		if (smThis == null) 
		{ 
			smThis = obj.AddComponent<ArmyTemplateGUICtrl>();
		}
		return smThis;
	}

	public static ArmyTemplateGUICtrl Instance {
		get {
			return smThis;
		}
	}

	/// <summary>
	/// Loads the config UI object on first access and caches it in the static field. Many methods
	/// here read the field directly, so they rely on this getter having run first.
	/// </summary>
	public static GameObject ConfigGameObject {
		get {
			if (configGameObject == null) {
				configGameObject = HomelandUIMnger.GetGameObject( UI_Manager.UI_ObjectType.ResObject_Config  );
			}
			return configGameObject;
		}
	}

    private void Update()
    {
        // isSendUseCAT is set by TrySendUseCombatArmyTemplate. Clearing both flags before
        // Try2Battle makes the battle start only once per send.
        if (isTry2Battle && isSendUseCAT)
        {
			MyDebug.FmLogW("~~~~~~~~~~check time:{0}", Time.realtimeSinceStartup);
            isTry2Battle = false;
            isSendUseCAT = false;
            Try2Battle();
            GameManager._GMgr.ClsMsgConnectDlg();
        }
    }

	private void OnDestroy()
	{
		ShowCombatArmyTemplateUI_IsShowing = false;
	}

	public void SendLoadArmyTemplateMsg()
	{
		P_CZ_LoadCombatArmyTemplate_Req msg = new P_CZ_LoadCombatArmyTemplate_Req();
		GameManager.NetMgr.SendNetMessage(msg);
	}
    
	/// <summary>
	/// Sets the show flag on the controller for the current game state; any other state sets no
	/// flag. Then it opens the screen in PvE or PvP mode.
	/// </summary>
	public void TryShowArmyTemplateDlg()
	{
		uim = GameManager.UserInfoMgr;
		var state = GameManager.GameState;
		if (state == GameStateEnum.GameState_GameMain)
		{
			GameMain.gCtl.isShowCombatArmyTemplateUI = true;
		}
		else if (state == GameStateEnum.GameState_GameHomeLand)
		{
			GameHomeland.gCtl.isShowCombatArmyTemplateUI = true;
		}
		else if (state == GameStateEnum.GameState_GameWorldmap)
		{
			GameWorldmap.gCtl.isShowCombatArmyTemplateUI = true;
	}
		ShowCombatArmyTemplateUI();
}

	/// <summary>
	/// For each colonizing hero, writes the time left on its row as max(0, end - now). For example,
	/// end 1300 and now 1000 shows 300, while end 1000 and now 1300 shows 0. Rows in other states
	/// are left unchanged.
	/// </summary>
	private void CardListStaminaInfo()
	{
		UserInfoManager uim = GameManager.UserInfoMgr;
		Int32 time = GameManager.TimeMgr.GetNowTimeBaseOnServer();
		var heroCount = uim.getHeroCount();
		for (var i = 0; i != heroCount; ++i)
		{
			HeroAllInfo allinfo;
			uim.getHeroAllInfoByPos(i, out allinfo);
			ArmyTemplateHeroParam tmp;
			tmp.allInfo = allinfo;
			tmp.slotID = i;
			HeroState script = (HeroState)allinfo.serverHeroInfo.heroState.GetValue();
			switch (script)
			{
				case HeroState.HS_COLONIZE:
					int delta = Mathf.Max(0, uim.GetColonizationEndTime(allinfo.serverHeroInfo.heroInstanceId.GetValue()) - time);
					UI_Config_Manager.SetHeroList_Time(ConfigGameObject, i, BuildingInfoSpot.GetTimeStringForUiInfo(delta));
					break;
				case HeroState.HS_IDEL:
					break;

				default:
					break;
			}
		}
	}

	/// <summary>
	/// Bound to an idle hero's row button with its unit index. A hero already in a slot is removed
	/// instead, so the button toggles.
	/// </summary>
	private void TrySendHeroToTemplate(int unitIndex)
	{
		int heroIndexInSelection = TryGetHeroIndexInSelection(unitIndex);
		
		if (heroIndexInSelection >= 0)
		{
			RemoveSelectionAtIndex(heroIndexInSelection);
			return;
		}

		HeroAllInfo heroAllInfo = null;
		// Only PvE checks whether the hero can fight in the current game state; a resting hero
		// gets a message and is not added.
		if (mMode == Mode.PvE)
	{
			if (GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex((UInt16)unitIndex, out heroAllInfo, false) && !heroAllInfo.BeAbleToFight(GameManager.GameState))
		{
			GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_HeroIsRest, GameStateEnum.GameState_None);
			return;
		}
		}

		// When no slot has unitIndex 0, the full message and animation are shown and nothing
		// changes.
		heroIndexInSelection = TryGetFirstAvailableIndexInSelection();
		if (heroIndexInSelection < 0)
		{
			GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_AttackTemplatePopFull, GameStateEnum.GameState_None);
			UI_Config_Manager.Play_FullBattleList_Anime(configGameObject);
			return;
		}

		// Reuses the info already looked up for PvE, and looks it up here for the other modes.
		if (heroAllInfo != null || GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex((UInt16)unitIndex, out heroAllInfo, false))
		{
			AddHeroToSelectionAtIndex(heroAllInfo, heroIndexInSelection);
		}
	}

	private void GoIntoMall()
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond);
	}

	private void TryShowHeroStateMsg(int typeEnum)
	{
		MsgDlgType_Enum msgE = (MsgDlgType_Enum)typeEnum;
		GameManager._GMgr.TryShowMessageWin(msgE, GameStateEnum.GameState_None);
	}

	/// <summary>
	/// Refills the slots from the template saved on the user. Entry i goes into slot i, so a saved
	/// hero that cannot fight now leaves its slot empty. An empty saved list returns early.
	/// </summary>
	private void ShowLastCombatArmyTemplate()
	{
		UserInfoManager uim = GameManager.UserInfoMgr;
		List<ArmyInfo> armyInfoList = uim.LastUseCombatArmyTemplate;

		int armyInfoCount = armyInfoList.Count;
		if (armyInfoCount == 0)
		{
			return;
		}

		nowSelectHeroSlotIndex = 0;

		for (int i = 0; i < armyInfoCount; i++)
		{
			ArmyInfo info = armyInfoList[i];
			ushort heroIndex = info.unitIndex.GetValue();
				HeroAllInfo heroAllInfo;
				if (uim.getHeroAllInfoByUnitIndex(heroIndex, out heroAllInfo, false)
				 && heroAllInfo.BeAbleToFight(GameManager.GameState))
				{
					AddHeroToSelectionAtIndex(heroAllInfo, i);
					nowSelectHeroSlotIndex++;
				}
		}
	}

	private void Efx_Open()
	{
		UI_Config_Manager.EfxBegin(ConfigGameObject);
	}

	/// <summary>
	/// Order matters. ResetSelection must run after the slot limits are set, and SetupHeroList must
	/// fill mHeroIdEverySlot before ShowLastCombatArmyTemplate, because AddHeroToSelectionAtIndex
	/// reads that map.
	/// </summary>
	private void UpdateCombatArmyTemplateUI()
	{
		if (GameManager.UserInfoMgr == null)
		{
			return;
		}

		UI_Config_Manager.Display(configGameObject);
		UI_Config_Manager.SetBattleIsPvP(configGameObject, mMode == Mode.PvP);

		if (GameManager.GameState == GameStateEnum.GameState_GameWorldmap)
		{
			int staminaCost = GameWorldmap.gCtl.GetStaminaCost();
			UI_Config_Manager.SetBattle_Cost(configGameObject, staminaCost);
		}

		ResetSelection();
		SetSlotInit();
		SetupHeroList();
		CardListStaminaInfo();
		ShowLastCombatArmyTemplate();
		Efx_Open();
		// In the dungeon tutorial the first hero is selected automatically and the fight button is
		// highlighted.
		if (GameAttack.isDungeonTutorial)
		{
			SelectFstHeroToTemplate();
			StartCoroutine(ShowFightButtonCamMask());
		}
	}
	/// <summary>
	/// Waits for WaitForEndOfFrame, which resumes after the frame has rendered. Then it disables
	/// the close button and masks the camera around the fight button.
	/// </summary>
	IEnumerator ShowFightButtonCamMask()
	{
		yield return new WaitForEndOfFrame();
		CameraMaskQuad cameraMask = GameWorldmap.gCtl.CameraMaskInstance;
		UI_Config_Manager.SetButton_Close_Enable(configGameObject,false);
		UITouchTipsManager.getInstance().ShowTouchTips_FightButton();
		TutorialUtils.ShowCameraMask_FightButton(cameraMask, 0.25f, cameraMask.GetAspect());
	}

	/// <summary>
	/// The world map always opens PvE and every other state opens PvP. The callback is cleared
	/// because these modes do not report back.
	/// </summary>
	public void ShowCombatArmyTemplateUI()
	{
		if (GameManager.GameState == GameStateEnum.GameState_GameWorldmap)
		{
			mMode = Mode.PvE;
		}
		else
		{
			mMode = Mode.PvP;
		}
		mOnArmyTemplateOperation = null;
		ShowCombatArmyTemplateCommon();
	}

	/// <summary>
	/// Shared by ShowCombatArmyTemplateUI, OpenForPvP and OpenForAllianceRuin. The button handlers
	/// are bound by method name strings, so renaming those methods breaks the buttons.
	/// </summary>
	private void ShowCombatArmyTemplateCommon()
	{
		ShowCombatArmyTemplateUI_IsShowing = true;
		UpdateFightMaxPopulation();
		// Reading the property fills the static configGameObject field that the following calls
		// use.
		GameObject configObject = ConfigGameObject;
		UI_Config_Manager.SetButton_CheckPop(configGameObject, gameObject , "ShowTrainningUI", 0 );
		UI_Config_Manager.SetButton_Close(configGameObject, gameObject, "CombatArmyTemplateUI_BackBtn" , 0 );
		UI_Config_Manager.SetButton_Fight(configGameObject, gameObject, "CombatArmyTemplateFightButton", 0);
	
		if (mMode == Mode.PvP)
		{
			// The PvP cost is looked up in the match consumption table by the player's castle
			// level.
			UInt32 cost = DataReaderClassEx<MatchConsumeInfoC, MatchConsumeInfoC_Reader>.getInstance().getInfo(GameManager.UserInfoMgr.CastleLv).resNum.GetValue();
			UI_Config_Manager.SetCostBtnVisible(configGameObject, true);
			UI_Config_Manager.SetCombatCost(configGameObject, (int)cost);
		}
		else
		{
			UI_Config_Manager.SetCostBtnVisible(configGameObject, false);
		}

		UpdateCombatArmyTemplateUI();
		GetAndSetNowFoodPop();
	}

	private void ShowTrainningUI()
	{
		
	}

	public static void GetAndSetNowFoodPop()
	{
		Int32 total = 0;
	}

	/// <summary>
	/// Both the unit cap and the hero slot count come from the level of building 13. This must run
	/// before ResetSelection and SetSlotInit, which loop up to mFightMaxHeroNum.
	/// </summary>
	private void UpdateFightMaxPopulation()
	{
		int airshipLevel = GameManager.UserInfoMgr.GetBuildingLevel(13);
		mFightMaxPopulation = BuildingInfoSpot.GetAirShipPutUnitMaxNum(airshipLevel);
		mFightMaxHeroNum = BuildingInfoSpot.GetAirshipAllHeroMaxNum(airshipLevel);
	}

	/// <summary>
	/// Open slots are cleared to vacant. Each locked slot i shows the first level from 1 to
	/// GetAirshipCount whose hero max is greater than i. The search start carries over from the
	/// previous slot.
	/// </summary>
	private void SetSlotInit()
	{
		for (int i = 0; i < mFightMaxHeroNum; i++)
		{
			UI_Config_Manager.SetHeroAppearanceList_Vancany(configGameObject, i);
			UI_Config_Manager.SetHeroAppearanceList_Button(configGameObject, i, null, string.Empty, 0);
		}
		
		int currentAirshipCount = BuildingInfoSpot.GetAirshipCount();
		int unlockSpotNeedTempLevel = 1;

		// Example: mFightMaxHeroNum is 2, and the hero max is 2, 3 and 4 at levels 1 to 3. Slot 2
		// shows level 2. Slot 3 starts at level 2, finds 3 not greater than 3, and shows level 3.
		// If no level qualifies, the previous value stays.
		for (int i = mFightMaxHeroNum; i < MAXHERONUM; i++)
		{
			for (int lv = unlockSpotNeedTempLevel; lv <= currentAirshipCount; lv++)
			{
				if (BuildingInfoSpot.GetAirshipAllHeroMaxNum(lv) > i)
				{
					unlockSpotNeedTempLevel = lv;
					break;
				}
			}
			UI_Config_Manager.SetHeroAppearanceList_Lock(configGameObject, i, unlockSpotNeedTempLevel);
			UI_Config_Manager.SetHeroAppearanceList_Button(configGameObject, i, null, string.Empty, 0);
		}
	}

	/// <summary>
	/// Moves the list row from the old unit index to the evolved one while keeping its position,
	/// then redraws that row and the colony times. heroIndex must already be a key in
	/// mHeroIdEverySlot, or the indexer throws.
	/// </summary>
	public void OnEvolveHeroAck(UInt16 heroIndex, UInt16 evolvedHeroIndex)
	{
		HeroAllInfo evolvedHeroInfo;
		if (uim.getHeroAllInfoByUnitIndex(evolvedHeroIndex, out evolvedHeroInfo, false))
		{
			int slotId = mHeroIdEverySlot[heroIndex];
			int evolveHeroLevel = evolvedHeroInfo.serverHeroInfo.unitLevel.GetValue();
			mHeroIdEverySlot.Remove(heroIndex);
			mHeroIdEverySlot.Add(evolvedHeroIndex, slotId);
			UI_Config_Manager.SetHeroList_Data(configGameObject, slotId, evolvedHeroIndex, evolveHeroLevel);
			UI_Config_Manager.SetHeroList_InfoButton(configGameObject, slotId, gameObject, "OpenHeroDetailInfo", evolvedHeroIndex);
			SetupHeroStatus(slotId, evolvedHeroInfo);
		}
		CardListStaminaInfo();
	}

	private void ShowArmyConfirmWnd_NoSoldier()
	{
		if (heroSpendInfoBox == null)
		{
			heroSpendInfoBox = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
		}
		String_Hits_Reader stringHitsReader = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
		UI_InformationBox_Manager.SetType(heroSpendInfoBox, UI_Type_Message.YN);
		UI_InformationBox_Manager.Set_YN_Text(heroSpendInfoBox, stringHitsReader.getInfo(547).content.GetValue());

		UI_InformationBox_Manager.Set_YN_TitleText(heroSpendInfoBox, stringHitsReader.getInfo(546).content.GetValue());
		UI_InformationBox_Manager.Set_YN_ButtonFunction(heroSpendInfoBox, gameObject, "TryShowShieldTimeConfirmWnd", "ClosePromptInfoWnd");

		UI_InformationBox_Manager.Display(heroSpendInfoBox);
	}

	private void ShowShieldTimeConfirmWnd()
	{
		if (heroSpendInfoBox == null)
		{
			heroSpendInfoBox = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
		}
		String_Hits_Reader stringHitsReader = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
		UI_InformationBox_Manager.SetType(heroSpendInfoBox, UI_Type_Message.YN);
		UI_InformationBox_Manager.Set_YN_Text(heroSpendInfoBox, stringHitsReader.getInfo(3031).content.GetValue());

		UI_InformationBox_Manager.Set_YN_TitleText(heroSpendInfoBox, stringHitsReader.getInfo(3030).content.GetValue());

		UI_InformationBox_Manager.Set_YN_ButtonFunction(heroSpendInfoBox, gameObject, "CombatArmyTemplateUI_BattleBtn", "ClosePromptInfoWnd");

		UI_InformationBox_Manager.Display(heroSpendInfoBox);
	}

	private void ShowHasSparePopulation()
	{
		if (heroSpendInfoBox == null)
		{
			heroSpendInfoBox = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
		}
		String_Hits_Reader stringHitsReader = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
		UI_InformationBox_Manager.SetType(heroSpendInfoBox, UI_Type_Message.YN);
		string text = stringHitsReader.getInfo(544).content.GetValue();
		UI_InformationBox_Manager.Set_YN_Text(heroSpendInfoBox, text);

		string btnInfo = stringHitsReader.getInfo(545).content.GetValue();
		UI_InformationBox_Manager.Set_YN_TitleText(heroSpendInfoBox, btnInfo);

		UI_InformationBox_Manager.Set_YN_ButtonFunction(heroSpendInfoBox, gameObject, "CombatArmyTemplateUI_BattleBtn", "ClosePromptInfoWnd");

		UI_InformationBox_Manager.Display(heroSpendInfoBox);
	}

	/// <summary>
	/// Shows at most one prompt before fighting: shield time in PvP, then spare population outside
	/// the tutorial. Both prompts' yes buttons lead to CombatArmyTemplateUI_BattleBtn; with no
	/// prompt needed, it goes straight there.
	/// </summary>
	private void TryShowShieldTimeConfirmWnd()
	{
		UserInfoManager uim = GameManager.UserInfoMgr;
		if (mMode == Mode.PvP
		 && uim.MyResources.shieldTime > 0)
		{
			ShowShieldTimeConfirmWnd();
		}
		else if (!GameAttack.isDungeonTutorial && uim.GetSparePopulation() != 0)
		{
			UI_ConfirmWnd_Data wndData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None, 545, 544);
			wndData.SetYNWndYesBtn(gameObject, "CombatArmyTemplateUI_BattleBtn", 0);
		}
		else
		{
			CombatArmyTemplateUI_BattleBtn();
		}
	}

	public void ClosePromptInfoWnd()
	{
		if (heroSpendInfoBox != null)
		{
			UI_InformationBox_Manager.Disappear(heroSpendInfoBox);
		}
	}

	/// <summary>
	/// Back button: saves the selection, clears the send flag, hides the screen, and returns to the
	/// world map or main UI. The callback gets false and is dropped so it fires only once.
	/// </summary>
	private void CombatArmyTemplateUI_BackBtn( int isUIPress )
	{
		// Pending quest guide actions are cleared so they do not continue after the screen closes.
		if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
		{
			FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().ClearAllAction();
		}
		SaveCombatArmyTemplate();
		isSendUseCAT = false;
		ShowCombatArmyTemplateUI_IsShowing = false;
		UI_Config_Manager.Disappear(ConfigGameObject);
		if (GameHomeland.gCtl.nowSelectedSlot != null)
		{
			GameHomeland.gCtl.nowSelectedSlot = null;
		}
		if (GameHomeland.gCtl.SpendMoneySlot != null)
		{
			GameHomeland.gCtl.SpendMoneySlot = null;
		}

		if (GameWorldmap.gCtl != null)
		{
			GameWorldmap.gCtl.ShowWorldmapInfoUI();
		}
		else if (GameMain.gCtl != null)
		{
			GameMain.gCtl.ShowMainUI();
		}

		if (mOnArmyTemplateOperation != null)
	{
			mOnArmyTemplateOperation(false);
			mOnArmyTemplateOperation = null;
		}

		if (GameAttack.isDungeonTutorial)
		{
			UITouchTipsManager.getInstance().Clear_All_Tips();
		}
    }

	/// <summary>
	/// Rebuilds the user's saved template from the slots, keeping entries with unitIndex &gt; 0 and
	/// num &gt; 0. In duel mode the list is replaced locally but is neither sorted nor sent to the
	/// server.
	/// </summary>
	private void SaveCombatArmyTemplate()
	{
		UserInfoManager uim = GameManager.UserInfoMgr;
		List<ArmyInfo> armyInfoList = uim.LastUseCombatArmyTemplate;
		armyInfoList.Clear();
		foreach (var item in templateHeroDic.Values)
		{
			if (item.unitIndex.GetValue() > 0 && item.num.GetValue() > 0)
		{
				armyInfoList.Add(item);
		}
		}
		
		if (mMode != Mode.Duel)
		{
			armyInfoList.Sort(UserInfoManager.CompareArmyInfoFunc);
			Message.Message_Battle.SaveCombatTemplate(GameManager.UserInfoMgr.LastUseCombatArmyTemplate);
		}
	}

	public static GameObject attachObj
	{
		get
		{
			if (smThis == null)
			{
				return null;
			}
			return smThis.gameObject;
		}
	}

	/// <summary>
	/// Tutorial path: takes the hero at list position 0. If that hero is idle and the saved list
	/// has at most 4 entries, it appends an entry for it. It then puts the hero in slot 0 in every
	/// case.
	/// </summary>
	private void SelectFstHeroToTemplate()
	{
		int heroCount = uim.getHeroCount();
		HeroAllInfo allinfo;
		uim.getHeroAllInfoByPos(0, out allinfo);
		if ((byte)allinfo.serverHeroInfo.heroState == (byte)HeroState.HS_IDEL
			&& GameManager.UserInfoMgr.LastUseCombatArmyTemplate.Count <= 4)
		{
			ArmyInfo info = new ArmyInfo();
			info.num.SetValue(1);
			info.unitIndex.SetValue(allinfo.baseInfoC.id.GetValue());
			GameManager.UserInfoMgr.LastUseCombatArmyTemplate.Add(info);
		}
		AddHeroToSelectionAtIndex(allinfo, 0);
	}

	/// <summary>
	/// Guarded by isSendUseCAT so repeated clicks send one request. Duel sends a duel request; the
	/// other modes ask the server to use the saved template.
	/// </summary>
	private void TrySendUseCombatArmyTemplate()
	{
		ShowCombatArmyTemplateUI_IsShowing = false;
		if (isSendUseCAT)
		{
			return;
		}
		isSendUseCAT = true;
		if (mMode == Mode.Duel)
		{
			UserInfoManager uim = GameManager.UserInfoMgr;
			P_CZ_HeroDuel_Req msg = new P_CZ_HeroDuel_Req();
			GameManager.NetMgr.SendNetMessage(msg);
		}
		else
		{
		Message.Message_Battle.UseCombatTemplate();
	}
	}

	private void Try2Battle()
	{
		if (mMode == Mode.PvE)
		{
			// Random.value lies in [0,1], so the product covers 0..65535, and % 65535 gives
			// 0..65534. For example, 1.0 gives 65535 and then 0.
			GameAttack.UnitBaseRandomSeed = (UInt16)((UInt16)(UnityEngine.Random.value * 65535) % 65535);
			Message.Message_Battle.EnterInstance(GameWorldmap.NowInstanceID);
		}
		else if (mMode == Mode.Ruin)
		{
			GameAttack.UnitBaseRandomSeed = (UInt16)((UInt16)(UnityEngine.Random.value * 65535) % 65535);
			if (mOnArmyTemplateOperation != null)
		{
				mOnArmyTemplateOperation(true);
		}
		}
		else if (mMode == Mode.PvP)
		{
			// A revenge battle from mail only clears its flags. Otherwise the player match screen
			// opens and the connect dialog shown by the battle button is hidden.
			if (GameHomeland.gCtl.isMailRevengeBattle)
			{
				GameHomeland.gCtl.isMailRevengeBattle = false;
				GameManager.UserInfoMgr.FlagGetExtraArmyInfo = 0;
			}
			else
			{
				HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_PlayerMatch);
				GameManager.NetMgr.HideConnectDlg();
			}
		}
	}

	/// <summary>
	/// Saves before sending because the use-template request relies on the template just sent by
	/// SaveCombatArmyTemplate. The connect dialog stays up until Update or Try2Battle hides it.
	/// </summary>
	private void CombatArmyTemplateUI_BattleBtn()
	{
		HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
		GameManager.NetMgr.ShowConnectDlg();
		SaveCombatArmyTemplate();
		TrySendUseCombatArmyTemplate();
	}
	
	private void OpenHeroDetailInfo(int param)
	{
		UInt16 heroIndex = (UInt16)param;
		HeroAllInfo allInfo = null;
		bool flag = GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(heroIndex, out allInfo, false);
		UI_Heroinfo_Data.HeroInfoParam tmpParam = new UI_Heroinfo_Data.HeroInfoParam();
		tmpParam.allInfo = allInfo;
		tmpParam.isOwnerHero = true;
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_HeroInfo, tmpParam);
	}
	
	private void CombatArmyTemplateFightButton()
	{
		UserInfoManager uim = GameManager.UserInfoMgr;
		if (mCountSelection == 0)
		{
			TryShowHeroStateMsg((int)MsgDlgType_Enum.MsgDlgType_SelectNoArmy);
			return;
		}
		else
		{
			TryShowShieldTimeConfirmWnd();
		}
	}
	
	/// <summary>
	/// Duel uses one slot and individual mode. It skips UpdateCombatArmyTemplateUI, so the last
	/// template is not restored.
	/// </summary>
	public void OpenForDuel(ArmyTemplateOperationDelegate operationHandler)
	{
		mMode = Mode.Duel;
		mOnArmyTemplateOperation = operationHandler;

		GameObject configObject = ConfigGameObject;
		ShowCombatArmyTemplateUI_IsShowing = true;
		UI_Config_Manager.Display(configGameObject);
		UI_Config_Manager.ChangeToIndividual_Mode(configGameObject, true);
		UI_Config_Manager.SetBattleIsPvP(configGameObject, true);
		UI_Config_Manager.SetButton_Close(configGameObject, gameObject, "CombatArmyTemplateUI_BackBtn", 0);
		UI_Config_Manager.SetCostBtnVisible(configGameObject, false);
		UI_Config_Manager.SetButton_Fight(configGameObject, gameObject, "CombatArmyTemplateFightButton", 0);
		// Must be set before ResetSelection so exactly one slot entry is created.
		mFightMaxHeroNum = 1;
		UI_Config_Manager.SetHeroAppearanceList_Vancany(configGameObject, 0);
    	UI_Config_Manager.SetHeroAppearanceList_Button(configGameObject, 0, null, string.Empty, 0);
		ResetSelection();
		SetupHeroList();
	}

	/// <summary>
	/// Runs only while the screen is showing. If the lost hero's withdraw prompt is open, the
	/// prompt is closed; then the hero's row is redrawn from its new state.
	/// </summary>
	public void OnColonyLost(UInt32 heroIId)
	{
        if (!ShowCombatArmyTemplateUI_IsShowing)
        {
            return;
        }

		if (mHeroIIdToConfirm == (long)heroIId)
		{
			CancelWithdrawHero();
		}
		
		HeroAllInfo allInfo;
		if (uim.getHeroAllInfoByInstanceID(heroIId, out allInfo))
		{
			UInt16 unitIndex = allInfo.serverHeroInfo.unitIndex.GetValue();
			int slotIndex = mHeroIdEverySlot[unitIndex];
			SetupHeroStatus(slotIndex, allInfo);
		}
	}

	/// <summary>
	/// Ends the wait started by WithdrawHero when the acknowledged hero matches, and hides its
	/// connect dialog.
	/// </summary>
	public void OnRevokeColonizeAck(UInt32 heroIId)
	{
        if (!ShowCombatArmyTemplateUI_IsShowing)
        {
            return;
        }

		if (mHeroIIdPending == (long)heroIId)
		{
			mHeroIIdPending = -1;
			GameManager.NetMgr.HideConnectDlg();
		}
	}
	public void OpenForPvP(ArmyTemplateOperationDelegate operationHandler)
	{
		mMode = Mode.PvP;
		mOnArmyTemplateOperation = operationHandler;
		ShowCombatArmyTemplateCommon();
	}

	public void OpenForAllianceRuin(ArmyTemplateOperationDelegate operationHandler)
	{
		mMode = Mode.Ruin;
		mOnArmyTemplateOperation = operationHandler;
		ShowCombatArmyTemplateCommon();
	}

	private void CloseArmyTemplate()
	{
		SaveCombatArmyTemplate();
		isSendUseCAT = false;
		ShowCombatArmyTemplateUI_IsShowing = false;
		UI_Config_Manager.Disappear(configGameObject);
		if (mOnArmyTemplateOperation != null)
		{
			mOnArmyTemplateOperation(true);
			mOnArmyTemplateOperation = null;
		}
	}

	/// <summary>
	/// Sets the row style and binds the main button by state. Idle heroes toggle selection,
	/// evolving heroes show a message, and colonizing heroes open the withdraw prompt with their
	/// instance id. Other states leave the row untouched.
	/// </summary>
	private void SetupHeroStatus(int index, HeroAllInfo allInfo)
	{
		Hero info = allInfo.serverHeroInfo;
		int heroID = info.unitIndex.GetValue();
		HeroState script = (HeroState)info.heroState.GetValue();
				switch (script)
				{
					case HeroState.HS_IDEL:
						UI_Config_Manager.SetHeroList_State(configGameObject, index, UI_Type_ConfigHeroMenuState.Normal, true);
				UI_Config_Manager.SetHeroList_MainButton(configGameObject, index, gameObject, "TrySendHeroToTemplate", heroID);
						break;
					case HeroState.HS_EVOLNTION:
				mOperateHeroIndex = nowSelectHeroSlotIndex;
						UI_Config_Manager.SetHeroList_State(configGameObject, index, UI_Type_ConfigHeroMenuState.Evolutioning, true);
						UI_Config_Manager.SetHeroList_MainButton(configGameObject, index, gameObject, "TryShowHeroStateMsg", (int)MsgDlgType_Enum.MsgDlgType_HeroIsInEvolution);
						break;
					case HeroState.HS_COLONIZE:
						UI_Config_Manager.SetHeroList_State(configGameObject, index, UI_Type_ConfigHeroMenuState.Colonying, true);
				UI_Config_Manager.SetHeroList_MainButton(configGameObject, index, gameObject, "TryWithdrawHero", (int)info.heroInstanceId.GetValue());
						break;

					default:
						break;
				}
	}

	/// <summary>
	/// Skipped while a template send is in flight so the list is not rebuilt then. Two heroes with
	/// the same unit index would make Add throw.
	/// </summary>
	private void SetupHeroList()
	{
		if (isSendUseCAT)
		{
			return;
		}
		mHeroIdEverySlot.Clear();
		int heroCount = uim.getHeroCount();
		for (int i = 0; i < heroCount; i++)
		{
			HeroAllInfo rAllInfo;
			bool flag = uim.getHeroAllInfoByPos(i, out rAllInfo);
			if (flag)
			{
				Hero item = rAllInfo.serverHeroInfo;
				int heroIndex = item.unitIndex.GetValue();
				byte heroLevel = item.unitLevel.GetValue();
				UI_Config_Manager.SetHeroList_Data(configGameObject, i, heroIndex, heroLevel);
				UI_Config_Manager.SetHeroList_InfoButton(configGameObject, i, gameObject, "OpenHeroDetailInfo", heroIndex);
				SetupHeroStatus(i, rAllInfo);
				mHeroIdEverySlot.Add(heroIndex, i);
			}
		}
	}

	/// <summary>
	/// Returns the slot key holding the given unit index, or -1. Because 0 marks an empty slot,
	/// passing 0 matches an empty slot.
	/// </summary>
	private int TryGetHeroIndexInSelection(int heroTId)
	{
		int heroIndexInSelection = -1;
		foreach (KeyValuePair<int, ArmyInfo> p in templateHeroDic)
		{
			if (p.Value.unitIndex.GetValue() == heroTId)
			{
				heroIndexInSelection = p.Key;
				break;
			}
		}
		return heroIndexInSelection;
	}

	/// <summary>
	/// Returns the key of the first slot with unitIndex 0 met while enumerating the dictionary, or
	/// -1 when every slot is filled.
	/// </summary>
	private int TryGetFirstAvailableIndexInSelection()
	{
		int availableIndex = -1;
		foreach (KeyValuePair<int, ArmyInfo> p in templateHeroDic)
		{
			if (p.Value.unitIndex.GetValue() == 0)
			{
				availableIndex = p.Key;
				break;
			}
		}

		return availableIndex;
	}
	
	private void ResetSelection()
	{
		mCountSelection = 0;

		templateHeroDic.Clear();
		for (int i = 0; i < mFightMaxHeroNum; i++)
		{
			ArmyInfo info = new ArmyInfo();
			info.unitIndex.SetValue(0);
			info.num.SetValue(0);

			templateHeroDic.Add(i, info);
		}
	}
	
	/// <summary>
	/// slotIdx equal to mFightMaxHeroNum is ignored. Otherwise it draws the hero into the slot,
	/// styles its list row as attacking, and writes the unit index into the slot entry. The hero
	/// must have a row in mHeroIdEverySlot.
	/// </summary>
	private void AddHeroToSelectionAtIndex(HeroAllInfo heroAllInfo, int slotIdx)
	{
		if (slotIdx == mFightMaxHeroNum)
		{
			return;
		}
		nowSelectHeroSlotIndex = slotIdx;
		mCountSelection++;
		Hero info = heroAllInfo.serverHeroInfo;
		UInt16 heroIndex = info.unitIndex.GetValue();
		int iHeroLv = info.unitLevel.GetValue();
		UI_Config_Manager.SetHeroAppearanceList_Appearance(configGameObject, slotIdx,heroIndex, iHeroLv);

		int maxLvl = ExpInfoC_Reader.getMaxLv();
		int currExp	 = 0;
		int levelNeedExp = 0;

		// The level is capped at the table maximum before the lookups. Example: level 5, a table
		// amount of 100 for level 4 and 130 experience give 30 progress against level 5's NeedExp.
		// A negative result is shown as 0.
		if (iHeroLv > maxLvl)
		{
			iHeroLv = maxLvl;
		}

		currExp      = (int)ExpInfoC_Reader.getAmount(iHeroLv - 1);
		levelNeedExp = (int)info.experience.GetValue() - currExp;
		levelNeedExp = Math.Max(levelNeedExp, 0);

		int needExp = (int)DataReaderClassEx<ExpInfoC, ExpInfoC_Reader>.getInstance().getInfo(iHeroLv).NeedExp.GetValue();
		UI_Config_Manager.SetHeroAppearanceList_ExpInfo(configGameObject, slotIdx, levelNeedExp, needExp);
		UI_Config_Manager.SetHeroAppearanceList_Button(configGameObject, slotIdx, gameObject, "RemoveSelectionAtIndex", slotIdx);
		UI_Config_Manager.SetHeroList_State(configGameObject, mHeroIdEverySlot[heroIndex], UI_Type_ConfigHeroMenuState.isAttack, true);
		ArmyInfo armyInfo = templateHeroDic[slotIdx];
		armyInfo.num.SetValue(1);
		armyInfo.unitIndex.SetValue(heroIndex);
	}
	
	/// <summary>
	/// Does nothing until achievement 503 is finished. Otherwise it empties the slot, restores the
	/// hero's row to normal and zeroes the entry.
	/// </summary>
	private void RemoveSelectionAtIndex(int slotIdx)
	{
        if (!AchievementController.GetInstance().IsTutorialAchievementFinished(503))
        {
            return;
        }
		mCountSelection--;

		UI_Config_Manager.SetHeroAppearanceList_Vancany(configGameObject, slotIdx);
		UI_Config_Manager.SetHeroAppearanceList_Button(configGameObject, slotIdx, null, string.Empty, 0);
		ArmyInfo item = templateHeroDic[slotIdx];
		UI_Config_Manager.SetHeroList_State(configGameObject, mHeroIdEverySlot[item.unitIndex.GetValue()], UI_Type_ConfigHeroMenuState.Normal, true);
		item.num.SetValue(0);
		item.unitIndex.SetValue(0);
	}

	/// <summary>
	/// Remembers the hero and opens the shared yes/no box. Yes calls WithdrawHero and No calls
	/// CancelWithdrawHero.
	/// </summary>
	private void TryWithdrawHero(int heroIId)
	{
		mHeroIIdToConfirm = heroIId;

		if (heroSpendInfoBox == null)
		{
			heroSpendInfoBox = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
		}
		UI_InformationBox_Manager.SetType(heroSpendInfoBox, UI_Type_Message.YN);
		UI_InformationBox_Manager.Set_YN_ButtonFunction(heroSpendInfoBox, gameObject, "WithdrawHero", "CancelWithdrawHero");

		UI_InformationBox_Manager.Set_YN_TitleText(heroSpendInfoBox, UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 3016));
		UI_InformationBox_Manager.Set_YN_Text(heroSpendInfoBox, UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 3017));
		UI_InformationBox_Manager.Display(heroSpendInfoBox);
	}

	/// <summary>
	/// Sends the revoke only if one is not already pending. Either way it marks the hero as
	/// pending, shows the connect dialog until OnRevokeColonizeAck, and closes the prompt.
	/// </summary>
	private void WithdrawHero()
	{
		UserInfoManager.ClientColonyInfo colonyInfo = uim.GetColonyInfoByHeroInstanceId((uint)mHeroIIdToConfirm);
		if (colonyInfo != null)
		{
			if (!colonyInfo.IsPending)
		{
				colonyInfo.SendRevokeMessage();
			}
			mHeroIIdPending = mHeroIIdToConfirm;
			GameManager.NetMgr.ShowConnectDlg();
		}
		CancelWithdrawHero();
	}

	private void CancelWithdrawHero()
	{
		mHeroIIdToConfirm = -1;
		if (heroSpendInfoBox != null)
		{
			UI_InformationBox_Manager.Disappear(heroSpendInfoBox);
		}
	}
}
