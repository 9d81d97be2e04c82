using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

/// <summary>
/// Screen logic for the casino's wheel. Parameter 0 opens the player's own casino (CacinoBuilding),
/// 1 the defeated opponent's (UI_Plunder_Data). A play spins the wheel and asks the server for the
/// prize; OnResultAppear stops the wheel on it and gives it. The own wheel gives one free play;
/// once played, the button refreshes it (P_CZ_RefreshGamblingItemsAction_Ntf) for the diamonds
/// GamblingBuildInfoC lists for the refresh's number, and the server's new wheel gives the next
/// play; the opponent's wheel gives one play.
/// </summary>
public class UI_Build_Casino_Data : UI_Base_Data
{
	public UI_Build_Casino_Update Update;

	private bool mIsPlayerOwn = true;
	private bool mOpponentPlayed = false;
	private int mTopIndex = -1;
	private int mPlayCost = 0;
	private int mRefreshes = 0;

	private List<GamblingItem> Items
	{
		get { return mIsPlayerOwn ? CacinoBuilding.GamblingGoodList : CacinoBuilding.OtherGamblingGoodList; }
	}

	public override void Initialize()
	{
		Update.SetButton_Close(gameObject, "CloseSelf", 0);
		Update.SetButton_Play(gameObject, "OnClickPlay", 0);
	}

	protected override void ShowImp()
	{
		gameObject.SetActive(true);
		bool isPlayerOwn = (int)Parameter == 0;
		// A new look at the opponent's casino gives its one play again.
		if (!isPlayerOwn && mIsPlayerOwn)
		{
			mOpponentPlayed = false;
		}
		mIsPlayerOwn = isPlayerOwn;
		Update.Set_Casion_Is_PlayerOwn(mIsPlayerOwn);
		IGameBuilding casino = GameHomeland.gCtl.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_GamblingHouse);
		if (casino != null)
		{
			Update.SetCasino_Level(casino.Level);
		}
		ShowWheel();
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CASINO, true);
	}

	protected override void HideImp()
	{
		gameObject.SetActive(false);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CASINO, false);
	}

	private static UI_Struct_ComplexItem Prize(GamblingItem item)
	{
		return RewardUtils.Parse((RewardContentType)item.goodsType.GetValue(), (int)item.goodsNum.GetValue(), (int)item.goodsID.GetValue());
	}

	/// <summary>
	/// Puts the goods on the wheel, the best one as the top prize, the ones already taken marked.
	/// </summary>
	private void ShowWheel()
	{
		List<GamblingItem> items = Items;
		Update.ResetLsit();
		mTopIndex = -1;
		for (int i = 0; i < items.Count; i++)
		{
			Update.SetTableItemData(i, Prize(items[i]));
			if (mTopIndex < 0 || items[i].quality.GetValue() > items[mTopIndex].quality.GetValue())
			{
				mTopIndex = i;
			}
		}
		if (mTopIndex >= 0)
		{
			Update.SetTable_TopIndex(mTopIndex);
			Update.SetTodayTopPrize(Prize(items[mTopIndex]));
		}
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i].status.GetValue() != 0)
			{
				Update.SetTableItemTaken_Init(i);
			}
		}
		ShowPlayButton();
	}

	private void ShowPlayButton()
	{
		List<GamblingItem> items = Items;
		bool playable = items.Exists(item => item.status.GetValue() == 0);
		mPlayCost = 0;
		if (mIsPlayerOwn)
		{
			// Once played, the wheel's refresh costs the diamonds of the refresh's number.
			if (Played())
			{
				mPlayCost = BuildingInfoSpot.GetCasinoRefreshCostDia(mRefreshes + 1);
				playable = mPlayCost > 0;
			}
		}
		else
		{
			playable = playable && !mOpponentPlayed;
		}
		Update.SetButtonPlay_State(mPlayCost, !GameManager.UserInfoMgr.HaveMoney(mPlayCost), playable);
	}

	private bool Played()
	{
		return CacinoBuilding.GamblingGoodList.Exists(item => item.status.GetValue() == 1);
	}

	private void OnClickPlay()
	{
		ShowPlayButton();
		if (mIsPlayerOwn && Played())
		{
			if (mPlayCost == 0)
			{
				GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.GetTodayCasinoMaxRefreshNum);
				return;
			}
			if (!GameManager.UserInfoMgr.HaveMoney(mPlayCost))
			{
				GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes);
				return;
			}
			UI_ConfirmWnd_Data wnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None,
				(int)HomelandMsgEnum.ConfirmRefreshCasinoPlay_Tittle, (int)HomelandMsgEnum.ConfirmRefreshCasinoPlay_Content, StringReader_Type_Enum.Hints);
			wnd.SetDiamondCost(mPlayCost, true);
			wnd.SetCDWndYesBtn(gameObject, "ConfirmRefresh", 0);
			return;
		}
		if (!Items.Exists(item => item.status.GetValue() == 0) || (!mIsPlayerOwn && mOpponentPlayed))
		{
			return;
		}
		Play();
	}

	/// <summary>
	/// The refresh paid: the server puts new goods on the wheel (OnUpdataCasinoSuccess).
	/// </summary>
	private void ConfirmRefresh()
	{
		HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
		GameManager.UserInfoMgr.DiamondSpendNoCheck(mPlayCost, true);
		mRefreshes++;
		P_CZ_RefreshGamblingItemsAction_Ntf req = new P_CZ_RefreshGamblingItemsAction_Ntf();
		req.refreshType.SetValue((byte)CasinoStage_Enum.Stage_DiaRefresh);
		req.instID.SetValue(CacinoBuilding.nowId);
		GameManager.NetMgr.SendNetMessage(req, false, false);
	}

	private void Play()
	{
		Update.Table_StartRotate();
		if (mIsPlayerOwn)
		{
			P_CZ_StartGamble_Req req = new P_CZ_StartGamble_Req();
			req.instID.SetValue(CacinoBuilding.nowId);
			GameManager.NetMgr.SendNetMessage(req, false, false);
		}
		else
		{
			mOpponentPlayed = true;
			GameManager.NetMgr.SendNetMessage(new P_CZ_StartOpponentGamble_Req(), false, false);
		}
	}

	/// <summary>
	/// The server's prize: the wheel stops on the first good still on it that matches, and the prize
	/// is given.
	/// </summary>
	private void OnResultAppear(CacinoItemInfo info)
	{
		List<GamblingItem> items = Items;
		int index = items.FindIndex(item => item.status.GetValue() == 0 && item.goodsType.GetValue() == info.goodType
			&& item.goodsID.GetValue() == (uint)info.goodsId && item.goodsNum.GetValue() == (uint)info.goodNum);
		if (index < 0)
		{
			return;
		}
		items[index].status.SetValue((byte)(mIsPlayerOwn ? 1 : 2));
		UI_Struct_ComplexItem prize = Prize(items[index]);
		RewardUtils.GainRes(new List<UI_Struct_ComplexItem> { prize });
		Update.SetItem(prize);
		Update.SetBigPrizeIsReward(index == mTopIndex);
		Update.SetTableItemTaken_Process(index);
		ShowPlayButton();
		if (mIsPlayerOwn)
		{
			CacinoBuilding.ShowBubble(false);
		}
	}

	/// <summary>
	/// The server put new goods on the own wheel.
	/// </summary>
	private void OnUpdataCasinoSuccess()
	{
		if (mIsPlayerOwn)
		{
			ShowWheel();
		}
	}
}
