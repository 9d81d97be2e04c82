/*
 * Drives an instance-entry panel with two pages, a normal page of several instances and an elite
 * page built from the first hard instance, through an UI_InstanceEntry_Update view that every
 * setter forwards to. ShowImp loads the level record from mLevelId and builds the normal page, and
 * the page buttons rebuild whichever page is chosen. Attack and reap clicks check stamina and
 * other limits before sending enter or sweep requests. The sweep acknowledgement refreshes the
 * counters, shows the results and rebuilds the current page. A separate flow opens a stamina
 * purchase window, updates its countdowns once per second and sends the purchase request.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Collections;
using inch.dramevo;

/// <summary>
/// Holds the page state (mCurrentPage, mInstanceTypeOnChoose) and the loaded level record between
/// ShowImp and HideImp; all visual work goes through EntryUpdate.
/// </summary>
public class UI_InstanceEntry_Data : UI_Base_Data {
    #region UI Operator
    private void SetButtonClose(GameObject funcTarget, string funcName, object funcPara) {
        EntryUpdate.SetButtonClose(funcTarget, funcName, funcPara);
    }
    
    private void SetButtonAddStamina(GameObject funcTarget, string funcName, object funcPara) {
        EntryUpdate.SetButtonAddStamina(funcTarget, funcName, funcPara);
    }
    
    private void SetButtonPage1(GameObject funcTarget, string funcName, object funcPara) {
        EntryUpdate.SetButtonPage1(funcTarget, funcName, funcPara);
    }

    private void SetButtonPage2(GameObject funcTarget, string funcName, object funcPara) {
        EntryUpdate.SetButtonPage2(funcTarget, funcName, funcPara);
    }
    
    private void SwitchToPage(int page) {
        EntryUpdate.SwitchToPage(page);
    }
    
    public void SetTitleAndDesc(int titleId, int descId) {
        EntryUpdate.SetTitleAndDesc(titleId, descId);
    }
    
    public void SetReapTicketNumber(int num) {
        EntryUpdate.SetReapTicketNumber(num);
    }
    
    public void SetInstanceStamina(int current, int max) {
        EntryUpdate.SetInstanceStamina(current, max);
    }
    
    public void SetButtonEnable_Page1Reaps(bool onceEnabled, bool tenEnabled) {
        EntryUpdate.SetButtonEnable_Page1Reaps(onceEnabled, tenEnabled);
    }
    
    public void SetButton_Page1Reaps(GameObject funcTarget, string function, object para1, object para2) {
        EntryUpdate.SetButton_Page1Reaps(funcTarget, function, para1, para2);
    }

    public void SetPage1CopyInfoBtn(int idx, GameObject funcTarget, string funcName, object funcPara) {
        EntryUpdate.SetPage1CopyInfoBtn(idx, funcTarget, funcName, funcPara);
    }

    public void SetPage1InstanceLocked(int index, bool locked) {
        EntryUpdate.SetPage1InstanceLocked(index, locked);
    }

    public void SetButton_Page1Attack(int index, GameObject target, string function, object parameter) {
        EntryUpdate.SetButton_Page1Attack(index, target, function, parameter);
    }
    
    public void SetPage1Stars(int count) {
        EntryUpdate.SetPage1Stars(count);
    }
    
    private void SetNormalFixReward(List<UI_Struct_ComplexItem> itemList) {
        EntryUpdate.SetNormalFixReward(itemList);
    }
    
    private void SetRandomReward(List<UI_Struct_ComplexItem> itemList) {
        EntryUpdate.SetRandomReward(itemList);
    }
    
    private void SetStaminaCost(int cost) {
        EntryUpdate.SetStaminaCost(cost);
    }
    
    private void SetHardFixReward(List<UI_Struct_ComplexItem> itemList) {
        EntryUpdate.SetHardFixReward(itemList);
    }
    
    private void SetPage2Receive(bool isPass) {
        EntryUpdate.SetPage2Receive(isPass);
    }
    
    public void SetButtonEnable_Page2Reaps(bool onceEnabled, bool multiEnabled) {
        EntryUpdate.SetButtonEnable_Page2Reaps(onceEnabled, multiEnabled);
    }
    
    public void SetButtonLabel_Page2Reaps(int times) {
        EntryUpdate.SetButtonLabel_Page2Reaps(times);
    }

    public void SetPage2CopyInfoBtn(GameObject funcTarget, string funcName, object funcPara) {
        EntryUpdate.SetPage2CopyInfoBtn(funcTarget, funcName, funcPara);
    }
    
    public void SetButton_Page2Reaps(GameObject funcTarget, string function, object para1, object para2) {
        EntryUpdate.SetButton_Page2Reaps(funcTarget, function, para1, para2);
    }
    
    public void SetPage2InstanceLocked(bool locked) {
        EntryUpdate.SetPage2InstanceLocked(locked);
    }
    
    public void SetButton_Page2Attack(GameObject target, string function, object parameter) {
        EntryUpdate.SetButton_Page2Attack(target, function, parameter);
    }
    
    public void SetPage2Stars(int count) {
        EntryUpdate.SetPage2Stars(count);
    }
    
    public void SetPage2ChallengeInfo(int times, int max) {
        EntryUpdate.SetPage2ChallengeInfo(times, max);
    }
    
    public void SetNormalTypeLabel(int index, int type) {
        EntryUpdate.SetNormalTypeLabel(index, type);
    }
    
    public void SetHardTypeLabel(int type) {
        EntryUpdate.SetHardTypeLabel(type);
    }
    
    public GameObject GetInstanceNormalCard_Obj(int index) {
        return EntryUpdate.GetInstanceNormalCard_Obj(index);
    }
    
    public GameObject GetInstanceHardCard_Obj() {
        return EntryUpdate.GetInstanceHardCard_Obj();
    }
    
    public GameObject GetInstanceHardButton_Obj() {
        return EntryUpdate.GetInstanceHardButton_Obj();
    }
    
    public Camera GetMainCam() {
        return EntryUpdate.GetMainCam();
    }
    
    private void Open() {
		gameObject.SetActive(true);
    }
    
    private void Close() {
		gameObject.SetActive(false);
    }
    
    private void Disappear() {
		MonoBehaviour.Destroy (this.gameObject);
    }
    #endregion // End UI Operator

   
    
    /// <summary>
    /// Unboxing to byte needs the boxed value to be exactly a byte, so passing a boxed int throws
    /// InvalidCastException instead of converting.
    /// </summary>
    public override object Parameter {
        set {
            mLevelId = (byte)value;
        }
    }
    


    /// <summary>
    /// Buttons are bound by method name on this GameObject; OnClickPage1Btn and OnClickPage2Btn
    /// below must keep these exact names.
    /// </summary>
    public override void Initialize() {
        SetButtonClose(gameObject, "CloseSelf", 0);
		SetButtonPage1(gameObject, "OnClickPage1Btn", 0);
		SetButtonPage2(gameObject, "OnClickPage2Btn", 0);
    }
    
    protected override void ShowImp() {
        Open();

        // Each show starts on the normal page whatever page was open before hiding.
        mCurrentPage = 1;//current will display one
        SwitchToPage(mCurrentPage);
        
        // The three normal-page info buttons pass their slot index, which Page1InfoBtn receives as
        // idx.
        for (int i = 0; i < 3; ++i) {
            SetPage1CopyInfoBtn(i, gameObject, "Page1InfoBtn", i);
        }
        SetPage2CopyInfoBtn(gameObject, "Page2InfoBtn", 0);
        
        UserInfoManager uim = GameManager.UserInfoMgr;
        // Item 7005u is read again in OnClickReapButton and OnSweepInstanceAck, so all three
        // places must use the same id.
        SetReapTicketNumber((int)uim.getUserItemCount(7005u));
        SetButtonAddStamina(gameObject, "ShowBuyStaminaUI", 0);
        SetInstanceStamina(uim.PveStamina.CurrentValue, uim.PveStamina.MaxValue);
        uim.SetInstanceLevelLastPass(this.mLevelId);

        // mLevelInfo must be loaded before SetupNormalPage and SetupElitePage, which both read it
        // without a null check.
        mLevelInfo = InstanceLevelInfoC_Reader.getInstance().getInfo(mLevelId);
        
        SetupNormalPage();
    }

    protected override void HideImp() {
		// Dropping the level record means the page setup methods must not run again until ShowImp
		// reloads it.
		mLevelInfo = null;
        Close();
        // Turns off the two UI signals that OnClickPage2Btn and OnClickAttackButton turn on, so
        // hiding the panel always leaves both off.
        JokerEventSender.SendShowUI(
            JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEHARDBUTTON, false);
        JokerEventSender.SendShowUI(
            JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INSTANCE_CARD, false);
    }
    
    /// <summary>
    /// Walks normalInstanceList in order, using curCount as the slot index for labels, locks and
    /// attack buttons; passed instances become the star count, and reaping is enabled only when
    /// every instance is passed.
    /// </summary>
    private void SetupNormalPage() {
        // Records the normal page so OnSweepInstanceAck rebuilds this page after a sweep.
        mInstanceTypeOnChoose = 1;
        SetTitleAndDesc((int)mLevelInfo.normalNameID.GetValue(), (int)mLevelInfo.normalDescID.GetValue());
        UserInfoManager uim = GameManager.UserInfoMgr;
        
        int passedCount = 0;
        int curCount = 0;
        int reapStaminaNeed = 0;
        InstanceBaseInfoC_Reader instReader = InstanceBaseInfoC_Reader.getInstance();
        List<UI_Struct_ComplexItem> fixRewardlist = new List<UI_Struct_ComplexItem>(7);
        List<UI_Struct_ComplexItem> RandomReadlist = new List<UI_Struct_ComplexItem>(7);
        foreach (DWORD id in mLevelInfo.normalInstanceList) {
            uint instanceID = id.GetValue();
            InstanceBaseInfoC inst = instReader.getInfo((int)instanceID);
            int type = inst.InstanceChallengeType.GetValue();
            SetNormalTypeLabel(curCount, type);
            // Only the ILS_OK state counts as open; any other lock state locks the slot and leaves
            // its attack button unbound.
            bool isInstanceOpen = (GameManager.UserInfoMgr.CheckInstanceLockState(inst) == InstanceLockState.ILS_OK);
            SetPage1InstanceLocked(curCount, !isInstanceOpen);
            
            EnterInstanceParam param = new EnterInstanceParam();
            param.instanceID = instanceID;
            // Normal instances have no entry limit here, so canEnter is always true and
            // OnClickAttackButton only checks stamina for them.
            param.canEnter = true;
            if (isInstanceOpen) {  
                SetButton_Page1Attack(curCount, gameObject, "OnClickAttackButton", param);
            }
            if (uim.IsInstancePassed(instanceID)) {
                ++passedCount;
            }
            // Rewards and the reap stamina cost come only from the third instance (index 2); with
            // fewer than three instances the lists stay empty and the cost stays 0.
            if (curCount == 2) {
                RewardUtils.GetRewardList(fixRewardlist, inst.FixRewardID.GetValue());
                RewardUtils.GetRewardList(RandomReadlist, inst.RandomRewardID.GetValue());
                reapStaminaNeed = inst.staminaConsumption.GetValue();
            }
            
            ++curCount;
        }
        SetNormalFixReward(fixRewardlist);
        SetRandomReward(RandomReadlist);
        SetStaminaCost(reapStaminaNeed);
        
        SetPage1Stars(passedCount);
        
        // Example: with three instances and two passed, stars show 2 and both reap buttons are
        // disabled; with all three passed, both are enabled.
        if (passedCount == mLevelInfo.normalInstanceList.Count) {
            SetButtonEnable_Page1Reaps(true, true);
            // Both reap options target the first instance's id but carry the stamina cost read
            // from the third instance.
            uint instanceID = mLevelInfo.normalInstanceList[0].GetValue();
            SetButton_Page1Reaps(gameObject, "OnClickReapButton",
                new ReapPara(instanceID, 1, reapStaminaNeed),
                new ReapPara(instanceID, 10, reapStaminaNeed));
        } else {
            SetButtonEnable_Page1Reaps(false, false);
        }
    }
    
    /// <summary>
    /// Builds the elite page from only the first entry of hardInstanceList, and returns true when
    /// that instance is locked.
    /// </summary>
    private bool SetupElitePage() {
        // Records the elite page for the rebuild in OnSweepInstanceAck.
        mInstanceTypeOnChoose = 2;
        SetTitleAndDesc((int)mLevelInfo.hardNameID.GetValue(), (int)mLevelInfo.hardDescID.GetValue());
        uint instId = mLevelInfo.hardInstanceList[0].GetValue();
        InstanceBaseInfoC inst = InstanceBaseInfoC_Reader.getInstance().getInfo((int)instId);

        List<UI_Struct_ComplexItem> fixRewardlist = new List<UI_Struct_ComplexItem>(7);
        List<UI_Struct_ComplexItem> RandomReadlist = new List<UI_Struct_ComplexItem>(7);
        RewardUtils.GetRewardList(fixRewardlist, inst.FixRewardID.GetValue());
        RewardUtils.GetRewardList(RandomReadlist, inst.RandomRewardID.GetValue());
        SetHardFixReward(fixRewardlist);
        SetRandomReward(RandomReadlist);
        
        int type = inst.InstanceChallengeType.GetValue();
        SetHardTypeLabel(type);
        
        UserInfoManager uim = GameManager.UserInfoMgr;
        bool isInstanceOpen = (GameManager.UserInfoMgr.CheckInstanceLockState(inst) == 
                    InstanceLockState.ILS_OK);
        SetPage2InstanceLocked(!isInstanceOpen);
        
        bool isPass = uim.IsInstancePassed(instId);
        SetPage2Receive(isPass);

        int maxTimes = inst.MaxEnterNum.GetValue();
        // A missing RoleInstanceInfo record means the instance has never been challenged, so all
        // maxTimes entries remain.
        RoleInstanceInfo instInfo = uim.RoleInstanceInfoList.Find(
            (RoleInstanceInfo i) => { return i.instanceID.GetValue() == instId; }
        );
        int left;
        if (instInfo == null) {
            left = maxTimes;
        } else {
            // Example: MaxEnterNum 3 with challengeTimes 1 gives left 2, so the info shows 2/3 and
            // the stars show 1 (used entries).
            left = maxTimes - (int) instInfo.challengeTimes.GetValue();
        }
        SetPage2ChallengeInfo(left, maxTimes);
        SetPage2Stars(maxTimes - left);
        EnterInstanceParam param = new EnterInstanceParam();
        param.instanceID = instId;
        // When no entries are left the attack button is still bound, but OnClickAttackButton
        // rejects the click using canEnter.
        param.canEnter = left != 0;
        if (isInstanceOpen) {
            SetButton_Page2Attack(gameObject, "OnClickAttackButton", param);
        }
        
        int staminaCost = inst.staminaConsumption.GetValue();
        SetStaminaCost(staminaCost);
        // The multi-reap button label and its ReapPara both use left, so the larger option sweeps
        // all remaining entries at once.
        SetButtonLabel_Page2Reaps(left);
        // Reaping needs the instance already passed and at least one entry left; with left 2 the
        // options are 1 and 2 sweeps.
        if (isPass && (left > 0)) {
            SetButtonEnable_Page2Reaps(true, true);
            SetButton_Page2Reaps(gameObject, "OnClickReapButton", 
                new ReapPara(instId, 1, staminaCost),
                new ReapPara(instId, left, staminaCost));  
        } else {
            SetButtonEnable_Page2Reaps(false, false);
        }
        return !isInstanceOpen;
    }
    
    #region Message Callback 
    /// <summary>
    /// Clicking the page that is already shown does nothing, so the page is not rebuilt.
    /// </summary>
    private void OnClickPage1Btn() {
        if (mCurrentPage != 1) {
            mCurrentPage = 1;
            SwitchToPage(mCurrentPage);

            SetupNormalPage();
        }
    }
    
    /// <summary>
    /// Unlike page 1, the guide tips check and the SUT_CHOOSEHARDBUTTON signal run on every click,
    /// even if page 2 is already shown.
    /// </summary>
    private void OnClickPage2Btn() {
        if (mCurrentPage != 2) {
            mCurrentPage = 2;
            SwitchToPage(mCurrentPage);
            
            if (SetupElitePage()) {
            }
        }

        // When the FenreBex.QuestGuider action queue is not empty, open touch tips are cleared
        // before the hard-mode signal is sent.
        if (FenreBex.QuestGuider.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

		JokerEventSender.SendShowUI(
			JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEHARDBUTTON, true);

    }
    
    private void Page1InfoBtn(int idx) {
        Debug.Log("click info btn,index: " + idx);
    }
    
    private void Page2InfoBtn() {
        Debug.Log("click page2 info btn");
    }

    /// <summary>
    /// Gathers the purchase state from DailyController and the daily table entry with id 1, fills
    /// the confirm window and binds its OK button to PurchaseStamina with canBuyStamina as the
    /// argument.
    /// </summary>
    private void ShowBuyStaminaUI() {

        // 购买体力确认框
        DailyController dailyCtl = DailyController.GetInstance();

        int buyCount = dailyCtl.GetStaminaBuyCount();  // 已经购买次数
        int maxBuyCount = dailyCtl.GetMaxBuyCountById(1);

        // leftCount can reach 0, which turns canBuyStamina false, and PurchaseStamina then shows a
        // warning instead of buying.
        int leftCount = maxBuyCount - buyCount;
        DailyInfo_Reader DailyReader = DailyInfo_Reader.getInstance();
        DailyInfo step = DailyReader.getInfo(1);
        // The price comes from the table row indexed by the purchase count, so each purchase moves
        // to the next row; PurchaseStamina repeats this lookup.
        int moneyToCost = (int)step.items[buyCount].cost.costDetails[0].body.diamond.count.GetValue();  // 花费体力所需花费的金仁果

        int recoverInterval = dailyCtl.GetStaminaRegenCD();  // 体力恢复时间
        
        string strS = String_Interface_Reader.getInstance().getInfo(85).content.GetValue();
        string intervalText = recoverInterval.ToString() + strS;

        ushort buyValue = dailyCtl.GetBuyStaminaCount(buyCount);  // 购买后体力值

        bool canBuyStamina = (leftCount != 0);// 是否可以购买体力
        // The window reference is kept in a field because UpdateCoroutine keeps writing countdown
        // text into it after this method returns.
        mStaminaConfirmWnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.RecoverStaminaWnd, UIOpenOption.None, 0, 0, StringReader_Type_Enum.Hints);

        mStaminaConfirmWnd.SetStaminaPurchaseTipsCount(buyValue);  // 购买后的体力


        // 恢复间隔时间
        mStaminaConfirmWnd.SetRecoverInterval(intervalText);
        // 购买次数限制
        mStaminaConfirmWnd.SetStaminaPurchaseLimit(leftCount, maxBuyCount);  // e.g.  0/4 
        // 体力价格
        mStaminaConfirmWnd.SetStaminaCost(moneyToCost);
        // 购买体力
        mStaminaConfirmWnd.SetSpWndOKFunction(gameObject, "PurchaseStamina", canBuyStamina);
        // Starts the coroutine by name, so UpdateCoroutine must keep that name, and the regen
        // interval is passed as its argument.
        StartCoroutine("UpdateCoroutine", recoverInterval);
    }

    /// <summary>
    /// Recomputes the next-point and full-stamina countdowns once per second from the last recovery
    /// time, and stops once stamina is at its maximum.
    /// </summary>
    System.Collections.IEnumerator UpdateCoroutine(int staminaRegenCD) {
        UserInfoManager uim = GameManager.UserInfoMgr;

        while (true) {
            int curStamina = uim.PveStamina.CurrentValue;
            int maxStamina = uim.PveStamina.MaxValue;
            long lastRecTime = uim.PveStamina.LastRecTime;
            long nowTime = GameManager.TimeMgr.GetNowTime();

            string strS = String_Interface_Reader.getInstance().getInfo(85).content.GetValue();

            // At full stamina both countdowns are set to zero with the unit text, and the loop
            // ends.
            if (curStamina >= maxStamina) {
                string totalTimeLeft = string.Format("{0}{1}", "0", strS);
                string timeLeft = totalTimeLeft;
                mStaminaConfirmWnd.SetNextRecoverTime(timeLeft);
                mStaminaConfirmWnd.SetTotalRecoverTime(totalTimeLeft);
                break;
            }

            // staminaRegenCD is a divisor here, so it must be non-zero; left counts the whole
            // intervals passed and right is the time spent in the current one.
            long left = (nowTime - lastRecTime) / staminaRegenCD;
            long right = nowTime - lastRecTime - left * staminaRegenCD;
            string timeLeftString = BuildingInfoSpot.GetTimeString(staminaRegenCD - right);
            // Example: interval 300, 750 elapsed, stamina 5 of 8: left 2, right 150, next point in
            // 150, total (8-5-1)*300+300-150 = 750.
            long totalTime = (maxStamina - curStamina - 1) * staminaRegenCD + staminaRegenCD - right;
            string totalTimeLeftString= BuildingInfoSpot.GetTimeString(totalTime);
            mStaminaConfirmWnd.SetNextRecoverTime(timeLeftString);
            mStaminaConfirmWnd.SetTotalRecoverTime(totalTimeLeftString);
            yield return new WaitForSeconds(1.0f);
        }
    }

    /// <summary>
    /// Checks the price against the player's money before checking whether purchases remain, so a
    /// player with no money sees the money warning even when purchases are used up.
    /// </summary>
    void PurchaseStamina(bool canBuyStamina) {
        DailyController dailyCtl = DailyController.GetInstance();
        int buyCount = dailyCtl.GetStaminaBuyCount();  // 已经购买次数
        DailyInfo_Reader DailyReader = DailyInfo_Reader.getInstance();
        DailyInfo step = DailyReader.getInfo(1);
        int moneyToCost = (int)step.items[buyCount].cost.costDetails[0].body.diamond.count.GetValue();  // 花费体力所需花费的金仁果

        // 检测是否拥有足够金仁果
        if (!GameManager.UserInfoMgr.HaveMoney(moneyToCost)) {
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.Content_GoToSpendMoney, 2.0f);
            return;
        }

        // 发送购买体力请求
        if (canBuyStamina) {
            // 标记体力购买协议已经发送
            GameWorldmap.gCtl.SetIsSendBuyStaminaPro(true);
            GameManager.UserInfoMgr.UpdatePveStaminaData();
			// The request names the daily entry with id 1, the same entry used for the price
			// lookup.
			Message.Message_Battle.BuyDailyItem(1,0,0);
        }else {
            string warningText = String_Hits_Reader.getInstance().getInfo(7005).content.GetValue();
            GameManager._GMgr.ShowScreenErrorMessage(warningText, 2.0f);
            return;
        }

        // The confirm window is popped only after the request is sent; both failure branches
        // return early and leave it open.
        HomelandUIMnger.Pop(1);
    }

    /// <summary>
    /// Runs after a successful purchase: shows the new stamina values and clears the sent flag set
    /// in PurchaseStamina.
    /// </summary>
    void OnBuyStaminaSuccess() {
        // 刷新体力面板
        UserInfoManager uim = GameManager.UserInfoMgr;

        SetInstanceStamina(uim.PveStamina.CurrentValue, uim.PveStamina.MaxValue);
        // 重置体力协议发送标记
        GameWorldmap.gCtl.SetIsSendBuyStaminaPro(false);
    }
    
    /// <summary>
    /// The instance id is cut to ushort for the lookup, the last-instance record and the enter
    /// request, so ids above 65535 would wrap.
    /// </summary>
    private void OnClickAttackButton(EnterInstanceParam param) {
        if (FenreBex.QuestGuider.getInstance().GetAcionQueue() > 0) {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        // Sends SUT_CHOOSE_INSTANCE_CARD before any checks, so the signal is sent even when entry
        // is then refused.
        JokerEventSender.SendShowUI(
            JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INSTANCE_CARD, true);

        ushort instanceId = (ushort)param.instanceID;
        GameManager.UserInfoMgr.SetInstanceIDSoFar(instanceId);
        InstanceBaseInfoC inst = InstanceBaseInfoC_Reader.getInstance().getInfo(instanceId);
        int staminaCost = inst.staminaConsumption.GetValue();
        // Stamina is checked before canEnter, so with both failing only the stamina warning shows.
        if (GameManager.UserInfoMgr.PveStamina.CurrentValue < staminaCost) {
            string warningText = String_Hits_Reader.getInstance().getInfo(7004).content.GetValue();

            GameManager._GMgr.ShowScreenErrorMessage(warningText, 2.0f);
        } else {
            if (!param.canEnter) {
                string warningText = String_Hits_Reader.getInstance().getInfo(7003).content.GetValue();

                GameManager._GMgr.ShowScreenErrorMessage(warningText, 2.0f);
                return;
            }
            // NowInstanceID is set right before the enter request is sent.
            GameWorldmap.NowInstanceID = instanceId;
            Message.Message_Battle.EnterInstance(instanceId);
        }
    }
    
    /// <summary>
    /// Checks run in order: total stamina, VIP level for multi-sweeps, then item count; only when
    /// all pass is the sweep request sent.
    /// </summary>
    private void OnClickReapButton(ReapPara para) {
        // Saved before the checks and read by OnSweepInstanceAck, so a refused click still
        // overwrites the last sweep parameters.
        mSweepParam.instanceId = para.InstanceId;
        mSweepParam.times = (uint)para.ReapTimes;

        UserInfoManager uim = GameManager.UserInfoMgr;
        int reapTicket = (int)uim.getUserItemCount(7005u);
        int stamina = uim.PveStamina.CurrentValue;

        // The cost scales with the count: 10 sweeps at 6 stamina each need 60 stamina.
        if (stamina < para.ReapTimes * para.staminaCost) {
            string warningText = String_Hits_Reader.getInstance().getInfo(7004).content.GetValue();

            GameManager._GMgr.ShowScreenErrorMessage(warningText, 2.0f);
		} else if (para.ReapTimes>1 && GameManager.UserInfoMgr.VipLevel<4) {
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.VipLevelNotReach, 2.0f);
        }else if (reapTicket < para.ReapTimes) {
            string warningText = String_Hits_Reader.getInstance().getInfo(7006).content.GetValue();

            GameManager._GMgr.ShowScreenErrorMessage(warningText, 2.0f);
        } else {
            P_CZ_SweepInstance_Req req = new P_CZ_SweepInstance_Req();
            req.instanceID.SetValue((ushort)para.InstanceId);
            req.count.SetValue((ushort)para.ReapTimes);
            // The request carries mLevelId, so the level set through Parameter is sent along with
            // the instance id and count.
            req.customsPass.SetValue(this.mLevelId);
            GameManager.NetMgr.SendNetMessage(req, false, false);    
        }
    }
    
    /// <summary>
    /// Handles the sweep reply: refreshes the counters, shows per-round and extra rewards, updates
    /// the pass count and rebuilds the current page.
    /// </summary>
    private void OnSweepInstanceAck(P_ZC_SweepInstance_Ack msg) {
        UserInfoManager uim = GameManager.UserInfoMgr;
        SetReapTicketNumber((int)uim.getUserItemCount(7005u));
        SetInstanceStamina(uim.PveStamina.CurrentValue, uim.PveStamina.MaxValue);

		List<vecRewardContentInfo> vecRewardInfo = msg.vecRewardInfo;
		List<vecRewardContentInfo> vecAttachRewardInfo = msg.vecAttachRewardInfo;
        
        UI_ConfirmWnd_Data data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.SweepResult, UIOpenOption.None, 0, 0, StringReader_Type_Enum.Hints);
		// Loops j from 0 up to the round count; each round's list is merged with SumRewardContent
		// before being shown in slot j.
		for (int i = vecRewardInfo.Count, j = 0; j != i; j++ ) {
			List<RewardContentInfo> rwdlist = vecRewardInfo[j].rewardContentInfo;
            
            rwdlist = RewardUtils.SumRewardContent(rwdlist);
            data.SetSweepResult(j, rwdlist);
        }
        // Extra rewards from all rounds are flattened into one list and merged once, unlike the
        // per-round lists above.
        List<RewardContentInfo> extraList = new List<RewardContentInfo>();
		foreach (vecRewardContentInfo item in vecAttachRewardInfo) {
			extraList.AddRange(item.rewardContentInfo);
        }
        extraList = RewardUtils.SumRewardContent(extraList);
        data.SetExtraSweepResult(extraList);
        
        data.PlaySweepAnimation();
        
        // Uses the parameters saved in OnClickReapButton, since the reply is handled here without
        // reading them from msg.
        uim.SetInstancePassedTimes(mSweepParam.instanceId, mSweepParam.times);

        // Rebuilds the page recorded by the last setup call so that the stars, remaining entries
        // and reap buttons match the new counts.
        if (mInstanceTypeOnChoose == 1) {
            SetupNormalPage();
        }
        if (mInstanceTypeOnChoose == 2) {
            SetupElitePage();
        }
        
    }
    #endregion
    
    /// <summary>
    /// Bound to a reap button by SetButton_Page1Reaps or SetButton_Page2Reaps and handed back to
    /// OnClickReapButton, carrying the per-sweep stamina cost for the total check.
    /// </summary>
    private struct ReapPara {
        public uint InstanceId;
        public int ReapTimes;
        public int staminaCost;

        public ReapPara(uint instId, int times, int staCost) {
            InstanceId = instId;
            ReapTimes = times;
            staminaCost = staCost;
        }
    }
    
    /// <summary>
    /// canEnter is false only for an elite instance with no entries left; OnClickAttackButton
    /// checks it after the stamina check.
    /// </summary>
    private struct EnterInstanceParam {
        public uint instanceID;
        public bool canEnter;
    }
    
    /// <summary>
    /// Holds the last requested sweep between OnClickReapButton and OnSweepInstanceAck.
    /// </summary>
    private struct SweepInstanceParam {
        public uint instanceId;
        public uint times;
    }
    
    /// <summary>
    /// All setters and getters in the UI Operator region forward here, so it must be assigned
    /// before Initialize or ShowImp run.
    /// </summary>
    public UI_InstanceEntry_Update EntryUpdate;
    /// <summary>
    /// 1 for the normal page and 2 for the elite page; compared by OnClickPage1Btn and
    /// OnClickPage2Btn to skip rebuilding the page already shown.
    /// </summary>
    private int mCurrentPage;
    private byte mLevelId;
    
    private InstanceLevelInfoC mLevelInfo;
    
    private SweepInstanceParam mSweepParam = new SweepInstanceParam();
    
    /// <summary>
    /// Set to 1 by SetupNormalPage and 2 by SetupElitePage; OnSweepInstanceAck uses it to pick
    /// which page to rebuild.
    /// </summary>
    private int mInstanceTypeOnChoose;

    /// <summary>
    /// Set by ShowBuyStaminaUI and written to every second by UpdateCoroutine.
    /// </summary>
    private UI_ConfirmWnd_Data mStaminaConfirmWnd;
}
