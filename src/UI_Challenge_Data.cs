/*
 * Controls the challenge screen. Most public setters forward straight to the UI_Challenge_Update
 * view, while the private methods hold the logic and are wired to buttons and dialogs by name
 * strings. ShowImp fills the view from user data and starts UpdateCoroutine, which refreshes PvP
 * stamina and any open stamina purchase dialog every frame; HideImp stops it. Castle level gates
 * the features: the attack button works from level 3 and the arena from level 5. Cached fields
 * remember the last values pushed, so the per-frame loop only rewrites the view when something
 * changed.
 */
using inch.mobile.utils;
using inch.dramevo;
using System.Collections;
using UnityEngine;

public class UI_Challenge_Data : UI_Base_Data
{
	public UI_Challenge_Update Update;

	public Camera Cam;

	/// <summary>
	/// Non-null only while the stamina purchase dialog from ClickRestorePvpButton is open.
	/// UpdateCoroutine refreshes the dialog only when this is set, and CancelPurchasePvpStamina
	/// pops only when it is set, so it must be cleared whenever the dialog goes away.
	/// </summary>
	private UI_InformationBox_Data mInfoWnd_PurchasePvpStamina;

	/// <summary>
	/// Set through Parameter. When true, returning here re-pushes the building screen first, and
	/// opening the match screen pops one extra stack entry.
	/// </summary>
	private bool mCallFromOverviewUI;

	private int mPvpStaminaCache;

	private int mCountDownCache;

	private int mCastleLevel;

	/// <summary>
	/// Resource cost of a PvP match at the current castle level, or 0 when the table has no row for
	/// that level.
	/// </summary>
	private int mPvpMatchCost;

	/// <summary>
	/// Stamina needed per attack, after any stamina buff has been applied.
	/// </summary>
	private int mNeedPvpStmConsumption;

	/// <summary>
	/// Absolute time at which the next arena challenge is allowed; TickChallengeCD counts down to
	/// it.
	/// </summary>
	private long mNextChallengeTime;

	private long mChallengeCD;

	/// <summary>
	/// Values last written to the purchase dialog. UpdateConfirmWnd compares against them to skip
	/// unchanged fields.
	/// </summary>
	private int mCachedGemCost;

	private int mCachedTimeToFull;

	private int mCachedTimeToNext;

	/// <summary>
	/// Only a bool is accepted; any other value makes the unboxing cast throw.
	/// </summary>
	public override object Parameter
	{
		set
		{
			this.mCallFromOverviewUI = (bool)value;
		}
	}

	public void SetCameraDepth(int Depth)
	{
		this.Cam.depth = (float)Depth;
	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		this.Update.SetButton_Close(fun_target, fun_name, fun_par);
	}

	public void SetButton_Close_Active(bool active)
	{
		this.Update.SetButton_Close_Active(active);
	}

	public void SetButton_Challenge(GameObject fun_target, string fun_name, int fun_par, bool Active)
	{
		this.Update.SetButton_Challenge(fun_target, fun_name, fun_par, Active);
	}

	public void SetButton_Challenge_NewMark_Display(bool isDisplay)
	{
		this.Update.SetButton_Challenge_NewMark_Display(isDisplay);
	}

	public void SetButton_Story(GameObject fun_target, string fun_name, int fun_par)
	{
		this.Update.SetButton_Story(fun_target, fun_name, fun_par);
	}

	public void SetButton_Arena(GameObject funTarget, string funName, object funPar, bool active)
	{
		this.Update.SetButton_Arena(funTarget, funName, funPar, active);
	}

	public void SetArenaLockStatues(bool isShow)
	{
		this.Update.SetArenaLockStatues(isShow);
	}

	public void SetArenaChallengeTimes(int curTimes, int maxTimes)
	{
		this.Update.SetArenaChallengeTimes(curTimes, maxTimes);
	}

	public void SetArenaChallengeCD(string leftCD)
	{
		this.Update.SetArenaChallengeCD(leftCD);
	}

	public void SetArenaChallengeCDActive(bool isShow)
	{
		this.Update.SetArenaChallengeCDActive(isShow);
	}

