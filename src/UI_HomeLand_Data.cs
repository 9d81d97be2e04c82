/*
 * Drives the main homeland screen. Most public members forward straight to Update_Interface (top
 * bar, side buttons, hero and building lists) or to Update_FunctionButton (the per-building action
 * buttons), while the private handlers respond to clicks and game events. Initialize binds the
 * buttons to handlers in this class by method name and parameter, and it must run before ShowImp
 * because only Initialize assigns the camera script that ShowImp enables. ShowImp refreshes the
 * displayed values from GameManager.UserInfoMgr, then either starts a tutorial guide or shows the
 * announcement and the first-recharge prompt. The construction speed-up flow shares
 * mBuildingToConfirm and mWndData between SpeedUpConstruct, a per-frame coroutine and the
 * confirm-window callbacks.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;
using inch.mobile.utils;
using JokerConfig;
using FenreBex;

/// <summary>
/// Homeland heads-up screen component derived from UI_Base_Data, overriding its Initialize, ShowImp
/// and HideImp.
/// </summary>
public class UI_HomeLand_Data : UI_Base_Data
{
    /// <summary>
    /// Target of nearly every forwarding method below; nothing in this class assigns it, so it has
    /// to be set before any of them is called.
    /// </summary>
    public UI_HomeLand_Update_Interface Update_Interface;
    /// <summary>
    /// Receives only the SetButtonList_* calls, which drive the action buttons for a selected
    /// building.
    /// </summary>
    public UI_HomeLand_Update_FunctionButton Update_FunctionButton;
    /// <summary>
    /// Assigned from the main camera in Initialize; ShowImp sets its OperationEnabled, so it stays
    /// null until Initialize has run.
    /// </summary>
    private HomelandCamera mCamScript;
    /// <summary>
    /// Confirm window of a pending speed-up. While it is non-null, UpdateCoroutine keeps looping;
    /// CancelSpeedUp or the not-enough branch of DoSpeedUp set it to null to end the loop.
    /// </summary>
    private UI_ConfirmWnd_Data mWndData;
    /// <summary>
    /// Building targeted by a pending speed-up; UpdateCoroutine reads its diamond cost every frame
    /// and DoSpeedUp passes it to the speed-up request.
    /// </summary>
    private IGameBuilding mBuildingToConfirm;
    
    /// <summary>
    /// Within this class it is read only in Initialize, so a later change does not show or hide the
    /// fast-recharge button until Initialize runs again.
    /// </summary>
    public static bool FlagShowFastRechargeBtn = false;
    
    public float GetCameraRate()
    {
        // The camera rate getters return whatever Update_Interface reports; nothing is cached in
        // this class.
        return Update_Interface.GetCameraRate();
    }
    
    public float GetCameraRate_x()
    {
        return Update_Interface.GetCameraRate_x();
    }
    
    public float GetCameraRate_y()
    {
        return Update_Interface.GetCameraRate_y();
    }
    
    public void SetHomelandDisplay(bool isDisplay)
    {
        // Toggles the homeland display as a whole through Update_Interface, while the per-widget
        // *_Display setters below switch single parts.
        Update_Interface.SetHomelandDisplay(isDisplay);
    }
    
    // ---------- 1st资源
    
    public void SetRes_1_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        // Like every *_Button setter, this records a target object, a handler name and a parameter
        // for the button. The handlers bound in Initialize are methods of this class with matching
        // names, so renaming one means updating its string.
        Update_Interface.SetRes_1_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetRes_1_Display(bool isDisplay)
    {
        Update_Interface.SetRes_1_Display(isDisplay);
    }
    
    public void SetRes_1_present(int i)
    {
        Update_Interface.SetRes_1_present(i);
    }
    
    public void SetRes_1_present(int i, float AnimeTime)
    {
        // This overload passes an animation duration through together with the new value; the
        // one-argument form passes no duration.
        Update_Interface.SetRes_1_present(i, AnimeTime);
    }
    
    public void SetRes_1_max(int i)
    {
        Update_Interface.SetRes_1_max(i);
    }
    
    // ---------- 2nd资源
    
    public void SetRes_2_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetRes_2_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetRes_2_Display(bool isDisplay)
    {
        Update_Interface.SetRes_2_Display(isDisplay);
    }
    
    public void SetRes_2_present(int i)
    {
        Update_Interface.SetRes_2_present(i);
    }
    
    public void SetRes_2_present(int i, float AnimeTime)
    {
        Update_Interface.SetRes_2_present(i, AnimeTime);
    }
    
    public void SetRes_2_max(int i)
    {
        Update_Interface.SetRes_2_max(i);
    }
    
    // ---------- RUNE数
    public void SetRunes_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        // ShowImp feeds this with MyResources.SkillPt cast to int.
        Update_Interface.SetRunes_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetRunes_Display(bool isDisplay)
    {
        Update_Interface.SetRunes_Display(isDisplay);
    }
    
    public void SetRunes_Count(int i)
    {
        Update_Interface.SetRunes_Count(i);
    }
    
    // --------
    private void SetChatButton(GameObject funcTarget, string funcName, object funcPara)
    {
        // These chat and fast-recharge setters are private; only Initialize binds those buttons
        // and sets the fast-recharge visibility.
        Update_Interface.SetChatButton(funcTarget, funcName, funcPara);
    }
    
    private void SetFastRechargeButton(GameObject funcTarget, string funcName, object funcPara)
    {
        Update_Interface.SetFastRechargeButton(funcTarget, funcName, funcPara);
    }
    
    private void SetFastRechargeBtnDisplay(bool display)
    {
        Update_Interface.SetFastRechargeBtnDisplay(display);
    }
    
    public void SetChatActive(bool active)
    {
        Update_Interface.SetChatAcitve(active);
    }
    
    public void SetAttack_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetAttack_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetAttack_Display(bool isDisplay)
    {
        Update_Interface.SetAttack_Display(isDisplay);
    }
    
    public void SetAttack_TipsDisplay(bool isDisplay)
    {
        Update_Interface.SetAttack_TipsDisplay(isDisplay);
    }
    
    public void SetAttack_TipsDisplay_New(bool isDisplay)
    {
        Update_Interface.SetAttack_TipsDisplay_New(isDisplay);
    }
    
    public void SetAttack_TipsDisplay_Info(bool isDisplay)
    {
        Update_Interface.SetAttack_TipsDisplay_Info(isDisplay);
    }
    
    public Vector3 GetAttackButton_Position()
    {
        return Update_Interface.GetAttackButton_Position();
    }
    
    public GameObject Get_Attack_Button()
    {
        return Update_Interface.Get_Attack_Btn();
    }
    
    public void SetInfo_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetInfo_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetInfo_Display(bool isDisplay)
    {
        Update_Interface.SetInfo_Display(isDisplay);
    }
    
    public void SetInfo_Count(int i)
    {
        Update_Interface.SetInfo_Count(i);
    }
    
    public void SetInfo_Count_Display(bool isDisplay)
    {
        Update_Interface.SetInfo_Count_Display(isDisplay);
    }

    public void SetMenuButton_Display(bool isDisplay)
    {
        Update_Interface.SetMenuButton_Display(isDisplay);
    }

    public void SetHero_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetHero_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetHero_Display(bool isDisplay)
    {
        Update_Interface.SetHero_Display(isDisplay);
    }

    public void SetHero_TipsDisplay_Touch(bool isDisplay)
    {
        Update_Interface.SetHero_TipsDisplay_Touch(isDisplay);
    }

    public void SetHero_TipsDisplay_New(bool isDisplay)
    {
        Update_Interface.SetHero_TipsDisplay_New(isDisplay);
    }

    public void SetHero_TipsDisplay_Info(bool isDisplay)
    {
        Update_Interface.SetHero_TipsDisplay_Info(isDisplay);
    }

    public void SetShop_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetShop_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetShop_Display(bool isDisplay)
    {
        Update_Interface.SetShop_Display(isDisplay);
    }
    
    public void SetBuild_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetBuild_Button(fun_target, fun_name, fun_par);
    }
        
    public void SetBuild_Display(bool isDisplay)
    {
        Update_Interface.SetBuild_Display(isDisplay);
    }
    
    public Vector3 GetBuildButton_Position()
    {
        return Update_Interface.GetBuildButton_Position();
    }
    
    public GameObject GetBuildButton_Obj()
    {
        return Update_Interface.GetBuildButton_Obj();
    }
    
    public GameObject GetShopButton_Obj()
    {
        return Update_Interface.GetShopButton_Obj();
    }
    
    public GameObject GetHeroButton_Obj()
    {
        return Update_Interface.GetHeroButton_Obj();
    }
    
    public GameObject GetHomelandBuildingButtonObj()
    {
        return Update_Interface.GetHomelandBuildingButtonObj();
    }
    
    public GameObject GetHomelandBuildingButtonObj(int index)
    {
        return Update_Interface.GetHomelandBuildingButtonObj(index);
    }
    
    public GameObject GetHomelandHeroButton_Obj(int index)
    {
        return Update_Interface.GetHomelandHeroButton_Obj(index);
    }
    
    public GameObject GetNickName_Obj()
    {
        return Update_Interface.GetNickName_Obj();
    }

    public void SetSetting_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetSetting_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetSetting_Display(bool isDisplay)
    {
        Update_Interface.SetSetting_Display(isDisplay);
    }
    
    public void SetJoystick_Button_Press(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetJoystick_Button_Press(fun_target, fun_name, fun_par);
    }
    
    public void SetJoystick_Button_Release(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetJoystick_Button_Release(fun_target, fun_name, fun_par);
    }
    
    public void SetJoystick_Display(bool isDisplay)
    {
        Update_Interface.SetJoystick_Display(isDisplay);
    }
    //--------------------PlayerName-------------
    public void SetPlayerName_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetPlayerName_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetPlayerName_Display(bool isDisplay)
    {
        Update_Interface.SetPlayerName_Display(isDisplay);
    }
    
    public void SetPlayerName_Name(string str)
    {
        Update_Interface.SetPlayerName_Name(str);
    }
    
    public void SetPlayerLevel(int Level)
    {
        Update_Interface.SetPlayerLevel(Level);
    }

    public void SetPlayerIcon(int IconID)
    {
        Update_Interface.SetPlayerIcon(IconID); 
    }

    // --------- Score
    public void SetScore_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetScore_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetScore_Display(bool isDisplay)
    {
        Update_Interface.SetScore_Display(isDisplay);
    }
    
    public void SetScore_Score(int i)
    {
        Update_Interface.SetScore_Score(i);
    }

    public void SetRankBoxActive(bool isActive)
    {
        Update_Interface.SetRankBoxActive(isActive);
    }

    //-------------------MISSION--------------
    public void SetMission_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetMission_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetMission_Display(bool isDisplay)
    {
        Update_Interface.SetMission_Display(isDisplay);
    }
    
    public void SetMission_Count(int i)
    {
        Update_Interface.SetMission_Count(i);
    }

    public void SetMission_Count_Display(bool isDisplay)
    {
        Update_Interface.SetMission_Count_Display(isDisplay);
    }
    
    public void SetMission_TipsDisplay_Info(bool isDisplay)
    {
        Update_Interface.SetMission_TipsDisplay_Info(isDisplay);
    }

    //------------------签到----------------
    public void SetCheckIn_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetCheckIn_Button(fun_target, fun_name, fun_par);
    }

    public void SetCheckIn_Display(bool isDisplay)
    {
        Update_Interface.SetCheckIn_Display(isDisplay);
    }

    public void SetCheckIn_Tips_Display(bool isDisplay)
    {
        Update_Interface.SetCheckIn_TipsDisplay(isDisplay);
    }
    
    public Vector3 GetMissionButton_Position()
    {
        return Update_Interface.GetMissionButton_Position();
    }

    public GameObject GetMissionButton_Obj()
    {
        return Update_Interface.GetMissionButton_Obj();
    }
    
    // --------- BUFF -------
    
    public GameObject Get_Gift_Btn_Obj()
    {
        return Update_Interface.Get_Gift_Btn_Obj();
    }


    
	// --------- 其他控件 -------
    
    public Camera GetMeunCam()
    {
        // Camera getters hand out cameras held by Update_Interface, such as the menu, main and
        // list cameras, without creating any.
        return Update_Interface.GetMeunCam();
    }
    
    public Camera GetMainCam()
    {
        return Update_Interface.GetMainCam();
    }
    
    public Camera GetBuildingListCamera()
    {
        return Update_Interface.GetBuildingListCamera();
    }
    
    public Camera GetBuildingCamera()
    {
        return Update_Interface.GetBuildingCamera();
    }
    
    public UIGrid GetBuildingListGrid()
    {
        return Update_Interface.GetBuildingListGrid();
    }
    
    public GameObject GetBuildingListOpen_Obj()
    {
        return Update_Interface.GetBuildingListOpen_Obj();
    }
    
    public void SetRes_rmb_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetRes_rmb_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetRes_rmb_Display(bool isDisplay)
    {
        Update_Interface.SetRes_rmb_Display(isDisplay);
    }
    
    public void SetRes_rmb_Value(int i)
    {
        Update_Interface.SetRes_rmb_Value(i);
    }
    
    public void SetRes_rmb_Value(int i, float AnimeTime)
    {
        Update_Interface.SetRes_rmb_Value(i, AnimeTime);
    }
    
    public void SetShield_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetShield_Button(fun_target, fun_name, fun_par);
    }

    public void SetButtonVIP(GameObject funcTarget, string funcName, object funcPara)
    {
        Update_Interface.SetButtonVIP(funcTarget, funcName, funcPara);
    }

    public void SetVipLevel(int lv)
    {
        Update_Interface.SetVipLevel(lv);
    }

    public void SetShield_Display(bool isDisplay)
    {
        Update_Interface.SetShield_Display(isDisplay);
    }

    public void SetShield_Time(string t)
    {
        Update_Interface.SetShield_Time(t);
    }

    public void SetWorker_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetWorker_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetWorker_Display(bool isDisplay)
    {
        Update_Interface.SetWorker_Display(isDisplay);
    }
    
    /// <summary>
    /// Shows a current and a maximum count; ShowImp and OnWorkerInfoUpdate pass the castle's
    /// PeonTotalCount with a maximum of 4.
    /// </summary>
    public void SetWorker_Count(int present, int max)
    {
        Update_Interface.SetWorker_Count(present, max);
    }
    
    public Vector3 GetWorker_Position()
    {
        return Update_Interface.GetWorker_Position();
    }
    
    public GameObject GetWorker_Obj()
    {
        return Update_Interface.GetWorker_Obj();
    }
    
    public void SetClony_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetClony_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetClony_Display(bool isDisplay)
    {
        Update_Interface.SetClony_Display(isDisplay);
    }
    
    /// <summary>
    /// Takes a head-icon id and a nickname; OnColonyUpdate passes 0 as the icon when the hero type
    /// has no unit data.
    /// </summary>
    public void SetClony_Info(int hero_IconID, string player_Name)
    {
        Update_Interface.SetClony_Info(hero_IconID, player_Name);
    }
    
    // --------- Gift
    public void SetGift_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetGift_Button(fun_target, fun_name, fun_par);
    }
    
    public void SetGift_Display(bool isDisplay)
    {
        Update_Interface.SetGift_Display(isDisplay);
    }
    
    public void SetGift_Count(int i)
    {
        Update_Interface.SetGift_Count(i);
    }

    public void SetGift_Count_Display(bool isDisplay)
    {
        Update_Interface.SetGift_Count_Display(isDisplay);
    }

    public void SetGift_New_Effect_Dispaly(bool isDisplay)
    {
        Update_Interface.SetGift_New_Effect_Dispaly(isDisplay);
    }

    
    // --------------Event--------------
    public void SetEvent_button_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetEvent_button_Button(fun_target, fun_name, fun_par);
    }

    public void SetEvent_Display(bool isDisplay)
    {
        Update_Interface.SetEvent_Display(isDisplay);
    }

    public void SetEvent_button_Effect_Dispaly(bool isDisplay)
    {
        Update_Interface.SetEvent_button_Effect_Dispaly(isDisplay);
    }

    public void SetDailyEvent_button_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetDailyEvent_button_Button(fun_target, fun_name, fun_par);
    }

    public void SetDailyEvent_Display(bool isDisplay)
    {
        Update_Interface.SetDailyEvent_Display(isDisplay);
    }
    
    //-------------Unitinfo----------
    
    public void ChangeMenuList()
    {
        Update_Interface.ChangeMenuList();
    }

    public bool HasOpenMenu()
    {
        return Update_Interface.HasOpenMenu();
    }

    public void ResetMenuListCamera()
    {
        Update_Interface.ResetMenuListCamera();
    }

    public void SetUnitList_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetUnitList_Button(fun_target, fun_name, fun_par);
    }
    
    public bool Get_UnitList_Type()
    {
        return Update_Interface.Get_UnitList_Type();
    }
    
    public void ChangeUnitList()
    {
        Update_Interface.ChangeUnitList();
    }
    
    public void SetUnitList_Display(bool isDisplay)
    {
        Update_Interface.SetUnitList_Display(isDisplay);
    }
    
    /// <summary>
    /// Sets the number of hero slots; SetupHeroList passes the raw hero count before it fills the
    /// slots by index.
    /// </summary>
    public void SetHeroList_Length(int length)
    {
        Update_Interface.SetHeroList_Length(length);
    }
    
    public void SetBuildList_Length(int length)
    {
        Update_Interface.SetBuildList_Length(length);
    }
    
    public void SetPopulation(int Now, int Max)
    {
        Update_Interface.SetPopulation(Now, Max);
    }
    
    /// <summary>
    /// Fills one hero slot at display index. SetupHeroList and OnHeroEvolveCompleteAck compute the
    /// quality as the evolve stage minus one, and fun_par carries the hero's unit index to the
    /// click handler.
    /// </summary>
    public void SetHeroList_HeroInfo(int index, int HeroIconID, ItemQualityEnum quality, byte starLv, int Level, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetHeroList_HeroInfo(index, HeroIconID, quality, starLv, Level, fun_target, fun_name, fun_par);
    }
    
    /// <summary>
    /// Rebinds only the click handler of a slot; OnEolveHeroAck and OnTavernDataReady pass this
    /// object with an empty handler name.
    /// </summary>
    public void SetHeroList_HeroInfo_Func(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetHeroList_HeroInfo_Func(index, fun_target, fun_name, fun_par);
    }
    
    public void SetHeroList_Stama(int index, int Now_Stama, int Max_Stama)
    {
        Update_Interface.SetHeroList_Stama(index, Now_Stama, Max_Stama);
    }
    
    public void SetHeroListState(int index, UI_Type_HeroListIconState Type)
    {
        Update_Interface.SetHeroListState(index, Type);
    }
    
    /// <summary>
    /// Takes text that is already formatted, as produced by BuildingInfoSpot.GetTimeStringForUiInfo
    /// in SetupHeroList.
    /// </summary>
    public void SetHeroWaitTime(int index, string time)
    {
        Update_Interface.SetHeroWaitTime(index, time);
    }
    
    public void SetHeroList_NewHero(int index, bool New)
    {
        Update_Interface.SetHeroList_NewHero(index, New);
    }
    
    public void SetBuildList_BuildInfo(int index, int buildType, int level, int nameId, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Interface.SetBuildList_BuildInfo(index, buildType, level, nameId, fun_target, fun_name, fun_par);
    }
    
    public void ShowHeroList()
    {
        Update_Interface.ShowHeroList();
    }
    
    public void ShowSoldierList()
    {
        Update_Interface.ShowSoldierList();
    }
    
    public GameObject GetHeroList_Position(int index)
    {
        return Update_Interface.GetHeroList_Position(index);
    }

    public Camera GetListCam()
    {
        return Update_Interface.GetListCam();
    }

    public GameObject GetCheckInButton_Obj()
    {
        return Update_Interface.GetCheckInButton_Obj();
    }

    /// <summary>
    /// Returns null for a null target; otherwise it asks the UI_CheckIn_Data component on the
    /// target for its camera.
    /// </summary>
    public Camera GetCheckInCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_CheckIn_Data>().GetCheckInCam();
        }
        return null;
    }

    /// <summary>
    /// Same null rule as GetCheckInCam, reading the claim button from the target's UI_CheckIn_Data
    /// component.
    /// </summary>
    public GameObject GetCheckInClaimButton_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_CheckIn_Data>().GetCheckInClaimButton_Obj();
        }
        return null;
    }

    public GameObject GetOpenChatButton_Obj()
    {
        return Update_Interface.GetOpenChatButton_Obj();
    }

    public bool GetHeroButtonStates()
    {
        return Update_Interface.GetHeroButtonStates();
    }

    public bool GetBuildingListStates()
    {
        return Update_Interface.GetBuildingListStates();
    }
    
    // ButtonList to show BuildingType
 
    public void SetButtonList_WhichDisplayDataSwitch(bool isAllDisplay)
    {
        // Every call in this group goes to Update_FunctionButton rather than Update_Interface.
        Update_FunctionButton.SetButtonList_WhichDisplayDataSwitch(isAllDisplay);
    }

    public void SetButtonList_WhichDisplayDataReset()
    {
        Update_FunctionButton.SetButtonList_WhichDisplayDataReset();
    }

    public void SetButtonList_WhichDisplayData(BuildingActBtnName Type)
    {
        Update_FunctionButton.SetButtonList_WhichDisplayData(Type);
    }
    
    public void SetButtonList_ButtonTipsDisplay(BuildingActBtnName Name, bool isDisplay)
    {
        Update_FunctionButton.SetButtonList_ButtonTipsDisplay(Name, isDisplay);
    }

    public void SetButtonList_Init(int count, int Build_IconID)
    {
        Update_FunctionButton.SetButtonList_Init(count, Build_IconID);
    }

    public void SetButtonList_ButtonTips_New_Display(int Index, bool isDisplay)
    {
        Update_FunctionButton.SetButtonList_ButtonTips_New_Display(Index, isDisplay);
    }

    public void SetButtonList_ButtonTips_NewNumber(int Index, int Number)
    {
        Update_FunctionButton.SetButtonList_ButtonTips_NewNumber(Index, Number);
    }

    public void SetButtonList_ButtonTips_Attention_Display(int Index, bool isDisplay)
    {
        Update_FunctionButton.SetButtonList_ButtonTips_Attention_Display(Index, isDisplay);
    }

    public void SetButtonList_ButtonIsEnabled(int Index, bool isEnabled)
    {
        Update_FunctionButton.SetButtonList_ButtonIsEnabled(Index, isEnabled);
    }

    public void SetButtonList_CostState(int Index, bool isEnough)
    {
        Update_FunctionButton.SetButtonList_CostState(Index, isEnough);
    }

    public void SetButtonList_ButtonInfo(int Index, GameObject fun_target, string fun_name, int fun_par, BuildingActBtnName Name, UI_Type_Resources ResType, int ResCount)
    {
        Update_FunctionButton.SetButtonList_ButtonInfo(Index, fun_target, fun_name, fun_par, Name, ResType, ResCount);
    }

    public void SetButtonList_Open()
    {
        Update_FunctionButton.SetButtonList_Open();
    }

    public void SetButtonList_Close()
    {
        Update_FunctionButton.SetButtonList_Close();
    }

    public void SetChatBubbleActive(bool isActive)
    {
        Update_Interface.SetChatBubbleActive(isActive);
    }
    
    public void ResetBuildingList()
    {
        Update_Interface.ResetBuildingList();
    }
    
    /// <summary>
    /// BuildingUpdate calls this once per visible building in sorted order, passing the building
    /// type both as iconId and as funPar for ClickBuilding.
    /// </summary>
    public void SetBuildingListInfo(int index, int nameId, int iconId, int Lv, GameObject funTarget, string funName, object funPar)
    {
        Update_Interface.SetBuildingListInfo(index, nameId, iconId, Lv, funTarget, funName, funPar);
    }
    
    public void SetOpenBuildingListButton(GameObject funTarget, string funName, object funPar)
    {
        // Initialize binds this to OpenBuildingList, which toggles the list open or closed.
        Update_Interface.SetOpenBuildingListButton(funTarget, funName, funPar);
    }
    
    public void OpenOrCloseBuildingList()
    {
        Update_Interface.OpenOrCloseBuildingList();
    }
    
    public void SetBuildingListBackGroundLength(int length)
    {
        Update_Interface.SetBuildingListBackGroundLength(length);
    }
    
	// --- first charge	
	public void SetButtonFirstRecharge(GameObject funTarget, string funName, object funPar)
	{
		// Initialize binds this to ShowFirstRechargeUI; the button's visibility is set separately
		// through SetFirstChargeBtnDisplay.
		Update_Interface.SetButtonFirstRecharge(funTarget, funName, funPar);
	}

	public void SetFirstChargeBtnDisplay(bool display)
	{
		Update_Interface.SetFirstChargeBtnDisplay(display);
	}

    // Tavern
    public void SetButtonHero(GameObject funTarget, string funName, object funPar)
    {
        // Initialize binds this to ShowTaverBuildingUI.
        Update_Interface.SetButtonHero(funTarget, funName, funPar);
    }


    public GameObject GetBuildingList_Obj(int index)
    {
        return Update_Interface.GetBuildingList_Obj(index);
    }

    //-------------------------UI_Base_Contorller
    public void Display()
    {
        // Display and Open behave identically, as do Disappear and Close: each calls SetActive
        // only when the active state would actually change.
        if (!gameObject.activeSelf)
            gameObject.SetActive(true);
    }

    public void Disappear()
    {
        if (gameObject.activeSelf)
            gameObject.SetActive(false);
    }

    public void Open()
    {
        if (!gameObject.activeSelf)
            gameObject.SetActive(true);
    }

    public void Close()
    {
        if (gameObject.activeSelf)
            gameObject.SetActive(false);
    }
    //-------------------------UI_Base_Contorller1

    public override void Initialize()
    {
        //-----init------
        GameObject camObj = GameHomeland.gCtl.gameObject;

        // check in available
        ActivityLoginObject loginObj = ActivityControl.GetInstance().GetActiveAcitivity(ActivityType.AT_LOGIN) as ActivityLoginObject;

        // With no active login activity the check-in button is hidden entirely. Otherwise the tip
        // shows only when days remain and a new day has begun; for example, DaysLeft 3 with
        // IsNewDay false gives no tip.
        if (loginObj == null)
        {
            SetCheckIn_Display(false);
        }
        else
        {
            SetCheckIn_Display(true);
            SetCheckIn_Tips_Display(loginObj.DaysLeft > 0 && loginObj.IsNewDay);
            SetCheckIn_Button(gameObject, "ShowCheckInUI", 0);
        }

        // True outside the CN package region. It gates the event button here and the first-charge
        // button below, and the same region test decides the rmb display.
        bool busEnabled = FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN;
        
        SetEvent_Display(busEnabled);

        // Handler names such as ShowFirstRechargeUI and ShowActivityUI refer to private methods of
        // this class; each button passes 0 unless a different parameter is given.
        SetButtonFirstRecharge(gameObject, "ShowFirstRechargeUI", 0);

        SetEvent_button_Button(gameObject, "ShowActivityUI", 0);

        SetBuild_Button(gameObject, "ShowBuildingTypeUI", 0);

        SetShop_Button(gameObject, "ShowShopTypeUI", 0);

        SetGift_Button(gameObject, "ShowGiftTypeUI", 0);

        SetInfo_Button(gameObject, "ShowMailTypeUI", 0);

        SetPlayerName_Button(gameObject, "ShowAchieveTypeUI", 0);

        SetSetting_Button(gameObject, "ShowSettingTypeUI", 0);

        // The shield and rmb buttons carry 4 and 5, which ShowShieldUI and ShowShopTypeUI pass
        // straight to the mall push; the shop button carries 0.
        SetShield_Button(gameObject, "ShowShieldUI", 4);

        SetButtonVIP(gameObject, "ShowVipUI", 0);
        ShowVipLevel();

        // The score button is bound here and again on every OnCastleLevelUp, always to
        // QueryArenaRankInfo.
        SetUpScore_Button();

        SetRes_rmb_Button(gameObject, "ShowShopTypeUI", 5);
        // Until tutorial achievement 501 is finished, the worker button gets an empty handler
        // name; once it is finished, the button opens the worker info. The check runs only when
        // Initialize runs.
        if (!AchievementController.GetInstance().IsTutorialAchievementFinished(501))
        {
            SetWorker_Button(gameObject, string.Empty, 0);
        }
        else
        {
            SetWorker_Button(gameObject, "ShowWorkerInfoUI", 0);
        }

        SetMission_Button(gameObject, "OpenQuestDlg", 0);

        SetAttack_Button(gameObject, "PrepareAttack", 0);

        // Unlike the other buttons, the joystick press targets the homeland controller's object,
        // so SetCameraTouched belongs to that object rather than this screen.
        SetJoystick_Button_Press(camObj, "SetCameraTouched", 0);
        
        SetChatButton(gameObject, "ShowChatUI", 0);

        // Visibility follows the static flag as it stands at this moment.
        SetFastRechargeBtnDisplay(FlagShowFastRechargeBtn);
        SetFastRechargeButton(gameObject, "FastRecharge", 0);

        SetRes_rmb_Display(FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN);

        SetClony_Button(gameObject, "ShowColonyUI", 1);

        SetOpenBuildingListButton(gameObject, "OpenBuildingList", 0);

        //首冲免费领取
        ActivityControl aCtl = ActivityControl.GetInstance();

        // Shown only when first charge is available, its reward has not been taken and the region
        // test above passed; all three must hold.
        SetFirstChargeBtnDisplay(aCtl.CheckFirstChargeAvailable() && !aCtl.CheckHasFirstChargeTaken() && busEnabled);
        SetButtonHero(gameObject, "ShowTaverBuildingUI", 0);
        GameObject guimsgMgr = GameObject.Find("GUIMsgManager");
        // Camera.main must carry a HomelandCamera, because ShowImp dereferences mCamScript.
        mCamScript = Camera.main.GetComponent<HomelandCamera>();
    }

    private void ShowPreCastleLv(int preLv)
    {
        GameManager.UserInfoMgr.homelandBuildingPreLv = 5;
        GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_NeedCastleLevelToUnlock, GameStateEnum.GameState_None);
    }

    private void ShowComingSoon()
    {
        GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ComingSoon, GameStateEnum.GameState_None);
    }
    
    private void ShowVipLevel()
    {
        // Reads VipLevel once; in this class it is called only from Initialize, so a later change
        // is not shown until it is called again.
        SetVipLevel(GameManager.UserInfoMgr.VipLevel);
    }

	private IEnumerator ShowTakeFirstRechargeRewardUI()
	{
        // The checks below run half a second after CheckExGuide starts this coroutine.
        yield return new WaitForSeconds(0.5f);

		ActivityControl aCtl = ActivityControl.GetInstance();
        // Needs first charge finished, its reward not yet taken and the UI not yet shown. Setting
        // the shown flag afterwards stops later visits from reopening the UI while the flag stays
        // true.
        if (aCtl.CheckFirstChargeFinish() && !aCtl.CheckHasFirstChargeTaken() && !aCtl.GetHasShownFirstRechargeUI())
        {
            ShowFirstRechargeUI();
            aCtl.SetHasShownFirstRechargeUI(true);
        }
	}

    protected override void ShowImp()
    {
        Open();
        GameObject camObj = GameHomeland.gCtl.gameObject;
        UserInfoManager uiMgr = GameManager.UserInfoMgr;
        if (uiMgr.FlagReqCustomData)
        {
            uiMgr.FlagReqCustomData = false;
        }

        UserInfoManager.DisposeGiftEffect();

        // The daily deadline is checked before ShowTips computes the quest tips further down.
        QuestController.GetInstance().CheckDailyDeadLine();

        GameManager.UserInfoMgr.CheckEventEffect();
        //--UpdateView---
        SetPlayerName_Name(uiMgr.MyNickName);
        // OnCastleLevelUp also refreshes resources and rebinds the score button, so this single
        // call covers level, resources and score binding.
        OnCastleLevelUp();
        OnColonyUpdate();
        SetWorker_Count(GameManager.UserInfoMgr.GetCastleData(CastleData.PeonTotalCount), 4);

        // icon栏助战酒馆的提示图标
        NewUnitInfo data;
        // The tavern and PvP entries are looked up by building detail type. A tip turns on only
        // when the entry exists and its FlagRefresh is set; nothing here turns the tip off.
        if (uiMgr.FuncProudceBuildingStateDic.TryGetValue((int)BuildingDetailType_Enum.BuildingDType_Tavern, out data) && data.FlagRefresh)
        {
            SetHero_TipsDisplay_New(true);
        }

        // icon栏攻击按钮的提示图标
        if (uiMgr.FuncProudceBuildingStateDic.TryGetValue((int)BuildingDetailType_Enum.BuildingDtype_CanOpenPvPCampain, out data) && data.FlagRefresh)
        {
            SetAttack_TipsDisplay_New(true);
        }
        
        HomelandUIMnger.SetDefenceCounter();
        HomelandUIMnger.ShowGiftCounts(uiMgr.GiftCount);
        
        // Score, runes and player icon are taken straight from UserInfoMgr each time the screen is
        // shown.
        SetScore_Score(uiMgr.MyScore);
        SetRunes_Count((int)uiMgr.MyResources.SkillPt);
        SetPlayerIcon(uiMgr.AchievementIconId);
        // A positive shield time shows the shield with its formatted time. Zero or less passes
        // null as the time and leaves the shield display flag as it was.
        if (uiMgr.MyResources.shieldTime > 0)
        {
            SetShield_Display(true);
            string t = BuildingInfoSpot.GetTimeSringShieldTime(uiMgr.MyResources.shieldTime);
            SetShield_Time(t);
        }
        else
        {
            SetShield_Time(null);
        }

        BuildingUpdate();
        // Requires Initialize to have run, because mCamScript is assigned only there.
        mCamScript.OperationEnabled = true;
        GameHomeland.gCtl.ShowNewMailCount();

        // The chat bubble follows whether the mail controller reports the mail bubble as shown.
        SetChatBubbleActive(MailCtrl.GetInstance().IsShowMailBubble());

        // Tips and guide checks come last, after all values have been refreshed.
        ShowTips();

        CheckExGuide();
    }

    private void ShowTips()
    {
        CheckQuestTips();    // activity tips is checked in OnActivityUpdate
        CheckEventTips();
        CheckHeroBtnTips();
    }

    private void CheckQuestTips()
    {
        int receivable = QuestController.GetInstance().CountDailyMissionByCondition((QuestClientData s) => s.IsFinished() && !s.HasTakenReward());   // 待领取的任务数

        // Any nonzero count, for example 2 finished dailies with unclaimed rewards, turns the info
        // tip on; zero turns it off.
        SetMission_TipsDisplay_Info(receivable != 0);
    }

    private void CheckEventTips()
    {
        bool allTaken = ActivityControlData.GetInstance().HaveAllAcivityRewardTaken();
        // The effect flag is set to the result as it is: true when every activity reward has been
        // taken.
        SetEvent_button_Effect_Dispaly(allTaken);
    }

    private void CheckHeroBtnTips()
    {
        // The hero button info tip mirrors HeroControl's answer directly, so this call can turn it
        // off as well as on.
        bool tip = HeroControl.GetInstance().GetHomelandHeroButtonTipIsShow();
        SetHero_TipsDisplay_Info(tip);
    }

	private bool hasMatToTake()
	{
		// Returns true as soon as one present qualifies; an empty holder returns false before the
		// material reader is fetched.
		List<UserInfoManager.PresentClient> pDHolder = UserInfoManager.PresentDataHolder;
		int presentCnt = pDHolder.Count;
		if (presentCnt == 0)
		{
			return false;
		}

		MaterialTypeInfo_Reader readers = DataReaderClassEx<MaterialTypeInfo, MaterialTypeInfo_Reader>.getInstance();  
        for (int i = 0; i != presentCnt; ++i)
        {
            UserInfoManager.PresentClient element = pDHolder[i];
            // Only presents whose reward type reads 3 are examined, and among those only item
            // types that the material reader accepts as material count.
            if (element.mRewardContentInfo.rewardType.GetValue() == 3)
            {
                uint t = element.mRewardContentInfo.body.item.itemType.GetValue();
                if (readers.IsMatType((int)t))
                {
                    return true;
                }
            }
        }
		return false;
	}

	private void CheckExGuide()
	{
		UserInfoManager uiMgr = GameManager.UserInfoMgr;
		AchievementController aCtl = AchievementController.GetInstance();
		// Four tutorial achievements are read up front: 508 gates the first three guides, and 512
		// is one condition of the exchange-hero guide.
		bool isMainGuideDone = aCtl.IsTutorialAchievementFinished(508);
		bool isBtnGuideDone = aCtl.IsTutorialAchievementFinished(509);
		bool isEquipGuideDone = aCtl.IsTutorialAchievementFinished(510);
		bool isHeroGuideDone = aCtl.IsTutorialAchievementFinished(512);
		bool guideShown = false;

		// When Guide_Controller.IDONTNEEDIT is set, no guide is considered and the flow goes
		// straight to the announcement check below.
		if (!Guide_Controller.IDONTNEEDIT)
		{
			if (isMainGuideDone)
			{
				// At most one of these starts, in this priority: the take-gift dialogue (button
				// guide unfinished, TakeGift marker unpassed and a material present), then the
				// forge guide, then the equip dialogue. Each dialogue's EndNotify is set to the
				// method that starts the matching guide.
				if (!isBtnGuideDone && !Guide_Marker_Saver.checkMarkPassed(Guide_Marker_Enum.TakeGift) && hasMatToTake())
				{
					Dialogue3D_Mgr.getInstance().Show_Dialogue(17);
					Dialogue3D_Mgr.getInstance().EndNotify = TakeGiftGuideFunc;
					guideShown = true;
				}
				else if (!isBtnGuideDone)
				{
					// The forge guide starts directly, with no dialogue before it.
					ForgeGuideFunc();
					guideShown = true;
				}
				else if (!isEquipGuideDone)
				{
					Dialogue3D_Mgr.getInstance().Show_Dialogue(18);
					Dialogue3D_Mgr.getInstance().EndNotify = WearEquipGuideFunc;
					guideShown = true;
				}
			}

			// The exchange-hero check runs only when no earlier guide started.
			if (!guideShown)
			{
	            HeroAllInfo allInfo = null;
	            bool haveExHero = false;
	            // Fetches the id group that contains 2041 and checks whether the player owns any
	            // hero in it; the first owned member ends the search.
	            HeroEvolveChangeInfo_Reader.HeroIDGrp content = DataReaderClassEx<HeroEvolveChangeInfo, HeroEvolveChangeInfo_Reader>.getInstance().GetHeroIDGrpByAnyID(2041);
	            foreach (UInt16 heroIndex in content.idList)
	            {
	                if (uiMgr.getHeroAllInfoByUnitIndex(heroIndex, out allInfo))
	                {
	                    haveExHero = true;
	                    break;
	                }
	            }
				// This guide shows only when no hero of the group is owned, achievement 512 is
				// finished and the ExchangeHero marker is unpassed.
				if (!haveExHero && isHeroGuideDone && !Guide_Marker_Saver.checkMarkPassed(Guide_Marker_Enum.ExchangeHero))
				{
					Dialogue3D_Mgr.getInstance().Show_Dialogue(20);
					Dialogue3D_Mgr.getInstance().EndNotify = ExchangeHeroGuideFunc;
					guideShown = true;
				}
			}
		}

		// Starting a guide clears the failed-pass-instance flag and skips the announcement and
		// first-recharge checks for this showing.
		if (guideShown)
		{
			if (uiMgr.GetIsInFaildPassInstance())
			{
				uiMgr.SetIsInFaildPassInstance(false);
			}
			return;
		}

		// Announcement and first-recharge prompt appear only when guides are off or the main guide
		// is done, and only when the UI count is exactly 1; any other count shows neither.
		if (Guide_Controller.IDONTNEEDIT || Guide_Controller.IsMainGuideDone)
		{
			int FloatingNum = HomelandUIMnger.GetSMUICount();
			if (FloatingNum == 1)
			{
				Announcement.ShowInnerAnnouncement();
				// The announcement shows at once, while the first-recharge check is delayed
				// through the coroutine.
				StartCoroutine(ShowTakeFirstRechargeRewardUI());
			}
		}
	}

    /// <summary>
    /// Each guide function creates a fresh guide object and starts it; these serve as dialogue
    /// EndNotify callbacks, and the forge guide is also called directly.
    /// </summary>
    private void ExchangeHeroGuideFunc()
    {
		ExchangeHeroGuide guide = new ExchangeHeroGuide();
		guide.Start();
    }

    private void WearEquipGuideFunc()
    {
		WearEquipGuide guide = new WearEquipGuide();
		guide.Start();
    }

    private void ForgeGuideFunc()
    {
        ForgeGuide guide = new ForgeGuide();
        guide.Start();
    }
	
	private void TakeGiftGuideFunc()
	{
		TakeGiftGuide guide = new TakeGiftGuide();
		guide.Start();
	}

    /// <summary>
    /// Fills the hero list. The slot count comes from the hero count; heroes found by position are
    /// sorted with HeroGeneralSorter, each gets display slot i in sorted order, and its unit index
    /// becomes the click parameter.
    /// </summary>
    private void SetupHeroList()
    {
        UserInfoManager uInfoMgr = GameManager.UserInfoMgr;
        int heroCount = uInfoMgr.getHeroCount();
        SetHeroList_Length(heroCount);

        List<HeroAllInfo> infos = new List<HeroAllInfo>();
        for (int i = 0; i != heroCount; ++i)
        {
            HeroAllInfo allInfo = null;
            // Positions with no hero info are skipped, so infos can hold fewer entries than
            // heroCount.
            if (uInfoMgr.getHeroAllInfoByPos(i, out allInfo))
                infos.Add(allInfo);
        }
        infos.Sort(HeroControl.GetInstance().HeroGeneralSorter);

        int infoCount = infos.Count;
        for (int i = 0; i < infoCount; ++i)
        {
            HeroAllInfo elem = infos[i];
            int index = elem.serverHeroInfo.unitIndex.GetValue();
            int lvl = elem.serverHeroInfo.unitLevel.GetValue();
            int heroIconID = (int)elem.baseInfoC.headIcon.GetValue();
            // The evolve stage comes from the exclusive-info table keyed by unit index, and the
            // quality passed below is that stage minus one; for example, stage 3 becomes enum
            // value 2.
            byte evolveStage = DataReaderClassEx<HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance().getInfo(index).evolveStage.GetValue();
            byte starLvl = elem.serverHeroInfo.starLevel.GetValue();
            SetHeroList_HeroInfo(i,    //--设置英雄明细
            heroIconID,//int HeroIconID,  
            (ItemQualityEnum)(evolveStage - 1),  // int Quality,    
            starLvl,
            lvl,  //int Level
            gameObject,
            "ShowHeroTypeUI",
            index);
            
            // Only the idle and colonizing states change the slot state here; any other state
            // leaves the slot's state as it was.
            if (elem.serverHeroInfo.heroState == (byte)HeroState.HS_IDEL)
            {
                SetHeroListState(i, UI_Type_HeroListIconState.Normal);
            }
            else if (elem.serverHeroInfo.heroState == (byte)HeroState.HS_COLONIZE)
            {
                SetHeroListState(i, UI_Type_HeroListIconState.Colonying);//--同步殖民状态
                
                // Remaining time is the colony end time minus the server's current time; for
                // example, an end of 5000 and a now of 4880 give 120 for the formatter.
                int waitTime = uInfoMgr.GetColonizationEndTime(elem.serverHeroInfo.heroInstanceId.GetValue()) - GameManager.TimeMgr.GetNowTimeBaseOnServer();
                SetHeroWaitTime(i, BuildingInfoSpot.GetTimeStringForUiInfo(waitTime));
            }
            // Passes the unit index as id and the sorted display slot as index.
            ShowHeroNewStatus(index, i);
            
        }
    }
    
    /// <summary>
    /// Looks the hero up by unit index and rebinds the slot at its pos with an empty handler name.
    /// </summary>
    private void OnEolveHeroAck(ushort heroIndex)
    {
        HeroAllInfo allInfo = null;
        bool hasData = GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(heroIndex, out allInfo);
        SetHeroList_HeroInfo_Func(allInfo.pos, //--设置英雄明细
        gameObject,
        string.Empty,
        0);
    }

    /// <summary>
    /// Rebinds the hero's slot at pos with no handler and marks it Evolutioning.
    /// </summary>
    private void OnTavernDataReady(HeroAllInfo allInfo)
    {
        SetHeroList_HeroInfo_Func(allInfo.pos, //--设置英雄明细
        gameObject,
        string.Empty,
        0);
        SetHeroListState(allInfo.pos,  UI_Type_HeroListIconState.Evolutioning);
    }

    /// <summary>
    /// Rewrites the slot at the hero's pos with fresh icon, quality, star and level, and restores
    /// the ShowHeroTypeUI handler; the state returns to Normal only when the hero is idle.
    /// </summary>
    private void OnHeroEvolveCompleteAck(HeroAllInfo allInfo)
    {
        int index = allInfo.serverHeroInfo.unitIndex.GetValue();
        int lvl = allInfo.serverHeroInfo.unitLevel.GetValue();
        int heroIconID = (int)allInfo.baseInfoC.headIcon.GetValue();
        byte evolveStage = DataReaderClassEx<HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance().getInfo(index).evolveStage.GetValue();
        byte starLvl = allInfo.serverHeroInfo.starLevel.GetValue();
        SetHeroList_HeroInfo(allInfo.pos, //--设置英雄明细
        heroIconID,//int HeroIconID,  
        (ItemQualityEnum)(evolveStage - 1),  // int Quality,    
        starLvl,
        lvl,  //int Level
        gameObject,
        "ShowHeroTypeUI",
        index);
        if (allInfo.serverHeroInfo.heroState == (byte)HeroState.HS_IDEL)
        {
            SetHeroListState(allInfo.pos, UI_Type_HeroListIconState.Normal);
        }
    }

    private void OnUpgradeStarLevelAck(uint heroInstID)
    {
        HeroAllInfo allInfo = GameManager.UserInfoMgr.GetHeroAllInfoByInstanceID(heroInstID);
    }

    private void ShowTavern()
    {
        // showType 0 with heroIndex 0, the same parameters ShowTaverBuildingUI uses;
        // ShowHeroTypeUI uses showType 1 with a real hero.
        UI_Hero_Data.UI_Tavern_Param param = new UI_Hero_Data.UI_Tavern_Param();
        param.showType = 0;
        param.heroIndex = 0;

        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Hero, param, UIOpenOption.None);
    }

    public void ShowEventShake()
    {
        // Turns the event button effect off through UI_HomeLand_Manager before the daily quests
        // and recharge activities are scanned.
        UI_HomeLand_Manager.SetEvent_button_Effect_Dispaly(gameObject, false);
        
        QuestController questCtl = QuestController.GetInstance();
        // 遍历完成一次日常就返回
        // -- 日常，包括副本，好友赠送

        QuestObjectProcess.ProgressHandler pHandler = QuestObjectProcess.ProgressHandler.GetInstance();
        // Reads only the first QuestClientObject of each daily quest and returns at the first
        // quest that is finished with its reward untaken.
        foreach (QuestClientData item in questCtl.GetQuestList(QuestType.QT_DAILY).Values)
        {
            QuestClientObject quest = item.GetData()[0];
            UInt16 QuestID = item.GetID();
            QuestInfo questInfo = DataReaderClassEx<QuestInfo, QuestInfo_Reader>.getInstance().getInfo(QuestID);
            // A quest counts as finished only when its progress is exactly 100.
            bool isFinished = pHandler.GetProcess(quest) == 100;
            bool canTakeReward = isFinished && item.HasTakenReward() == false;
            if (canTakeReward)
            {
                return;
            }
        }

        ActivityControl aCtl = ActivityControl.GetInstance();
        LinkedList<ActivityObject> rechargeList = aCtl.GetActivity(ActivityType.AT_RECHARGE);
        LinkedList<ActivityObject> rechargeTotalList = aCtl.GetActivity(ActivityType.AT_RECHARGETOTAL);

        // -- 累充，单笔充值也属于累充（单笔充值类型的活动已经被取消，这个名字已经失去了原本的含义）
        foreach (ActivityRechargeOnceObject item in rechargeList)   // 单笔充值活动为满足条件累计次数
        {
            ActivityParameter.RechargeOnce param = item.GetParameter() as ActivityParameter.RechargeOnce;
            int rechCnt = (int)item.GetRechargeRecord();
            int target = param.Item.count;
            // Finished means the recharge record has reached the target count, so 2 of 3 is not
            // finished; a claimable reward also needs an active activity and a nonzero joint
            // count.
            bool isFinished = rechCnt >= target;
            bool hasCnt = item.GetAvailableJointCount() != 0;
            bool canTakeReward = isFinished && item.IsActive() && hasCnt;

            if (canTakeReward)
            {
                return;
            }
        }
        foreach (ActivityRechargeTotalObject item in rechargeTotalList)
        {
            ActivityParameter.RechargeTotal param = item.GetParameter() as ActivityParameter.RechargeTotal;
            List<SyntheItem> aaa = param.Item.reward;
            int rechCnt = (int)item.GetRechargeRecord();
            int target = param.Item.count;
            bool isFinished = rechCnt >= target;
            bool hasCnt = item.GetAvailableJointCount() != 0;
            bool canTakeReward = isFinished && item.IsActive() && hasCnt;

            if (canTakeReward)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Clears the NEW mark before rechecking, so a slot that now holds a different hero does not
    /// keep an earlier hero's mark.
    /// </summary>
    public void ShowHeroNewStatus(int id, int index)
    {
        SetHeroList_NewHero(index, false);
        if (NewStatusMgr.GetInstance().CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_HERO_NEW, (UInt32)id)) //New-- @@@只在NEWLIST中才显示NEW标志
        {
            SetHeroList_NewHero(index, true);
        }
    }

    /// <summary>
    /// Does nothing unless the id is listed. Otherwise it pops the id, clears the slot's mark
    /// through UI_HomeLand_Manager and saves the updated CDTE_HERO_NEW list to the server.
    /// </summary>
    public void DeleteHeroNewStatus(int id, int index)
    {
        NewStatusMgr newStatusMgr = NewStatusMgr.GetInstance();
        if (newStatusMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_HERO_NEW, (UInt32)id))
        {
            newStatusMgr.PopNewStatus(CustomDataTypeEnum.CDTE_HERO_NEW, (UInt32)id);
            UI_HomeLand_Manager.SetHeroList_NewHero(gameObject, index, false);
            NewStatusMgr.GetInstance().SaveNewDataToSrv(CustomDataTypeEnum.CDTE_HERO_NEW);
        }
    }

    private void OnDelHeroNewData(int index)
    {
        UI_HomeLand_Manager.SetHeroList_NewHero(gameObject, index, false);
    }

    // -------------

    //-------------------------------------------
    protected override void HideImp()
    {
        // Deactivates the screen first, then sends the show-UI event that hides the building-list
        // arrow.
        Close();
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_BUILDING_LIST_ARROW, false);
    }

    public void ShowBuildingTypeUI(int pare)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Building, 1, UIOpenOption.None);
    }

    private void ShowGiftTypeUI(int para)
    {
        // The gift screen opens with HideParent; the other pushes in this group use None or no
        // option.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Gift, UIOpenOption.HideParent);
    }

    private void ShowMailTypeUI(int para)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_MailList, UIOpenOption.None);
    }

    private void ShowAchieveTypeUI(int para)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_InputPlayerName, UIOpenOption.None);
    }

    private void ShowSettingTypeUI(int para)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Settings, UIOpenOption.None);
    }

    private void ShowShieldUI(int para)
    {
        // Shield and shop both open the mall, passing the button's bound parameter straight
        // through.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, para, UIOpenOption.None);
    }

    private void ShowVipUI()
    {      
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_VIP, UIOpenOption.None);
    }

    private void ShowShopTypeUI(int para)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, para, UIOpenOption.None);
    }
    
    private void QueryArenaRankInfo()
    {
        // Requests ranks 1 to 101 with type 0; the message is only sent, and no screen is opened
        // here.
        P_CM_LoadRankInfo_Ntf msg = new P_CM_LoadRankInfo_Ntf();
        msg.rankBegin.SetValue(1);
        msg.rankEnd.SetValue(101);
        msg.type.SetValue(0);
        GameManager.NetMgr.SendNetMessage(msg, false);
    }

    private void ShowRankingUI()
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Ranking);
    }

    private void ShowHeroTypeUI(int para)
    {
        // para is the hero's unit index bound in SetupHeroList. The display position is looked up
        // from it, and the NEW mark is removed before the hero screen opens.
        UI_Hero_Data.UI_Tavern_Param param = new UI_Hero_Data.UI_Tavern_Param();
        param.showType = 1;
        param.heroIndex = para;
        param.index = GameManager.UserInfoMgr.GetHeroPosByUnitIndex((UInt16)para);

        DeleteHeroNewStatus(param.heroIndex, param.index);
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Hero, param, UIOpenOption.None);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEHERO, false);
    }

    private void ShowWorkerInfoUI(int para)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_WorkerInfo);
    }

    private void OpenQuestDlg()
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Quest);
    }
    
    private void ShowChatUI()
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Chat);
    }
    
    private void FastRecharge()
    {
        Debug.Log("-----click the fast recharge button-----");
        // Each click generates a new order number, which is passed to Pay along with fixed
        // remaining arguments.
        string strOrderNo = FCSDK.Instance.GenerateOrderNO(string.Empty);
        FCSDK.Instance.Pay(strOrderNo, string.Empty, string.Empty, string.Empty, 0, 0, 18, null);
    }
    
    private void PrepareAttack()
    {
        GameHomeland.gCtl.PrepareAttack(false);
    }
    
    private void CloseInformationBox()
    {
        HomelandUIMnger.Pop(1);
    }
    
    private void Change_UnitList()
    {
        // Touch tips are cleared only while the quest guider has queued actions. Here they are
        // cleared before the list switches; OpenBuildingList clears them after toggling.
        if (GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        
        ChangeUnitList();
    }
    
    private void OpenBuildingList()
    {
        OpenOrCloseBuildingList();
        
        if (GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
    }
    
    private void ShowFirstRechargeUI()
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_FirstCharge);
    }
    
    private void ShowTaverBuildingUI()
    {
        UI_Hero_Data.UI_Tavern_Param param = new UI_Hero_Data.UI_Tavern_Param();
        param.showType = 0;
        param.heroIndex = 0;
        
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Hero, param, UIOpenOption.None);
    }
    
    /// <summary>
    /// Pulls both resources, their limits and the money from castle data. The one-argument setters
    /// are used, so no animation duration is passed.
    /// </summary>
    private void OnResourceUpdate()
    {
        UserInfoManager uiMgr = GameManager.UserInfoMgr;
        SetRes_1_present(uiMgr.GetCastleData(CastleData.nowRes1));
        SetRes_1_max(uiMgr.GetCastleData(CastleData.StorageRes1Limit));
        SetRes_2_present(uiMgr.GetCastleData(CastleData.nowRes2));
        SetRes_2_max(uiMgr.GetCastleData(CastleData.StorageRes2Limit));
        SetRes_rmb_Value(uiMgr.GetCastleData(CastleData.nowMoney));
    }

    private void OnWorkerInfoUpdate()
    {
        SetWorker_Count(GameManager.UserInfoMgr.GetCastleData(CastleData.PeonTotalCount), 4);
    }

    private void OnBuildingUpdate(BuildingDetailType_Enum buildType)
    {
        // Only the first building of the given type is checked: it is deselected if its slot is
        // the current selection, and a missing building does nothing.
        IGameBuilding bld = GameHomeland.gCtl.GetFirstBuildingByType(buildType);
        if (bld == null)
        {
            return;
        }
        if (bld.Slot == GameHomeland.gCtl.nowSelectedSlot)
        {
            GameHomeland.gCtl.UnselectSlot();
        }
    }
    
    private void OnProduceSoliderUpdate()
    {
    }
   
    private void OnColonyUpdate()
    {
        UserInfoManager uiMgr = GameManager.UserInfoMgr;

        // The colony display follows IsColonized; when colonized, the colonizer's hero type is
        // looked up for its head icon.
        if (uiMgr.IsColonized)
        {
            SetClony_Display(true);
            ColonizedInfo info = uiMgr.ColonizerInfo.Info;

            UnitBaseInfo hero = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(info.heroType.GetValue());

            // The colonized notice names no hero type (0, no unit): no icon until the colony data.
            SetClony_Info(hero != null ? (int)hero.headIcon.GetValue() : 0, info.nickName.GetValue());
        }
        else
        {
            SetClony_Display(false);
        }      
    }

    private void OnCastleLevelUp()
    {
        SetPlayerLevel(GameManager.UserInfoMgr.CastleLv);
        OnResourceUpdate();

        SetUpScore_Button();
    }

    private void SetUpScore_Button()
    {
        SetScore_Button(gameObject, "QueryArenaRankInfo", 0);
    }

    private void BuildingUpdate()
    {
        #region 更新所有建筑
        // 复制(浅拷贝)了所有建筑信息列表
        List<BuildingInfo> shCopy = new List<BuildingInfo>(GameManager.UserInfoMgr.MyBuildInfo);

        // Working on the copy means the removals below leave MyBuildInfo untouched.
        BuildingInfoC_Reader reader = DataReaderClassEx<BuildingInfoC, BuildingInfoC_Reader>.getInstance();
        
        // 剔除有问题的建筑
        for (int i = shCopy.Count - 1; i >= 0; i--)
        {
            // Walks backwards so that RemoveAt cannot shift entries not yet visited. Entries with
            // level 0 or order 0 are dropped, while entries with no config row stay in the copy.
            BuildingInfo info = shCopy[i];
            // 等级为0的被剔除
            if (info.level.GetValue() == 0)
            {
                shCopy.RemoveAt(i);
                continue;
            }

            // order为0的被剔除
            BuildingInfoC bldInfo = reader.getInfo(info.type.GetValue());
            if (bldInfo == null)
            {
                continue;
            }
            byte order = bldInfo.Order.GetValue();
            if (order == 0)
            {
                shCopy.RemoveAt(i);
            }
        }

        // An empty result returns before the background length is set, leaving the list as it was.
        int count = shCopy.Count;
        if (count == 0)
        {
            return;
        }
        SetBuildingListBackGroundLength(count);

        LinkedList<BuildingInfo> visiblBuildingData = new LinkedList<BuildingInfo>();
        for (int i = 0; i < count; i++)
        {
            BuildingInfo info = shCopy[i];

            // Insertion sort by Order: the first entry goes in without a lookup, and each later
            // one goes before the first node with a strictly greater order, or at the end. Equal
            // orders therefore keep their MyBuildInfo order; for example, orders 3, 1, 3, 2 become
            // 1, 2, 3, 3, with the two 3s in their original order.
            if (visiblBuildingData.Count == 0)
            {
                visiblBuildingData.AddFirst(info);
                continue;
            }

            BuildingInfoC bldInfo = reader.getInfo(info.type.GetValue());
            if (bldInfo == null)
            {
                // A later entry with no config row is left out of the visible list.
                continue;
            }
            byte order = bldInfo.Order.GetValue();
            LinkedListNode<BuildingInfo> node = visiblBuildingData.First;
            bool added = false;
            while (node != null)
            {
                byte nodeOrder = reader.getInfo(node.Value.type.GetValue()).Order.GetValue();
                // 插在比自己大的建筑前面或者最后面
                if (nodeOrder > order) {
                    visiblBuildingData.AddBefore(node, info);
                    added = true;
                    break;
                }
                node = node.Next;
            }
            if (!added)
            {
                visiblBuildingData.AddLast(info);
            }
        }

        // tmp is the display index, and the building type doubles as the icon id and as
        // ClickBuilding's parameter.
        int tmp = 0;
        foreach (BuildingInfo elem in visiblBuildingData)
        {
            int type = elem.type.GetValue();
            BuildingInfoC info = reader.getInfo(type);
            int nameId = info.NameStrID.GetValue();
            int level = elem.level.GetValue();
            SetBuildingListInfo(tmp, nameId, type, level, gameObject, "ClickBuilding", type);
            tmp++;
        }
        #endregion
    }

    /// <summary>
    /// buildingType comes from the parameter bound in BuildingUpdate. The fort is entered directly;
    /// any other type shows the function of the first building of that type.
    /// </summary>
    private void ClickBuilding(int buildingType)
    {
        BuildingDetailType_Enum type = (BuildingDetailType_Enum)buildingType;
        IGameBuilding bld = GameHomeland.gCtl.GetFirstBuildingByType(type);
        // 城堡直接进入
        if (type == BuildingDetailType_Enum.BuildingDType_Fort)
        {
            bld.GetIn();
        }   // 其他建筑聚焦
        else
        {
            bld.ShowFunction(false);
        }
    }

    private void OnCheckInSuccess()
    {
        SetCheckIn_Tips_Display(false);
    }

    /// <summary>
    /// page is the button parameter, bound as 1 in Initialize.
    /// </summary>
    private void ShowColonyUI(int page)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Build_Colony, page);
    }

    private void OnClickSoldierBtn(int unitIndex)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_UnitInfo, unitIndex);
    }

    private void ShowBuildingInfo(int buildType)
    {
        HomelandUIMnger.ShowBuildingInfo(buildType);
    }

    private void ShowBuildingFunction(int buildType)
    {
        // Does nothing when no building of the type exists.
        IGameBuilding bld = GameHomeland.gCtl.GetFirstBuildingByType((BuildingDetailType_Enum)buildType);
        if (bld != null)
        {
            bld.ShowFunction(false);
        }
    }

    /// <summary>
    /// Starts the speed-up flow: it stores the target building, opens a diamond-cost confirm window
    /// with string ids 3012 and 3013 from the Hints table, and starts UpdateCoroutine to keep the
    /// cost current.
    /// </summary>
    private void SpeedUpConstruct(int buildType)
    {
        this.mBuildingToConfirm = GameHomeland.gCtl.GetFirstBuildingByType((BuildingDetailType_Enum)buildType);
        // Without a building of that type, no window opens and the coroutine never starts.
        if (this.mBuildingToConfirm == null)
        {
            return;
        }

        this.mWndData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None, 3012, 3013, StringReader_Type_Enum.Hints);
        StartCoroutine(this.UpdateCoroutine());
    }

    private void ShowCheckInUI()
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_CheckIn);
    }
    
    private void ShowActivityUI()
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Event);
    }

    private void DoSpeedUp(bool enough)
    {
        // With enough diamonds it sends the speed-up request, then closes the window through
        // CancelSpeedUp. Without enough, it clears the stored state and, outside the CN region,
        // opens the mall's diamond page with PopParent.
        if (enough)
        {
            GameHomeland.gCtl.ReqSpeedUpBuildOp(this.mBuildingToConfirm);
            CancelSpeedUp();

        }
        else
        {
            this.mBuildingToConfirm = null;
            this.mWndData = null;
            if(FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN)
            {
                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.PopParent);
            }            
        }
    }

    /// <summary>
    /// Clearing mWndData is what ends UpdateCoroutine on its next check.
    /// </summary>
    private void CancelSpeedUp()
    {
        this.mBuildingToConfirm = null;
        this.mWndData = null;
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
    }

    private IEnumerator UpdateCoroutine()
    {
        // Runs once per frame while a window is pending. A cost that reaches 0 cancels the window;
        // otherwise the cost and the yes button are refreshed, so affordability tracks the current
        // diamond balance.
        while (this.mWndData != null)
        {
            int cost = this.mBuildingToConfirm.DiaCost;
            if (cost == 0)
            {
                CancelSpeedUp();
            }
            else
            {
                UpdateConfirmWindow(cost);
            }
            yield return null;
        }
    }

    private void UpdateConfirmWindow(int gemCost)
    {
        // The yes button is bound to DoSpeedUp with the affordability flag, so DoSpeedUp receives
        // whether the cost was payable at the last refresh.
        bool enoughGem = GameManager.UserInfoMgr.HaveMoney(gemCost);
        this.mWndData.SetDiamondCost(gemCost, enoughGem);
        this.mWndData.SetCDWndYesBtn(gameObject, "DoSpeedUp", enoughGem);
    }

    private void OnRechargeActivityFinish(ushort activityID)
    {
    }

    private void OnDailyQuestFinish(ushort questID)
    {
        // A finished daily quest turns the info tip on; CheckQuestTips recomputes it from the
        // quest list on the next ShowImp.
        SetMission_TipsDisplay_Info(true);
    }
}
