/*
 * Drives the black-market window. The Parameter setter supplies the BlackMarketBuilding. ShowImp
 * builds the goods list from GameManager.UserInfoMgr.BlackMarketItemFromSrv, and a per-frame
 * coroutine keeps three things current until HideImp stops it: the diamond refresh cost, the
 * countdown text and any open refresh-confirm window. Every visual change is forwarded to the
 * UI_Build_BlackMarket_Update component. Button callbacks are bound by passing method names as
 * strings, so OperateTradeTask, DoSpeedUp and the other targets must keep their names. A purchase
 * sends the buy request and then, in the same call, deducts the price locally, grants resource
 * goods, marks the slot sold and rebuilds the list.
 */
using System.Collections.Generic;
using System.Collections;
using FenreBex;
using inch.mobile.utils;
using inch.dramevo;
using UnityEngine;
using JokerEvent;

public class UI_Build_BlackMarket_Data : UI_Base_Data {

    /// <summary>
    /// View component that every Set*, Show* and Hide* wrapper below forwards to; it must be
    /// assigned before any of them runs.
    /// </summary>
    public UI_Build_BlackMarket_Update Update;
    public Camera Cam;


    //------------------PlayTween------------------------
    private float tween_AlphaPanel_Display_duration;
    private float tween_AlphaPanel_Disappear_duration;
    private float tween_Scale_Display_duration;
    private float tween_Scale_Disappear_duration;

    public UITween_AlphaPanel Tween_Panel;
    public UITween_Scale Tween_Scale;

    //------------------玩法------------------------
    private Dictionary<int, List<int>> mSlotIndexEveryLevel = new Dictionary<int, List<int>>();
    /// <summary>
    /// The diamond refresh confirm window while it is open, otherwise null; UpdateCoroutine keeps
    /// its cost current and closes it once the cost reaches zero.
    /// </summary>
    private UI_ConfirmWnd_Data mWndSpdMoneyRefresh = null;
    /// <summary>
    /// Snapshot of the entry being bought, filled by OperateTradeTask and read by the pay, grant
    /// and mark-sold steps that follow it.
    /// </summary>
    private BuyItemConsume mBuyItemInstance = null;
    //------------------数据------------------------
    private BlackMarketBuilding mBlackMarket = null;
    /// <summary>
    /// Sold entries counted in the last list rebuild, plus purchases made since; feeds the
    /// remaining/total title.
    /// </summary>
    private int mSoldCount = 0;
    /// <summary>
    /// Last seconds-left value drawn, so the countdown label is only rewritten when the value
    /// changes.
    /// </summary>
    private int mTimeLeftCache = 0;

