/*
 * Drives the gift window. When it is shown, it pulls the pending presents from UserInfoManager,
 * asks the server to remove those past the 30-day limit, and fills list rows through
 * UI_Gift_Update, which most public members here simply forward to. Row and take-all buttons call
 * back into this object by method name. A single take of gold or crystal that would overflow asks
 * for confirmation first, while take-all skips such presents without asking. After take requests
 * are sent as P_CZ_TakePresent_Req, OnSuccessTakePresent applies the rewards locally, marks the
 * rows received and lowers mCanBeTokenCount, which the title shows against MAX_GIFT_NUM.
 */
using System.Collections.Generic;
using System;
using inch.dramevo;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using FenreBex;

// 用來執行 UI 顯示與更新的程式;
public class UI_Gift_Data : UI_Base_Data // 定義 UI_Gift_Data 繼承自 UI_Base_Data;
{
    /// <summary>
    /// Only used as the second number of the title; nothing in this class limits the list to this
    /// count.
    /// </summary>
    private const int MAX_GIFT_NUM = 100;
    /// <summary>
    /// Thirty days in seconds (2,592,000). A present's remaining days are computed against this
    /// from its send time.
    /// </summary>
    private const int MAX_TAKE_TIME = 30 * 24 * 60 * 60;
    
    /// <summary>
    /// The drawing component that the list, title, button and receive-info methods below forward to
    /// unchanged.
    /// </summary>
    public UI_Gift_Update Update; // 設定更新ui 的程式;
    /// <summary>
    /// SetCameraDepth writes this camera's depth and GetMainCamera returns it.
    /// </summary>
    public UnityEngine.Camera Cam;
    UI_InformationBox_Data mForceTakeWnd;//警告對話框
    UI_InformationBox_Data mAllOverflowWnd;//警告對話框
    /// <summary>
    /// Set to the present count in ShowGiftList, decreased by one for each present confirmed taken,
    /// and shown by UpdateTitle.
    /// </summary>
    int mCanBeTokenCount;//剩下多少未收取的禮物
    string mTimeReaminText;//禮物超過多久會消失
    /// <summary>
    /// Filled in ShowImp. The row index passed to each take button is a position in this list, so
    /// the list must keep its order and length after ShowGiftList builds the rows.
    /// </summary>
    List<UserInfoManager.PresentClient> mPresents;

