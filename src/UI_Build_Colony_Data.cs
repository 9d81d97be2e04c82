/*
 * Drives the colony window's two pages: a list of heroes this player has out in colonies, and a
 * resist page about the player who has colonized this one. Values are read from
 * GameManager.UserInfoMgr and pushed through forwarding setters into the Update view component.
 * ShowImp draws the chosen page and starts a per-frame coroutine that advances timers, reward
 * stages and stamina. The coroutine compares against cached values, so a label is only rewritten
 * when its value changes. Handlers are given to buttons as method-name strings, so renaming a
 * handler also needs its string changed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI_Build_Colony_Data : UI_Base_Data
{
    /// <summary>
    /// View component that every Set_ and Change_To_ wrapper forwards to; Initialize already calls
    /// through it, so it has to be assigned by then.
    /// </summary>
    public UI_Build_Colony_Update Update;

    //=============================================
    // 暫存
    //=============================================
    private int mHeroIIdWithdraw = -1;

    //=============================================
    // 物件
    //=============================================
    private UI_ConfirmWnd_Data mConfirmWnd                   = null;
    /// <summary>
    /// Page chosen by Parameter or a page button; ShowImp, UpdateCoroutine and OnColonyUpdate all
    /// branch on it.
    /// </summary>
    private int                mCurrentPage                  = (int)UI_Type_Colony.PageList;
    /// <summary>
    /// Last elapsed seconds and stamina written to the resist page; RefreshPage2Variables compares
    /// against them so an unforced call only rewrites labels whose value changed.
    /// </summary>
    private int                mColonizedTimeCache           = 0;
    private int                mStaminaCache                 = 0;
    /// <summary>
    /// One entry per list row, indexed by row number; RefreshPage1 replaces it with a larger array
    /// when the colony list outgrows it and never shrinks it.
    /// </summary>
    private ColonyCacheEntry[] mDataCache                    = null;
    /// <summary>
    /// Open stamina purchase box, or null; the coroutine only updates purchase texts while this is
    /// set, so the paths here that close or leave the box clear it.
    /// </summary>
    private UI_InformationBox_Data mInfoWnd_PurchaseStamina  = null;
    /// <summary>
    /// Icon and name ids resolved from the colonizer's hero type in RefreshPage2 and reused by
    /// OnColonizerHeroUpdated, which has no hero type of its own to look up.
    /// </summary>
    private int                mHeroIcon                     = 0;
    private int                mHeroName                     = 0;
    /// <summary>
    /// Last cost and countdowns shown in the purchase box, compared by UpdateConfirmWnd when it is
    /// not forced.
    /// </summary>
    private int                mCachedGemCost                = 0;
    private int                mCachedTimeToFull             = 0;
    private int                mCachedTimeToNext             = 0;

    /// <summary>
    /// Per-row cache of the last reward stage (0 to 8) and the last seconds-to-next-award value
    /// written, so RefreshPage1Variables skips labels that would not change.
    /// </summary>
    private struct ColonyCacheEntry
    {
        public int AwardTimeCache;
        public int ProgressCache;
    }

    //=============================================
    // 功能
    //=============================================
    public override object Parameter
    {
        // Takes the page as a boxed int or UI_Type_Colony value and unboxes it to int; ShowImp
        // reads it to choose the first page drawn.
        set { mCurrentPage = (int)value; }
    }

    /// <summary>
    /// Binds five buttons to handlers by name, each with parameter 0; the two page buttons only set
    /// mCurrentPage and redraw that page.
    /// </summary>
    public override void Initialize()
    {
        Set_Button_Close(gameObject, "CloseSelf", 0);
        Set_Button_PageList(gameObject, "OnClickPage1", 0);
        Set_Button_PageResist(gameObject, "OnClickPage2", 0);
        Set_Button_Stamina(gameObject, "TryPurchaseStamina", 0);
        Set_Button_Resist(gameObject, "ClickResistButton", 0);
    }

    void OnClickPage1()
    {
        mCurrentPage = (int)UI_Type_Colony.PageList;
        SelectPage1();
    }

    void OnClickPage2()
    {
        mCurrentPage = (int)UI_Type_Colony.PageResist;
        SelectPage2();
    }

    /// <summary>
    /// Yes-handler of the recall confirmation; index is the row number given to the recall button,
    /// which equals the position in ColonyInfos because RefreshPage1 numbers rows in list order.
    /// </summary>
    void OnClickYesToRecall(int index)
    {
        UserInfoManager.ClientColonyInfo colony = GameManager.UserInfoMgr.ColonyInfos[index];
        if (colony.IsExpired)
        {
            return;
        }
        // A revoke already pending is not sent again, but the connect dialog is still shown and
        // waits for OnRevokeColonizeAck with this hero id.
        if (colony.IsPending == false)
        {
            colony.SendRevokeMessage();
        }
        mHeroIIdWithdraw = (int)colony.Info.heroID.GetValue();
        GameManager.NetMgr.ShowConnectDlg();
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
    }

    void OnClickRecallBtn(int index)
    {
        // Opens a yes/no box with hint strings 3016 and 3017; accepting calls OnClickYesToRecall
        // with the same row index.
        mConfirmWnd = HomelandUIMnger.ShowConfirmWnd(
            EConfirmWndType.YesNoWnd, UIOpenOption.None,
            3016, 3017, StringReader_Type_Enum.Hints);
        mConfirmWnd.SetYNWndYesBtn(gameObject, "OnClickYesToRecall", index);
    }

    void ClickResistButton()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;

        // Fights only when colonized, with enough stamina and with the governor's data already
        // known; a missing governor makes the click do nothing, since RefreshPage2 is what
        // requests it.
        if (userInfo.IsColonized == true && userInfo.PvpStamina.IsNotEnough(userInfo.PvpStmConsumption) == false)
        {
            if (userInfo.ColonizerInfo.Governor != null)
            {
                // CloseSelf runs first, so HandleArmyTemplateClose later pushes a fresh colony
                // window instead of returning to this one.
                CloseSelf();

                ArmyTemplateGUICtrl.Instance.OpenForDuel(this.HandleArmyTemplateClose);
            }
        }
        else if (userInfo.PvpStamina.IsNotEnough(userInfo.PvpStmConsumption) == true)
        {
            // Only a stamina shortage gives feedback, a two-second warning; a click while not
            // colonized but with enough stamina does nothing.
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.CastleCanNotFight, 2.0f);
        }
    }

    /// <summary>
    /// Does nothing when GetMargin reports zero or less. Otherwise it pushes a time-message box
    /// showing the recovery interval, then fills the gem cost and both countdowns from
    /// CalcPvpStaminaGemCost with force set, so each field is written on first display.
    /// </summary>
    void TryPurchaseStamina()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        if (userInfo.PvpStamina.GetMargin() <= 0)
        {
            return;
        }

        // 視窗
        mInfoWnd_PurchaseStamina = (UI_InformationBox_Data)HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_InformationBox, UIOpenOption.None);
        mInfoWnd_PurchaseStamina.SetType(UI_Type_Message.TimeM);
        mInfoWnd_PurchaseStamina.Set_TM_ButtonExit(gameObject, "CancelPurchaseStamina", 0);
        mInfoWnd_PurchaseStamina.Set_TM_TimeTextRe(BuildingInfoSpot.GetTimeStringForUiInfo(userInfo.PvpStamina.RecInterval));
        mInfoWnd_PurchaseStamina.Display();

        // 文字
        int timeToNext, timeToFull;
        int diaCost = userInfo.CalcPvpStaminaGemCost(out timeToFull, out timeToNext);
        UpdateConfirmWnd(diaCost, timeToFull, timeToNext, true);
    }

    void CancelPurchaseStamina()
    {
        // Pops one UI level only while a box is tracked, and clears the reference so a second call
        // pops nothing.
        if (mInfoWnd_PurchaseStamina != null)
        {
            HomelandUIMnger.Pop(1);
            mInfoWnd_PurchaseStamina = null;
        }
    }

    /// <summary>
    /// cost is the value UpdateConfirmWnd bound to the buy button: the gem cost when affordable, or
    /// -1 when not. For -1 outside the CN package region the mall opens on its diamond tab; in the
    /// CN region nothing happens. A cost of 0 or more spends gems without a balance check, refills
    /// stamina locally, sends the restore message and closes the box.
    /// </summary>
    void DoPurchaseStamina(int cost)
    {
        if (cost < 0)
        {
            PkgRegionType type = inch.mobile.utils.FCUtils.Instance.GetPackageRegion();
            if (type != PkgRegionType.CN)
            {
                // 跳轉到購買體力的地方
                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.PopParent);
                // Cleared so the coroutine stops updating the box once the mall has been opened.
                mInfoWnd_PurchaseStamina = null;
            }
        }
        else
        {
            // 扣鑽石
            UserInfoManager userInfo = GameManager.UserInfoMgr;
            userInfo.DiamondSpendNoCheck(cost, true);

            // 恢復體力
            userInfo.PvpStamina.Restore();
            Message.Message_Battle.RestorePvpStamina();

            // 關閉視窗
            CancelPurchaseStamina();
        }
    }

    /// <summary>
    /// Callback when the army template closes; the flag is ignored and the colony window is pushed
    /// again with the resist page as its argument.
    /// </summary>
    void HandleArmyTemplateClose(bool flag)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Build_Colony, (int)UI_Type_Colony.PageResist, UIOpenOption.None);
        return;
    }

    void SelectPage1()
    {
        // Expired colonies are removed from the user list before the redraw, so row numbers follow
        // the list that remains.
        GameManager.UserInfoMgr.RemoveExpiredColony();
        Change_To_PageList();
        RefreshPage1();
    }

    /// <summary>
    /// Rebuilds all rows from ColonyInfos: ResetList hides every row, then row temp is filled for
    /// the temp-th colony and shown again by Set_ColonyList_Base. The same number is the recall
    /// button's parameter and the mDataCache index.
    /// </summary>
    void RefreshPage1()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        List<UserInfoManager.ClientColonyInfo> colonyInfos = userInfo.ColonyInfos;

        Set_ColonyList_Empty(colonyInfos.Count == 0);
        int listLen = colonyInfos.Count;
        if (listLen > 0)
        {
            ResetList();

            // Example: a cache of 3 meeting 5 colonies becomes 5 fresh entries; losing the old
            // values does not matter because each active row below is redrawn with bForced.
            if (mDataCache == null || mDataCache.Length < listLen)
            {
                mDataCache = new ColonyCacheEntry[listLen];
            }

            int now  = GameManager.TimeMgr.GetNowTimeBaseOnServer();
            int temp = 0;
            foreach (UserInfoManager.ClientColonyInfo cci in colonyInfos)
            {
                inch.dramevo.ColonizeInfo colonizeInfo = cci.Info;
                HeroAllInfo heroFullinfo            = userInfo.GetHeroAllInfoByInstanceID(colonizeInfo.heroID.GetValue());
                inch.dramevo.Hero heroInfo             = heroFullinfo.serverHeroInfo;
                ushort heroType                     = heroInfo.unitIndex.GetValue();

                Set_ColonyList_Base(temp, (int)heroFullinfo.baseInfoC.headIcon.GetValue(), colonizeInfo.nickName.GetValue());
                Set_ColonyList_ReCallButton(temp, this.gameObject, "OnClickRecallBtn", temp);
                Set_ColonyList_Retrun(temp, cci.IsExpired);
                // Expired rows show a fixed duration, from start to EndTime, instead of a
                // countdown, and the coroutine skips them.
                if (cci.IsExpired == true)
                {
                    Set_ColonyList_SetTime(temp, BuildingInfoSpot.GetTimeStringForUiInfo(cci.EndTime - colonizeInfo.startTime.GetValue()));
                }
                else
                {
                    // Active rows pass seconds since the colony started and force every label to
                    // be written.
                    RefreshPage1Variables(temp, now - colonizeInfo.startTime.GetValue(), true);
                }

                temp++;
            }
        }
    }

    /// <summary>
    /// Turns elapsed seconds into one reward stage per full hour, capped at 8, plus the seconds
    /// left to the next stage. Example: 5000 s gives stage 1 and 2*3600 - 5000 = 2200 s left; 30000
    /// s gives stage 8 and 0 left, which empties the time label. Each part is rewritten only when
    /// forced or when it differs from mDataCache[index].
    /// </summary>
    void RefreshPage1Variables(int index, int timePassed, bool bForced)
    {
        int indexCache = Mathf.Min((timePassed / 3600), 8);
        if (bForced == true || mDataCache[index].ProgressCache != indexCache)
        {
            mDataCache[index].ProgressCache = indexCache;

            // 設定獎勵文字
            Set_ColonyList_Changestage(index, indexCache);

            // 設定獎勵物品
            UI_Struct_ComplexItem rewardItem = default(UI_Struct_ComplexItem);
            // A reward template id of 0 means the reward is diamonds, looked up with id 0; any
            // other id is treated as an item template.
            if (ColonyBuilding.RewardContentTId == 0)
            {
                // 鑽石
                rewardItem.m_Type = inch.dramevo.RewardContentType.RCT_DIAMOND;
                rewardItem.m_ID   = 0;
            }
            else
            {
                // 物品
                rewardItem.m_Type = inch.dramevo.RewardContentType.RCT_ITEM;
                rewardItem.m_ID   = (int)ColonyBuilding.RewardContentTId;
            }

            rewardItem.m_Icon_ID = (int)RewardUtils.GetRewardIcon(rewardItem.m_ID, rewardItem.m_Type);
            rewardItem.m_Name_ID = (int)RewardUtils.GetRewardName(rewardItem.m_ID, rewardItem.m_Type);
            // The count depends on the stage, while the total passed next to it stays the same for
            // every stage.
            rewardItem.m_Count   = ColonyBuilding.GetRewardCountAt(indexCache);
            Set_ColonyList_ChangeReward(index, rewardItem, ColonyBuilding.TotalRewardCount);
        }

        int timeToNextAward = indexCache < 8 ? (indexCache + 1) * 3600 - timePassed : 0;
        if (bForced == true || mDataCache[index].AwardTimeCache != timeToNextAward)
        {
            mDataCache[index].AwardTimeCache = timeToNextAward;
            Set_ColonyList_SetTime(index, timeToNextAward > 0 ? BuildingInfoSpot.GetTimeStringForUiInfo(timeToNextAward) : string.Empty);
        }
    }

    void SelectPage2()
    {
        Change_To_PageResist();
        RefreshPage2();
    }

    /// <summary>
    /// Fills the resist page when this player is colonized, otherwise shows its empty state; the 3D
    /// model is chosen by the colonizer's hero type.
    /// </summary>
    void RefreshPage2()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        if (userInfo.IsColonized == true)
        {
            Set_PageResist_Empty(false);

            // 傀儡資訊
            UserInfoManager.ClientColonizerInfo colonizerInfo = userInfo.ColonizerInfo;
            inch.dramevo.ColonizedInfo colonizedInfo = colonizerInfo.Info;
            ushort heroType = colonizedInfo.heroType.GetValue();
            SetHero_Model(heroType);
            inch.dramevo.UnitBaseInfo unitInfo = DataReaderClassEx<inch.dramevo.UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(heroType);
            // The colonized notice names no hero type (0, no unit): no icon or name until the colony data.
            mHeroIcon = unitInfo != null ? (int)unitInfo.headIcon.GetValue() : 0;
            mHeroName = unitInfo != null ? (int)unitInfo.name.GetValue() : 0;

            // 執政官資訊
            int playerScore = 0, playerPower = 0, playerLevel = 0;
            // Until the governor is known, score, power and level show 0, and a request is sent
            // only when none is pending; the reply comes back through OnColonizerHeroUpdated or
            // OnColonyUpdate.
            if (colonizerInfo.Governor != null)
            {
                playerScore = (int)colonizerInfo.Score;
                playerPower = (int)colonizerInfo.Power;
                playerLevel = colonizerInfo.Governor.unitLevel.GetValue();
            }
            else if (colonizerInfo.IsPending == false)
            {
                colonizerInfo.RequestGovernorInfo();
            }

            Set_PageResist_BaseInfo(
                colonizedInfo.nickName.GetValue(), mHeroIcon,
                playerScore, mHeroName, playerLevel, playerPower);

            // 經過時間或體力
            int now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
            // Elapsed seconds since colonization, with bForced so both labels are written even if
            // the caches already hold equal values.
            RefreshPage2Variables(now - colonizedInfo.startTime.GetValue(), true);
        }
        else
        {
            Set_PageResist_Empty(true);
        }
    }

    void RefreshPage2Variables(int timePassed, bool bForced)
    {
        if (bForced == true || mColonizedTimeCache != timePassed)
        {
            mColonizedTimeCache = timePassed;
            Set_PageResist_TimeCount(BuildingInfoSpot.GetTimeStringForUiInfo(mColonizedTimeCache));
        }

        UserInfoManager userInfo = GameManager.UserInfoMgr;
        if (bForced == true || mStaminaCache != userInfo.PvpStamina.CurrentValue)
        {
            mStaminaCache = userInfo.PvpStamina.CurrentValue;
            // Writing stamina also enables or disables the resist button, since the view greys it
            // at zero.
            SetStamina(mStaminaCache, userInfo.PvpStamina.MaxValue);
        }
    }

    /// <summary>
    /// Writes the cost and both countdowns into the purchase box, each only when forced or changed,
    /// and needs mInfoWnd_PurchaseStamina to be set. The buy button gets the cost when HaveMoney
    /// says it can be paid, otherwise -1, and the cost is flagged as unaffordable; e.g. cost 50
    /// that HaveMoney rejects binds -1.
    /// </summary>
    void UpdateConfirmWnd(int diamondCost, int timeToFull, int timeToNext, bool force)
    {
        if (force == true || mCachedGemCost != diamondCost)
        {
            mCachedGemCost = diamondCost;
            bool bCanBuyEnough = GameManager.UserInfoMgr.HaveMoney(diamondCost);
            mInfoWnd_PurchaseStamina.Set_TM_Cost(diamondCost, !bCanBuyEnough);
            mInfoWnd_PurchaseStamina.Set_TM_ButtonFunction(gameObject, "DoPurchaseStamina", bCanBuyEnough ? diamondCost : -1);
        }

        if (force == true || mCachedTimeToFull != timeToFull)
        {
            mCachedTimeToFull = timeToFull;
            mInfoWnd_PurchaseStamina.Set_TM_TimeText_Main(BuildingInfoSpot.GetTimeStringForUiInfo(timeToFull));
        }

        if (force == true || mCachedTimeToNext != timeToNext)
        {
            mCachedTimeToNext = timeToNext;
            mInfoWnd_PurchaseStamina.Set_TM_TimeText_OnePoint(BuildingInfoSpot.GetTimeStringForUiInfo(timeToNext));
        }
    }

    #region 介面交換顯示功能
    /// <summary>
    /// The coroutine is started by name because HideImp stops it by name; Unity's string overload
    /// of StopCoroutine only stops coroutines started that way.
    /// </summary>
    protected override void ShowImp()
    {
        // 開啟
        Open();

        // 初始化顯示
        if      (mCurrentPage == (int)UI_Type_Colony.PageList)   {   SelectPage1();   }
        else if (mCurrentPage == (int)UI_Type_Colony.PageResist) {   SelectPage2();   }

        // 開啟自我更新
        StartCoroutine("UpdateCoroutine");
    }

    /// <summary>
    /// The coroutine is stopped before Close destroys the game object.
    /// </summary>
    protected override void HideImp()
    {
        // 禁用自我更新
        StopCoroutine("UpdateCoroutine");

        // 關閉
        Close();
    }

    /// <summary>
    /// Runs once per frame while shown and updates only the current page, and only when that page
    /// has data to show.
    /// </summary>
    IEnumerator UpdateCoroutine()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;

        while (true)
        {
            if (mCurrentPage == (int)UI_Type_Colony.PageList && userInfo.ColonyInfos.Count > 0)
            {
                // 碎片進度及領獎
                int now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
                int i = 0;
                foreach (UserInfoManager.ClientColonyInfo cci in userInfo.ColonyInfos)
                {
                    // The counter still advances past expired rows so i stays equal to the row
                    // number RefreshPage1 gave each colony.
                    if (cci.IsExpired)
                    {
                        i++;
                        continue;
                    }
                    RefreshPage1Variables(i++, now - cci.Info.startTime.GetValue(), false);
                }
            }
            else if (mCurrentPage == (int)UI_Type_Colony.PageResist && userInfo.IsColonized == true)
            {
                // 體力，時間，鑽石花費計算
                userInfo.UpdatePvpStaminaData();

                // 更新時間
                int now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
                // UpdatePvpStaminaData has just run, so the stamina compared inside and the cost
                // computed next reflect the current time.
                RefreshPage2Variables(now - userInfo.ColonizerInfo.Info.startTime.GetValue(), false);

                if (mInfoWnd_PurchaseStamina != null)
                {
                    int timeToFull;
                    int timeToNext;
                    int diaCost = userInfo.CalcPvpStaminaGemCost(out timeToFull, out timeToNext);
                    // A cost of 0 means nothing is left to buy, so the box closes itself.
                    if (diaCost == 0)
                    {
                        CancelPurchaseStamina();
                    }
                    else
                    {
                        UpdateConfirmWnd(diaCost, timeToFull, timeToNext, false);
                    }
                }
            }

            yield return null;
        }
    }
    #endregion

    #region 網路封包
    /// <summary>
    /// Redraws the current page from fresh data; any page other than the list is treated as the
    /// resist page.
    /// </summary>
    private void OnColonyUpdate()
    {
        if (mCurrentPage == (int)UI_Type_Colony.PageList)
        {
            RefreshPage1();
        }
        else
        {
            RefreshPage2();
        }
    }

    private void OnRevokeColonizeAck(uint heroIId)
    {
        // Hides the connect dialog only for the acknowledgement of the recall this window started,
        // then clears the pending id.
        if (mHeroIIdWithdraw == heroIId)
        {
            GameManager.NetMgr.HideConnectDlg();
            mHeroIIdWithdraw = -1;
        }
    }

    private void OnColonizerHeroUpdated()
    {
        // Rewrites the governor fields of the resist page, reusing the hero icon and name ids
        // cached by the last RefreshPage2.
        if (mCurrentPage == (int)UI_Type_Colony.PageResist)
        {
            UserInfoManager.ClientColonizerInfo colonizerInfo = GameManager.UserInfoMgr.ColonizerInfo;
            Set_PageResist_BaseInfo(
                colonizerInfo.Info.nickName.GetValue(), mHeroIcon,
                (int)colonizerInfo.Score, mHeroName, colonizerInfo.Governor.unitLevel.GetValue(), (int)colonizerInfo.Power);
        }
    }
    #endregion

    #region 設定資料
    /// <summary>
    /// Every setter in this region forwards its arguments unchanged to the Update view component.
    /// </summary>
    public void Set_Button_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.Set_Button_Close(fun_target, fun_name, fun_par);
    }

    public void Set_Button_PageList(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.Set_Button_PageList(fun_target, fun_name, fun_par);
    }

    public void Set_Button_PageResist(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.Set_Button_PageResist(fun_target, fun_name, fun_par);
    }

    public void Change_To_PageList()
    {
        Update.Change_To_PageList();
    }

    public void Change_To_PageResist()
    {
        Update.Change_To_PageResist();
    }

    public void Set_ColonyList_Empty(bool Empty)
    {
        Update.Set_ColonyList_Empty(Empty);
    }

    public void Set_ColonyList_Base(int Index, int HeroIcon, string PlayerName)
    {
        Update.Set_ColonyList_Base(Index, HeroIcon, PlayerName);
    }

    public void Set_ColonyList_Retrun(int Index, bool Retrun)
    {
        Update.Set_ColonyList_Retrun(Index, Retrun);
    }

    public void Set_ColonyList_ReCallButton(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update.Set_ColonyList_ReCallButton(Index, fun_target, fun_name, fun_par);
    }

    public void Set_ColonyList_ChangeReward(int Index, UI_Struct_ComplexItem Struct, int MaxCount)
    {
        Update.Set_ColonyList_ChangeReward(Index, Struct, MaxCount);
    }

    public void Set_ColonyList_Changestage(int Index, int Stage)
    {
        Update.Set_ColonyList_Changestage(Index, Stage);
    }

    public void Set_ColonyList_SetTime(int Index, string time)
    {
        Update.Set_ColonyList_SetTime(Index, time);
    }

    public void ReMoveColony(int Index)
    {
        Update.ReMoveColony(Index);
    }

    public void ResetList()
    {
        Update.ResetList();
    }

    public void Set_PageResist_Empty(bool Empty)
    {
        Update.Set_PageResist_Empty(Empty);
    }

    public void Set_Button_Resist(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.Set_Button_Resist(fun_target, fun_name, fun_par);
    }

    public void Set_PageResist_BaseInfo(string PlayerName, int PlayerIcon, int Player_score, int Hero_NameID, int Hero_Level, int Hero_strength)
    {
        Update.Set_PageResist_BaseInfo(PlayerName, PlayerIcon, Player_score, Hero_NameID, Hero_Level, Hero_strength);
    }

    public void Set_Button_Stamina(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.Set_Button_Stamina(fun_target, fun_name, fun_par);
    }

    public void SetStamina(int now, int max)
    {
        Update.SetStamina(now , max);
    }

    public void Set_PageResist_TimeCount(string L_Time)
    {
        Update.Set_PageResist_TimeCount(L_Time);
    }

    public void SetHero_Model(int model_ID)
    {
        Update.SetHero_Model(model_ID);
    }
    #endregion

    #region 介面狀態控管
    /// <summary>
    /// Display and Open both play the open sound and activate the object; Close, used by HideImp,
    /// destroys the object while Disappear only deactivates it.
    /// </summary>
    public void Display()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        this.gameObject.SetActive(true);
    }

    public void Disappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        this.gameObject.SetActive(false);
    }

    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        this.gameObject.SetActive(true);
    }

    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        Destroy(gameObject);
    }
    #endregion
}
