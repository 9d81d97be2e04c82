/*
 * Drives a two-page alliance window. On page one the player spends one of three treasure map items
 * (type ids 9001 to 9003) after a confirm dialog, and the page shows item counts, the use count
 * out of 5 and a cooldown. On page two the player steps through the list of secret ruin ids with a
 * slide animation and can enter a ruin through an army template picker. UI_SecretArea_Data keeps
 * the state and forwards every visual change to SecretUpdate. Buttons are wired in Initialize by
 * method-name strings. While the window is shown, a per-frame coroutine ticks either the cooldown
 * or the ruin countdown, depending on the current page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Each button setter takes a target GameObject, a method name and an argument. Initialize passes
/// names of methods on UI_SecretArea_Data, so renaming one of those methods silently unbinds its
/// button.
/// </summary>
public interface IUI_SecretArea_Update
{
    void SetButtonClose(GameObject funcTarget, string funcName, object funcPara);
    void SetItemCount(int count1, int count2, int count3);
    void SetTipInfo(string tipString);
    void SetButtonPage1(GameObject funcTarget, string funcName, object funcPara);
    void SetButtonPage2(GameObject funcTarget, string funcName, object funcPara);
    void SwitchToPage1();
    void SwitchToPage2(bool haveRuins);
    void SetButtonEnabled(bool flag1, bool flag2, bool flag3);
    void SetLowLevelButton(GameObject funcTarget, string funcName, object funcPara);
    void SetMiddleLevelButton(GameObject funcTarget, string funcName, object funcPara);
    void SetHighLevelButton(GameObject funcTarget, string funcName, object funcPara);
    bool IsCooling();
    void SetCooldown(bool flag);
    void SetCooldownTime(string time);
    void SetUseCount(string countStr);
    void SetCostItem(int cost1, int cost2, int cost3);
    /// <summary>
    /// Both the yes and the cancel method names are resolved on the same funcTarget. Only
    /// yesFuncPara carries the item type id that DoUseTreasureMap receives.
    /// </summary>
    void ShowConfirmWnd(int iconId, int count, GameObject funcTarget, string yesFuncName, object yesFuncPara, string cancelFuncName, object cancelFuncPara);
    void HideConfirmWnd();
    void SetBackSprite(int iconId);
    void SetCopySprite(int iconId);
    void SetCopySpritePositionX(float posX);
    /// <summary>
    /// The function name given here is called when the slide ends. StartSlide passes
    /// "OnSlideComplete", which resets the image and redraws the new ruin.
    /// </summary>
    void SlideImage(float fromX, float toX, float dura, GameObject target, string function);
    void ResetImagePosition();
    void SetRuinsCount(int curNum, int maxNum);
    void SetPassNum(int num);
    void SetRuinInfo(string playerName, int type);
    void SetRuinCountdown(string timeString);
    void SetButtonEnable_Enter(bool flag);
    void SetButtonEnter(GameObject funcTarget, string funcName, object funcPara);
    void SetButtonEnable_Next(bool flag);
    void SetButtonNext(GameObject funcTarget, string funcName, object funcPara);
    void SetButtonEnable_Back(bool flag);
    void SetButtonBack(GameObject funcTarget, string funcName, object funcPara);
    void SetBubbleVisible(bool isVisible);
    void SetRewardRuinsInfo(int iconId, int nameId, int id);
}

/// <summary>
/// Page state lives in mCurrentIsPage2, mCurrentIdList and mOrderIndex. The On... methods below
/// update whichever page is active and leave the other page alone.
/// </summary>
public class UI_SecretArea_Data : UI_Base_Data
{
    /// <summary>
    /// Every helper dereferences this field, so it must be assigned before Initialize or ShowImp
    /// runs.
    /// </summary>
    public UI_SecretArea_Update SecretUpdate;

    /// <summary>
    /// Decides which page ShowImp redraws and which timer UpdateCoroutine ticks. GoToPage1 and
    /// GoToPage2 flip it only after the target page has been refreshed.
    /// </summary>
    private bool mCurrentIsPage2;

    // L10N
    private string mTip1;
    /// <summary>
    /// Filled once in Initialize from text entries. mTimesFormat is later given (useCount, 5) and
    /// mCdFormat a single formatted time string.
    /// </summary>
    private string mTip2;
    private string mTimesFormat;
    private string mCdFormat;

    /// <summary>
    /// Cached held counts of item types 9001, 9002 and 9003. RefreshButtonStatus reads these
    /// caches, so GetMapCount must run first or the buttons reflect stale counts.
    /// </summary>
    private int mMap1Count = 0;
    private int mMap2Count = 0;
    private int mMap3Count = 0;

    /// <summary>
    /// Last values sent to the view. RefreshCooldown and RefreshCountdown skip redraws when the
    /// value has not changed.
    /// </summary>
    private int mCooldownCache;
    private int mCountdownCache;

    /// <summary>
    /// mOrderIndex indexes mCurrentIdList, and mCurrentRuinId is the id at that index. An
    /// mCurrentRuinId of 0 marks that no ruin is shown, which UpdateCoroutine checks.
    /// </summary>
    private List<ulong> mCurrentIdList;
    private ulong mCurrentRuinId;
    private int mOrderIndex;

    /// <summary>
    /// Static, so the static HandleArmyTemplateOperation callback still knows which ruin to enter
    /// after this window has closed.
    /// </summary>
    private static ulong smRuinId;

    #region Helper

    /// <summary>
    /// Every method in this region forwards its arguments unchanged to SecretUpdate.
    /// </summary>
    private void SetButtonClose(GameObject funcTarget, string funcName, object funcPara)
    {
        SecretUpdate.SetButtonClose(funcTarget, funcName, funcPara);
    }

    private void SetItemCount(int count1, int count2, int count3)
    {
        SecretUpdate.SetItemCount(count1, count2, count3);
    }

    private void SetTipInfo(string tipString)
    {
        SecretUpdate.SetTipInfo(tipString);
    }

    private void SetButtonPage1(GameObject funcTarget, string funcName, object funcPara)
    {
        SecretUpdate.SetButtonPage1(funcTarget, funcName, funcPara);
    }

    private void SetButtonPage2(GameObject funcTarget, string funcName, object funcPara)
    {
        SecretUpdate.SetButtonPage2(funcTarget, funcName, funcPara);
    }

    private void SwitchToPage1()
    {
        SecretUpdate.SwitchToPage1();
    }

    private void SwitchToPage2(bool haveRuins)
    {
        SecretUpdate.SwitchToPage2(haveRuins);
    }

    private void SetButtonEnabled(bool flag1, bool flag2, bool flag3)
    {
        SecretUpdate.SetButtonEnabled(flag1, flag2, flag3);
    }

    private void SetLowLevelButton(GameObject funcTarget, string funcName, object funcPara)
    {
        SecretUpdate.SetLowLevelButton(funcTarget, funcName, funcPara);
    }

    private void SetMiddleLevelButton(GameObject funcTarget, string funcName, object funcPara)
    {
        SecretUpdate.SetMiddleLevelButton(funcTarget, funcName, funcPara);
    }

    private void SetHighLevelButton(GameObject funcTarget, string funcName, object funcPara)
    {
        SecretUpdate.SetHighLevelButton(funcTarget, funcName, funcPara);
    }

    private bool IsCooling()
    {
        return SecretUpdate.IsCooling();
    }

    private void SetCooldown(bool flag)
    {
        SecretUpdate.SetCooldown(flag);
    }

    private void SetCooldownTime(string time)
    {
        SecretUpdate.SetCooldownTime(time);
    }

    private void SetUseCount(string countStr)
    {
        SecretUpdate.SetUseCount(countStr);
    }

    private void SetCostItem(int cost1, int cost2, int cost3)
    {
        SecretUpdate.SetCostItem(cost1, cost2, cost3);
    }

    private void ShowConfirmWnd(int iconId, int count,
        GameObject funcTarget, string yesFuncName, object yesFuncPara,
        string cancelFuncName, object cancelFuncPara)
    {
        SecretUpdate.ShowConfirmWnd(iconId, count, funcTarget, yesFuncName, yesFuncPara, cancelFuncName, cancelFuncPara);
    }

    private void HideConfirmWnd()
    {
        SecretUpdate.HideConfirmWnd();
    }

    private void SetBackSprite(int iconId)
    {
        SecretUpdate.SetBackSprite(iconId);
    }

    private void SetCopySprite(int iconId)
    {
        SecretUpdate.SetCopySprite(iconId);
    }

    private void SetCopySpritePositionX(float posX)
    {
        SecretUpdate.SetCopySpritePositionX(posX);
    }

    private void SlideImage(float fromX, float toX, float dura, GameObject target, string function)
    {
        SecretUpdate.SlideImage(fromX, toX, dura, target, function);
    }

    private void ResetImagePosition()
    {
        SecretUpdate.ResetImagePosition();
    }

    private void SetRuinsCount(int curNum, int maxNum)
    {
        SecretUpdate.SetRuinsCount(curNum, maxNum);
    }

    private void SetPassNum(int num)
    {
        SecretUpdate.SetPassNum(num);
    }

    private void SetRuinInfo(string playerName, int type)
    {
        SecretUpdate.SetRuinInfo(playerName, type);
    }

    private void SetRuinCountdown(string timeString)
    {
        SecretUpdate.SetRuinCountdown(timeString);
    }

    private void SetButtonEnable_Enter(bool flag)
    {
        SecretUpdate.SetButtonEnable_Enter(flag);
    }

    private void SetButtonEnter(GameObject funcTarget, string funcName, object funcPara)
    {
        SecretUpdate.SetButtonEnter(funcTarget, funcName, funcPara);
    }

    private void SetButtonEnable_Next(bool flag)
    {
        SecretUpdate.SetButtonEnable_Next(flag);
    }

    private void SetButtonNext(GameObject funcTarget, string funcName, object funcPara)
    {
        SecretUpdate.SetButtonNext(funcTarget, funcName, funcPara);
    }

    private void SetButtonEnable_Back(bool flag)
    {
        SecretUpdate.SetButtonEnable_Back(flag);
    }

    private void SetButtonBack(GameObject funcTarget, string funcName, object funcPara)
    {
        SecretUpdate.SetButtonBack(funcTarget, funcName, funcPara);
    }

    private void SetBubbleVisible(bool isVisible)
    {
        SecretUpdate.SetBubbleVisible(isVisible);
    }

    private void SetRewardRuinsInfo(int iconId, int nameId, int id)
    {
        SecretUpdate.SetRewardRuinsInfo(iconId, nameId, id);
    }
    #endregion

    #region GameObject

    /// <summary>
    /// Destroys the GameObject. Open and Close below only toggle its active state, and HideImp uses
    /// Close.
    /// </summary>
    public void Disappear()
    {
        Destroy(this.gameObject);
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    #endregion

    #region UI_Base_Data
    /// <summary>
    /// Binds every button to a method of UI_SecretArea_Data by name and loads the localized
    /// strings. It starts on page one.
    /// </summary>
    public override void Initialize()
    {
        mCurrentIsPage2 = false;

        SetButtonClose(this.gameObject, "CloseSelf", 0);
        SetButtonPage1(this.gameObject, "GoToPage1", 0);
        SetButtonPage2(this.gameObject, "GoToPage2", 0);
        SetLowLevelButton(this.gameObject, "GoToLowLevel", 0);
        SetMiddleLevelButton(this.gameObject, "GoToMiddleLevel", 0);
        SetHighLevelButton(this.gameObject, "GoToHighLevel", 0);
        SetButtonBack(this.gameObject, "OnClickBackBtn", 0);
        SetButtonNext(this.gameObject, "OnClickNextBtn", 0);
        SetButtonEnter(this.gameObject, "OnClickEnterBtn", 0);

        // Each map use costs one item, which matches the count of 1 that GoToLowLevel,
        // GoToMiddleLevel and GoToHighLevel pass to ShowConfirmWnd.
        SetCostItem(1, 1, 1);

        String_Interface_Reader reader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
        // mTip1 is formatted with the literal "6 am" and mTip2 with the number 2. Both are then
        // reused unchanged by RefreshPage1 and RefreshPage2.
        mTip1 = string.Format(reader.getInfo(6608).content.GetValue(), "6 am");
        mTip2 = string.Format(reader.getInfo(6614).content.GetValue(), 2);

        mTimesFormat = reader.getInfo(6607).content.GetValue();
        mCdFormat = reader.getInfo(6609).content.GetValue();
    }

    /// <summary>
    /// An item type the packet does not contain gives a count of 0, so a player without maps gets 0
    /// rather than a null error.
    /// </summary>
    private void GetMapCount()
    {
        ItemPacket packet = GameManager.UserInfoMgr.getUserItemPacket();
        Item item = packet.getItemByTypeId(9001u);
        mMap1Count = null == item ? 0 : item.count.GetValue();
        item = packet.getItemByTypeId(9002u);
        mMap2Count = null == item ? 0 : item.count.GetValue();
        item = packet.getItemByTypeId(9003u);
        mMap3Count = null == item ? 0 : item.count.GetValue();
    }

    private void RefreshItemCount()
    {
        GetMapCount();
        SetItemCount(mMap1Count, mMap2Count, mMap3Count);
    }

    private void RefreshUseCount()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        // Validation runs before the count is read, so the shown value is whatever the validation
        // left in TreasureMapUsing.
        userInfo.ValidateAllianceTreasureMapUsing();
        int count = userInfo.GetUserAllianceInfo().TreasureMapUsing.count.GetValue();
        // For example, 3 uses gives string.Format(mTimesFormat, 3, 5). The 5 is the same cap that
        // RefreshButtonStatus compares against.
        SetUseCount(string.Format(mTimesFormat, count, 5));
    }

    /// <summary>
    /// Redraws only when cd differs from the cached value or force is set. For example, ticks of
    /// 59, 59, 58 redraw on the first 59 and on 58. Callers pass force after a page switch so a
    /// stale cache cannot hide the first value.
    /// </summary>
    private void RefreshCooldown(int cd, bool force)
    {
        if (mCooldownCache != cd || force)
        {
            mCooldownCache = cd;
            string time = string.Format(mCdFormat, BuildingInfoSpot.GetTimeStringForUiInfo(cd));
            SetCooldownTime(time);
        }
    }

    private void RefreshCountdown(int cd, bool force)
    {
        if (mCountdownCache != cd || force)
        {
            mCountdownCache = cd;
            SetRuinCountdown(BuildingInfoSpot.GetTimeStringForUiInfo(cd));
        }
    }

    private void RefreshPage2SecretRuinDetail()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        ConfraternitySecretRuins ruin = userInfo.GetSecretRuinByIndex(mCurrentRuinId);
        // The display is one-based. mOrderIndex 0 in a three-item list shows as 1 of 3.
        SetRuinsCount(mOrderIndex + 1, mCurrentIdList.Count);
        SetPassNum(ruin.passedMembers.Count);

        int type = (int)ruin.type.GetValue();
        ConfraternitySecretRuinsInfo info = DataReaderClassEx<ConfraternitySecretRuinsInfo, ConfraternitySecretRuinsInfo_Reader>.getInstance().getInfo(type);
        SetBackSprite((int)info.imageId.GetValue());
        SetRuinInfo(ruin.nickName.GetValue(), (int)ruin.type.GetValue());

        // Back is enabled only above the first index and Next only below the last, so with a
        // single ruin both are disabled.
        SetButtonEnable_Back(mOrderIndex > 0);
        SetButtonEnable_Next(mOrderIndex < mCurrentIdList.Count - 1);
        // The player counts as participating when MyCharID appears in passedMembers.
        bool participate = ruin.passedMembers.FindIndex(charId =>
        {
            return charId == userInfo.MyCharID;
        }) >= 0;
        // end is deadline minus now and can be negative for an expired ruin. It is cast to int for
        // display.
        long end = ruin.deadline.GetValue() - GameManager.TimeMgr.GetNowTime();
        RefreshCountdown((int)end, true);
        // Enter requires that the player has not passed this ruin and that more than 120 remains
        // before the deadline. An end of 100 leaves Enter disabled even though the countdown still
        // shows.
        SetButtonEnable_Enter(!participate && end > 120);
    }

    private void RefreshPage2SecretRuin()
    {
        // Requires mOrderIndex to lie within mCurrentIdList. The Back and Next enable rules in
        // RefreshPage2SecretRuinDetail keep it in range.
        mCurrentRuinId = mCurrentIdList[mOrderIndex];
        RefreshPage2SecretRuinDetail();
    }

    protected override void ShowImp()
    {
        Open();
        if (mCurrentIsPage2)
            RefreshPage2();
        else RefreshPage1();

        // Started by string name so that HideImp can stop it with the same string.
        StartCoroutine("UpdateCoroutine");
    }

    protected override void HideImp()
    {
        StopCoroutine("UpdateCoroutine");
        Close();
    }

    /// <summary>
    /// yield return null resumes it once per frame until HideImp stops it.
    /// </summary>
    IEnumerator UpdateCoroutine()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        while (true)
        {
            if (mCurrentIsPage2)
            {
                // update time
                if (mCurrentRuinId > 0)
                {
                    ConfraternitySecretRuins ruin = userInfo.GetSecretRuinByIndex(mCurrentRuinId);
                    long end = ruin.deadline.GetValue();
                    long timeLeft = end - GameManager.TimeMgr.GetNowTime();
                    // At zero or below, the countdown stops updating and keeps its last shown
                    // value.
                    if (timeLeft > 0)
                        RefreshCountdown((int)timeLeft, false);
                }
            }
            else
            {
                // cool time
                int cooldown = userInfo.GetTreasureMapCooldown();
                // While the cooldown is positive the text ticks. The IsCooling check makes the
                // reset below run once, not every frame after the cooldown ends.
                if (cooldown > 0)
                {
                    RefreshCooldown(cooldown, false);
                }
                else if (IsCooling())
                {
                    SetCooldown(false);
                    // The buttons were disabled while cooling. This re-enables them according to
                    // held counts and the use cap.
                    RefreshButtonStatus();
                }
            }
            yield return null;
        }
    }

    private void RefreshButtonStatus()
    {
        // Reaching 5 uses disables all three buttons. Otherwise each button is enabled when the
        // cached count for its map type is above 0.
        if (GameManager.UserInfoMgr.GetUserAllianceInfo().TreasureMapUsing.count.GetValue() == 5)
            SetButtonEnabled(false, false, false);
        else
            SetButtonEnabled(mMap1Count > 0, mMap2Count > 0, mMap3Count > 0);
    }
    #endregion

    #region Page1

    /// <summary>
    /// Does nothing if page one is already showing. Otherwise it redraws page one before clearing
    /// the flag.
    /// </summary>
    private void GoToPage1()
    {
        if (mCurrentIsPage2)
        {
            RefreshPage1();
            mCurrentIsPage2 = false;
        }
    }

    private void GoToPage2()
    {
        if (!mCurrentIsPage2)
        {
            RefreshPage2();
            mCurrentIsPage2 = true;
        }
    }

    /// <summary>
    /// Opens the confirm window with the item's icon and a count of 1. Confirming calls
    /// DoUseTreasureMap with 9001; GoToMiddleLevel and GoToHighLevel do the same with 9002 and
    /// 9003.
    /// </summary>
    private void GoToLowLevel()
    {
        ItemInfo info = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(9001);
        ShowConfirmWnd((int)info.iconID.GetValue(), 1, this.gameObject, "DoUseTreasureMap", 9001, "CancelUseTreasureMap", 0);
    }

    private void GoToMiddleLevel()
    {
        ItemInfo info = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(9002);
        ShowConfirmWnd((int)info.iconID.GetValue(), 1, this.gameObject, "DoUseTreasureMap", 9002, "CancelUseTreasureMap", 0);
    }

    private void GoToHighLevel()
    {
        ItemInfo info = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(9003);
        ShowConfirmWnd((int)info.iconID.GetValue(), 1, this.gameObject, "DoUseTreasureMap", 9003, "CancelUseTreasureMap", 0);
    }

    #endregion

    #region Page2

    /// <summary>
    /// The caller has already moved mOrderIndex, so this loads the new ruin's image into the copy
    /// sprite placed at toX. It then slides from 0 to -toX; Next copies at 920 and slides to -920.
    /// All three buttons stay disabled until OnSlideComplete redraws, so extra clicks cannot move
    /// the index mid-slide.
    /// </summary>
    private void StartSlide(float toX, float dura)
    {
        var id = mCurrentIdList[mOrderIndex];
        var ruin = GameManager.UserInfoMgr.GetSecretRuinByIndex(id);
        var type = (int)ruin.type.GetValue();
        var info = DataReaderClassEx<ConfraternitySecretRuinsInfo, ConfraternitySecretRuinsInfo_Reader>.getInstance().getInfo(type);

        SetCopySprite((int)info.imageId.GetValue());
        SetCopySpritePositionX(toX);

        SlideImage(0, -toX, dura, this.gameObject, "OnSlideComplete");
        SetButtonEnable_Back(false);
        SetButtonEnable_Next(false);
        SetButtonEnable_Enter(false);
    }

    private void OnClickBackBtn()
    {
        // The Back button is enabled only when mOrderIndex is above 0, so this cannot go below
        // zero through the button.
        mOrderIndex--;
        StartSlide(-920, 0.15f);
    }

    private void OnClickNextBtn()
    {
        mOrderIndex++;
        StartSlide(920, 0.15f);
    }

    private void OnClickEnterBtn()
    {
        // The window closes first. smRuinId keeps the chosen id for HandleArmyTemplateOperation,
        // which runs when the army template picker reports back.
        CloseSelf();

        smRuinId = mCurrentRuinId;
        ArmyTemplateGUICtrl.Instance.OpenForAllianceRuin(HandleArmyTemplateOperation);
    }

    #endregion

    #region Message

    // page1
    private void RefreshPage1()
    {
        SetTipInfo(mTip1);
        SwitchToPage1();
        RefreshItemCount();
        RefreshUseCount();
        int cooldown = GameManager.UserInfoMgr.GetTreasureMapCooldown();
        if (cooldown > 0)
        {
            SetCooldown(true);
            RefreshCooldown(cooldown, true);
            SetButtonEnabled(false, false, false);
        }
        else
        {
            SetCooldown(false);
            RefreshButtonStatus();
        }
    }

    /// <summary>
    /// The image offset is reset first so a slide left in progress does not leave page two shifted.
    /// </summary>
    private void RefreshPage2()
    {
        ResetImagePosition();

        SetTipInfo(mTip2);
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        // Without data, or with a null or empty validated list, page two shows its empty state and
        // mCurrentRuinId is set to 0.
        if (userInfo.HaveGotSomeData())
        {
            mCurrentIdList = userInfo.GetAllValidatedSecretRuinsByNow();
            if (mCurrentIdList != null && mCurrentIdList.Count > 0)
            {
                SwitchToPage2(true);
                SetupPage2Content(false);
                return;
            }
        }

        mCurrentRuinId = 0;
        SwitchToPage2(false);
    }

    /// <summary>
    /// Keeps the ruin that was shown before if it is still in the refreshed list. A FindIndex
    /// result of -1 (gone) or 0 both leave mOrderIndex at 0.
    /// </summary>
    private void SetupPage2Content(bool fade)
    {
        mOrderIndex = 0;
        if (mCurrentRuinId != 0)
        {
            int index = mCurrentIdList.FindIndex((ulong idx) =>
            {
                return idx == mCurrentRuinId;
            });
            if (index > 0)
            {
                mOrderIndex = index;
            }
        }
        RefreshPage2SecretRuin();
    }

    // get treasure map
    private void OnTreasureMapUsed(List<RewardContentInfo> rewardList)
    {
        // Only the first reward is shown, so rewardList must hold at least one entry.
        RewardContentInfo reward = rewardList[0];
        int idx = (int)reward.rewardItemID.GetValue();

        RewardContentType type = (RewardContentType)reward.rewardType.GetValue();
        int icon = (int)RewardUtils.GetRewardIcon(idx, type);

        int name = (int)RewardUtils.GetRewardName(idx, type);

        int count = 0;
        switch (type)
        {
            // A ruin reward takes its name and icon from the ruins table, replacing the
            // RewardUtils values, and counts as 1.
            case RewardContentType.RCT_CONFRATERNITY_SECRETRUINS:
                ConfraternitySecretRuinsInfo info = DataReaderClassEx<ConfraternitySecretRuinsInfo, ConfraternitySecretRuinsInfo_Reader>.getInstance().getInfo(reward.body.confraternitySecretRuins.type.GetValue());
                name = info.NameId.GetValue();
                icon = info.IconId.GetValue();
                count = 1;
                break;
            case RewardContentType.RCT_ITEM:
                count = (int)reward.body.item.count.GetValue();
                break;
            case RewardContentType.RCT_GOLD:
                count = (int)reward.body.gold.count.GetValue();
                break;
            case RewardContentType.RCT_CRYSTAL:
                count = (int)reward.body.crystal.count.GetValue();
                break;
            case RewardContentType.RCT_DIAMOND:
                count = (int)reward.body.diamond.count.GetValue();
                // Reward types not listed here keep a count of 0.
                break;
        }

        // Ruin rewards are shown in this window through SetRewardRuinsInfo. Every other reward
        // type opens the get-item window with a single entry.
        if (type != RewardContentType.RCT_CONFRATERNITY_SECRETRUINS)
        {
            UI_Struct_ComplexItem rewardItem = new UI_Struct_ComplexItem(type, idx, name, icon, count);
            List<UI_Struct_ComplexItem> list = new List<UI_Struct_ComplexItem>();
            list.Add(rewardItem);
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_GetItem, list, UIOpenOption.None);
        }
        else
        {
            SetRewardRuinsInfo(icon, name, idx);
        }
        // Item counts are refreshed on either page because a map has been spent.
        RefreshItemCount();

        // Only page one shows the use count and cooldown. After a use it enters cooldown with all
        // buttons disabled until UpdateCoroutine sees the cooldown end.
        if (!mCurrentIsPage2)
        {
            RefreshUseCount();
            SetCooldown(true);

            int cooldown = GameManager.UserInfoMgr.GetTreasureMapCooldown();
            RefreshCooldown(cooldown, true);
            SetButtonEnabled(false, false, false);
        }
    }

    // get ruin detail
    private void OnSecretRuinsUpdated(ConfraternitySecretRuins ruin)
    {
        // Ignored unless page two is showing this same ruin, so updates for other ruins do not
        // disturb the current view.
        if (mCurrentIsPage2 && mCurrentRuinId == ruin.id.GetValue())
        {
            RefreshPage2SecretRuinDetail();
        }
    }

    // get ruin list
    private void OnSecretRuinsListed(List<ConfraternitySecretRuins> ruins)
    {
        // refresh
        if (mCurrentIsPage2)
        {
            // The list is re-read from user info rather than taken from the ruins argument. An
            // empty result leaves page two as it was.
            mCurrentIdList = GameManager.UserInfoMgr.GetAllValidatedSecretRuinsByNow();
            if (mCurrentIdList != null && mCurrentIdList.Count > 0)
            {
                SwitchToPage2(true);
                SetupPage2Content(true);
            }
        }
    }

    // get ruin list
    private void OnSecretRuinsAppended(List<ConfraternitySecretRuins> ruins)
    {
        // An append is handled exactly like a full list: the list is rebuilt and the current ruin
        // is kept if it is still present.
        OnSecretRuinsListed(ruins);
    }

    // get ruin count
    private void OnSecretRuinsCountGot()
    {

    }

    // use treasure map
    private void DoUseTreasureMap(int id)
    {
        // id is the item type id (9001 to 9003) passed as yesFuncPara in the GoTo...Level methods.
        HideConfirmWnd();
        Message.Message_Confraternity.UseTreasureMap((uint)id);
    }

    private void CancelUseTreasureMap()
    {
        HideConfirmWnd();
    }

    #endregion

    #region Event
    
    // slide completed
    private void OnSlideComplete()
    {
        // The image is reset before redrawing, so the base sprite sits at its rest position when
        // it shows the new ruin.
        ResetImagePosition();

        RefreshPage2SecretRuin();
    }

    /// <summary>
    /// When flag is true, it finds the ruin saved in smRuinId and the ruin type's instance whose
    /// level equals the castle level. It then sends the enter request with the last used army
    /// template. A missing ruin or instance sends nothing. When flag is false, it pushes the secret
    /// area window again.
    /// </summary>
    static private void HandleArmyTemplateOperation(bool flag)
    {
        if (flag)
        {
            var manager = GameManager.UserInfoMgr;
            ConfraternitySecretRuins ruin = manager.GetSecretRuinByIndex(smRuinId);
            if (ruin != null)
            {
                // Castle level and instance level are both cast to byte before comparing, so
                // matching is done on byte values.
                byte castleLv = (byte)manager.CastleLv;
                byte type = ruin.type.GetValue();
                ConfraternitySecretRuinsInfo info = DataReaderClassEx<ConfraternitySecretRuinsInfo, ConfraternitySecretRuinsInfo_Reader>.getInstance().getInfo(type);
                ConfraternitySecretRuinsInstance instance =
                    info.instances.Find(i => ((byte)i.level == castleLv));
                if (instance != null)
                {
                    // The instance id is set before the enter message is sent, also where the
                    // lineup reads the instance's challenge type.
                    GameWorldmap.NowInstanceID = instance.instanceID.GetValue();
                    GameManager.UserInfoMgr.SetInstanceIDSoFar((ushort)GameWorldmap.NowInstanceID);
                    Message.Message_Confraternity.EnterSecretRuin(manager.GetLastUseArmyTemplate(), smRuinId);
                }
            }
        }
        else
        {
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_SecretArea, UIOpenOption.None);
        }
    }

    #endregion
}
