/*
 * Drives the building panel, which has three pages chosen by mCurrentPage: a category overview of
 * buildings, the list of buildings that the shown castle level requires, and a branch list of the
 * other upgradeable buildings. Each page is built by one method that fills the shared mDataCache
 * array from the building tables and the player's buildings and then sets mCacheCount. After that,
 * UpdateCoroutine re-polls once per frame only the entries whose updateFlag marks a build or
 * upgrade in progress. Button bindings name a method of this class plus an int parameter, usually
 * a cache index; a parameter equal to mCacheCount stands for the castle, and negative values stand
 * for refusals. Initialize must run before the panel is shown, because it allocates the cache and
 * looks up the castle instance that the castle board reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using inch.mobile.utils;
using inch.dramevo;

public class UI_Building_Data : UI_Base_Data
{
    /// <summary>
    /// View for the header, tabs, castle board and level list; every forwarder to Update_Main below
    /// assumes it is assigned.
    /// </summary>
    public UI_Building_Update_Main Update_Main;
    /// <summary>
    /// View for the overview list and both upgrade lists; its rows are addressed by the same index
    /// as the active page's mDataCache entries.
    /// </summary>
    public UI_Building_Update_List Update_BuildingList;
    public Camera Cam;

    /// <summary>
    /// Selected overview category, kept between 1 and 3 by SelectCatagoryPage and compared against
    /// each building's Catagory value when the overview is filled.
    /// </summary>
    private int mOveriewPage = 1;       // 1_建設 2_自然界 3_軍隊
    /// <summary>
    /// Chooses which refresh UpdateCoroutine runs and which cache a row index refers to; it is set
    /// through Parameter before showing and by the tab methods.
    /// </summary>
    private int mCurrentPage;           // 0_Overview page, 1_MainConstruct page, 2_BranchConstruct page
    /// <summary>
    /// Castle maximum level from the building table, read once in Initialize; it bounds the
    /// level-list buttons and the max-level check.
    /// </summary>
    private int mCastleLvMax;
    /// <summary>
    /// Player's current castle level, refreshed by SetCastleLevelInfo; overview rows compare their
    /// required level against it.
    /// </summary>
    private int mCastleLv;
    /// <summary>
    /// Shared row cache with a fixed capacity of 32, reused by whichever page is active; entries
    /// past mCacheCount are leftovers from an earlier fill. A page producing more than 32 rows
    /// would throw IndexOutOfRangeException.
    /// </summary>
    private Cache[] mDataCache;
    /// <summary>
    /// Number of valid cache entries; the same value is also the index that stands for the castle
    /// in DoConstruct and SpeedUpConstruct.
    /// </summary>
    private int mCacheCount;
    /// <summary>
    /// Orders the overview rows before they are drawn; see CacheItemComparer.
    /// </summary>
    private CacheItemComparer mComparer;

    //for confirm wnd ==>
    private UI_ConfirmWnd_Data mWndData;
    /// <summary>
    /// Confirm window of a pending speed-up and the building it targets; UpdateCoroutine keeps the
    /// window in step with that building's diamond cost and drops both references when the cost
    /// reaches zero.
    /// </summary>
    private IGameBuilding mBuildingToConfirm;
    //<===

    private int mConditionComplete;
    /// <summary>
    /// When true, the main list previews the requirements of the castle level after the current
    /// one; SwitchCastleLv sets it and SelectMainTab clears it.
    /// </summary>
    private bool mShowNextLv;
    /// <summary>
    /// Set only while the castle is upgrading, so UpdateCoroutine redraws the castle board every
    /// frame; UpdateCastleUpgradeBoard both sets and clears it.
    /// </summary>
    private bool mCastleBoardUpdateFlag;
    /// <summary>
    /// Castle instance cached once in Initialize; the castle board reads its status, remaining
    /// time, progress and diamond cost.
    /// </summary>
    private IGameBuilding mCastleInstance;

    /// <summary>
    /// Whether the building character buff is active; ShowImp reads it, and every list-state setter
    /// receives it.
    /// </summary>
    private bool hasWorker;
    /// <summary>
    /// Sets the depth of the panel's own camera; in Unity a camera with higher depth renders after,
    /// and so on top of, lower ones.
    /// </summary>
    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }
    public int GetListCount()
    {
        return Update_BuildingList.GetListCount();
    }
    public void SetLevel(int Level, int Max_Level)
    {
        Update_Main.SetLevel(Level, Max_Level);
    }
    public void SetListLevel(int Level)
    {
        Update_Main.SetListLevel(Level);
    }
    public void SetCastleIcon(int castleLv)
    {
        Update_Main.SetCastleIcon(castleLv);
    }
    /// <summary>
    /// Binds the go-to-upgrade-page button; the three arguments are the handler's GameObject, a
    /// method name and the int parameter that method receives, the same pattern every button setter
    /// here uses.
    /// </summary>
    public void Set_Button_To_UpgardePage(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Button_To_UpgardePage(fun_target, fun_name, fun_par);
    }
    public void Set_Button_To_BuildingListPage(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Button_To_BuildingListPage(fun_target, fun_name, fun_par);
    }
    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.SetButton_Close(fun_target, fun_name, fun_par);
    }
    public void SetGold(int count)
    {
        Update_Main.SetGold(count);
    }
    public void SetStone(int count)
    {
        Update_Main.SetStone(count);
    }
    public void SetGem(int count)
    {
        Update_Main.SetGem(count);
    }
    public void SetAddGemActive(bool active)
    {
        Update_Main.SetAddGemActive(active);
    }
    public void Set_Button_AddGem(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Button_AddGem(fun_target, fun_name, fun_par);
    }

    public void SetWorkerNum(int haveNum, int MaxNum)
    {
        Update_Main.SetWorkerNum(haveNum, MaxNum);
    }
    public void SetWorkerSpeed(float Persent)
    {
        Update_Main.SetWorkerSpeed(Persent);
    }
    public void ShowWorker(bool isShow)
    {
        Update_Main.ShowWorker(isShow);
    }
    public void SetWorkerBuff(float num)
    {
        Update_Main.SetWorkerBuff(num);
    }
    public void Set_Button_AddWorker(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Button_AddWorker(fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// Index is the overview row, so it matches mDataCache only after the overview sort has run.
    /// </summary>
    public void SetBuildingList_Button(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_BuildingList.SetBuildingList_Button(Index, fun_target, fun_name, fun_par);
    }
    public void SetBuildingList_InfoButton(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_BuildingList.SetBuildingList_InfoButton(Index, fun_target, fun_name, fun_par);
    }
    public void SetBuildingList_Info(int Index, int build_id, int build_Level)
    {
        Update_BuildingList.SetBuildingList_Info(Index, build_id, build_Level);
    }
    public void SetBuildingList_isNew(int Index, bool NewBuilding)
    {
        Update_BuildingList.SetBuildingList_isNew(Index, NewBuilding);
    }
    public void SetBuildingList_State(int Index, UI_Type_Building_State Type)
    {
        Update_BuildingList.SetBuildingList_State(Index, Type);
    }
    public void SetBuildingList_UpgradingTime(int Index, float BarLength, string UpTime)
    {
        Update_BuildingList.SetBuildingList_UpgradingTime(Index, BarLength, UpTime);
    }
    public void Set_LevelList_button(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_LevelList_button(Index, fun_target, fun_name, fun_par);
    }
    public void Set_Button_MainUpgarde(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Button_MainUpgarde(fun_target, fun_name, fun_par);
    }
    public void Set_Button_BranchUpgarde(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Button_BranchUpgarde(fun_target, fun_name, fun_par);
    }
    public void Set_Button_Help_Enable(bool enabled)
    {
        Update_Main.Set_Button_Help_Enable(enabled);
    }
    public Vector3 GetButton_MainUpgarde_Position()
    {
        return Update_Main.GetButton_MainUpgarde_Position();
    }
    public Vector3 GetButton_BranchUpgarde_Position()
    {
        return Update_Main.GetButton_BranchUpgarde_Position();
    }
    public GameObject GetButton_BranchUpgarde_Obj()
    {
        return Update_Main.GetButton_BranchUpgarde_Obj();
    }
    public Camera GetMainCam()
    {
        return Update_Main.GetMainCam();
    }
    public Vector3 GetButton_Close_Position()
    {
        return Update_Main.GetButton_Close_Position();
    }
    public GameObject Get_Button_Close()
    {
        return Update_Main.Get_Button_Close();
    }
    public void Set_Button_List1(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Button_List1(fun_target, fun_name, fun_par);
    }
    public void Set_Button_List2(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Button_List2(fun_target, fun_name, fun_par);
    }
    public void Set_Button_List3(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Button_List3(fun_target, fun_name, fun_par);
    }
    public void Set_Button_List1New(bool New)
    {
        Update_Main.Set_Button_List1New(New);
    }
    public void Set_Button_List2New(bool New)
    {
        Update_Main.Set_Button_List2New(New);
    }
    public void Set_Button_List3New(bool New)
    {
        Update_Main.Set_Button_List3New(New);
    }

    /// <summary>
    /// Switches the header and the list views together so both show the overview list.
    /// </summary>
    public void Set_To_BuildingList()
    {
        Update_Main.Set_To_BuildingList();
        Update_BuildingList.Set_To_BuildingList();
    }
    public void Set_BuildingList_ToList1()
    {
        Update_Main.Set_BuildingList_ToList1();
    }
    public void Set_BuildingList_ToList2()
    {
        Update_Main.Set_BuildingList_ToList2();
    }
    public void Set_BuildingList_ToList3()
    {
        Update_Main.Set_BuildingList_ToList3();
    }
    public void Set_To_UpgardeList()
    {
        Update_Main.Set_To_UpgardeList();
        Update_BuildingList.Set_To_UpgardeList();
    }
    public void Set_UpgardeList_ToMainList()
    {
        Update_Main.Set_UpgardeList_ToMainList();
        Update_BuildingList.Set_UpgardeList_ToMainList();
    }

    public void Set_UpgardeList_ToBranch()
    {
        Update_Main.Set_UpgardeList_ToBranch();
        Update_BuildingList.Set_UpgardeList_ToBranch();
    }
    /// <summary>
    /// Besides updating the castle board, a true value also calls ListALLFin on the list view;
    /// false leaves the rows untouched.
    /// </summary>
    public void Set_Castle_CanUpgrade(bool Canupgrade)
    {
        Update_Main.Set_Castle_CanUpgrade(Canupgrade);

        if (Canupgrade)
        {
            Update_BuildingList.ListALLFin();
        }
    }
    public void Castle_IsMax_Level(bool IsMax)
    {
        Update_Main.Castle_Max_Level(IsMax);
        Update_BuildingList.Castle_Max_Level(IsMax);
    }
    public void Set_Castle_Modle_Touch(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Castle_Modle_Touch(fun_target, fun_name, fun_par);
    }
    public void Set_Castle_Upgrade_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Castle_Upgrade_Button(fun_target, fun_name, fun_par);
    }
    public Vector3 GetCastleUpgradeButton_Position()
    {
        return Update_Main.GetCastleUpgradeButton_Position();
    }
    public GameObject GetCastleUpgradeButton_Obj()
    {
        return Update_Main.GetCastleUpgradeButton_Obj();
    }
    public Camera GetUpCastleCam()
    {
        return Update_Main.GetUpCastleCam();
    }
    public void Set_Castle_Upgrade_Cost(int Cost, bool Enough)
    {
        Update_Main.Set_Castle_Upgrade_Cost(Cost, Enough);
    }
    public void Set_Castle_Upgrade_Time(string UpTime)
    {
        Update_Main.Set_Castle_Upgrade_Time(UpTime);
    }
    public void Set_Castle_Upgrade_Time_Runing(string UpTime)
    {
        Update_Main.Set_Castle_Upgrade_Time_Runing(UpTime);
    }
    /// <summary>
    /// Same pattern as Set_Castle_CanUpgrade: ListALLFin runs only while the castle is upgrading.
    /// </summary>
    public void Set_Castle_IsUpgrading(bool Upgrading)
    {
        Update_Main.Set_Castle_IsUpgrading(Upgrading);
        if (Upgrading)
        {
            Update_BuildingList.ListALLFin();
        }
    }
    public void Set_Castle_Upgrade_SpeedUpButton(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.Set_Castle_Upgrade_SpeedUpButton(fun_target, fun_name, fun_par);
    }
    public void Set_Castle_Upgrade_SpeedUpCost(int Cost, bool Enough)
    {
        Update_Main.Set_Castle_Upgrade_SpeedUpCost(Cost, Enough);
    }
    public void Set_Castle_Upgarding_Bar(float persent)
    {
        Update_Main.Set_Castle_Upgarding_Bar(persent);
    }
    /// <summary>
    /// Resets the upgrade list through Change_Page; the main tab calls it before
    /// SelectMainAtCastleLevel refills the rows.
    /// </summary>
    public void ResetUpgardeList()
    {
        Update_BuildingList.Change_Page();
    }
    //建設列表 处理------------
    public void Reset_BuildingList()
    {
        Update_BuildingList.Reset_BuildingList();
    }
    public void Set_MainUpgardeList_Length(int Length)
    {
        Update_BuildingList.Set_MainUpgardeList_Length(Length);
    }
    public void Set_MainUpgardeList_Base(int Index, int BuildId, int Level, string Uptime)
    {
        Update_BuildingList.Set_MainUpgardeList_Base(Index, BuildId, Level, Uptime);
    }
    /// <summary>
    /// Private, because only UpdateMainConstructListItem marks a main row as being at its maximum
    /// level.
    /// </summary>
    private void Set_MainUpgradeList_MaxLv(int index)
    {
        Update_BuildingList.Set_MainUpgradeList_MaxLv(index);
    }
    public void Set_MainUpgardeList_UpgardeInfo(int Index, string[] UpgradeLabel)
    {
        Update_BuildingList.Set_MainUpgardeList_UpgardeInfo(Index, UpgradeLabel);
    }
    public void Set_MainUpgardeList_Button(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_BuildingList.Set_MainUpgardeList_Button(Index, fun_target, fun_name, fun_par);
    }
    public void Set_MainUpgardeList_ButtonCannel(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_BuildingList.Set_MainUpgardeList_ButtonCannel(Index, fun_target, fun_name, fun_par);
    }
    public void Set_MainUpgardeList_ButtonInfo(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_BuildingList.Set_MainUpgardeList_ButtonInfo(Index, fun_target, fun_name, fun_par);
    }
    public void Set_MainUpgardeList_State(int Index, UI_Type_BuildingUpgarde_State State, bool hasWorker)
    {
        Update_BuildingList.Set_MainUpgardeList_State(Index, State, hasWorker);
    }
    public void ShowMax(int index, bool isShow)
    {
        Update_BuildingList.ShowMax(index, isShow);
    }
    public void SetBuildingList_RequireCastle_Level(int Index, int Level)
    {
        Update_BuildingList.SetBuildingList_RequireCastle_Level(Index, Level);
    }
    public void Set_MainUpgardeList_SetUpgardingTime(int Index, string UpgradingTime, float Persent)
    {
        Update_BuildingList.Set_MainUpgardeList_SetUpgardingTime(Index, UpgradingTime, Persent);
    }
    public void Set_MainUpgardeList_Cost(int Index, int Cost, bool Enough)
    {
        Update_BuildingList.Set_MainUpgardeList_Cost(Index, Cost, Enough);
    }
    public void Set_MainUpgardeList_SpeedUpCost(int Index, int Cost, bool Enough)
    {
        Update_BuildingList.Set_MainUpgardeList_SpeedUpCost(Index, Cost, Enough);
    }
    public Vector3 GetMainUpgardeList_Position(int index)
    {
        return Update_BuildingList.GetMainUpgardeList_Position(index);
    }
    public GameObject GetMainUpgardeList_Obj(int index)
    {
        return Update_BuildingList.GetMainUpgardeList_Obj(index);
    }
    public Camera GetListCam()
    {
        return Update_BuildingList.GetListCam();
    }
    //分支升级菜单 处理------------
    public void Set_BranchUpgardeList_Base(int Index, int BuildId, int Level, string Uptime, bool isMax)
    {
        Update_BuildingList.Set_BranchUpgardeList_Base(Index, BuildId, Level, Uptime, isMax);
    }
    public void Set_BranchUpgardeList_UpgardeInfo(int Index, string[] UpgradeLabel)
    {
        Update_BuildingList.Set_BranchUpgardeList_UpgardeInfo(Index, UpgradeLabel);
    }
    public void Set_BranchUpgardeList_Button(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_BuildingList.Set_BranchUpgardeList_Button(Index, fun_target, fun_name, fun_par);
    }
    public void Set_BranchUpgardeList_ButtonCannel(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_BuildingList.Set_BranchUpgardeList_ButtonCannel(Index, fun_target, fun_name, fun_par);
    }
    public void Set_BranchUpgardeList_InfoButton(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_BuildingList.Set_BranchUpgardeList_InfoButton(Index, fun_target, fun_name, fun_par);
    }
    public void Set_BranchUpgardeList_State(int Index, UI_Type_BuildingUpgarde_State State, bool hasWorker)
    {
        Update_BuildingList.Set_BranchUpgardeList_State(Index, State, hasWorker);
    }
    public void Set_BranchUpgardeList_RequireCastle_Level(int Index, int Level)
    {
        Update_BuildingList.Set_BranchUpgardeList_RequireCastle_Level(Index, Level);
    }
    public GameObject GetBranchUpgardeList_Obj(int index)
    {
        return Update_BuildingList.GetBranchUpgardeList_Obj(index);
    }
    public Camera GetBranchListCam()
    {
        return Update_BuildingList.GetBranchListCam();
    }
    public void Set_BranchUpgardeList_SetUpgardingTime(int Index, string UpgradingTime, float Persent)
    {
        Update_BuildingList.Set_BranchUpgardeList_SetUpgardingTime(Index, UpgradingTime, Persent);
    }
    public void Set_BranchUpgardeList_Cost(int Index, int Cost, bool Enough)
    {
        Update_BuildingList.Set_BranchUpgardeList_Cost(Index, Cost, Enough);
    }
    public void Set_BranchUpgardeList_SpeedUpCost(int Index, int Cost, bool Enough)
    {
        Update_BuildingList.Set_BranchUpgardeList_SpeedUpCost(Index, Cost, Enough);
    }

    public void BlockchangeCards(bool Block)
    {
        Update_Main.BlockchangeCards(Block);
    }
    public void BlockUpgradeButton(bool Block)
    {
        Update_Main.BlockUpgradeButton(Block);
    }
    public void BlockWorker(bool Block)
    {
        Update_Main.BlockWorker(Block);
    }
    public void BlockClose(bool block)
    {
        Update_Main.BlockClose(block);
    }

    /// <summary>
    /// Display and Open are identical, as are Disappear and Close: each plays the open or close
    /// sound and toggles the whole GameObject.
    /// </summary>
    public void Display()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);
        this.gameObject.SetActive(true);
    }

    public void Disappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close);
        this.gameObject.SetActive(false);
    }
    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);
        this.gameObject.SetActive(true);
    }

    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close);
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Write-only page selector; the value must be a boxed int (0 overview, 1 main, 2 branch), or
    /// the cast throws InvalidCastException. ShowImp only uses it to choose between the overview
    /// and the construct page.
    /// </summary>
    public override object Parameter
    {
        set
        {
            mCurrentPage = (int)value;
        }
    }

    /// <summary>
    /// Clears the row's new badge first and sets it again only if the type is still in the
    /// new-building list, so a row slot reused for another type never keeps a stale badge.
    /// </summary>
    private void ShowNewStatus(int buildingID, int index)
    {
        this.SetBuildingList_isNew(index, false);

        NewStatusMgr newStatusMgr = NewStatusMgr.GetInstance();

        if (newStatusMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_BUILDING_NEW, (UInt32)buildingID))
        {
            this.SetBuildingList_isNew(index, true);
        }
    }

    // 點進去之後把newstatus拿掉
    private void PopNewStatueId(int buildingID, int index)
    {
        // Acts only while the building is still marked new: it removes the mark, clears the row
        // badge, saves the new-building list to the server and recomputes the three category
        // badges, which can switch one of them off.
        NewStatusMgr newStatusMgr = NewStatusMgr.GetInstance();

        if (newStatusMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_BUILDING_NEW, (UInt32)buildingID))
        {
            newStatusMgr.PopNewStatus(CustomDataTypeEnum.CDTE_BUILDING_NEW, (UInt32)buildingID);
            this.SetBuildingList_isNew(index, false);
            NewStatusMgr.GetInstance().SaveNewDataToSrv(CustomDataTypeEnum.CDTE_BUILDING_NEW);
            this.ShowNewCategory();
        }
    }

    /// <summary>
    /// Recomputes the three category badges from the new-building list: all three are cleared
    /// first, then each category that holds at least one qualifying new building is lit again.
    /// </summary>
    private void ShowNewCategory()
    {
        Set_Button_List1New(false);
        Set_Button_List2New(false);
        Set_Button_List3New(false);

        NewStatusMgr newStatusMgr = NewStatusMgr.GetInstance();
        LinkedList<UInt32> buildList = new LinkedList<uint>();
        buildList = newStatusMgr.GetNewStatus(CustomDataTypeEnum.CDTE_BUILDING_NEW);

        // No list means nothing is new, so all three badges stay off.
        if (buildList == null)
            return;
        // Loops Count times, each pass moving the head to the tail, so every id is visited once
        // and the list ends in its starting order. Example: [5, 8, 9] visits 5, 8, 9 and ends as
        // [5, 8, 9]. Remove deletes the first node holding that value, which is the head itself,
        // so duplicate ids still rotate correctly.
        for (int i = 0; i < buildList.Count; i++)
        {
            int buildid = (int)buildList.First.Value;

            buildList.Remove((UInt32)buildid);
            buildList.AddLast((UInt32)buildid);

            BuildingDetailType_Enum bType = (BuildingDetailType_Enum)buildid;
            // These five types never light a category badge, even while marked new.
            if (bType == BuildingDetailType_Enum.BuildingDType_Castle ||
                bType == BuildingDetailType_Enum.BuildingDType_WizardTower ||
                bType == BuildingDetailType_Enum.BuildingDType_DevilGate ||
                bType == BuildingDetailType_Enum.BuildingDType_Embassy ||
                bType == BuildingDetailType_Enum.BuildingDType_House)
                continue;

            BuildingInfoC buileInfo = BuildingInfoSpot.GetBuildingInfo(buildid);
            // A Catagory value outside 1 to 3 lights no badge.
            if (buileInfo.Catagory.GetValue() == 1)
            {
                this.Set_Button_List1New(true);
            }
            else if (buileInfo.Catagory.GetValue() == 2)
            {
                this.Set_Button_List2New(true);
            }
            else if (buileInfo.Catagory.GetValue() == 3)
            {
                this.Set_Button_List3New(true);
            }
        }
    }

    /// <summary>
    /// Caches the castle's maximum level and its instance, allocates the 32-entry cache and binds
    /// the fixed buttons by method name. Each binding's int is the parameter the named method
    /// receives, so SelectCatagoryPage gets 1, 2 or 3.
    /// </summary>
    public override void Initialize()
    {
        mCastleLvMax = BuildingInfoSpot.GetBuildMaxLv(BuildingDetailType_Enum.BuildingDType_Castle);
        mCastleInstance = GameHomeland.gCtl.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_Castle);

        mDataCache = new Cache[32];
        mCacheCount = 0;
        mComparer = new CacheItemComparer();

        SetButton_Close(base.gameObject, "CloseSelf", 0);
        Set_Button_AddWorker(base.gameObject, "OpenWorkerInfoUI", 0);
        Set_Button_To_UpgardePage(base.gameObject, "GotoConstructPage", 0);
        Set_Button_To_BuildingListPage(base.gameObject, "GotoOverviewPage", 0);

        Set_Button_List1(base.gameObject, "SelectCatagoryPage", 1);
        Set_Button_List2(base.gameObject, "SelectCatagoryPage", 2);
        Set_Button_List3(base.gameObject, "SelectCatagoryPage", 3);

        Set_Button_MainUpgarde(base.gameObject, "SelectMainTab", 0);
        Set_Button_BranchUpgarde(base.gameObject, "SelectBranchTab", 0);

        Set_Button_AddGem(base.gameObject, "AddGem", 0);
        Set_Castle_Modle_Touch(base.gameObject, "ShowCastleInfo", 0);
    }

    /// <summary>
    /// Opens the mall's diamond page and hides this panel, except in the CN package region, where
    /// ShowImp also hides the add-gem button.
    /// </summary>
    private void AddGem(int para)
    {
        if (FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
        {
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.HideParent);
        }
    }

    /// <summary>
    /// Shows the panel and fills it in this order: category badges, the per-frame coroutine, the
    /// castle level list, workers, resources, and then the page chosen through Parameter. The
    /// coroutine is started by name because Unity's StopCoroutine(string) in HideImp only stops
    /// coroutines started that way.
    /// </summary>
    protected override void ShowImp()
    {
        Open();

        ShowNewCategory();

        this.StartCoroutine("UpdateCoroutine");

        UserInfoManager userMgr = GameManager.UserInfoMgr;

        SetCastleLevelInfo();

        PkgRegionType regionType = FCUtils.Instance.GetPackageRegion();

        int peonNum = GameManager.UserInfoMgr.GetCastleData(CastleData.PeonTotalCount);

        // The worker count is shown against a fixed maximum of 4.
        SetWorkerNum(peonNum, 4);

        hasWorker = GameManager.UserInfoMgr.HasCharacterBuff(CharacterBuffType.CBT_BUILDING);

        ShowWorker(hasWorker);

        // The buff ratio is shown only when the building buff is active.
        if (hasWorker != false)
        {

            float workerBuff = BuildingInfoSpot.GetCharBuffRatio(CharacterBuffType.CBT_BUILDING);

            SetWorkerBuff(workerBuff);

        }

        SetGold((int)userMgr.MyResources.Res1);
        SetStone((int)userMgr.MyResources.Res2);

        SetGem((int)userMgr.MyResources.Diamond);
        // The add-gem button is hidden in the CN package region, which matches AddGem and
        // DoSpeedUp skipping the mall there.
        SetAddGemActive(regionType != PkgRegionType.CN);

        // Page 0 goes to the overview; any other value, including 2, opens the construct page on
        // its main tab, which sets mCurrentPage to 1.
        if (mCurrentPage == 0)
        {
            GotoOverviewPage();
        }
        else
        {
            GotoConstructPage();
        }
        // While quest-guide actions are queued, the current touch tips are cleared.
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_BUILDING, true);
    }

    /// <summary>
    /// Sends hide events for the panel and both construct sub-pages, then stops the name-started
    /// coroutine before closing.
    /// </summary>
    protected override void HideImp()
    {
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_BUILDING, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEBUILDINGPAGE, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHBUILDING, false);

        this.StopCoroutine("UpdateCoroutine");

        Close();
    }

    /// <summary>
    /// Runs once per frame while the panel is shown. Only cache rows flagged as in progress are
    /// refreshed, so the work grows with active builds rather than with row count; the castle board
    /// and an open speed-up confirm window are refreshed as well.
    /// </summary>
    IEnumerator UpdateCoroutine()
    {
        while (true)
        {
            if (mCurrentPage == 0)
            {
                OverviewUpdate();
            }
            else if (mCurrentPage == 1)
            {
                MainConstructUpdate();
            }
            else if (mCurrentPage == 2)
            {
                BranchConstructUpdate();
            }

            // The flag is set only while the castle upgrades; once the upgrade ends, this call
            // redraws the board as requirements unmet and clears the flag, until a page rebuild
            // recomputes the requirements.
            if (mCastleBoardUpdateFlag)
            {
                UpdateCastleUpgradeBoard(false);
            }

            // An open confirm window follows its target's diamond cost: a cost of zero means the
            // work is done, so the window closes and both references are dropped; otherwise the
            // cost and affordability are redrawn.
            if (mWndData != null)
            {
                int gemCost = mBuildingToConfirm.DiaCost;

                if (gemCost == 0)
                {
                    mWndData.CloseSelf();
                    mBuildingToConfirm = null;
                    mWndData = null;
                }
                else
                {
                    UpdateConfirmWindow(gemCost);
                }
            }

            //面對連動更新的相關回應不及時的問題，因為共通的delegate幾乎行不通只好以update來面對較為即時的反應如：升級中的已完成時間更新和建物列表的需要現存資源變色的情況。

            yield return null;
        }
    }

    /// <summary>
    /// Shows the diamond cost and whether the player can pay it, and rebinds the yes button to
    /// DoSpeedUp with that bool, so DoSpeedUp receives the affordability from the latest refresh.
    /// </summary>
    void UpdateConfirmWindow(int gemCost)
    {
        bool enough = GameManager.UserInfoMgr.HaveMoney(gemCost);
        mWndData.SetDiamondCost(gemCost, enough);
        mWndData.SetCDWndYesBtn(base.gameObject , "DoSpeedUp",enough);
    }

    /// <summary>
    /// Reads the castle level and binds at most two level-list buttons: index mCastleLv - 1 selects
    /// the current level (parameter 0), and index mCastleLv selects the next one (parameter 1).
    /// Every index from 0 to mCastleLvMax - 1 is unbound first. Example: level 3 of 10 binds
    /// indices 2 and 3; level 10 of 10 binds only 9; level 0 binds only 0.
    /// </summary>
    private void SetCastleLevelInfo()
    {
        mCastleLv = GameManager.UserInfoMgr.GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_Castle);

        SetListLevel(mCastleLv);

        for (int i = 0; i < mCastleLvMax; i++)
        {
            Set_LevelList_button(i, null, string.Empty, 0);
        }

        if (mCastleLv > 0)
        {
            Set_LevelList_button(mCastleLv - 1, this.gameObject, "SwitchCastleLv", 0);
        }

        if (mCastleLv < mCastleLvMax)
        {
            Set_LevelList_button(mCastleLv, this.gameObject, "SwitchCastleLv", 1);
        }
    }

    /// <summary>
    /// Main-page polling re-checks only in-progress rows and adds each row that now meets its
    /// requirement to mConditionComplete, which SelectMainAtCastleLevel reset to 0. When every row
    /// is met, the castle board is redrawn as upgradeable; an empty list never triggers this.
    /// </summary>
    private void MainConstructUpdate()
    {
        for (int i = 0; i < mCacheCount; i++)
        {
            if (mDataCache[i].updateFlag)
            {
                if (UpdateMainConstructListItem(i))
                {
                    mConditionComplete++;
                }
            }
        }

        if (mCacheCount > 0 && mCacheCount == mConditionComplete)
        {
            UpdateCastleUpgradeBoard(true);
        }
    }

    /// <summary>
    /// Redraws main row i and reports whether it meets its requirement. An in-progress build keeps
    /// the row polled and offers a speed-up bound to index i. Otherwise the building's level (0
    /// when no instance exists) is compared with the required level in the cache. An exact match
    /// counts as met; any other level shows the Res2 cost with a DoConstruct button whose parameter
    /// is i when affordable and -1 when not.
    /// </summary>
    private bool UpdateMainConstructListItem(int i)
    {
        UserInfoManager userMgr = GameManager.UserInfoMgr;
        // Cleared first so the row stops being polled unless the in-progress branch below sets it
        // again.
        mDataCache[i].updateFlag = false;

        int level = 0;
        IGameBuilding buildInst = mDataCache[i].buildInst;

        if (buildInst != null)
        {
            if (buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Build
                || buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
            {
                mDataCache[i].updateFlag = true;

                Set_MainUpgardeList_State(i, UI_Type_BuildingUpgarde_State.Upgrading, hasWorker);
                Set_MainUpgardeList_SetUpgardingTime(i, BuildingInfoSpot.GetTimeStringForUiInfo(buildInst.WorkRemainTime), buildInst.WorkRate);

                int dmd = buildInst.DiaCost;

                Set_MainUpgardeList_SpeedUpCost(i, dmd, userMgr.HaveMoney(dmd));
                Set_MainUpgardeList_Button(i, this.gameObject, "SpeedUpConstruct", i);

                return false;
            }

            level = buildInst.Level;
        }

        if (level == mDataCache[i].level)
        {
            Set_MainUpgardeList_State(i, UI_Type_BuildingUpgarde_State.Upgarded, hasWorker);
            Set_MainUpgardeList_Button(i, null, string.Empty, 0);

            BuildingDetailType_Enum buildType = mDataCache[i].buildType;

            // For the barrack family the max badge depends on the combined barrack level equalling
            // 10; other types compare their level with their own levelMax.
            if (buildType == BuildingDetailType_Enum.BuildingDType_InfantryBar ||
                buildType == BuildingDetailType_Enum.BuildingDType_WizardTower ||
                buildType == BuildingDetailType_Enum.BuildingDType_MachineryFactory ||
                buildType == BuildingDetailType_Enum.BuildingDType_DevilGate)
            {
                if (BarrackBuilding.GetCombinedBarrackLevel(level, (int)buildType) == 10)
                {
                    Set_MainUpgradeList_MaxLv(i);
                }
            }
            else if (level == mDataCache[i].levelMax)
            {
                Set_MainUpgradeList_MaxLv(i);
            }

            return true;
        }

        Set_MainUpgardeList_State(i, UI_Type_BuildingUpgarde_State.Upgardeable, hasWorker);

        int resCost = mDataCache[i].resCost;
        bool res2Enough = userMgr.HaveRes2(resCost);

        Set_MainUpgardeList_Cost(i, resCost, res2Enough);
        Set_MainUpgardeList_Button(i, this.gameObject, "DoConstruct", res2Enough ? i : -1);

        return false;
    }

    /// <summary>
    /// Rebuilds the main list for the shown castle level: the current one, or the next one in
    /// preview. Each requirement becomes a cache row holding the type, its first instance, the
    /// required level, its maximum and the Res2 cost of the level offered. Rows are then evaluated
    /// and counted, so the castle board can be drawn from whether all of them are met.
    /// </summary>
    private void SelectMainAtCastleLevel()
    {
        int castleLvShown = mCastleLv;
        if (mShowNextLv)
        {
            castleLvShown++;
        }

        SetLevel(castleLvShown, mCastleLvMax);
        SetCastleIcon(castleLvShown);

        // Reset only here; later polling and UpdateAfterOperation add to it.
        mConditionComplete = 0;

        List<BuildingNumberLvInfoC> requirementList = BuildingInfoSpot.GetCastleUpgradeRequirement(castleLvShown);

        Set_MainUpgardeList_Length(requirementList.Count);

        mCacheCount = requirementList.Count;

        UserInfoManager userMgr = GameManager.UserInfoMgr;

        float charBuffRatio = BuildingInfoSpot.GetCharBuffRatio(CharacterBuffType.CBT_BUILDING);

        int buildTimeSec;

        int i = 0;
        foreach (BuildingNumberLvInfoC requirement in requirementList)
        {
            int needLv = requirement.buildNeedLv.GetValue();
            int buildTypeId = (int)requirement.id.GetValue();
            BuildingDetailType_Enum buildType = (BuildingDetailType_Enum)buildTypeId;

            Set_MainUpgardeList_ButtonInfo(i, this.gameObject, "ShowBuildingInfo", i);

            int userLvNow = userMgr.GetBuildingTypeMaxLevel(buildType);
            // Level whose cost and time are shown. In preview it is one below the requirement;
            // otherwise it is capped by the player's level. Example: needLv 5 with the player at 3
            // gives 3 (the step to 4); with the player at 7 it gives 4.
            int buildLevel = (mShowNextLv) ? needLv - 1 : Mathf.Min(needLv - 1, userLvNow);

            // Build time is scaled by the buff ratio and truncated to whole seconds; a 100-second
            // build with ratio 0.8 shows 80.
            buildTimeSec = (int)((float)BuildingInfoSpot.GetBuildTime(buildType, buildLevel) * charBuffRatio);
            int instOrLeveMax;
            // Barrack-family rows display the combined barrack level of the next step; other rows
            // display buildLevel + 1.
            if (buildType == BuildingDetailType_Enum.BuildingDType_InfantryBar ||
                buildType == BuildingDetailType_Enum.BuildingDType_WizardTower ||
                buildType == BuildingDetailType_Enum.BuildingDType_MachineryFactory ||
                buildType == BuildingDetailType_Enum.BuildingDType_DevilGate)
            {
                instOrLeveMax = BarrackBuilding.GetCombinedBarrackLevel(buildLevel + 1, buildTypeId);
            }
            else
            {
                instOrLeveMax = buildLevel + 1;
            }

            Set_MainUpgardeList_UpgardeInfo(i, BuildingInfoSpot.GetBuildingUpgradeUtility(buildType, buildLevel));

            mDataCache[i].buildType = buildType;
            mDataCache[i].buildInst = GameHomeland.gCtl.GetFirstBuildingByType(buildType);
            mDataCache[i].level = needLv;
            mDataCache[i].levelMax = BuildingInfoSpot.GetBuildMaxLv(buildType);
            mDataCache[i].resCost = (int)BuildingInfoSpot.GetBuildCost(buildType, buildLevel, ResourceType_Enum.ResourceType_Res2);
            mDataCache[i].updateFlag = false;

            Set_MainUpgardeList_Base(i, buildTypeId, instOrLeveMax, BuildingInfoSpot.GetTimeStringForUiInfo(buildTimeSec));

            // Preview rows cannot be acted on: they show the cost with no button and never add to
            // mConditionComplete.
            if (mShowNextLv)
            {
                Set_MainUpgardeList_State(i, UI_Type_BuildingUpgarde_State.Cannot_Upgrade, hasWorker);

                bool res2Enough = userMgr.HaveRes2(mDataCache[i].resCost);

                Set_MainUpgardeList_Cost(i, mDataCache[i].resCost, res2Enough);
                Set_MainUpgardeList_Button(i, null, string.Empty, 0);
            }
            else
            {
                if (UpdateMainConstructListItem(i))
                {
                    mConditionComplete++;
                }
            }

            i++;
        }

        // The castle's own build time uses castleLvShown as its level.
        buildTimeSec = (int)((float)BuildingInfoSpot.GetBuildTime(BuildingDetailType_Enum.BuildingDType_Castle, castleLvShown) * charBuffRatio);

        Set_Castle_Upgrade_Time(BuildingInfoSpot.GetTimeStringForUiInfo(buildTimeSec));

        // In preview the count stays 0, so the board shows requirements unmet unless the list is
        // empty, where 0 equals 0.
        UpdateCastleUpgradeBoard(mConditionComplete == requirementList.Count);

        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0 &&
            !TutorialUtils.forceGuide)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
    }

    /// <summary>
    /// Draws the castle board in one of two modes. When previewing, or when the castle is not
    /// upgrading, it shows the Res2 cost at the shown level and binds DoConstruct with -2 if
    /// requirements are unmet, -1 if Res2 is short, or mCacheCount for the castle. While the castle
    /// upgrades, it shows remaining time, progress and speed-up cost, binds SpeedUpConstruct to
    /// mCacheCount and sets the per-frame flag.
    /// </summary>
    private void UpdateCastleUpgradeBoard(bool meetReq)
    {
        if (mShowNextLv || mCastleInstance.NowStatus != BuildingStateType_Enum.BuildingStateType_Upgrade)
        {
            mCastleBoardUpdateFlag = false;

            Set_Castle_IsUpgrading(false);
            Set_Castle_CanUpgrade(meetReq);

            int castleLvShown = mCastleLv;
            if (mShowNextLv)
            {
                castleLvShown++;
            }

            int resCost = (int)BuildingInfoSpot.GetBuildCost(BuildingDetailType_Enum.BuildingDType_Castle, castleLvShown, ResourceType_Enum.ResourceType_Res2);

            bool enough = GameManager.UserInfoMgr.HaveRes2(resCost);

            Set_Castle_Upgrade_Cost(resCost, enough);

            int para;
            if (!meetReq)
            {
                para = -2;
            }
            else if (!enough)
            {
                para = -1;
            }
            else
            {
                para = mCacheCount;
            }

            Set_Castle_Upgrade_Button(this.gameObject, "DoConstruct", para);
        }
        else
        {
            mCastleBoardUpdateFlag = true;

            Set_Castle_IsUpgrading(true);
            Set_Castle_Upgrade_Time_Runing(BuildingInfoSpot.GetTimeStringForUiInfo(mCastleInstance.WorkRemainTime));
            Set_Castle_Upgarding_Bar(mCastleInstance.WorkRate);

            int dmd = mCastleInstance.DiaCost;

            Set_Castle_Upgrade_SpeedUpCost(dmd, GameManager.UserInfoMgr.HaveMoney(dmd));
            Set_Castle_Upgrade_SpeedUpButton(this.gameObject, "SpeedUpConstruct", mCacheCount);

            if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
            {
                UITouchTipsManager.getInstance().Clear_All_Tips();
            }
            JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHBUILDING, true);
        }
    }

    /// <summary>
    /// Branch-page polling refreshes only rows flagged as in progress; unlike the main page,
    /// nothing is counted.
    /// </summary>
    private void BranchConstructUpdate()
    {
        for (int i = 0; i < mCacheCount; i++)
        {
            if (mDataCache[i].updateFlag)
            {
                UpdateBranchConstructListItem(i);
            }
        }
    }

    /// <summary>
    /// Fills branch row i for the player's highest level lv: it shows lv + 1 with the time and
    /// upgrade info of level lv, looks up the instance and the Res2 cost, then evaluates the row.
    /// isMax is true when lv already equals the type's maximum.
    /// </summary>
    private void SetupBranchConstructListItem(int i, int lv, float ratio)
    {
        BuildingDetailType_Enum buildType = mDataCache[i].buildType;
        bool isMax = mDataCache[i].levelMax == lv;
        int buildTimeSec = (int)((float)BuildingInfoSpot.GetBuildTime(buildType, lv) * ratio);

        Set_BranchUpgardeList_Base(i, (int)buildType, lv + 1, BuildingInfoSpot.GetTimeStringForUiInfo(buildTimeSec), isMax);
        string[] tempstr = BuildingInfoSpot.GetBuildingUpgradeUtility(buildType, lv);

        Set_BranchUpgardeList_UpgardeInfo(i, tempstr);

        mDataCache[i].buildInst = GameHomeland.gCtl.GetFirstBuildingByType(buildType);
        mDataCache[i].resCost = (int)BuildingInfoSpot.GetBuildCost(buildType, lv, ResourceType_Enum.ResourceType_Res2);

        UpdateBranchConstructListItem(i);
    }

    /// <summary>
    /// Evaluates branch row i against its cap in the cache's level field. A cap of 0 means the type
    /// is not yet allowed, so GetRequirement for level 0 is shown. Otherwise an in-progress build
    /// offers a speed-up and stays polled, a building at its absolute maximum shows MaxLevel, one
    /// at the cap shows GetRequirement for its level, and anything else is upgradeable. Example
    /// with cap 4 and max 10: level 3 is upgradeable, level 4 is capped, level 10 shows MaxLevel.
    /// </summary>
    private void UpdateBranchConstructListItem(int i)
    {
        mDataCache[i].updateFlag = false;

        UserInfoManager userMgr = GameManager.UserInfoMgr;

        if (mDataCache[i].level == 0)
        {
            Set_BranchUpgardeList_State(i, UI_Type_BuildingUpgarde_State.Cannot_Upgrade, hasWorker);
            Set_BranchUpgardeList_RequireCastle_Level(i, BuildingInfoSpot.GetRequirement(mDataCache[i].buildType, 0));

            bool res2Enough = userMgr.HaveRes2(mDataCache[i].resCost);

            Set_BranchUpgardeList_Cost(i, mDataCache[i].resCost, res2Enough);
            Set_BranchUpgardeList_Button(i, null, string.Empty, 0);
        }
        else
        {
            int level = 0;
            IGameBuilding buildInst = mDataCache[i].buildInst;

            if (buildInst != null)
            {
                if (buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Build
                    || buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
                {
                    mDataCache[i].updateFlag = true;

                    Set_BranchUpgardeList_State(i, UI_Type_BuildingUpgarde_State.Upgrading, hasWorker);
                    Set_BranchUpgardeList_SetUpgardingTime(i, BuildingInfoSpot.GetTimeStringForUiInfo(buildInst.WorkRemainTime), buildInst.WorkRate);

                    int dmd = buildInst.DiaCost;

                    Set_BranchUpgardeList_SpeedUpCost(i, dmd, userMgr.HaveMoney(dmd));
                    Set_BranchUpgardeList_Button(i, this.gameObject, "SpeedUpConstruct", i);

                    return;
                }

                level = buildInst.Level;
            }

            // The absolute maximum is checked before the cap, so a building at both shows
            // MaxLevel.
            if (level == mDataCache[i].levelMax)
            {
                Set_BranchUpgardeList_State(i, UI_Type_BuildingUpgarde_State.MaxLevel, hasWorker);
                Set_BranchUpgardeList_Button(i, null, string.Empty, 0);
            }
            else if (level == mDataCache[i].level)
            {
                Set_BranchUpgardeList_State(i, UI_Type_BuildingUpgarde_State.Cannot_Upgrade, hasWorker);
                Set_BranchUpgardeList_RequireCastle_Level(i, BuildingInfoSpot.GetRequirement(mDataCache[i].buildType, level));

                bool res2Enough = userMgr.HaveRes2(mDataCache[i].resCost);

                Set_BranchUpgardeList_Cost(i, mDataCache[i].resCost, res2Enough);
                Set_BranchUpgardeList_Button(i, null, string.Empty, 0);
            }
            else
            {
                Set_BranchUpgardeList_State(i, UI_Type_BuildingUpgarde_State.Upgardeable, hasWorker);

                int resCost = mDataCache[i].resCost;
                bool res2Enough = userMgr.HaveRes2(resCost);

                Set_BranchUpgardeList_Cost(i, resCost, res2Enough);
                Set_BranchUpgardeList_Button(i, this.gameObject, "DoConstruct", res2Enough ? i : -1);
            }
        }
    }

    /// <summary>
    /// Rebuilds the branch list from every building type except the castle and the two mine types,
    /// and skips types that IsBuildingOnMain reports for the player's highest level. Rows follow
    /// the building table order, the same order GetDataCacheIndex replays, and mCacheCount is set
    /// only after the loop.
    /// </summary>
    private void SelectBranchAtCastleLevel()
    {
        UserInfoManager userMgr = GameManager.UserInfoMgr;

        float charBuffRatio = BuildingInfoSpot.GetCharBuffRatio(CharacterBuffType.CBT_BUILDING);

        int count = 0;

        ICollection keys = BuildingInfoSpot.GetBuildingList();
        foreach (int buildTypeId in keys)
        {
            BuildingDetailType_Enum buildType = (BuildingDetailType_Enum)buildTypeId;

            if (buildType == BuildingDetailType_Enum.BuildingDType_Castle ||
                buildType == BuildingDetailType_Enum.BuildingDType_MineRes1 ||
                buildType == BuildingDetailType_Enum.BuildingDType_MineRes2)
            {
                continue;
            }

            int highestLevel = userMgr.GetBuildingTypeMaxLevel(buildType);

            if (BuildingInfoSpot.IsBuildingOnMain(buildTypeId, highestLevel))
            {
                continue;
            }

            Set_BranchUpgardeList_InfoButton(count, this.gameObject, "ShowBuildingInfo", count);

            // level receives the cap that the current castle level allows for this type, and
            // levelMax its absolute maximum; UpdateBranchConstructListItem compares the instance
            // level with both.
            mDataCache[count].buildType = buildType;
            // level = Min of need-level and castle-level
            mDataCache[count].level = BuildingInfoSpot.GetBuildMaxLv(buildType, mCastleLv);
            mDataCache[count].levelMax = BuildingInfoSpot.GetBuildMaxLv(buildType);
            // Setup evaluates the row at once, so the cache fields it reads must be written before
            // this call.
            SetupBranchConstructListItem(count, highestLevel, charBuffRatio);

            count++;
        }

        mCacheCount = count;
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEBUILDINGPAGE, true);
    }
    /// <summary>
    /// Returns the branch row a building type would occupy by replaying the filters and table order
    /// of SelectBranchAtCastleLevel, without needing a panel instance. It returns -1 and logs when
    /// the type is filtered out. A filter changed in one method must be changed in the other, or
    /// their indices disagree.
    /// </summary>
    public static int GetDataCacheIndex(BuildingDetailType_Enum upgradeBuildingType)
    {
        UserInfoManager userMgr = GameManager.UserInfoMgr;

        ICollection keys = BuildingInfoSpot.GetBuildingList();

        int count = 0;

        foreach (int buildTypeId in keys)
        {
            BuildingDetailType_Enum buildType = (BuildingDetailType_Enum)buildTypeId;

            if (buildType == BuildingDetailType_Enum.BuildingDType_Castle ||
                buildType == BuildingDetailType_Enum.BuildingDType_MineRes1 ||
                buildType == BuildingDetailType_Enum.BuildingDType_MineRes2)
            {
                continue;
            }

            int highestLevel = userMgr.GetBuildingTypeMaxLevel(buildType);

            if (BuildingInfoSpot.IsBuildingOnMain(buildTypeId, highestLevel))
            {
                continue;
            }

            if (upgradeBuildingType == buildType)
            {
                return count;
            }

            count++;
        }

        UnityEngine.Debug.Log("The building which should be upgraded isn't in upgrade building list or has been locked!!!  —— by quest");

        return -1;
    }
    /// <summary>
    /// Overview polling refreshes only rows flagged as being built or upgraded.
    /// </summary>
    private void OverviewUpdate()
    {
        for (int i = 0; i < mCacheCount; i++)
        {
            if (mDataCache[i].updateFlag)
            {
                UpdateOverviewListItem(i);
            }
        }
    }

    /// <summary>
    /// Sets one overview row's state. With no instance, the row is Locked when the castle is below
    /// the row's level and UnBuilded otherwise. A build or upgrade in progress shows progress and
    /// keeps the row polled; the three barrack variants show a build as Upgrading. Any other status
    /// shows Normal.
    /// </summary>
    private void UpdateOverviewListItem(int i)
    {
        mDataCache[i].updateFlag = false;

        IGameBuilding buildInst = mDataCache[i].buildInst;

        if (buildInst == null)
        {
            SetBuildingList_isNew(i, false);

            // Example: row level 5 with castle level 3 gives Locked with 5 shown; castle level 5
            // gives UnBuilded.
            if (mCastleLv < mDataCache[i].level)
            {
                SetBuildingList_State(i, UI_Type_Building_State.Locked);
                SetBuildingList_RequireCastle_Level(i, mDataCache[i].level);
            }
            else
            {
                SetBuildingList_State(i, UI_Type_Building_State.UnBuilded);
            }
        }
        else if (buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Build)
        {
            mDataCache[i].updateFlag = true;

            SetBuildingList_UpgradingTime(i, buildInst.WorkRate, BuildingInfoSpot.GetTimeStringForUiInfo(buildInst.WorkRemainTime));

            BuildingDetailType_Enum buildTypeId = mDataCache[i].buildType;

            if (buildTypeId == BuildingDetailType_Enum.BuildingDType_WizardTower ||
                buildTypeId == BuildingDetailType_Enum.BuildingDType_MachineryFactory ||
                buildTypeId == BuildingDetailType_Enum.BuildingDType_DevilGate)
            {
                SetBuildingList_State(i, UI_Type_Building_State.Upgrading);
            }
            else
            {
                SetBuildingList_State(i, UI_Type_Building_State.Building);
            }
        }
        else if (buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
        {
            mDataCache[i].updateFlag = true;

            SetBuildingList_UpgradingTime(i, buildInst.WorkRate, BuildingInfoSpot.GetTimeStringForUiInfo(buildInst.WorkRemainTime));
            SetBuildingList_State(i, UI_Type_Building_State.Upgrading);
        }
        else
        {
            SetBuildingList_State(i, UI_Type_Building_State.Normal);
        }
    }

    /// <summary>
    /// Switches the list tab to the selected category, refills its rows and then applies new
    /// badges; badges come last because they follow the row order the refill produces.
    /// </summary>
    private void RefreshCatagoryPage()
    {
        if (mOveriewPage == 1)
        {
            Set_BuildingList_ToList1();
        }
        else if (mOveriewPage == 2)
        {
            Set_BuildingList_ToList2();
        }
        else
        {
            Set_BuildingList_ToList3();
        }

        RefreshCatagoryPageContent();

        ShowBuildingNewStatus();
    }

    private void ShowBuildingNewStatus()
    {
        //Show the the building has new status

        for (int i = 0; i < this.mCacheCount; i++)
        {
            // Badges are keyed by each row's building type, so this must run after the sort has
            // fixed the row order.
            BuildingDetailType_Enum bType = mDataCache[i].buildType;
            ShowNewStatus((int)bType, i);
        }
    }

    /// <summary>
    /// Fills the overview with the selected category's buildings. WizardTower, MachineryFactory and
    /// DevilGate get no row of their own; the InfantryBar row stands for the barrack and takes the
    /// barrack's actual type code when one exists. Rows are sorted before they are drawn, so an
    /// index only identifies a building after the sort.
    /// </summary>
    private void RefreshCatagoryPageContent()
    {
        Reset_BuildingList();

        int count = 0;

        ICollection keys = BuildingInfoSpot.GetBuildingList();

        foreach (int buildTypeId in keys)
        {
            BuildingInfoC buildingInfo = BuildingInfoSpot.GetBuildingInfo(buildTypeId);

            if (buildingInfo.Catagory.GetValue() != mOveriewPage)
            {
                continue;
            }

            // Buttons are bound before the skip below; since count does not advance for skipped
            // types, the next kept type rebinds the same slot.
            SetBuildingList_Button(count, this.gameObject, "ClickBuilding", count);
            SetBuildingList_InfoButton(count, this.gameObject, "ShowBuildingInfo", count);

            BuildingDetailType_Enum buildTypeEnum = (BuildingDetailType_Enum)buildTypeId;

            if (buildTypeEnum == BuildingDetailType_Enum.BuildingDType_WizardTower ||
                buildTypeEnum == BuildingDetailType_Enum.BuildingDType_MachineryFactory ||
                buildTypeEnum == BuildingDetailType_Enum.BuildingDType_DevilGate)
            {
                continue;
            }

            if (buildTypeEnum == BuildingDetailType_Enum.BuildingDType_InfantryBar)
            {
                IGameBuilding barrack = GameHomeland.gCtl.GetBarrackBuilding();

                if (barrack == null)
                {
                    buildTypeEnum = BuildingDetailType_Enum.BuildingDType_InfantryBar;
                }
                else
                {
                    buildTypeEnum = barrack.BuildingTypeCode;
                }

                mDataCache[count].buildInst = barrack;
            }
            else
            {
                mDataCache[count].buildInst = GameHomeland.gCtl.GetFirstBuildingByType(buildTypeEnum);
            }

            mDataCache[count].buildType = buildTypeEnum;
            // On the overview, level holds the value compared with mCastleLv for the Locked state
            // and shown as the required castle level.
            mDataCache[count].level = BuildingInfoSpot.GetBuildNeedBuildingLevel(buildTypeEnum);
            mDataCache[count].orderIdx = BuildingInfoSpot.GetBuildingOrderIndex(buildTypeEnum);

            count++;
        }

        mCacheCount = count;
        // Sorts only the valid prefix, using the order described at CacheItemComparer; since Cache
        // is a struct, whole entries move.
        Array.Sort(mDataCache, 0, mCacheCount, mComparer);

        for (count = 0; count < mCacheCount; count++)
        {
            BuildingDetailType_Enum buildType = mDataCache[count].buildType;

            int level;
            // The barrack family displays the player's combined barrack level; other types show
            // their instance's level, or 0 when unbuilt.
            if (buildType == BuildingDetailType_Enum.BuildingDType_InfantryBar ||
                   buildType == BuildingDetailType_Enum.BuildingDType_WizardTower ||
                   buildType == BuildingDetailType_Enum.BuildingDType_MachineryFactory ||
                   buildType == BuildingDetailType_Enum.BuildingDType_DevilGate)
            {
                level = GameManager.UserInfoMgr.CombinedBarrackLevel;
            }
            else
            {
                level = mDataCache[count].buildInst == null ? 0 : mDataCache[count].buildInst.Level;
            }

            SetBuildingList_Info(count, (int)buildType, level);

            UpdateOverviewListItem(count);
        }
    }

    /// <summary>
    /// Redraws the three resource counts and, on a construct page, rebuilds that page so its costs
    /// are checked again; the overview is left as it is.
    /// </summary>
    private void OnResourceUpdate()
    {
        UserInfoManager userMgr = GameManager.UserInfoMgr;

        SetGold((int)userMgr.MyResources.Res1);
        SetStone((int)userMgr.MyResources.Res2);
        SetGem((int)userMgr.MyResources.Diamond);

        if (mCurrentPage == 1)
        {
            SelectMainAtCastleLevel();
        }
        else if (mCurrentPage == 2)
        {
            SelectBranchAtCastleLevel();
        }
    }

    /// <summary>
    /// Redraws the worker count and the speed, shown as the inverse of the buff ratio: a ratio of
    /// 0.8 shows 1.25. A construct page is rebuilt so its build times follow the new ratio.
    /// </summary>
    private void OnWorkerInfoUpdate()
    {
        int peonNum = GameManager.UserInfoMgr.GetCastleData(CastleData.PeonTotalCount);

        SetWorkerNum(peonNum, 4);
        SetWorkerSpeed(1f / BuildingInfoSpot.GetCharBuffRatio(CharacterBuffType.CBT_BUILDING));
        if (mCurrentPage == 1)
        {
            SelectMainAtCastleLevel();
        }
        else if (mCurrentPage == 2)
        {
            SelectBranchAtCastleLevel();
        }
    }

    /// <summary>
    /// Reacts to a change of one building type. A castle back to normal may have a new level, so
    /// the max flag, the level list and the current page are rebuilt; a castle still working only
    /// redraws the board on the main page. Other types update the first cache row of that type;
    /// types without a row are ignored.
    /// </summary>
    private void OnBuildingUpdate(BuildingDetailType_Enum buildType)
    {
        if (buildType == BuildingDetailType_Enum.BuildingDType_Castle)
        {
            if (mCastleInstance.NowStatus == BuildingStateType_Enum.BuildingStateType_Normal)
            {
                SetCastleIsMaxLevel();
                SetCastleLevelInfo();
                if (mCurrentPage == 0)
                {
                    RefreshCatagoryPageContent();
                }
                else if (mCurrentPage == 1)
                {
                    // The main list is reset before it is refilled; the branch list is refilled in
                    // place.
                    ResetUpgardeList();
                    SelectMainAtCastleLevel();
                }
                else if (mCurrentPage == 2)
                {
                    SelectBranchAtCastleLevel();
                }
            }
            else if (mCurrentPage == 1)
            {
                UpdateCastleUpgradeBoard(false);
            }
        }
        else
        {
            for (int i = 0; i < mCacheCount; i++)
            {
                if (mDataCache[i].buildType == buildType)
                {
                    UpdateAfterOperation(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Refreshes row index after a build operation. The overview is rebuilt, since rows may
    /// reorder. The main page fetches the instance again, because one may have just been created,
    /// and can complete the castle requirements. The branch page sets the row up again from the
    /// player's new highest level.
    /// </summary>
    private void UpdateAfterOperation(int index)
    {
        if (mCurrentPage == 0)
        {
            RefreshCatagoryPageContent();
        }
        else if (mCurrentPage == 1)
        {
            mDataCache[index].buildInst = GameHomeland.gCtl.GetFirstBuildingByType(mDataCache[index].buildType);

            if (UpdateMainConstructListItem(index))
            {
                mConditionComplete++;
            }

            if (mCacheCount > 0 && mCacheCount == mConditionComplete)
            {
                UpdateCastleUpgradeBoard(true);
            }
        }
        else if (mCurrentPage == 2)
        {
            int highestLevel = GameManager.UserInfoMgr.GetBuildingTypeMaxLevel(mDataCache[index].buildType);
            SetupBranchConstructListItem(index, highestLevel, BuildingInfoSpot.GetCharBuffRatio(CharacterBuffType.CBT_BUILDING));
        }
    }

    //========================= Button Events =========================//

    private void OpenWorkerInfoUI(int para)
    {
        // Opens the worker info panel and hides this one.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_WorkerInfo, UIOpenOption.HideParent);
    }

    /// <summary>
    /// Handles a tap on overview row index; the three barrack variants act on the InfantryBar
    /// instance. With no instance, the message says why: hint 2004 formatted with the row's level
    /// when the castle is too low, or a not-built warning otherwise. A building under construction
    /// only gets a warning; otherwise its function is shown. Both built cases clear its new mark.
    /// </summary>
    private void ClickBuilding(int index)
    {
        BuildingDetailType_Enum bType = mDataCache[index].buildType;

        IGameBuilding buildInst;

        if (bType == BuildingDetailType_Enum.BuildingDType_WizardTower ||
            bType == BuildingDetailType_Enum.BuildingDType_MachineryFactory ||
            bType == BuildingDetailType_Enum.BuildingDType_DevilGate)
        {
            buildInst = GameHomeland.gCtl.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_InfantryBar);
        }
        else
        {
            buildInst = mDataCache[index].buildInst;
        }

        if (buildInst == null)
        {
            if (mDataCache[index].level > mCastleLv)
            {
                TextInfo ti = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(2004);
                string msgFormat = ti.content.GetValue();
                string msg = string.Format(msgFormat, mDataCache[index].level);
                GameManager._GMgr.ShowScreenErrorMessage(msg, 2);
            }
            else
            {
                GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.BuildingNotHave, 2f);
            }
        }

        else if (buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Build)
        {
            PopNewStatueId((int)bType, index);

            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.BuildingConstructing, 2f);
        }
        else
        {
            PopNewStatueId((int)bType, index);

            //原来是show away，现在因为要求先把我们的UI关掉，隐藏掉，变成hide
            buildInst.ShowFunction(true);
        }
    }

    /// <summary>
    /// Opens the info view for the row's building type; the overview, main and branch info buttons
    /// all use it, so index must match the active page's cache.
    /// </summary>
    private void ShowBuildingInfo(int index)
    {
        HomelandUIMnger.ShowBuildingInfo((int)mDataCache[index].buildType);
    }

    /// <summary>
    /// Switches both views to the upgrade list and opens the main tab, which sets mCurrentPage to
    /// 1.
    /// </summary>
    private void GotoConstructPage()
    {
        Set_To_UpgardeList();

        SelectMainTab();
    }

    private void GotoOverviewPage()
    {
    }

    private void ClearTips()
    {

    }

    /// <summary>
    /// Clamps the category into 1 to 3 (5 becomes 3, 0 becomes 1) and refreshes only on a real
    /// change, so tapping the active tab does nothing.
    /// </summary>
    private void SelectCatagoryPage(int cata)
    {
        if (cata > 3)
        {
            cata = 3;
        }

        if (cata < 1)
        {
            cata = 1;
        }

        if (mOveriewPage != cata)
        {
            mOveriewPage = cata;
            RefreshCatagoryPage();
        }
    }

    /// <summary>
    /// Opens the main tab at the current castle level; preview is turned off before the max flag
    /// and the list are recomputed, because both read mShowNextLv.
    /// </summary>
    private void SelectMainTab()
    {
        mCurrentPage = 1;
        mShowNextLv = false;
        SetCastleIsMaxLevel();
        SetListLevel(mCastleLv);
        Set_UpgardeList_ToMainList();
        ResetUpgardeList();
        SelectMainAtCastleLevel();
    }

    /// <summary>
    /// Parameter 1 previews the next castle level, and anything else shows the current one. The
    /// flag is stored even when another page is active, but SelectMainTab clears it on entry.
    /// </summary>
    private void SwitchCastleLv(int para)
    {
        mShowNextLv = (para == 1);

        if (mCurrentPage != 1)
        {
            return;
        }

        ResetUpgardeList();
        SelectMainAtCastleLevel();
        SetCastleIsMaxLevel();
    }

    /// <summary>
    /// mCurrentPage must be 2 before the rows are built, so polling and the button handlers read
    /// indices as branch rows.
    /// </summary>
    private void SelectBranchTab(int para)
    {
        mCurrentPage = 2;
        Set_UpgardeList_ToBranch();
        SelectBranchAtCastleLevel();
    }


    //--------------Confirm Wnd --------------

    private void SpeedUpConstruct(int index)
    {
        // Opens a diamond confirm window for row index, or for the castle when index equals
        // mCacheCount; the window is kept so UpdateCoroutine can keep its cost current until the
        // work finishes.
        mWndData = HomelandUIMnger.ShowConfirmWnd(
              EConfirmWndType.CostDiamondWnd
            , UIOpenOption.None
            , 3012
            , 3013
            , StringReader_Type_Enum.Hints);
        mBuildingToConfirm = (index == mCacheCount)
            ? mCastleInstance as IGameBuilding
            : mDataCache[index].buildInst;

        UpdateConfirmWindow(mBuildingToConfirm.DiaCost);
    }
    /// <summary>
    /// Yes-button handler; enough is the affordability bound by UpdateConfirmWindow. When it is
    /// true, the speed-up is requested and the window closed. Otherwise both references are dropped
    /// and, outside the CN package region, the mall's diamond page opens.
    /// </summary>
    private void DoSpeedUp(bool enough)
    {
        if (enough)
        {

            GameHomeland.gCtl.ReqSpeedUpBuildOp(mBuildingToConfirm);

            mWndData.CloseSelf();
            mWndData = null;
        }
        else
        {
            mBuildingToConfirm = null;
            mWndData = null;

            if (FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
            {
                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.PopParent);
            }
        }
    }

    private void CancelSpeedUp()
    {

    }

    /// <summary>
    /// Handles every build button: -2 does nothing, -1 warns that resources are short, mCacheCount
    /// starts the castle upgrade, and 0 to mCacheCount - 1 build that row's type; other values are
    /// ignored. Example: with 4 rows, 4 upgrades the castle and 2 builds row 2's type.
    /// </summary>
    private void DoConstruct(int para)
    {
        if (para == -2)
        {
            // conditions are not sufficient, cannot upgrade
        }
        else if (para == -1)
        {
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2f);
        }
        else if (para >= 0 && para <= mCacheCount)
        {
            if (para == mCacheCount)
            {
                GameHomeland.gCtl.ReqStartBuildOp(BuildingDetailType_Enum.BuildingDType_Castle);
            }
            else
            {
                GameHomeland.gCtl.ReqStartBuildOp(mDataCache[para].buildType);

                if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
                {
                    UITouchTipsManager.getInstance().Clear_All_Tips();
                }
                JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHBUILDING, true);
            }
        }
    }

    /// <summary>
    /// Clears tips, then opens the castle info only once the STORY_03_END tutorial achievement is
    /// finished.
    /// </summary>
    private void ShowCastleInfo()
    {
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        if (AchievementController.GetInstance().IsTutorialAchievementFinished(ProtoTypes.ENUM_ACHIEVEMENT.STORY_03_END) == false)
            return;

        HomelandUIMnger.ShowBuildingInfo((int)BuildingDetailType_Enum.BuildingDType_Castle);
    }

    /// <summary>
    /// Marks the castle as at maximum when its level reaches mCastleLvMax, and also when previewing
    /// the last level. Example with maximum 10: level 9 with preview on gives true, and level 9
    /// without preview gives false.
    /// </summary>
    private void SetCastleIsMaxLevel()
    {
        int CastleLevel = GameManager.UserInfoMgr.GetBuildingLevel((int)BuildingDetailType_Enum.BuildingDType_Castle);
        if (CastleLevel >= mCastleLvMax)
        {
            Castle_IsMax_Level(true);
        }
        else
        {
            Castle_IsMax_Level(false);
        }
        if (CastleLevel == mCastleLvMax - 1 && mShowNextLv == true)
        {
            Castle_IsMax_Level(true);
        }
    }
    /// <summary>
    /// Orders overview rows: rows with an instance come first, and among them those being built or
    /// upgraded precede idle ones; ties, and all rows without an instance, fall back to ascending
    /// orderIdx. Example: an idle built row with orderIdx 1, a building row with orderIdx 5 and an
    /// unbuilt row with orderIdx 0 sort as 5, 1, 0.
    /// </summary>
    private class CacheItemComparer : IComparer<Cache>
    {
        public CacheItemComparer()
        {

        }

        public int Compare(Cache c1, Cache c2)
        {
            if (c1.buildInst == null && c2.buildInst == null)
            {
                return c1.orderIdx.CompareTo(c2.orderIdx);
            }

            if (c1.buildInst != null && c2.buildInst != null)
            {
                bool c1building = c1.buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Build ||
                    c1.buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade;
                bool c2building = c2.buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Build ||
                    c2.buildInst.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade;

                if ((c1building && c2building) || (!c1building && !c2building))
                {
                    return c1.orderIdx.CompareTo(c2.orderIdx);
                }
                else if (c1building)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            // Exactly one instance is null here, and the row without it sorts last.
            if (c1.buildInst == null)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
    }

    /// <summary>
    /// Data for one list row. level means the castle level needed on the overview, the required
    /// building level on the main page and the castle-level cap on the branch page. resCost is the
    /// Res2 cost of the offered level, orderIdx is used only by the overview sort, and updateFlag
    /// marks rows polled each frame.
    /// </summary>
    private struct Cache
    {
        public bool updateFlag;
        public BuildingDetailType_Enum buildType;
        public IGameBuilding buildInst;
        public int level;
        public int levelMax;
        public int resCost;
        public int orderIdx;
    }
}
