/*
 * Runs the client side of the black market building. SetupMe decodes the server's packed item list
 * into the shared BlackMarketItemFromSrv list and sets the "new" bubble. SyncMe and BuildComplete
 * load the refresh interval and gem rate for the current level. Every UpdateMe tick calls
 * TryAutoRefresh, which compares server time with lastIdleTime and sends a refresh notification
 * once the interval has passed. TimeToRefreshing and SecondsPerDiamond expose the countdown and
 * speed-up rate, and the static ShowBubble marks the shop as new the first time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// 黑市商店
/// </summary>
public class BlackMarketBuilding : BaseGameBuilding
{
    /// <summary>
    /// Set from level data in SyncMe and BuildComplete, and used as the divisor when TryAutoRefresh
    /// counts whole elapsed intervals.
    /// </summary>
    int mRefreshInterval;   // 自动刷新的间隔（时间单位：秒）
    int mSecondsPerGem;     // 秒/钻石（刷新时，立即完成的花费）

    // ==================================================================================
    public BlackMarketBuilding (uint idValue) : base( idValue )
    {	// 从BaseGameBuilding，来的初始化部分。
        mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_BlackMarket;
    }

    // ==================================================================================
    public override void SyncMe(BuildingInfo bInfo)
    {
        base.SyncMe( bInfo );

        // Read after base.SyncMe so both values match the level that the base call leaves in
        // place.
        mRefreshInterval = (int)BuildingInfoSpot.GetBlackMarketRefreshTime(level);
        mSecondsPerGem = BuildingInfoSpot.GetBlackMarketCostSpeed(level);
    }

    // ==================================================================================
    public override void SetupMe(BuildingInfo bInfo, inch.dramevo.BuildingUpgradeInfo bUpInfo)
    {
        // ---------------------------------------------
        // 在这里初始化显示小泡泡的信息
        NewStatusMgr statusMgr = NewStatusMgr.GetInstance();

        // 这些是客户端已经为玩家开启过，并且玩家点击过的状态下的建筑物的实例ID。
        LinkedList<UInt32> shopBuildings = statusMgr.GetNewStatus(inch.dramevo.CustomDataTypeEnum.CDTE_BLACKMARKET_NEW);

        // 没建造这个东西，就不显示红点
        if (!NewStatusMgr.GetInstance().CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_BUILDING_NEW, (UInt32)BuildingDetailType_Enum.BuildingDType_BlackMarket))
        {
            // The bubble is only touched when the black market is absent from the building-new
            // list. It is then shown only if the black-market-new list has entries, and hidden
            // otherwise.
            GameHomeland.gCtl.SetSlotIcon(slotIndex, (shopBuildings != null && shopBuildings.Count > 0), 
            (int)BubbleIconType.BIT_NEW, 0f, 0);
        }
        // ---------------------------------------------

        // 初始化  黑市商店物品列表
        List<byte> data = bInfo.data_bin.GetValue();
		if( data != null )
		{	// 不为空，就尝试解析。
			if( data.Count > 0 )
			{	// 物体数量大于0
				byte [] vDataArray = data.ToArray();
				int idx = 0;

				// 尝试读取 黑市商店物体数量 byte
				int bmiCount = vDataArray[ idx ];
				++ idx;

				// 检查，数据是否长度足够？
				int totalNeedBytesCount = 1 + bmiCount * 19;
				// Each record is 19 bytes: id 4, status 1, sellGoodsType 1, sellGoodsID 4,
				// sellGoodsNum 4, buyMoneyType 1, buyNeedMoneyNum 4. With 2 items the buffer must
				// be exactly 1 + 2*19 = 39 bytes. On any other length nothing is parsed and the
				// shared list keeps its previous contents. The count is one byte, so at most 255
				// items.
				if( totalNeedBytesCount == data.Count )
				{	// 肯定足够。

                    // This list is held by UserInfoMgr and shared with other code. It is cleared
                    // only here, once the length check has passed, so a malformed buffer never
                    // empties it.
                    List<BlackMarketItem> msgItems = GameManager.UserInfoMgr.BlackMarketItemFromSrv;
                    msgItems.Clear();
                    // 逐一将数据取出
                    for( int i=0; i<bmiCount; ++i )
                    {
                        BlackMarketItem tempBMItem = new BlackMarketItem();
                        msgItems.Add(tempBMItem);

                        // UInt32: id
                        UInt32 bmiID = System.BitConverter.ToUInt32( vDataArray, idx );
                        tempBMItem.id.SetValue(bmiID);
                        idx = idx + 4;

                        // byte: status
                        byte bmiStatus = vDataArray[ idx ];
                        tempBMItem.status.SetValue(bmiStatus);
                        idx = idx + 1;

                        // byte: sellGoodsType
                        byte sellGoodsType = vDataArray[ idx ];
                        tempBMItem.sellGoodsType.SetValue(sellGoodsType);
                        idx = idx + 1;

                        // UInt32: sellGoodsID
                        UInt32 bmiSellGoodsID = System.BitConverter.ToUInt32( vDataArray, idx );
                        tempBMItem.sellGoodsID.SetValue(bmiSellGoodsID);
                        idx = idx + 4;

                        // UInt32: sellGoodsNum
                        UInt32 bmiSellGoodsNum = System.BitConverter.ToUInt32( vDataArray, idx );
                        tempBMItem.sellGoodsNum.SetValue(bmiSellGoodsNum);
                        idx = idx + 4;

                        // byte: buyMoneyType
                        byte bmiBuyMoneyType = vDataArray[ idx ];
                        tempBMItem.buyMoneyType.SetValue(bmiBuyMoneyType);
                        idx = idx + 1;

                        // UInt32: buyMoneyNum
                        UInt32 bmiBuyMoneyNum = System.BitConverter.ToUInt32( vDataArray, idx );
                        tempBMItem.buyNeedMoneyNum.SetValue(bmiBuyMoneyNum);
                        idx = idx + 4;
                    }
				}
			}
		}

        // The base setup runs after the item list is filled. TryAutoRefresh can then send a
        // refresh right away if lastIdleTime is already a full interval old.
        base.SetupMe(bInfo, bUpInfo);
        this.TryAutoRefresh();
    }

    // ==================================================================================
    public override void GetIn()
    {	// 为 "进入"而操作。
        base.GetIn();
        // Only while upgrading is the function button added in slot 1, so the shop stays usable
        // during an upgrade.
        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
        {	// 升级中时，添加"功能"按钮
            GameObject belongUI = HomelandUIMnger.UiOwnerHomeLand;
            UI_HomeLand_Manager.SetButtonList_ButtonInfo(belongUI, 1, belongUI,
                "ShowBuildingFunction", mBuildingType, BuildingActBtnName.BlackMarket, UI_Type_Resources.None, 0);
        }
    }
 
    // ==================================================================================
    // 重载基类函数
    // ---------------------------------------------------------
    public override void UpdateMe(float timePassed)
    {
        base.UpdateMe( timePassed );
        // Runs every tick, so the refresh check is repeated continuously once the building has a
        // level.
        TryAutoRefresh();
    }

    // ---------------------------------------------------------
    private void TryAutoRefresh()
    {
        // A level of zero or less means the building is not built yet, and no refresh is
        // attempted.
        if (level <= 0)
        {
            return;
        }
        // Seconds since the last refresh, measured on server time.
        int delta = GameManager.TimeMgr.GetNowTimeBaseOnServer() - this.lastIdleTime;
        if( delta >= mRefreshInterval )
        {
            // Advances by whole intervals and keeps the remainder. For example, interval 3600 and
            // delta 8000 gives 2*3600 = 7200, leaving 800. SendRefreshReq below is called with
            // BMRE_COST_TIME, and it then sets lastIdleTime to the current server time.
            this.lastIdleTime += (delta / mRefreshInterval) * mRefreshInterval;
            
            // 通知服务端
            SendRefreshReq(BlackMarketRefreshEnum.BMRE_COST_TIME);
        }
    }

    // ---------------------------------------------------------
    public override void BuildComplete(bool online)
    {
        base.BuildComplete(online);
        mRefreshInterval = (int)BuildingInfoSpot.GetBlackMarketRefreshTime(level);
        mSecondsPerGem = BuildingInfoSpot.GetBlackMarketCostSpeed(level);

        // An offline completion keeps the stored lastIdleTime. An online one starts the countdown
        // from now.
        if (online)
        {	// 如果是在线玩家，就需要初始化lastIdleTime
            this.lastIdleTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        }
    }

    // ---------------------------------------------------------
    public override void ShowFunction(bool bFromUI)
    {
        // Opening from the UI pushes onto the current stack. Opening from elsewhere resets the
        // stack first.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Build_BlackMarket,
            this, bFromUI ? UIOpenOption.None : UIOpenOption.ResetStack );
    }

    // ==================================================================================
    public void SendRefreshReq( BlackMarketRefreshEnum type )
    {
        // Only a time-based refresh restarts the countdown. Other refresh types leave lastIdleTime
        // unchanged.
        if( type == BlackMarketRefreshEnum.BMRE_COST_TIME )
        {
            this.lastIdleTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        }

        // 加入到发送消息队列中去
        // ----------------------------------------
        inch.dramevo.P_CZ_RefreshBlackMarketItemsAction_Ntf changeCDAction = new inch.dramevo.P_CZ_RefreshBlackMarketItemsAction_Ntf();
        
        // 场景物品实例ID
        changeCDAction.instID.SetValue((UInt32)BuildingDetailType_Enum.BuildingDType_BlackMarket);

        // 刷新方式
        changeCDAction.refreshType.SetValue( (byte)type );

        // 将这个动作消息放入队列
        GameManager.NetMgr.SendNetMessage( changeCDAction , false , false );
    }

    // ==================================================================================
    /// <summary>
    /// 计算下次自动刷新的剩余时间
    /// </summary>
    public int TimeToRefreshing
    {
        get
        {
            int delta = GameManager.TimeMgr.GetNowTimeBaseOnServer() - this.lastIdleTime;
            // Clamped at zero. For example, interval 3600 and delta 4000 yields 0 rather than
            // -400.
            return Mathf.Max(mRefreshInterval - delta, 0);
        }
    }

    /// <summary>
    /// 获取当前建筑，使用钻石加速时，每钻石对应的秒数
    /// </summary>
    public int SecondsPerDiamond
    {
        get
        {
            return mSecondsPerGem;
        }
    }

    // ==================================================================================
    /// <summary>
    /// 显示小泡泡
    /// </summary>
    public static void ShowBubble()
    {
        GameHomeland uiMngr = GameHomeland.gCtl;
        // Returns quietly when no homeland controller exists yet.
        if (uiMngr == null) return;
        
        // The bubble is placed on the slot of the first black market building found.
        IGameBuilding gb = uiMngr.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_BlackMarket);
        NewStatusMgr statusMgr = NewStatusMgr.GetInstance();

        // 这些是客户端已经为玩家开启过，并且玩家点击过的状态下的建筑物的实例ID。
        LinkedList<UInt32> shopBuildings = statusMgr.GetNewStatus(CustomDataTypeEnum.CDTE_BLACKMARKET_NEW);
        // Acts only when the black-market-new list is empty, so the bubble is set once.
        if (shopBuildings == null || shopBuildings.Count == 0)
        {
            if (!NewStatusMgr.GetInstance().CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_BUILDING_NEW, (UInt32)BuildingDetailType_Enum.BuildingDType_BlackMarket))
            {
                uiMngr.SetSlotIcon(gb.SlotIndex, true, (int)BubbleIconType.BIT_NEW, 0f, 0);
            }
            // Pushing 0 and saving to the server makes the list non-empty, so later calls skip
            // this block and SetupMe shows the bubble from the stored state.
            statusMgr.PushNewStatus(CustomDataTypeEnum.CDTE_BLACKMARKET_NEW, 0);
            statusMgr.SaveNewDataToSrv(CustomDataTypeEnum.CDTE_BLACKMARKET_NEW);
        }
    }
}