	public void SetButton_Add_Challenge_Times(GameObject funTarget, string funName, object funPar)
	{
		this.Update.SetButton_Add_Challenge_Times(funTarget, funName, funPar);
	}

	public void SetButton_Add_Challenge_CD(GameObject funTarget, string funName, object funPar)
	{
		this.Update.SetButton_Add_Challenge_CD(funTarget, funName, funPar);
	}

	public Vector3 GetButtonChallenge_Position()
	{
		return this.Update.GetButtonChallenge_Position();
	}

	public Vector3 GetButtonStory_Position()
	{
		return this.Update.GetButtonStory_Position();
	}

	public GameObject Get_Story_Button()
	{
		return this.Update.Get_Story_Button();
	}

	public GameObject Get_Arena_Button()
	{
		return this.Update.Get_Arena_Button();
	}

	public Camera GetMainCam()
	{
		return this.Update.GetMainCamera();
	}

	public Camera GetListCam()
	{
		return this.Update.GetListCamera();
	}

	public void SetButton_Endless(GameObject fun_target, string fun_name, int fun_par)
	{
	}

	public void SetButton_Endless_NewMark_Display(bool isDisplay)
	{
	}

	public void SetStamina(int now, int max)
	{
		this.Update.SetStamina(now, max);
	}

	public void SetStaminaCost(int cost)
	{
		this.Update.SetStaminaCost(cost);
	}

	public void SetStamina_Button(GameObject fun_target, string fun_name, int fun_par)
	{
		this.Update.SetStamina_Button(fun_target, fun_name, fun_par);
	}

	public void SetChallenge_Cost(int Cost)
	{
		this.Update.SetChallenge_Cost(Cost);
	}

	public void SetChallenge_Cost_Red(bool Red)
	{
		this.Update.SetChallenge_Cost_Red(Red);
	}

