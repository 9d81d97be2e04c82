/*
 * Serves as the front component of the battle configuration panel. Nearly every method forwards
 * its arguments unchanged to the UI_Config_Update in Update, which holds the widgets, so callers,
 * mostly through UI_Config_Manager, never reach it directly. This class itself only sets its
 * camera depth and handles showing and hiding. Per-hero setters take an index into lists kept by
 * Update. The stamina regen and speed-up buttons pass an object parameter where the other buttons
 * pass an int.
 */
using UnityEngine;

public class UI_Config_Data : UI_Base_Data
{
    /// <summary>
    /// Must be assigned in the scene, because every forwarding method below dereferences it without
    /// a check.
    /// </summary>
    public UI_Config_Update Update;

    public GameObject ButtonTween_Display;
    public GameObject ButtonTween_Disappear;

    public Camera Cam;

    public UI_Config_Data()
    {
    }

    /// <summary>
    /// Changes only this panel's camera; a higher depth draws on top of lower ones.
    /// </summary>
    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }

    public void SetCombatCost(int cost)
    {
        Update.SetCombatCost(cost);
    }

    public void SetCostBtnVisible(bool isVisible)
    {
        Update.SetCostBtnVisible(isVisible);
    }

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Close(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 設定是否可以點擊關裡訂購畫面
    /// </summary>
    public void SetButton_Close_Enable(bool enabled)
    {
        Update.SetButton_Close_Enable(enabled);
    }

    public void SetBattleIsPvP(bool PvP)
    {
        Update.SetBattleIsPvP(PvP);
    }

    public void ChangeToIndividual_Mode(bool Individual)
    {
        Update.ChangeToIndividual_Mode(Individual);
    }

    public void SetButton_Fight(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Fight(fun_target, fun_name, fun_par);
    }

    public void SetBattle_Cost(int Cost_Stamina)
    {
        Update.SetBattle_Cost(Cost_Stamina);
    }

    /// <summary>
    /// Both fight button values are read from Update at call time and are not cached here.
    /// </summary>
    public Vector3 Get_ButtonFight_Position()
    {
        return Update.Get_ButtonFight_Position();
    }
    public GameObject Get_ButtonFight_Object()
    {
        return Update.Get_ButtonFight_Object();
    }

    public Camera Get_MainCam()
    {
        return Update.Get_MainCam();
    } 

    public void SetButton_CheckPop(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_CheckPop(fun_target, fun_name, fun_par);
    }

    public void SetPop_Label(int now_pop, int max_pop)
    {
        Update.SetPop_Label(now_pop, max_pop);
    }

    public void SetButton_CheckPop_Touchable(bool Touchable)
    {
        Update.SetButton_CheckPop_Touchable(Touchable);
    }

    public void EfxBegin()
    {
        Update.EfxBegin();
    }

    /// <summary>
    /// The HeroAppearanceList methods address one slot by index: Appearance, ExpInfo, Vancany and
    /// Lock set its content, and Button binds its click.
    /// </summary>
    public void SetHeroAppearanceList_Appearance(int index, int HeroID, int level)
    {
        Update.SetHeroAppearanceList_Appearance(index, HeroID, level);
    }

    public void SetHeroAppearanceList_Button(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetHeroAppearanceList_Button(index, fun_target, fun_name, fun_par);
    }
    public void SetHeroAppearanceList_ExpInfo(int index, int HeroNowExp, int HeroMaxExp)
    {
        Update.SetHeroAppearanceList_ExpInfo(index, HeroNowExp, HeroMaxExp);
    }
    public void SetHeroAppearanceList_Vancany(int index)
    {
        Update.SetHeroAppearanceList_Vancany(index);
    }
    public void SetHeroAppearanceList_Lock(int index, int Unlock_level)
    {
        Update.SetHeroAppearanceList_Lock(index, Unlock_level);
    }

    public void Play_FullBattleList_Anime()
    {
        Update.Play_FullBattleList_Anime();
    }

    public void SetHeroList_Data(int index, int HeroID, int unit_level)
    {
        Update.SetHeroList_Data(index, HeroID, unit_level);
    }

    public void SetHeroList_Stamina(int Index, int Stamina, int MaxStamina)
    {
        Update.SetHeroList_Stamina(Index, Stamina, MaxStamina);
    }

    /// <summary>
    /// fun_par is an object here, unlike the int of the main and info buttons, and is handed on
    /// without conversion.
    /// </summary>
    public void SetHeroList_StaminaRegenButton(int Index, GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetHeroList_StaminaRegenButton(Index, fun_target, fun_name, fun_par);
    }

    public void SetHeroList_MainButton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetHeroList_MainButton(index, fun_target, fun_name, fun_par);
    }

    public void SetHeroList_InfoButton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetHeroList_InfoButton(index, fun_target, fun_name, fun_par);
    }

    public void SetHeroList_SpeedUpButton(int index, GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetHeroList_SpeedUpButton(index, fun_target, fun_name, fun_par);
    }

    public void SetHeroList_SpeedUpCost(int index, int cost, bool isEnough)
    {
        Update.SetHeroList_SpeedUpCost(index, cost, isEnough);
    }

    /// <summary>
    /// Type and Display are forwarded together with the entry index, unchanged.
    /// </summary>
    public void SetHeroList_State(int index, UI_Type_ConfigHeroMenuState Type, bool Display)
    {
        Update.SetHeroList_State(index, Type, Display);
    }

    public void SetHeroList_Time(int index, string t)
    {
        Update.SetHeroList_Time(index, t);
    }

    /// <summary>
    /// Returns Update's own objects for a list entry and for the list camera, without wrapping
    /// them.
    /// </summary>
    public GameObject GetHeroList_Obj(int index)
    {
        return Update.GetHeroList_Obj(index);
    }

    public Camera GetHeroList_Cam()
    {
        return Update.GetHeroList_Cam();
    }

    public void HeroList_Move(int index)
    {
        Update.HeroList_Move(index);
    }

    /// <summary>
    /// Display and Open are identical: open sound, activate, then SetListCam. That call comes after
    /// activation, so it runs on an active panel.
    /// </summary>
    public void Display()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
        Update.SetListCam();
    }

    /// <summary>
    /// Unlike UI_Colony_Data, here Disappear destroys the object and Close only deactivates it, so
    /// a panel closed with Close can be shown again with Open.
    /// </summary>
    public void Disappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        Destroy(gameObject);
    }

    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
        Update.SetListCam();
    }

    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        gameObject.SetActive(false);
    }
}