    // SetCameraDepth 設定相機深度
    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }

	// Make_Gift_List 創建禮物清單
	public void Make_Gift_List(int number) // 創造 number 個禮物清單;
	{
		Update.Make_Gift_List(number);
	}

	// Set_Title 設定標題
	public void Set_Title(int now_num, int max_num)
	{
        Update.Set_Title(now_num, max_num);
	}

    // ShowList 顯示列表
    public void ShowList()
    {
        Update.ShowList();
    }
	
	// SetButton_Close 關閉視窗
    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
         Update.SetButton_Close(fun_target, fun_name, fun_par);
	}

    // SetButton_Take_All 設定全部收取按鈕作用
    public void SetButton_Take_All(bool Active, GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Take_All(Active, fun_target, fun_name, fun_par);
    }

    // GetMainCamera 取得主要相機
    public Camera GetMainCamera()
    {
        return Cam;
    }

	public GameObject GetTakeAllButton()
	{
		return Update.GetBtnTakeAllObj(); 
	}

    public GameObject GetBtnClose()
    {
        return Update.GetBtnClose();
    }
	
	// SetGiftList 設定禮物列表
	public void SetGiftList(int index, 
                            UI_Struct_ComplexItem ItemStruct, 
                            Present_Type_Enum Type, 
                            int descId, int paraId, int dayReamin,
                            GameObject fun_target, string fun_name,
                            int fun_par,  string funcName, object funcPara)
	{
        Update.SetGiftList(index,
                            ItemStruct, 
                            Type,
                            descId, paraId, dayReamin,
                            fun_target, fun_name,
                            fun_par, funcName, funcPara);
	}

    public void SetGiftList_Received(int index)
    {
        Update.SetGiftList_Received(index);
    }

    public void ShowReceiveInfo(UI_Struct_ComplexItem ItemStruct, int conut)
	{
        Update.ShowReceiveInfo(ItemStruct, conut);
	}

    public void ShowReceiveInfo_getall()
    {
        Update.ShowReceiveInfo_getall();
    }

	//顯示物件
    public void Display()
	{
		// Does the same as Open; unlike Close, Disappear destroys the object rather than
		// deactivating it.
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
		gameObject.SetActive(true);
	}
	
	//讓物件消失
    public void Disappear()
	{
		// The GameObject is destroyed, not hidden, so the window cannot be reopened by activating
		// it again.
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
		// 把整個物件都移除
		GameObject.Destroy(gameObject);
	}
	
	// 顯示
	public void Open()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
	}
	
	// 關閉
	public void Close()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        gameObject.SetActive(false);
	}

    public override void Initialize()
    {
        // Wires the close button to a method named CloseSelf on this object, with argument 0.
        SetButton_Close(gameObject, "CloseSelf", 0);
    }

    protected override void ShowImp()
    {
        // Drops presents that were already taken before the list is read, so only pending ones are
        // shown.
        UserInfoManager.RemoveTokenPresent();
        mPresents = UserInfoManager.PresentDataHolder;
        Open();
        // Must run before ShowGiftList, so that expired presents leave mPresents before any rows
        // are made from it.
        RemovePresent();
        ShowGiftList();
        GuideInstance<QuestGuider>.getInstance().ClearAllAction();
        //發送JOKER事件
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_GIFT_UI, true);
    }

    protected override void HideImp()
    {
        HomelandUIMnger.ShowGiftEffect(false);
        // Order matters: taken presents are dropped, then ShowGiftShake sets the home gift effect
        // from GiftCount, and only then is the window destroyed.
        UserInfoManager.RemoveTokenPresent();
        ShowGiftShake();
        Disappear();
        //發送JOKER事件
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_GIFT_UI, false);
    }

    private void RemovePresent()
    {
        int count = mPresents.Count;
        // Walks backwards so that RemoveAt(i) only shifts entries that have already been visited.
        for (int i = count - 1; i >= 0; --i)
        {
            UserInfoManager.PresentClient pc = mPresents[i];
            int timePassed = GameManager.TimeMgr.GetNowTimeBaseOnServer() - (int)pc.sendTime;
            int timeReamin = MAX_TAKE_TIME - timePassed;
            // Integer division truncates toward zero. Sent 29.5 days ago: 43,200 s remain, 0 + 1 =
            // 1 day, so the present stays. Sent 31 days ago: -86,400 s, -1 + 1 = 0, so it is
            // removed. Twelve hours past the limit: -43,200 / 86,400 = 0, which still gives 1 day.
            int daysReamin = timeReamin / 86400 + 1;//紀錄剩下幾天
            if (daysReamin < 1)
            {
                // Removal is requested from the server and the local entry is dropped at once,
                // without waiting for a reply.
                SendRemovePresentReq(pc.presentId);
                mPresents.RemoveAt(i);
            }
        }
    }

    public void ShowGiftShake()
    {
        // Turns the effect off first, then back on only when the gift count is above zero, so the
        // effect ends up matching the count.
        HomelandUIMnger.ShowGiftEffect(false);
        if (GameManager.UserInfoMgr.GiftCount > 0)
        {
            HomelandUIMnger.ShowGiftEffect(true);
        }
    }


    public void ShowGiftList()
    {
        // Does nothing until ShowImp has filled mPresents.
        if (mPresents == null) 
        {
            return;
        }
        mCanBeTokenCount = mPresents.Count;//紀錄剩下幾個禮物
        // With no presents, the title shows 0 and an empty list is made; the take-all button is
        // not set up and ShowList is not called.
        if (mCanBeTokenCount == 0)
        {
            Set_Title(0, MAX_GIFT_NUM);
            Make_Gift_List(0);
            return;
        }
        // Handlers are given as method-name strings together with gameObject, so renaming
        // OnClickTakeAllGiftBtn, OnClickTakeGiftBtn or ShowGiftInfo means changing these strings
        // too.
        SetButton_Take_All(true, gameObject, "OnClickTakeAllGiftBtn", 0);
        int count = mPresents.Count;
        Set_Title(count, MAX_GIFT_NUM);
        Make_Gift_List(count);

        for (int i = 0; i < count; ++i)
        {
            UserInfoManager.PresentClient pc = mPresents[i];
            UI_Struct_ComplexItem item = GetItem(pc);
            // Same remaining-days formula as RemovePresent; the result is the day count shown on
            // the row.
            int timePassed = GameManager.TimeMgr.GetNowTimeBaseOnServer() - (int)pc.sendTime;
            int timeReamin = MAX_TAKE_TIME - timePassed;
            int daysReamin = timeReamin / 86400 + 1;//紀錄剩下幾天

            // For quest presents, the parameter slot carries the quest's name string ID from the
            // quest table instead of the raw parameterID.
            if (pc.presentType == Present_Type_Enum.QUEST)
            {
                int descID = GetQuestDescIDByID((int)pc.parameterID);
                SetGiftList(i, item, pc.presentType, (int)pc.presentDescID,
                            descID, daysReamin, gameObject, "OnClickTakeGiftBtn", i, "ShowGiftInfo", pc);
            }
			else
			{
            	SetGiftList(i, item, pc.presentType, (int)pc.presentDescID,
                        (int)pc.parameterID, daysReamin, gameObject, "OnClickTakeGiftBtn", i, "ShowGiftInfo", pc);
			}
        }
        ShowList();
    }

    private ushort GetQuestDescIDByID(int id)
	{
		// Looks the quest up in the QuestInfo table and returns its name field as a ushort string
		// ID.
		QuestInfo reward = DataReaderClassEx<QuestInfo,QuestInfo_Reader>.getInstance().getInfo(id);
		ushort rewardName = reward.name.GetValue();
		return rewardName;
	}

    //显示礼物信息
    private void ShowGiftInfo(UserInfoManager.PresentClient pc)
    {
        RewardContentType rewardType = (RewardContentType)pc.mRewardContentInfo.rewardType.GetValue();
        UI_Iteminfo_Data.ItemInfoParam param = new UI_Iteminfo_Data.ItemInfoParam();
        // Diamond, crystal and gold open the info window by reward type alone; every other type
        // opens it as an item, by reward ID.
        switch (rewardType)
        {
            case RewardContentType.RCT_DIAMOND:
            case RewardContentType.RCT_CRYSTAL:
            case RewardContentType.RCT_GOLD:
                UI_Iteminfo_Data.ResItemDetail resDetail = new UI_Iteminfo_Data.ResItemDetail();
                resDetail.rewardType = rewardType;
                param.type = UI_Iteminfo_Data.ItemInfoTypeEnum.IITE_RES;
                param.detail = resDetail;
                break;
            default:
                int itemID = RewardUtils.GetRewardID(pc.mRewardContentInfo);
                UI_Iteminfo_Data.ItemDetail itemDetail = new UI_Iteminfo_Data.ItemDetail();
                itemDetail.itemID = (uint)itemID;
                param.type = UI_Iteminfo_Data.ItemInfoTypeEnum.IITE_ITEM;
                param.detail = itemDetail;
                break;
        }
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo, param);
    }

    //關閉資源數量已滿警告
    private void CloseAllOverflowWnd()
    {
        mAllOverflowWnd = null;
        // Pop(1) closes one window from the top of the HomelandUIMnger stack.
        HomelandUIMnger.Pop(1);
    }

    //關閉資源數量超過上限提醒
    private void CloseForceTakeWnd()
    {
        mForceTakeWnd = null;
        HomelandUIMnger.Pop(1);
    }

    //顯示資源數量超過上限提醒
    private void ShowForceTakeWnd(uint presentId)
    {
        // A yes/no window whose two text IDs, 3007 and 3008, come from the Hints strings.
        UI_ConfirmWnd_Data wnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd,
                                                                UIOpenOption.None, 
                                                                3007,
                                                                3008,
                                                                StringReader_Type_Enum.Hints);

        // Yes calls OnClickYesBtn on this object, with the present ID boxed as an object.
        wnd.SetYNWndYesBtn(gameObject, "OnClickYesBtn",  (object)presentId);
    }

    //收取單項禮物
    void OnClickTakeGiftBtn(int index)
    {
        UserInfoManager.PresentClient tempPresent = mPresents[index];
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        RewardContentInfo cInfo = tempPresent.mRewardContentInfo;
        // The count is only used for the overflow checks, Res1 for gold and Res2 for crystal.
        int count = (int)RewardUtils.GetRewardCount(cInfo);
        RewardContentType type = (RewardContentType)cInfo.rewardType.GetValue();
        // Gold or crystal that would overflow goes through the confirmation window. Diamond, item,
        // hero and experience are requested at once, and any other reward type does nothing.
        switch (type)
        {
            case RewardContentType.RCT_GOLD:
                if (userInfo.IsGainRes1OverFlow(count))
                {
                    ShowForceTakeWnd(tempPresent.presentId);
                }
                else
                {
                    SendTakePresentReq(tempPresent.presentId);
                }
                break;
            case RewardContentType.RCT_DIAMOND:
                SendTakePresentReq(tempPresent.presentId);
                break;
            case RewardContentType.RCT_CRYSTAL:
                if (userInfo.IsGainRes2OverFlow(count))
                {
                    ShowForceTakeWnd(tempPresent.presentId);
                }
                else
                {
                    SendTakePresentReq(tempPresent.presentId);
                }
                break;
            case RewardContentType.RCT_ITEM:
            case RewardContentType.RCT_HERO:
            case RewardContentType.RCT_EXPERIENCE:
                SendTakePresentReq(tempPresent.presentId);
                break;
        }
    }

    //收取單項警告YES對話框的回應
    void OnClickYesBtn(uint presentId)
    {
        // Sends the take request for the present even though it overflows, then closes the
        // confirmation window.
        SendTakePresentReq(presentId);
        CloseForceTakeWnd();
    }

    //收取單項警告NO對話框的回應
    void OnClickNoBtn()
    {
        CloseForceTakeWnd();
    }

    //更新禮物總數量
    void UpdateTitle()
    {
        Set_Title(mCanBeTokenCount, MAX_GIFT_NUM);
    }

    //是否全部的禮物都被收取過了
    bool IsAllToken()
    {
        // True only when every present CanBeRemoved; an empty list also gives true.
        bool isAllToken = true;
        int count = mPresents.Count;
        for (int i = 0; i < count; ++i)
        {
            UserInfoManager.PresentClient tempPresent = mPresents[i];
            if (tempPresent.CanBeRemoved() == false)
            {
                isAllToken = false;
            }
        }
        return isAllToken;
    }

    //一鍵收取
    void OnClickTakeAllGiftBtn()
    {
        int count = mPresents.Count;
        // When nothing is left to take, the AllGiftHaveBeenToken warning is shown and no request
        // is sent.
        if (IsAllToken() || count == 0)
        {
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.AllGiftHaveBeenToken, 2);
            return;
        }
        List<PresentID> tokenableIds = new List<PresentID>();

        UserInfoManager userInfo = GameManager.UserInfoMgr;

        //假如是全收取的話
        for (int i = 0; i < count; ++i)
        {
            UserInfoManager.PresentClient tempPresent = mPresents[i];
            RewardContentInfo cInfo = tempPresent.mRewardContentInfo;
            int amount = (int)RewardUtils.GetRewardCount(cInfo);

            RewardContentType type = (RewardContentType)cInfo.rewardType.GetValue();
            PresentID id = new PresentID();
            // Each continue skips to the next present so that its ID is not added. For example,
            // gold that would overflow, a diamond and an already-taken item leave only the
            // diamond's ID. Unlike a single take, an overflowing gold or crystal present is
            // skipped without asking.
            switch (type)
            {
                case RewardContentType.RCT_GOLD://檢查資源
                    {
                        if (userInfo.IsGainRes1OverFlow(amount) || tempPresent.CanBeRemoved())
                        {
                            continue;
                        }
                        id.SetValue(tempPresent.presentId);
                        break;
                    }
                case RewardContentType.RCT_DIAMOND:
                    {
                        if (tempPresent.CanBeRemoved())
                        {
                            continue;
                        }
                        id.SetValue(tempPresent.presentId);
                        break;
                    }
                case RewardContentType.RCT_CRYSTAL://檢查資源
                    {
                        if (userInfo.IsGainRes2OverFlow(amount) || tempPresent.CanBeRemoved())
                        {
                            continue;
                        }
                        id.SetValue(tempPresent.presentId);
                        break;
                    }
                case RewardContentType.RCT_ITEM:
                case RewardContentType.RCT_HERO:
                case RewardContentType.RCT_EXPERIENCE:
                    {
                        if (tempPresent.CanBeRemoved())
                        {
                            continue;
                        }
                        id.SetValue(tempPresent.presentId);
                        break;
                    }
            }
            tokenableIds.Add(id);
        }

        // When every present was skipped, for example because all of them would overflow, an OK
        // window with hint IDs 3027 and 3028 is shown. Its OK button calls CloseSelf on that
        // window.
        if (tokenableIds.Count == 0)
        {
            UI_ConfirmWnd_Data wnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd,
                                                                    UIOpenOption.None,
                                                                    3027,
                                                                    3028,
                                                                    StringReader_Type_Enum.Hints);

            wnd.SetOKWndOkBtn(wnd.gameObject, "CloseSelf", 0);
        }
        else
        {
            // All chosen IDs go out in one request.
            SendTakePresentReq(tokenableIds);
        }
    }

    //成功取得禮物集合
    void OnSuccessTakePresent(List<PresentID> presentIDList)
    {
        //發送JOKER事件
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_GIFT_CLAIM, true);

        UserInfoManager GInfo =GameManager.UserInfoMgr;
        // One ID shows that present's item in a ClaimReward bar, and more than one ID shows a
        // single GetAll bar after all matches. An empty list applies nothing and only refreshes
        // the title.
        if (presentIDList.Count == 1)
        {
            int count = mPresents.Count;
            for (int i = 0; i < count; ++i)
            {
                UserInfoManager.PresentClient pc = mPresents[i];
                if (pc.presentId == presentIDList[0].GetValue())
                {
                    // The reward is applied locally and the row is marked received. The present
                    // stays in mPresents, so the other rows' indices still match.
                    GInfo.TakeReward(pc.mRewardContentInfo);
                    SetGiftList_Received(i);
                    UI_Struct_ComplexItem item = GetItem(pc);
                    HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.ClaimReward, item);
                    mCanBeTokenCount--;
                }
            }
        }
        else if (presentIDList.Count > 1)
        {
            int count = mPresents.Count;
            for (int i = 0; i < count; ++i)
            {
                UserInfoManager.PresentClient pc = mPresents[i];
                // Nested scan over presents and IDs; each matching pair applies that reward and
                // lowers the count once.
                foreach (PresentID presentId in presentIDList)
                {
                    if (presentId.GetValue() == pc.presentId)
                    {
                        GInfo.TakeReward(pc.mRewardContentInfo);
                        SetGiftList_Received(i);
                        mCanBeTokenCount--;
                    }
                }
            }
            HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.GetAll, default(UI_Struct_ComplexItem));
        }
        // Redraws the title from mCanBeTokenCount: for example, 5 presents with 2 taken show 3
        // against 100.
        UpdateTitle();
    }

    UI_Struct_ComplexItem GetItem(UserInfoManager.PresentClient pc)
    {
        UI_Struct_ComplexItem item;
        // Builds the row's display data: the reward type, count and reward ID, plus the name and
        // icon IDs that RewardUtils derives from the ID and type.
        item = new UI_Struct_ComplexItem(); 
        RewardContentType type = (RewardContentType)pc.mRewardContentInfo.rewardType.GetValue();
        RewardContentInfo mRewardContentInfo = pc.mRewardContentInfo;
        item.m_Type = type;
        item.m_Count = (int)RewardUtils.GetRewardCount(mRewardContentInfo);
        int itemId = RewardUtils.GetRewardID(mRewardContentInfo);
        item.m_ID = itemId;
        item.m_Name_ID = (int)RewardUtils.GetRewardName(itemId, type);
        item.m_Icon_ID = (int)RewardUtils.GetRewardIcon(itemId, type);

        return item;
    }

    //收取多組禮物要求;
    void SendTakePresentReq(List<PresentID> idList)
    {
        P_CZ_TakePresent_Req req = new P_CZ_TakePresent_Req();
        req.vecPresentID.AddRange(idList);
        GameManager.NetMgr.SendNetMessage(req);
    }

    void SendTakePresentReq(uint id)
    {
        // Wraps the single ID in a one-entry list and sends the same message that take-all uses.
        P_CZ_TakePresent_Req req = new P_CZ_TakePresent_Req();
        PresentID presentId = new PresentID();
        presentId.SetValue(id);
        req.vecPresentID.Add(presentId);
        GameManager.NetMgr.SendNetMessage(req);
    }

    void SendRemovePresentReq(uint id)
    {
        P_CZ_RemovePresent_Req req = new P_CZ_RemovePresent_Req();
        PresentID presentId = new PresentID();
        presentId.SetValue(id);
        // The remove request carries a single ID in req.id, not a list.
        req.id = presentId;
        GameManager.NetMgr.SendNetMessage(req);
    }
}