	public void Display()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
		base.gameObject.SetActive(true);
	}

	/// <summary>
	/// Unlike Close, this also resets the view through RestUI. HideImp uses this method.
	/// </summary>
	public void Disappear()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
		base.gameObject.SetActive(false);
		this.Update.RestUI();
	}

	public void Open()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
		base.gameObject.SetActive(true);
	}

	public void Close()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Wires the close button to this object's CloseSelf, and the story button to a world-map
	/// command sent to the homeland controller object.
	/// </summary>
	public override void Initialize()
	{
		this.SetButton_Close(base.gameObject, "CloseSelf", 0);
		GameObject gameObject = GameHomeland.gCtl.gameObject;
		this.SetButton_Story(gameObject, "SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.GotoWorldMap, 0));
		this.SetButton_Endless(gameObject, "SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowComingSoonMsg, 0));
	}

	/// <summary>
	/// Makes the view visible, then fills stamina, arena and cost data. If entry 38 in
	/// FuncProudceBuildingStateDic has FlagRefresh set, the challenge new-mark is shown and the
	/// entry is stored back with the flag cleared, so the mark appears only once.
	/// </summary>
	protected override void ShowImp()
	{
		JokerEventSender.SendGoAttack(true);
		this.Display();
		this.UpdatePvpStamina(true);
		this.UpdateArenaInfo();
		this.OnCastleLevelUp();
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		int id = 38;
		if (userInfoMgr.FuncProudceBuildingStateDic.ContainsKey(id) && userInfoMgr.FuncProudceBuildingStateDic[id].FlagRefresh)
		{
			this.SetButton_Challenge_NewMark_Display(true);
			NewUnitInfo value = userInfoMgr.FuncProudceBuildingStateDic[id];
			value.FlagRefresh = false;
			userInfoMgr.FuncProudceBuildingStateDic[id] = value;
		}
		this.CheckArenaGuide();
		base.StartCoroutine("UpdateCoroutine");
		if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
		{
			UITouchTipsManager.getInstance().Clear_All_Tips();
		}
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ATTACK, true);
	}

	/// <summary>
	/// Starts the arena guide when the castle is at least level 5 and tutorial achievement 513 is
	/// unfinished, unless Guide_Controller.IDONTNEEDIT is set.
	/// </summary>
	private void CheckArenaGuide()
	{
		if (Guide_Controller.IDONTNEEDIT)
		{
			return;
		}
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		bool flag = AchievementController.GetInstance().IsTutorialAchievementFinished(513);
		if (userInfoMgr.CastleLv >= 5 && !flag)
		{
			ArenaGuide arenaGuide = new ArenaGuide();
			arenaGuide.Start();
		}
	}

	protected override void HideImp()
	{
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ATTACK, false);
		// The coroutine is stopped by the same name string it was started with.
		base.StopCoroutine("UpdateCoroutine");
		JokerEventSender.SendGoAttack(false);
		this.Disappear();
	}

	/// <summary>
	/// Rebuilds the screen stack: the building screen first when this screen came from the
	/// overview, then this screen again, passing mCallFromOverviewUI along.
	/// </summary>
	private void HandleCancelFromArmyTemplate(bool flag)
	{
		if (this.mCallFromOverviewUI)
		{
			HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Building, UIOpenOption.None);
		}
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Challenge, this.mCallFromOverviewUI, UIOpenOption.HideParent);
	}

	/// <summary>
	/// Checks run in order. Too little stamina opens the stamina purchase dialog instead. A castle
	/// below level 3 shows the unlock message with 3 as the required level. Otherwise the match
	/// screen opens if the match cost can be paid, or a not-enough-resources warning is shown.
	/// </summary>
	private void ClickAttackButton()
	{
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		if (userInfoMgr.PvpStamina.IsNotEnough(this.mNeedPvpStmConsumption))
		{
			this.ClickRestorePvpButton();
			return;
		}
		if (this.mCastleLevel >= 3)
		{
			if (userInfoMgr.HaveRes1(this.mPvpMatchCost))
			{
				HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_PlayerMatch, UIOpenOption.None);
				if (this.mCallFromOverviewUI)
				{
					HomelandUIMnger.Pop(1);
				}
			}
			else
			{
				GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2f);
			}
		}
		else
		{
			GameManager.UserInfoMgr.homelandBuildingPreLv = 3;
			GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_NeedCastleLevelToUnlock, GameStateEnum.GameState_None);
		}
	}

	/// <summary>
	/// Opens the information box as a timed purchase dialog and keeps the reference so
	/// UpdateCoroutine can refresh it. The first fill uses force true, so every field is written
	/// whatever the caches hold.
	/// </summary>
	private void ClickRestorePvpButton()
	{
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		this.mInfoWnd_PurchasePvpStamina = (UI_InformationBox_Data)HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_InformationBox, UIOpenOption.None);
		this.mInfoWnd_PurchasePvpStamina.SetType(UI_Type_Message.TimeM);
		this.mInfoWnd_PurchasePvpStamina.Set_TM_ButtonExit(base.gameObject, "CancelPurchasePvpStamina", 0);
		this.mInfoWnd_PurchasePvpStamina.Set_TM_TimeTextRe(BuildingInfoSpot.GetTimeStringForUiInfo(userInfoMgr.PvpStamina.RecInterval));
		this.mInfoWnd_PurchasePvpStamina.Display();
		int timeToNext;
		int timeToFull;
		int diaCost = userInfoMgr.CalcPvpStaminaGemCost(out timeToNext, out timeToFull);
		this.UpdateConfirmWnd(diaCost, timeToNext, timeToFull, true);
	}

	/// <summary>
	/// cost comes from UpdateConfirmWnd: -1 when diamonds are short, otherwise the diamond price. A
	/// negative cost opens the diamond mall except in the CN package region, where nothing happens.
	/// A non-negative cost spends the diamonds, restores stamina, sends the restore message and
	/// closes the dialog.
	/// </summary>
	private void DoPurchasePvpStamina(int cost)
	{
		if (cost < 0)
		{
			if (FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
			{
				HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.PopParent);
				// The reference is dropped without a Pop, because the mall was pushed with
				// PopParent.
				this.mInfoWnd_PurchasePvpStamina = null;
			}
		}
		else
		{
			UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
			userInfoMgr.DiamondSpendNoCheck(cost, true);
			userInfoMgr.PvpStamina.Restore();
			Message.Message_Battle.RestorePvpStamina();
			this.CancelPurchasePvpStamina();
		}
	}

	private void CancelPurchasePvpStamina()
	{
		if (this.mInfoWnd_PurchasePvpStamina != null)
		{
			HomelandUIMnger.Pop(1);
			this.mInfoWnd_PurchasePvpStamina = null;
		}
	}

	/// <summary>
	/// Recomputes everything that depends on castle level: the match cost, the attack button
	/// (active from level 3) and the arena button (from level 5). With the stamina buff,
	/// consumption is scaled by commodity 2's value as a percentage, multiplying before the integer
	/// division: consumption 10 with value 50 gives 10*50/100 = 5.
	/// </summary>
	private void OnCastleLevelUp()
	{
		this.mCastleLevel = GameManager.UserInfoMgr.CastleLv;
		MatchConsumeInfoC info = DataReaderClassEx<MatchConsumeInfoC, MatchConsumeInfoC_Reader>.getInstance().getInfo(this.mCastleLevel);
		this.mPvpMatchCost = ((info != null) ? (int)info.resNum.GetValue() : 0);
		this.SetChallenge_Cost(this.mPvpMatchCost);
		this.SetChallenge_Cost_Red(!GameManager.UserInfoMgr.HaveRes1(this.mPvpMatchCost));
		if (this.mCastleLevel >= 3)
		{
			this.SetButton_Challenge(base.gameObject, "ClickAttackButton", 0, true);
		}
		else
		{
			this.SetButton_Challenge(base.gameObject, "ClickAttackButton", 0, false);
		}
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		this.mNeedPvpStmConsumption = userInfoMgr.PvpStmConsumption;
		bool flag = GameManager.UserInfoMgr.HasCharacterBuff(CharacterBuffType.CBT_PVPSTAMINA);
		if (flag)
		{
			CommodityInfoC info2 = DataReaderClassEx<CommodityInfoC, CommodityInfoC_Reader>.getInstance().getInfo(2);
			this.mNeedPvpStmConsumption = userInfoMgr.PvpStmConsumption * (int)info2.value.GetValue() / 100;
		}
		this.SetStaminaCost(this.mNeedPvpStmConsumption);
		this.SetButton_Arena(base.gameObject, "QueryArenaData", 0, this.mCastleLevel >= 5);
	}

	/// <summary>
	/// Below level 5 this shows the unlock message with 5 as the required level; otherwise it
	/// requests arena data from the server.
	/// </summary>
	private void QueryArenaData()
	{
		if (this.mCastleLevel < 5)
		{
			GameManager.UserInfoMgr.homelandBuildingPreLv = 5;
			GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_NeedCastleLevelToUnlock, GameStateEnum.GameState_None);
		}
		else
		{
			Message.Message_Arena.QueryArenaData(true);
		}
	}

	private void OnQueryArenaDataAck()
	{
		this.MatchArenaOpponent();
	}

	private void MatchArenaOpponent()
	{
		Message.Message_Arena.MatchArenaOpponents();
	}

	private void OnMatchArenaOpponentsAck()
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ArenaMatch, UIOpenOption.None);
	}

	/// <summary>
	/// Runs once per frame until HideImp stops it. An open purchase dialog whose gem cost has
	/// dropped to 0 is closed automatically.
	/// </summary>
	private IEnumerator UpdateCoroutine()
	{
		for (;;)
		{
			UserInfoManager userInfo = GameManager.UserInfoMgr;
			userInfo.UpdatePvpStaminaData();
			this.UpdatePvpStamina(false);
			if (this.mInfoWnd_PurchasePvpStamina != null)
			{
				int timeToFull;
				int timeToNext;
				int diaCost = userInfo.CalcPvpStaminaGemCost(out timeToFull, out timeToNext);
				if (diaCost == 0)
				{
					this.CancelPurchasePvpStamina();
				}
				else
				{
					this.UpdateConfirmWnd(diaCost, timeToFull, timeToNext, false);
				}
			}
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// force redraws whatever the cache holds. The restore button is wired only while GetMargin is
	/// positive; otherwise it gets a null target, so a tap does nothing.
	/// </summary>
	private void UpdatePvpStamina(bool force)
	{
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		if (force || this.mPvpStaminaCache != userInfoMgr.PvpStamina.CurrentValue)
		{
			this.mPvpStaminaCache = userInfoMgr.PvpStamina.CurrentValue;
			this.SetStamina(this.mPvpStaminaCache, userInfoMgr.PvpStamina.MaxValue);
			if (userInfoMgr.PvpStamina.GetMargin() > 0)
			{
				this.SetStamina_Button(base.gameObject, "ClickRestorePvpButton", 0);
			}
			else
			{
				this.SetStamina_Button(null, string.Empty, 0);
			}
		}
		if (userInfoMgr.PvpStamina.GetMargin() > 0)
		{
			int nextCountDown = userInfoMgr.PvpStamina.GetNextCountDown(GameManager.TimeMgr.GetNowTime());
			if (force || this.mCountDownCache != nextCountDown)
			{
				this.mCountDownCache = nextCountDown;
			}
		}
	}

	/// <summary>
	/// The next challenge time is the last challenge time plus the cooldown, e.g. last at 1000 with
	/// cooldown 300 gives 1300. TickChallengeCD then shows the time remaining until that point.
	/// </summary>
	private void UpdateArenaInfo()
	{
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		string myNickName = userInfoMgr.MyNickName;
		ArenaRankData selfArenaRank = userInfoMgr.SelfArenaRank;
		int value = (int)userInfoMgr.GetMaxChallengeTimes();
		int value2 = selfArenaRank.leftChallengeCount.GetValue();
		this.SetArenaChallengeTimes(value2, value);
		this.SetArenaChallengeCDActive(true);
		long challengeCD = userInfoMgr.GetChallengeCD();
		this.mNextChallengeTime = selfArenaRank.lastChallengeTime.GetValue() + challengeCD;
		base.StartCoroutine("TickChallengeCD");
	}

	/// <summary>
	/// Updates the countdown text once per second until now reaches mNextChallengeTime, then hides
	/// it. If that time has already passed, the countdown is hidden on the first pass without any
	/// text being shown.
	/// </summary>
	private IEnumerator TickChallengeCD()
	{
		for (;;)
		{
			long timenow = GameManager.TimeMgr.GetNowTime();
			if (this.mNextChallengeTime <= timenow)
			{
				break;
			}
			this.SetArenaChallengeCD(BuildingInfoSpot.GetTimeString(this.mNextChallengeTime - timenow));
			yield return new WaitForSeconds(1f);
		}
		this.SetArenaChallengeCDActive(false);
		yield break;
	}

	/// <summary>
	/// After a cooldown reset, the rank data is read again and the countdown is restarted.
	/// </summary>
	private void OnResetArenaCooldownSuccess()
	{
		this.UpdateArenaInfo();
	}

	private void OnPurchaseArenaTimeSuccess()
	{
		this.UpdateArenaInfo();
	}

	/// <summary>
	/// Each of the three dialog fields is rewritten only when force is set or its value differs
	/// from the cache. The purchase button is given -1 when HaveMoney fails, which
	/// DoPurchasePvpStamina treats as go-to-mall, and the cost itself otherwise.
	/// </summary>
	private void UpdateConfirmWnd(int diamondCost, int timeToFull, int timeToNext, bool force)
	{
		if (force || this.mCachedGemCost != diamondCost)
		{
			this.mCachedGemCost = diamondCost;
			bool flag = GameManager.UserInfoMgr.HaveMoney(diamondCost);
			this.mInfoWnd_PurchasePvpStamina.Set_TM_Cost(diamondCost, !flag);
			this.mInfoWnd_PurchasePvpStamina.Set_TM_ButtonFunction(base.gameObject, "DoPurchasePvpStamina", (!flag) ? -1 : diamondCost);
		}
		if (force || this.mCachedTimeToFull != timeToFull)
		{
			this.mCachedTimeToFull = timeToFull;
			this.mInfoWnd_PurchasePvpStamina.Set_TM_TimeText_Main(BuildingInfoSpot.GetTimeStringForUiInfo(timeToFull));
		}
		if (force || this.mCachedTimeToNext != timeToNext)
		{
			this.mCachedTimeToNext = timeToNext;
			this.mInfoWnd_PurchasePvpStamina.Set_TM_TimeText_OnePoint(BuildingInfoSpot.GetTimeStringForUiInfo(timeToNext));
		}
	}
}
