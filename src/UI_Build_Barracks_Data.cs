/*
 * Drives the barracks recruiting window. On show it fills up to ten unit slots from the
 * recruitable unit list and binds their buttons, by method name, to this object. It also starts a
 * per-frame coroutine that refreshes each unit's stock count and recharge bar. Recruiting spends a
 * resource locally, sends an employ request and takes one unit from that unit's stock pool; an
 * empty pool opens a diamond confirm window instead, whose cost and remaining time the same
 * coroutine keeps current. Across calls the code shares the speed-up pool (mPool) and the open
 * confirm window, which ShowSpeedUpWnd sets and DoSpeedUp or the coroutine clears. Hiding stops
 * the coroutine, clears new marks and fades the window out before it deactivates itself.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

using inch.dramevo;
using FenreBex;
using inch.mobile.utils;

/// <summary>
/// Initialize must run before ShowImp, because ShowImp, GetSoldierIndex, GetLastSoldoerIndex and
/// the refresh loop all read mAllUnits, and only Initialize assigns it.
/// </summary>
public class UI_Build_Barracks_Data : UI_Base_Data
{
    /// <summary>
    /// View component that every forwarding setter and getter below passes its arguments to
    /// unchanged.
    /// </summary>
    public UI_Build_Barracks_Update Update;
    public GameObject ButtonTween_Display;
    public GameObject ButtonTween_Disappear;
    public Camera Cam;
    public UICamera UICam;
    /// <summary>
    /// Display/Open set this true and Disappear/Close set it false before the fade starts, so
    /// UIisActive already reports false while the window is still fading out.
    /// </summary>
    public bool IsActive;

    public UITween_AlphaPanel Tween_Panel;
    /// <summary>
    /// These durations are copied from UI_Manager's static values when this component instance is
    /// created, not read again on each fade.
    /// </summary>
    private float tween_AlphaPanel_Display_duration = UI_Manager.tween_AlphaPanel_Display_duration;
    private float tween_AlphaPanel_Disappear_duration = UI_Manager.tween_AlphaPanel_Disappear_duration;

    public UITween_Scale Tween_Scale;
    private float tween_Scale_Display_duration = UI_Manager.tween_Scale_Display_duration;
    private float tween_Scale_Disappear_duration = UI_Manager.tween_Scale_Disappear_duration;

    /// <summary>
    /// Confirm window opened by ShowSpeedUpWnd. While it is non-null, the update coroutine
    /// recomputes its cost every frame; it is set back to null when the window is closed or left
    /// for the mall.
    /// </summary>
    private UI_ConfirmWnd_Data mInfoWndSpdMoney = null;
    /// <summary>
    /// Stock pool of the unit whose speed-up window is open. UpdateTime and DoSpeedUp both read it,
    /// so ShowSpeedUpWnd has to assign it before either of them runs.
    /// </summary>
    private UserInfoManager.AtkUnitPool mPool;
    /// <summary>
    /// Recruitable units in slot order; every loop over it stops after at most the first ten
    /// entries.
    /// </summary>
    private BuildingInfoSpot.AtkUnitRecruitInfo[] mAllUnits;
    /// <summary>
    /// Format string for the confirm window text; UpdateConfirmWindow inserts the remaining-time
    /// string as argument {0}.
    /// </summary>
    private string mContent;

    private BarrackBuilding mCurrentBarrack;

    public bool UIisActive() { return (this.IsActive); }
    public void SetCameraDepth(int Depth) { this.Cam.depth = Depth; }
    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par) { this.Update.SetButton_Close(fun_target, fun_name, fun_par); }
    public void SetButton_Open_house_UI(GameObject fun_target, string fun_name, object fun_par) { this.Update.SetButton_Open_house_UI(fun_target, fun_name, fun_par); }
    public void SetInfo_Pop_Number(int present, int max) { this.Update.SetInfo_Pop_Number(present, max); }
    public void SetGold(int count) { this.Update.SetGold(count); }
    public void SetStone(int count) { this.Update.SetStone(count); }
    public void SetGem(int count) { this.Update.SetGem(count); }
    public void Set_Button_AddGem(GameObject fun_target, string fun_name, int fun_par) { this.Update.Set_Button_AddGem(fun_target, fun_name, fun_par); }
    public void Set_Btn_AddGem_Active(bool active) { Update.Set_Btn_AddGem_Active(active); }
    public void SetUnitList_Data(int[] unit_id, int[] unit_level) { this.Update.SetUnitList_Data(unit_id, unit_level); }
    public void SetUnit_lock(int index, int unlocklevel) { this.Update.SetUnit_lock(index, unlocklevel); }
    public void SetUnitList_Button(int index, GameObject icon_fun_target, string icon_fun_name, int icon_fun_par, GameObject info_fun_target, string info_fun_name, int info_fun_par) { this.Update.SetUnitList_Button(index, icon_fun_target, icon_fun_name, icon_fun_par, info_fun_target, info_fun_name, info_fun_par); }
    public void SetUnitList_Cost(int index, UI_Type_Resources Type, int Value) { this.Update.SetUnitList_Cost(index, Type, Value); }
    public void SetUnitList_OwnNumber(int index, int OwnNumber) { this.Update.SetUnitList_OwnNumber(index, OwnNumber); }
    /// <summary>
    /// The value is a fraction of one recharge interval (see UpdateRecruitableNum), passed on to
    /// the view's cost-time setter.
    /// </summary>
    public void SetUnitList_TimeBar(int index, float Bar) { Update.SetUnitList_CostTime(index, Bar); }
    public void SetUnit_costlableto_Red(int index, bool type) { this.Update.SetUnit_costlableto_Red(index, type); }
    public void SetUnit_NewMark(int index, bool Show) { this.Update.SetUnit_NewMark(index, Show); }
    public Vector3 GetUnitList_Position(int index) { return Update.GetUnitList_Position(index); }
    public GameObject GetUnitList_Obj(int index) { return Update.GetUnitList_Obj(index); }
    public Vector3 Get_Button_Close_Position() { return this.Update.Get_Button_Close_Postion(); }
    public void Set_BtnClose_Enable(bool enable) { Update.Set_BtnClose_Enable(enable); }
    public Camera GetMainCam() { return this.Update.GetMainCam(); }
    public void SetUnitList_AdditionalCount(int index, int Now_Num, int Max_Num) { this.Update.SetUnitList_AdditionalCount(index, Now_Num, Max_Num); }
    public void SetUnitList_AdditionalButton(int index, GameObject fun_target, string fun_name, int fun_par) { this.Update.SetUnitList_AdditionalButton(index, fun_target, fun_name, fun_par); }

    /// <summary>
    /// Display and Open run the same steps: activate the object, re-enable both cameras that
    /// DestroySelf turned off, mark the window active and start the fade-in.
    /// </summary>
    public void Display()
    {
        if (!this.gameObject.activeSelf)
            this.gameObject.SetActive(true);

        this.Cam.enabled = true;
        this.UICam.enabled = true;

        this.IsActive = true;
        this.PlayDisplay();
    }
    public void Disappear()
    {
        this.IsActive = false;
        this.PlayDisappear();
    }

    public void Open()
    {
        if (!this.gameObject.activeSelf)
            this.gameObject.SetActive(true);

        this.Cam.enabled = true;
        this.UICam.enabled = true;

        this.IsActive = true;
        this.PlayDisplay();
    }
    public void Close()
    {
        this.IsActive = false;
        this.PlayDisappear();
    }

    public void Set_Button_Help_Enable(bool enabled) { this.Update.Set_Button_Help_Enable(enabled); }

    public void PlayDisplay()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1.0f);
        this.Tween_Panel.Play(true, true, this.tween_AlphaPanel_Display_duration, 0f, null, null);
    }

    public void PlayDisappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1.0f);
        //停止并重置UI
        Update.RestUI();
        // The fade-out names DestroySelf on this object as its callback, so the cameras and the
        // object stay on until the tween calls it.
        this.Tween_Panel.Play(false, false, this.tween_AlphaPanel_Disappear_duration, 0f, this.gameObject, "DestroySelf");
    }

    /// <summary>
    /// This only turns off the cameras and deactivates the object; nothing is destroyed, so Display
    /// or Open can bring the same instance back.
    /// </summary>
    public void DestroySelf()
    {
        this.Cam.enabled = false;
        this.UICam.enabled = false;

        this.gameObject.SetActive(false);
    }

    public override System.Object Parameter
    {
        set
        {
            // Because of the as cast, any value that is not a BarrackBuilding leaves the field
            // null.
            mCurrentBarrack = value as BarrackBuilding;
        }
    }

    /// <summary>
    /// 显示兵种new状态
    /// </summary>
    /// <param name="barrackID"></param>
    /// <param name="index"></param>
    public void ShowNewStatus(int barrackID, int index)
    {
        // 设置NEW不显示
        SetUnit_NewMark(index, false);
        // The mark is cleared first and set again only when this id is in the barrack new list, so
        // the result depends only on the list and not on the mark's earlier state.
        NewStatusMgr ns = NewStatusMgr.GetInstance();

        if (ns.CheckIsInNewStatusList(inch.dramevo.CustomDataTypeEnum.CDTE_BARRACK_NEW, (UInt16)barrackID))
            SetUnit_NewMark(index, true);
    }

    /// <summary>
    /// 摧毁兵种new状态
    /// </summary>
    /// <param name="barrackID"></param>
    /// <param name="index"></param>
    public void PopNewStatus(int barrackID, int index)
    {
        NewStatusMgr ns = NewStatusMgr.GetInstance();

        // Popping the id, hiding the mark and saving to the server happen only while the id is
        // still listed, so repeated clicks on one unit send at most one save.
        if (ns.CheckIsInNewStatusList(inch.dramevo.CustomDataTypeEnum.CDTE_BARRACK_NEW, (UInt16)barrackID))
        {
            ns.PopNewStatus(inch.dramevo.CustomDataTypeEnum.CDTE_BARRACK_NEW, (uint)barrackID);
            SetUnit_NewMark(index, false);
            NewStatusMgr.GetInstance().SaveNewDataToSrv(inch.dramevo.CustomDataTypeEnum.CDTE_BARRACK_NEW);
        }
    }

    /// <summary>
    /// 关闭界面是，清新步兵
    /// </summary>
    public void ClearNewStatus()
    {
        NewStatusMgr ns = NewStatusMgr.GetInstance();
        LinkedList<uint> newStatusList = ns.GetNewStatus(inch.dramevo.CustomDataTypeEnum.CDTE_BARRACK_NEW);

        // When the list is missing or already empty, both the clear and the server save are
        // skipped, so closing the window with no new units sends nothing.
        if (newStatusList != null && newStatusList.Count > 0)
        {
            ns.ClearNewStatusList(inch.dramevo.CustomDataTypeEnum.CDTE_BARRACK_NEW);
            ns.SaveNewDataToSrv(inch.dramevo.CustomDataTypeEnum.CDTE_BARRACK_NEW);
        }
    }

    // mono life cycle simulation
    public override void Initialize()
    {
        // The close button calls the method named CloseSelf on this object, with argument 0.
        SetButton_Close(this.gameObject, "CloseSelf", 0);

        mContent = DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo((int)HomelandMsgEnum.ConfirmSpdUpSoldierRestoreContent).content.GetValue();
        mAllUnits = BuildingInfoSpot.GetRecruitableAtkUnitList();

        // 支持购买钻石按钮默认不被显示
        bool canUseTutorial = AchievementController.GetInstance().IsTutorialAchievementFinished(503);

        Set_Btn_AddGem_Active(canUseTutorial);
        // 设置帮助按钮锁定状态 如果满足条件则不锁定
        Set_Button_Help_Enable(canUseTutorial);

        Set_Button_AddGem(this.gameObject, "ShowMallUI", 0);
    }

    /// <summary>
    /// Runs once per frame until HideImp stops it by name. Each pass updates the unit pools,
    /// redraws every slot's stock and bar and, while a confirm window is open, recomputes its cost;
    /// a cost of 0 means the pool is full again, so the window is closed and dropped.
    /// </summary>
    System.Collections.IEnumerator UpdateCoroutine()
    {
        while (true)
        {
            GameManager.UserInfoMgr.UpdateAtkUnitPool();

            UpdateRecruitableNum();
            if (mInfoWndSpdMoney != null)
            {
                int timeRemain;
                int cost = UpdateTime(out timeRemain);
                if (cost == 0)
                {
                    mInfoWndSpdMoney.CloseSelf();
                    mInfoWndSpdMoney = null;
                }
                else
                {
                    UpdateConfirmWindow(cost, timeRemain);
                }
            }
            yield return null;
        }
    }

    protected override void ShowImp()
    {
        Display();

        // The coroutine is started by string name so that the StopCoroutine call with the same
        // string in HideImp can stop it; Unity stops coroutines by name only when they were
        // started by name.
        StartCoroutine("UpdateCoroutine");

        // Other Data
        OnResourceUpdate();
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        SetInfo_Pop_Number(userInfo.CurrentPopulation, userInfo.MyMaxPop);


        // The list is capped at ten slots: with 14 recruitable units, only indices 0 to 9 get
        // buttons.
        int length = Mathf.Min(10, mAllUnits.Length);
        int[] unitIDs = new int[length];
        int[] levels = new int[length];
        int[] lockLevels = new int[length];

        for (int i = 0; i < length; ++i)
        {
            int index = 0;
            int unitID = mAllUnits[i].UnitId;
            unitIDs[i] = unitID;

            int lvReq = mAllUnits[i].LvReq;
            lockLevels[i] = lvReq;

            // A unit is locked when its level requirement is above the combined barrack level; for
            // example, LvReq 5 at level 4 is locked and LvReq 4 is not. A locked slot gets no icon
            // target, so only its info button works, and its level shows as 0. An unlocked slot
            // gets a RecruitSoldier icon button and its owned count.
            if (lvReq > userInfo.CombinedBarrackLevel)
            {
                levels[i] = 0;
                SetUnitList_Button(i, null, string.Empty, 0, gameObject, "ShowSoldierInfo", unitID);
            }
            else
            {
                levels[i] = userInfo.GetMyUnitLevel((ushort)unitID);
                SetUnitList_Button(i, gameObject, "RecruitSoldier", unitID, gameObject, "ShowSoldierInfo", unitID);
                SetUnitList_OwnNumber(i, userInfo.GetUnitCount(unitID));
                index = i;
            }
        }

        // The levels array carries 0 for every locked slot.
        SetUnitList_Data(unitIDs, levels);


        // 显示新图标状态
        for (int i = 0; i < length; i++)
        {
            int unitID = mAllUnits[i].UnitId;

            // This second pass runs after the list data is set: locked slots show their unlock
            // level, and unlocked slots take their new mark from the new-status list.
            if (lockLevels[i] > userInfo.CombinedBarrackLevel)
            {
                SetUnit_lock(i, lockLevels[i]);
            }
            else
            {
                ShowNewStatus(unitID, i);
            }
        }

        // 清理所有tips
        if (GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            // Tips are cleared only while the quest guide has queued actions.
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        // Paired with the false event that HideImp sends for the same window type.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUI_BARRACK, true);
    }


    /// <summary>
    /// 获取兵种按钮的序列
    /// </summary>
    /// <param name="soldierID"></param>
    public int GetSoldierIndex(int soldierID)
    {
        // Linear search over the same first ten units the slots use. It returns -1 when the id is
        // not among them, including ids of units past the tenth.
        int length = Mathf.Min(10, mAllUnits.Length);

        for (int i = 0; i < length; i++)
        {
            int unitID = mAllUnits[i].UnitId;

            if (unitID == soldierID) { return i; }
        }

        return -1;
    }

    /// <summary>
    /// 获取兵种按钮列表中最后一个兵种的索引，即索引0-maxbarracklevel的兵种
    /// </summary>
    /// <returns></returns>
    public int GetLastSoldoerIndex()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;

        int length = Mathf.Min(10, mAllUnits.Length);

        int[] lockLevels = new int[length];

        for (int i = 0; i < length; ++i)
        {
            int lvReq = mAllUnits[i].LvReq;
            lockLevels[i] = lvReq;

            // Returns the index just before the first locked unit. With LvReq 1, 2, 4, 6 and
            // combined level 3, index 2 is locked, so 1 is returned. It gives -1 when the first
            // unit is locked and length - 1 when none are.
            if (lockLevels[i] > userInfo.CombinedBarrackLevel)
            {
                //数组到达最后level可以建造的兵种，返回同时应该是所对应的索引
                return i - 1;
            }
        }

        return length - 1;
    }

    /// <summary>
    /// Works out the diamond cost to fill mPool and the seconds left until it is full. Each missing
    /// unit takes IncInterval seconds, minus the time already run since LastIncTime, and the unit's
    /// diamond value is the number of seconds one diamond buys. Example: IncInterval 60, 2 missing
    /// and 30 s elapsed give 90 s; at 20 s per diamond the cost is ceil(4.5) = 5. A full pool
    /// returns cost 0 and time 0.
    /// </summary>
    int UpdateTime(out int timeRemain)
    {
        int cost = 0;
        timeRemain = 0;

        int remainUnit = mPool.UnitMax - mPool.UnitNum;

        if (remainUnit > 0)
        {
            uint currentTime = (uint)GameManager.TimeMgr.GetNowTimeBaseOnServer();

            uint timeNeed = (uint)(mPool.IncInterval * remainUnit) - (currentTime - mPool.LastIncTime);

            int myUnitLevel1 = GameManager.UserInfoMgr.GetMyUnitLevel(mPool.UnitId);
            int unitCost = BuildingInfoSpot.GetUnitDiamondCos(mPool.UnitId, myUnitLevel1);

            cost = Mathf.CeilToInt((float)timeNeed / unitCost);

            timeRemain = (int)timeNeed;
        }

        return cost;
    }

    /// <summary>
    /// 更新购买钻石界面的值。
    /// </summary>
    /// <param name="gemCost"></param>
    /// <param name="timeRemain"></param>
    void UpdateConfirmWindow(int gemCost, int timeRemain)
    {
        string timeToComplete = BuildingInfoSpot.GetDetailTimeSringWithDHMS(timeRemain);
        string content = string.Format(mContent, timeToComplete);

        mInfoWndSpdMoney.SetCDWndContent(content);

        bool enough = GameManager.UserInfoMgr.HaveMoney(gemCost);

        mInfoWndSpdMoney.SetDiamondCost(gemCost, enough);
        // The yes button passes the cost to DoSpeedUp, or -1 when diamonds are short, which
        // DoSpeedUp takes as a request to open the mall.
        mInfoWndSpdMoney.SetCDWndYesBtn(gameObject,
                                       "DoSpeedUp",
                                       enough ? gemCost : -1);
    }

    /// <summary>
    /// Order of steps: new marks are cleared and saved, the three window events are switched off,
    /// the refresh coroutine is stopped, and then the fade-out starts.
    /// </summary>
    protected override void HideImp()
    {
        ClearNewStatus();

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUI_BARRACK, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEUNIT, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEMAXBARRACK, false);
        this.StopCoroutine("UpdateCoroutine");
        Disappear();
    }

    // ================== Real Logic ==================
    /// <summary>
    /// 每隔一段时间增加可训练兵种数量
    /// </summary>
    void UpdateRecruitableNum()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        
        int currentTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();

        for (int i = 0, length = Mathf.Min(10, mAllUnits.Length); i < length; i++)
        {
            int unitID = mAllUnits[i].UnitId;

            UserInfoManager.AtkUnitPool pool = userInfo.GetAtkUnitPool(unitID);
            SetUnitList_AdditionalCount(i, pool.UnitNum, pool.UnitMax);

            // The bar is the part of one recharge interval elapsed since LastIncTime. For example,
            // LastIncTime 100, now 130 and interval 60 give 0.5; a full pool shows 0.
            float percent = (pool.UnitNum == pool.UnitMax) ? 0 : (float)(currentTime - pool.LastIncTime) / (float)pool.IncInterval;

            SetUnitList_TimeBar(i, percent);
        }
    }

    /// <summary>
    /// 显示兵种信息
    /// </summary>
    /// <param name="unitID"></param>
    void ShowSoldierInfo(int unitID)
    {
        // The unit info popup stays blocked until tutorial achievement 503 is finished.
        if (AchievementController.GetInstance().IsTutorialAchievementFinished(503) == false)
            return;
            

        if (GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_UnitInfo, unitID, UIOpenOption.None);
    }

    void RecruitSoldier(int unitID)
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;

        UserInfoManager.AtkUnitPool pool = userInfo.GetAtkUnitPool(unitID);

        // With an empty stock, the speed-up window opens instead once achievement 503 is done;
        // either way nothing is recruited.
        if (pool.UnitNum == 0)
        {
            if (AchievementController.GetInstance().IsTutorialAchievementFinished(503))
            {
                ShowSpeedUpWnd(unitID);
            }
            return;
        }

        int myUnitLevel = userInfo.GetMyUnitLevel((UInt16)unitID);
        int resType = BuildingInfoSpot.GetUnitResType(unitID, myUnitLevel);
        UInt32 resCost = BuildingInfoSpot.GetUnitPrice(unitID, myUnitLevel);

        // The new mark is removed on the click itself, before the resource and population checks,
        // so it disappears even when recruiting then fails.
        PopNewStatus(unitID, pool.Index);

        bool enough = false;
        // Only resource types 1 and 2 are checked; any other type leaves enough false and shows
        // the barrack error.
        switch (resType)
        {
            case 1:
                enough = userInfo.HaveRes1((int)resCost);
                break;
            case 2:
                enough = userInfo.HaveRes2((int)resCost);
                break;
            default:
                break;
        }

        if (!enough)
        {
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.BarrackErrorMsg, 1.0f);
            return;
        }

        int popCost = BuildingInfoSpot.GetUnitFoodCost(unitID);
        // Population check: for example, current 28, cost 3 and max 30 is refused, because 31 >
        // 30.
        if (userInfo.CurrentPopulation + popCost > userInfo.MyMaxPop)
        {
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.BarrackPopLimitReach, 1.0f);
            return;
        }

        _AddProduceSoldierToBuild(pool, resCost, resType, popCost);

        ArmyTemplateGUICtrl.GetAndSetNowFoodPop();
    }

    /// <summary>
    /// The caller must already have checked resources and population, since the spend calls here
    /// skip their own checks.
    /// </summary>
    void _AddProduceSoldierToBuild(UserInfoManager.AtkUnitPool pool, UInt32 resCost, int resType, int popCost)
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;

        switch (resType)
        {
            case 1:
                userInfo.Res1SpendNoCheck((int)resCost, true);
                break;
            case 2:
                userInfo.Res2SpendNoCheck((int)resCost, true);
                break;
            default:
                break;
        }

        P_CZ_EmployUnit_Req req = new P_CZ_EmployUnit_Req();
        req.costResouce.SetValue(resCost);
        req.instID.SetValue(pool.BarrackType);
        req.unitIndex.SetValue(pool.UnitId);
        GameManager.NetMgr.SendNetMessage(req, false, false);

        // The owned units, population and pool are updated locally right after the request is
        // sent.
        userInfo.AddNewUnit(pool.UnitId, 1);

        if (GameHomeland.gCtl != null) GameHomeland.gCtl.FlagUpdatePop = true;

        userInfo.CurrentPopulation += popCost;
        SetInfo_Pop_Number(userInfo.CurrentPopulation, userInfo.MyMaxPop);

        // A full pool had no recharge running, so its timer starts from this recruit; a pool
        // already below max keeps its running timer.
        if (pool.UnitMax == pool.UnitNum)
        {
            pool.LastIncTime = (uint)GameManager.TimeMgr.GetNowTimeBaseOnServer();
        }
        pool.UnitNum--;

        SetUnitList_AdditionalCount(pool.Index, pool.UnitNum, pool.UnitMax);
        SetUnitList_OwnNumber(pool.Index, userInfo.GetUnitCount(pool.UnitId));

        // Informs other homeland windows that a unit was produced.
        HomelandUIMnger.BroadCast("OnProduceSoliderUpdate", null);
    }

    void ShowSpeedUpWnd(int unitId)
    {
        // mPool is stored here for later use by UpdateTime, the coroutine and DoSpeedUp.
        mPool = GameManager.UserInfoMgr.GetAtkUnitPool(unitId);

        int timeRemain;
        int cost = UpdateTime(out timeRemain);

        // A cost of 0 means no unit is missing from the pool, so there is nothing to speed up.
        if (cost == 0)
        {
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.BarrackErrorMsg, 2.0f);
            return;
        }

        mInfoWndSpdMoney = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None,
                                                          (int)HomelandMsgEnum.ConfirmSpdUpSoldierRestoreTitle,
                                                          (int)HomelandMsgEnum.ConfirmSpdUpSoldierRestoreContent,
                                                          StringReader_Type_Enum.Hints);
        // The window is filled once here; after that the update coroutine refreshes it every
        // frame.
        UpdateConfirmWindow(cost, timeRemain);
    }

    void CancelSpeedUp()
    {

    }

    void DoSpeedUp(int cost)
    {
        // A cost of -1 comes from UpdateConfirmWindow when diamonds are short. Outside the CN
        // package region the diamond mall opens and the window reference is dropped; in the CN
        // region nothing happens and the window stays open.
        if (cost < 0)
        {
            if (FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
            {
                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.PopParent);
                mInfoWndSpdMoney = null;
            }
        }
        else
        {
            UserInfoManager userInfo = GameManager.UserInfoMgr;

            userInfo.DiamondSpendNoCheck(cost, true);

            // The pool is set to full locally, so UpdateTime returns cost 0 from now on.
            mPool.UnitNum = mPool.UnitMax;

            P_CZ_SpeedupUnitStock_Req req = new P_CZ_SpeedupUnitStock_Req();
            req.costDiamond.SetValue((UInt16)cost);
            req.instID.SetValue(mPool.BarrackType);
            req.unitIndex.SetValue(mPool.UnitId);
            GameManager.NetMgr.SendNetMessage(req, false, false);

            mInfoWndSpdMoney.CloseSelf();
            mInfoWndSpdMoney = null;
        }
    }

    void OnResourceUpdate()
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;

        // The gold, stone and gem labels show the castle's res1, res2 and money values.
        SetGold(userInfo.GetCastleData(CastleData.nowRes1));
        SetStone(userInfo.GetCastleData(CastleData.nowRes2));
        SetGem(userInfo.GetCastleData(CastleData.nowMoney));
    }

    void ShowMallUI()
    {
        // The mall opens only outside the CN package region, the same rule DoSpeedUp applies.
        if (FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
        {
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.PopParent);
        }
    }
}