    public UI_Build_BlackMarket_Data()
    {
        mBuyItemInstance = BuyItemConsume.NewItemInit();

        tween_AlphaPanel_Display_duration = UI_Manager.tween_AlphaPanel_Display_duration;
        tween_AlphaPanel_Disappear_duration = UI_Manager.tween_AlphaPanel_Disappear_duration;
        tween_Scale_Display_duration = UI_Manager.tween_Scale_Display_duration;
        tween_Scale_Disappear_duration = UI_Manager.tween_Scale_Disappear_duration;
    }

    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }

    /// <summary>
    /// The methods from here to Show_ItemGet_Table pass their arguments unchanged to the same-named
    /// method on Update.
    /// </summary>
    public void SetButton_Close(GameObject fun_target,string fun_name,int fun_par){
		Update.SetButton_Close( fun_target, fun_name, fun_par);
	}
	public void SetTitle(int residue_number , int max_number){
		Update.SetTitle( residue_number , max_number);
	}
	public void SetButton_Refresh(GameObject fun_target,string fun_name,int fun_par){
		Update.SetButton_Refresh( fun_target, fun_name, fun_par);
	}
	public void SetButton_RefreshCostType(UI_Type_Resources Type){
		Update.SetButton_RefreshCostType( Type);
	}
	public void SetButton_RefreshCost(int Value , bool red){
		Update.SetButton_RefreshCost( Value , red);
	}
	public void SetButton_Trade(GameObject fun_target , string fun_name , int fun_par){
		Update.SetButton_Trade( fun_target ,  fun_name ,  fun_par);
	}
	public void SetItemList_Lock(int Index , bool is_lock , int lock_level)
    {
		Update.SetItemList_Lock( Index,  is_lock , lock_level);
	}
	
	public void SetItemList_Data(int Index , UI_Struct_ComplexItem ItmeStruct , UI_Type_Resources Type , int Item_Cost , bool red){
		Update.SetItemList_Data( Index,ItmeStruct,Type,Item_Cost,red);
	}

    public void SetItemList_Button(int index, GameObject fun_target, string fun_name, object fun_par, GameObject info_fun_target, string info_fun_name, object info_fun_par)
    {
        Update.SetItemList_Button(index, fun_target, fun_name, fun_par, info_fun_target, info_fun_name, info_fun_par);
    }
	
	public void SetRefresh_Time(string time){
		Update.SetRefresh_Time( time );
	}

    public void SetItemList_Rare(int index, ItemQualityEnum rare)
    {
		Update.SetItemList_Rare( index,  rare);
	}
	
	public void SetItemList_Sellout(int index){
		Update.SetItemList_Sellout( index);
	}
	
	public void Show_YNmenu(UI_Type_Resources Type , int cost){
		Update.Show_YNmenu( Type , cost);
	}
	
	public void SetButton_YNmenu_Y(GameObject fun_target , string fun_name , int fun_par){
		Update.SetButton_YNmenu_Y( fun_target , fun_name , fun_par);
	}
	public void SetButton_YNmenu_N(GameObject fun_target , string fun_name , int fun_par){
		Update.SetButton_YNmenu_N( fun_target , fun_name , fun_par);
	}
	
	public void Hide_YNmenu(){
		Update.Hide_YNmenu();
	}

    public void Show_ItemGet_Table(UI_Struct_ComplexItem ItmeStruct)
    {
		Update.Show_ItemGet_Table(ItmeStruct);
	}
	
	//------------------工作------------------------
	public void Display(){
		gameObject.SetActive(true);
		PlayDisplay();
	}
	/// <summary>
	/// Only starts the closing tweens; when the alpha tween finishes it calls DestroySelf, which
	/// deactivates the object instead of destroying it.
	/// </summary>
	public void Disappear(){
		PlayDisappear();
	}


    //-------------------------------------------
    public void Open()
    {
        gameObject.SetActive(true);
        PlayDisplay();
    }
    /// <summary>
    /// Destroys the window object at once with no tween, unlike Disappear, which leaves it
    /// reusable.
    /// </summary>
    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1.0f);
        GameObject.Destroy(gameObject);
    }




    public void PlayDisplay()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1.0f);
        // Both tweens play forward with no delay and no finish callback.
        Tween_Panel.Play(true, true, tween_AlphaPanel_Display_duration, 0.0f, null, null);
        Tween_Scale.Play(true, true, tween_Scale_Display_duration, 0.0f, null, null);
    }
    public void PlayDisappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1.0f);
        // Only the alpha tween gets a finish callback (DestroySelf on this object), so its
        // duration decides when the window is actually hidden.
        Tween_Panel.Play(false, false, tween_AlphaPanel_Disappear_duration, 0.0f, gameObject, "DestroySelf");
        Tween_Scale.Play(false, false, tween_Scale_Disappear_duration, 0.0f, null, null);
        // The item-get panel is hidden immediately rather than fading with the window.
        Update.Hide_Item_get();
    }
    /// <summary>
    /// Only deactivates the object, so Display or Open can show it again.
    /// </summary>
    public void DestroySelf()
    {
        gameObject.SetActive(false);
    }


    
    /// <summary>
    /// Setter only; the value must be a BlackMarketBuilding or the cast throws
    /// InvalidCastException, and it must be set before ShowImp because every cost and time
    /// calculation reads mBlackMarket.
    /// </summary>
    public override object Parameter
    {
        set
        {
            mBlackMarket = (BlackMarketBuilding)value;
        }
    }

    //------------------
    private void UpdateTimeString(int timeLeft, bool force)
    {
        // force bypasses the cache for the first draw in ShowImp; for example, with the cache at 0
        // and 0 seconds left the label would otherwise never be written.
        if (force || mTimeLeftCache != timeLeft)
        {
            mTimeLeftCache = timeLeft;

            string timeStr = BuildingInfoSpot.GetTimeStringForUiInfo(mTimeLeftCache);
            SetRefresh_Time(timeStr);
        }
    }

    /// <summary>
    /// Diamonds needed to skip the wait: remaining seconds divided by seconds per diamond, rounded
    /// up, so 125 s at 60 s per diamond gives 2.08, which becomes 3. A zero rate returns 0 to avoid
    /// dividing by zero, which also makes OnClickRefreshBtn do nothing.
    /// </summary>
    private int CalcGemCost()
    {
        if (mBlackMarket.SecondsPerDiamond == 0)
        {
            return 0;
        }
        return Mathf.CeilToInt((float)mBlackMarket.TimeToRefreshing / (float)mBlackMarket.SecondsPerDiamond);
    }

    /// <summary>
    /// Colours the cost red when the player lacks the diamonds, and rebinds the refresh button on
    /// every call so a click carries the current cost.
    /// </summary>
    private void UpdateGemCost(int gemCost)
    {
        bool isCostHave = GameManager.UserInfoMgr.HaveMoney(gemCost);
        SetButton_RefreshCost(gemCost, !isCostHave);
        SetButton_Refresh(gameObject, "OnClickRefreshBtn", gemCost);
    }

    /// <summary>
    /// Started by name in ShowImp and stopped by the same name in HideImp; it loops once per frame.
    /// </summary>
    private IEnumerator UpdateCoroutine()
    {
        while (true)
        {
            int cost = CalcGemCost();
            UpdateGemCost(cost);
            UpdateTimeString(mBlackMarket.TimeToRefreshing, false);

            // When the open confirm window's cost falls to 0 the wait is over, so the window is
            // closed and the field cleared; otherwise its price and yes button are refreshed.
            if (mWndSpdMoneyRefresh != null)
            {
                if (cost > 0)
                {
                    UpdateWnd(cost);
                }
                else
                {
                    mWndSpdMoneyRefresh.CloseSelf();
                    mWndSpdMoneyRefresh = null;
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Binds the close button to a method named CloseSelf on this object.
    /// </summary>
    public override void Initialize()
    {
        SetButton_Close(gameObject, "CloseSelf", 0);
    }

    /// <summary>
    /// Order matters: the window is activated first, then the cost, the forced countdown and the
    /// list are drawn, and only then does the coroutine begin updating them.
    /// </summary>
    protected override void ShowImp()
    {
        Open();

        int blackMarketRefreshGemCost = CalcGemCost();
        UpdateGemCost(blackMarketRefreshGemCost);
        UpdateTimeString(mBlackMarket.TimeToRefreshing, true);
        RefreshItemList();

        StartCoroutine("UpdateCoroutine");

        // When the quest guider has queued actions, all touch tips are cleared.
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_BLACKMARKET, true);
    }

    protected override void HideImp()
    {
        // The coroutine is stopped before the closing tweens start, so no per-frame updates run on
        // a window that is hiding.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_BLACKMARKET, false);
        StopCoroutine("UpdateCoroutine");
        Disappear();

        var homeland = GameHomeland.gCtl;

        // If the building's slot shows an icon, the icon is cleared, the black-market new-status
        // entry is popped and that change is saved to the server.
        if (homeland.GetSlotIconShownFlag(mBlackMarket.SlotIndex))
        {
			GameHomeland.gCtl.SetSlotIcon(mBlackMarket.SlotIndex, false, 3, 0f, 0);
			NewStatusMgr.GetInstance().PopNewStatus(CustomDataTypeEnum.CDTE_BLACKMARKET_NEW, 0);
			NewStatusMgr.GetInstance().SaveNewDataToSrv(CustomDataTypeEnum.CDTE_BLACKMARKET_NEW);
        }
    }


    /// <summary>
    /// Closes the confirm menu, resets the sold count to zero and rebuilds every row from the
    /// server list; a null or empty list only sets the title to 0/0.
    /// </summary>
    private void RefreshItemList()
    {
        CloseSpdMoneyRefreshWnd();
		CloseBMConfirmSpendWnd();

        mSoldCount = 0;

        List<BlackMarketItem> list = GameManager.UserInfoMgr.BlackMarketItemFromSrv;

        if (list == null || list.Count == 0)
        {
            SetTitle(0, 0);
        }
        else
        {
            int count = list.Count;

            int maxSlotNum = 0;
            // Built once. Level L owns indices from the slot count of level L-1 up to that of
            // level L; with counts 4, 6, 6, 8, 9 for levels 1 to 5, level 1 gets 0 to 3, level 2
            // gets 4 and 5, level 3 gets none, level 4 gets 6 and 7, and level 5 gets 8.
            if (mSlotIndexEveryLevel.Count == 0)
            {
                int previousSlotNum = 0;
                int nowSlotNum = 0;
                for (int i = 0; i < 5; ++i)
                {
                    List<int> indexList = new List<int>();
                    nowSlotNum = BuildingInfoSpot.GetBlackMarketSlotNum(i + 1);
                    if (i == 4)
                    {
                        maxSlotNum = nowSlotNum;
                    }
                    for (int j = previousSlotNum; j < nowSlotNum; ++j)
                    {
                        indexList.Add(j);
                    }
                    mSlotIndexEveryLevel.Add(i + 1, indexList);

                    previousSlotNum = nowSlotNum;
                }
            }

            GameObject self = GameHomeland.gCtl.gameObject;
            UserInfoManager uInfoMgr = GameManager.UserInfoMgr;
            for (int i = 0; i < count; ++i)
            {
                // Every row is unlocked first; the loop after this one relocks rows above the
                // building level, so it must run afterwards.
                SetItemList_Lock(i, false, 0);

                BlackMarketItem item = list[i];
                // A null entry stays unlocked but gets no data, button or quality.
                if (item == null)
                {
                    continue;
                }
                UI_Type_Resources buyMoneyType = (UI_Type_Resources)item.buyMoneyType.GetValue();
                RewardContentType sellGoodsType = (RewardContentType)item.sellGoodsType.GetValue();
                int buyNeedMoneyNum = (int)item.buyNeedMoneyNum.GetValue();
                bool buyCondition = false;
                // Affordability only decides whether the price is drawn in red; currency types
                // other than these three count as unaffordable.
                switch (buyMoneyType)
                {
                    case UI_Type_Resources.Gold:
                        buyCondition = uInfoMgr.HaveRes1(buyNeedMoneyNum);
                        break;
                    case UI_Type_Resources.Crystal:
                        buyCondition = uInfoMgr.HaveRes2(buyNeedMoneyNum);
                        break;
                    case UI_Type_Resources.Diamond:
                        buyCondition = uInfoMgr.HaveMoney(buyNeedMoneyNum);
                        break;
                    default:
                        break;
                }
                // The goods click passes the row index, while the info click passes the item
                // object itself.
                SetItemList_Button(i, gameObject, "OnClickGoodsBtn", i, gameObject, "OnClickGoodsInfoBtn", item);
                // Only RCT_ITEM goods look up their quality in the item table; every other reward
                // kind shows as white.
                if (sellGoodsType == RewardContentType.RCT_ITEM)
                {
                    int sellGoodsID = (int)item.sellGoodsID.GetValue();
                    ItemQualityEnum rare = (ItemQualityEnum)(DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(sellGoodsID).quality.GetValue());
                    SetItemList_Rare(i, rare);
                }
                else
                {
                    SetItemList_Rare(i, ItemQualityEnum.IQT_WHITE);
                }

                UI_Struct_ComplexItem CItem = new UI_Struct_ComplexItem();
                CItem.m_Type = sellGoodsType;
                CItem.m_ID = (int)item.sellGoodsID.GetValue();
                CItem.m_Icon_ID = (int)RewardUtils.GetRewardIcon(CItem.m_ID, sellGoodsType);
                CItem.m_Name_ID = (int)RewardUtils.GetRewardName(CItem.m_ID, sellGoodsType);
                CItem.m_Count = (int)item.sellGoodsNum.GetValue();

                SetItemList_Data(i,
                                 CItem,
                                 buyMoneyType,
                                 buyNeedMoneyNum,
                                 !buyCondition);

                // Status 1 marks a sold entry; it is drawn as sold out and counted.
                if (item.status.GetValue() == 1)
                {
                    SetItemList_Sellout(i);
                    mSoldCount++;
                }
            }

            // Slots of every level above the building level are locked and tagged with the level
            // that unlocks them; at building level 3, the indices of levels 4 and 5 are locked.
            for (int i = mBlackMarket.Level + 1; i <= 5; ++i)
            {
                if (mSlotIndexEveryLevel.ContainsKey(i))
                {
                    List<int> indexList = mSlotIndexEveryLevel[i];
                    for (int j = 0; j < indexList.Count; ++j)
                    {
                        SetItemList_Lock(indexList[j], true, i);
                    }
                }
            }

            // Title shows unsold over total entries.
            SetTitle(count - mSoldCount, count);
        }
    }

    /// <summary>
    /// Rechecks affordability at click time and opens a cost confirm window. Its yes button goes to
    /// OperateTradeTask with the index when affordable, and to ShowNotEnoughResWarning otherwise.
    /// </summary>
    private void OnClickGoodsBtn(int index)
    {
        UserInfoManager uInfoMgr = GameManager.UserInfoMgr;
        List<BlackMarketItem> list = uInfoMgr.BlackMarketItemFromSrv;
        if (list == null || list.Count == 0)
        {
            return;
        }

        BlackMarketItem item = list[index];
        UI_Type_Resources buyMoneyType = (UI_Type_Resources)item.buyMoneyType.GetValue();
        int buyNeedMoneyNum = (int)item.buyNeedMoneyNum.GetValue();
        bool buyCondition = false;
        if (buyMoneyType == UI_Type_Resources.Gold)
        {
            buyCondition = uInfoMgr.HaveRes1(buyNeedMoneyNum);
        }
        else if (buyMoneyType == UI_Type_Resources.Crystal)
        {
            buyCondition = uInfoMgr.HaveRes2(buyNeedMoneyNum);
        }
        else if (buyMoneyType == UI_Type_Resources.Diamond)
        {
            buyCondition = uInfoMgr.HaveMoney(buyNeedMoneyNum);
        }

        UI_ConfirmWnd_Data dailogWnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostOtherWnd, UIOpenOption.None, 2106, 2107, StringReader_Type_Enum.UserInterface);
        dailogWnd.SetCOWndCost(buyMoneyType, buyNeedMoneyNum, buyCondition);

        if (buyCondition)
        {
            dailogWnd.SetCOWndYesBtn(gameObject, "OperateTradeTask", index);
        }
        else
        {
            dailogWnd.SetCOWndYesBtn(gameObject, "ShowNotEnoughResWarning", 0);
        }
    }

    // 不控制cost
    // 控制cost
    //    |
    //    |      根据cost类型判断够不够
    //    |
    //    \/
    //  确定购买
    //    |
    //    |
    //    |  发送购买成功，下发next信息
    //    |
    //    \/
    //  购买成功，UI更新   
    //    |
    //    |
    //    |   弹出获得东西的界面
    //    |    
    //    |              
    //  修改物品数据
    //    |    
    //    |            
    //  更新UI
    //    |              
    //    |            
    // 

    // 点击确定购买
    private void OperateTradeTask(int index)
    {
        // Sends the buy request with the list index as its id. Then, in the same call and without
        // waiting for a reply, it shows the reward bar, deducts the price, grants resource goods,
        // marks the row sold, pops one window and rebuilds the list.
        List<BlackMarketItem> list = GameManager.UserInfoMgr.BlackMarketItemFromSrv;
        if (list == null || list.Count == 0)
        {
            return;
        }
        BlackMarketItem item = list[index];
        // The pay, grant and mark-sold steps below read only this snapshot, so it must be filled
        // before they run.
        mBuyItemInstance.nowSelectIndex = index;
        mBuyItemInstance.buyMoneyType = item.buyMoneyType.GetValue();
        mBuyItemInstance.buyNeedMoneyNum = (int)item.buyNeedMoneyNum.GetValue();
        mBuyItemInstance.sellGoodsID = (int)item.sellGoodsID.GetValue();
        mBuyItemInstance.sellGoodsType = item.sellGoodsType.GetValue();
        mBuyItemInstance.sellGoodsNum = (int)item.sellGoodsNum.GetValue();

        P_CZ_BuyBlackMarketItem_Req req = new P_CZ_BuyBlackMarketItem_Req();
        req.id.SetValue((uint)index);
        GameManager.NetMgr.SendNetMessage(req);

        UI_Struct_ComplexItem CItem = new UI_Struct_ComplexItem();
        RewardContentType type = (RewardContentType)item.sellGoodsType.GetValue();
        CItem.m_Type = type;
        CItem.m_ID = (int)item.sellGoodsID.GetValue();
        CItem.m_Icon_ID = (int)RewardUtils.GetRewardIcon(CItem.m_ID, type);
        CItem.m_Name_ID = (int)RewardUtils.GetRewardName(CItem.m_ID, type);
        CItem.m_Count = (int)item.sellGoodsNum.GetValue();
        HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.Reward, CItem);
        
        PayBillAfterBoughtItem();
        BoughtSucceedAfterReply();
        SetInitAfterBought();
        HomelandUIMnger.Pop(1);
        // Runs last so the rebuilt rows and title include the sold status that SetInitAfterBought
        // just set.
        RefreshItemList();
    }




    // 钱相关
    private void PayBillAfterBoughtItem()
    {
        // Spends the snapshot price in its currency without a balance check; any other currency
        // type spends nothing.
        UserInfoManager uInfoMgr = GameManager.UserInfoMgr;
        UI_Type_Resources buyMoneyType = (UI_Type_Resources)mBuyItemInstance.buyMoneyType;
        switch (buyMoneyType)
        {
            case UI_Type_Resources.Gold:
                uInfoMgr.Res1SpendNoCheck(mBuyItemInstance.buyNeedMoneyNum, true);
                break;
            case UI_Type_Resources.Crystal:
                uInfoMgr.Res2SpendNoCheck(mBuyItemInstance.buyNeedMoneyNum, true);
                break;
            case UI_Type_Resources.Diamond:
                uInfoMgr.DiamondSpendNoCheck(mBuyItemInstance.buyNeedMoneyNum, true);
                break;
            default:
                break;
        }
    }

    // 物品数据更新
    private void BoughtSucceedAfterReply()
    {
        // Only diamond, crystal and gold goods change the player's balances here; items, heroes
        // and the other reward kinds get no change in this method.
        UserInfoManager uInfoMgr = GameManager.UserInfoMgr;
        int Num = 0;
        RewardContentType rewardType = (RewardContentType)mBuyItemInstance.sellGoodsType;
        switch (rewardType)
        {
            case RewardContentType.RCT_DIAMOND:
                Num = uInfoMgr.GainDiamond(mBuyItemInstance.sellGoodsNum);
                break;
            case RewardContentType.RCT_CRYSTAL:
                Num = uInfoMgr.GainRes2(mBuyItemInstance.sellGoodsNum);
                break;
            case RewardContentType.RCT_GOLD:
                Num = uInfoMgr.GainRes1(mBuyItemInstance.sellGoodsNum);
                break;
            case RewardContentType.RCT_ITEM:
                break;
            case RewardContentType.RCT_HERO:
                break;
            case RewardContentType.RCT_EXPERIENCE:
                break;
            case RewardContentType.RCT_SHIELD_TIME:
                break;
            case RewardContentType.RCT_RANDPACK:
                break;
            case RewardContentType.RCT_PVPSTAMINA:
                break;
            case RewardContentType.RCT_NONE:
                break;
            default:
                break;
        }
    }


    // 设定已购买，相关数据变化
    private void SetInitAfterBought()
    {
        // The index guard skips marking if the list is now shorter than the chosen index. The
        // title counts this purchase, so 8 entries with 2 already sold shows 5/8.
        List<BlackMarketItem> list = GameManager.UserInfoMgr.BlackMarketItemFromSrv;
        int count = list.Count;
        if (mBuyItemInstance.nowSelectIndex < count)
        {
            RewardContentType sellGoodsType = (RewardContentType)mBuyItemInstance.sellGoodsType;
            list[mBuyItemInstance.nowSelectIndex].status.SetValue(1);
            SetItemList_Sellout(mBuyItemInstance.nowSelectIndex);
            mSoldCount++;
            SetTitle(count - mSoldCount, count);
        }
    }
    private void CloseBMConfirmSpendWnd()
    {
        Hide_YNmenu();
    }

    /// <summary>
    /// Shows the not-enough-resources warning for 2 seconds.
    /// </summary>
    private void ShowNotEnoughResWarning()
    {
        GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2f);
    }

    /// <summary>
    /// Diamond, crystal and gold goods open the info window in resource mode with only the reward
    /// type; any other kind opens item mode with the goods id.
    /// </summary>
    private void OnClickGoodsInfoBtn(BlackMarketItem item)
    {
        RewardContentType type = (RewardContentType)item.sellGoodsType.GetValue();
        UI_Iteminfo_Data.ItemInfoParam parma = new UI_Iteminfo_Data.ItemInfoParam();
        switch (type)
        {
            case RewardContentType.RCT_DIAMOND:
            case RewardContentType.RCT_CRYSTAL:
            case RewardContentType.RCT_GOLD:
                UI_Iteminfo_Data.ResItemDetail resDetail = new UI_Iteminfo_Data.ResItemDetail();
                resDetail.rewardType = type;
                parma.type = UI_Iteminfo_Data.ItemInfoTypeEnum.IITE_RES;
                parma.detail = resDetail;
                break;
            default:
                uint itemId = item.sellGoodsID.GetValue();
                UI_Iteminfo_Data.ItemDetail normalDetail = new UI_Iteminfo_Data.ItemDetail();
                normalDetail.itemID = itemId;
                parma.type = UI_Iteminfo_Data.ItemInfoTypeEnum.IITE_ITEM;
                parma.detail = normalDetail;
                break;
        }
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo, parma, UIOpenOption.None);
    }


    //------------------TASK------------------------
    // input phase
    private void OnClickRefreshBtn(int cost)
    {
        // A cost of zero means nothing to pay, so no window opens. Otherwise the window is kept in
        // mWndSpdMoneyRefresh so that UpdateCoroutine can keep it current.
        if (cost > 0)
        {
            mWndSpdMoneyRefresh = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None, 3022, 3023, StringReader_Type_Enum.Hints);
            UpdateWnd(cost);
        }
    }

    private void DoSpeedUp(int gemCost)
    {
        // UpdateWnd passes -1 when diamonds are short. Outside the CN package region that opens
        // the diamond mall and forgets the confirm window; in CN nothing happens.
        if (gemCost < 0)
        {
            if (FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
            {
                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.PopParent);
                mWndSpdMoneyRefresh = null;
            }
        }
        else
        {
            // Sends the paid refresh request, deducts the diamonds locally without a check, then
            // closes the confirm window.
            mBlackMarket.SendRefreshReq(BlackMarketRefreshEnum.BMRE_COST_RES);
            GameManager.UserInfoMgr.DiamondSpendNoCheck(gemCost, true);
            mWndSpdMoneyRefresh.CloseSelf();
            mWndSpdMoneyRefresh = null;
        }        
    }
    //------------------View------------------------
    
    private void UpdateWnd(int cost)
    {
        // The yes button receives the cost when affordable and -1 otherwise, which is how
        // DoSpeedUp picks its branch; this runs every frame while the window is open, so the shown
        // cost drops as time passes.
        bool isHaveEnoughDiamnond = GameManager.UserInfoMgr.HaveMoney(cost);
        mWndSpdMoneyRefresh.SetDiamondCost(cost, isHaveEnoughDiamnond);
        mWndSpdMoneyRefresh.SetCDWndYesBtn(gameObject, "DoSpeedUp", isHaveEnoughDiamnond?cost:-1);
    }

    private void CloseSpdMoneyRefreshWnd()
    {
	}

}
