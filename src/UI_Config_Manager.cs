/*
 * Provides a static facade over UI_Config_Data. Every method takes the panel's root GameObject,
 * fetches its UI_Config_Data component with GetComponent on each call and forwards the other
 * arguments unchanged, so callers drive the battle configuration panel holding only the
 * GameObject. A null target is ignored: void methods do nothing, Get_ButtonFight_Position returns
 * the zero vector and the other getters return null. The component itself is not null-checked, so
 * the target must carry a UI_Config_Data. The class holds no state.
 */
using UnityEngine;

public class UI_Config_Manager : MonoBehaviour
{
    /// <summary>
    /// cost is forwarded as is, with no range check at this level.
    /// </summary>
    public static void SetCombatCost(GameObject TargetObject, int cost)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetCombatCost(cost);
        }
    }

    /// <summary>
    /// A null target leaves the cost button's visibility as it was.
    /// </summary>
    public static void SetCostBtnVisible(GameObject TargetObject, bool isVisible)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetCostBtnVisible(isVisible);
        }
    }

    /// <summary>
    /// The PvP and Individual flags go straight to the panel, which passes them on to its
    /// UI_Config_Update.
    /// </summary>
    public static void SetBattleIsPvP(GameObject TargetObject, bool PvP)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetBattleIsPvP(PvP);
        }
    }

    public static void ChangeToIndividual_Mode(GameObject TargetObject, bool Individual)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.ChangeToIndividual_Mode(Individual);
        }
    }

    /// <summary>
    /// The three fun_ arguments describe the close button's handler (target object, method name and
    /// int parameter) and are forwarded together.
    /// </summary>
    public static void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetButton_Close(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Allows or blocks closing; it is paired with SetButton_Close, which sets what closing calls.
    /// </summary>
    public static void SetButton_Close_Enable(GameObject TargetObject, bool enabled)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetButton_Close_Enable(enabled);
        }
    }

    /// <summary>
    /// Takes the same target, name and parameter triple as SetButton_Close, applied to the fight
    /// button.
    /// </summary>
    public static void SetButton_Fight(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetButton_Fight(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Cost_Stamina reaches UI_Config_Data.SetBattle_Cost unchanged.
    /// </summary>
    public static void SetBattle_Cost(GameObject TargetObject, int Cost_Stamina)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetBattle_Cost(Cost_Stamina);
        }
    }

    /// <summary>
    /// Returns the zero vector for a null target, which cannot be told apart from a button that
    /// really sits at the origin.
    /// </summary>
    public static Vector3 Get_ButtonFight_Position(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            return Data.Get_ButtonFight_Position();
        }
        return new Vector3();
    }
    /// <summary>
    /// Returns null when the target is null, so the result needs a check before use.
    /// </summary>
    public static GameObject Get_ButtonFight_Object(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            return Data.Get_ButtonFight_Object();
        }
        return null;
    }

    /// <summary>
    /// Returns null for a null target; otherwise it returns the camera reported by the panel's
    /// Update.
    /// </summary>
    public static Camera Get_MainCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            return Data.Get_MainCam();
        }
        return null;
    }

    /// <summary>
    /// Binds the population check button with the usual target, method name and int parameter.
    /// </summary>
    public static void SetButton_CheckPop(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetButton_CheckPop(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// now_pop and max_pop are passed in that order; swapping them changes the label without any
    /// error.
    /// </summary>
    public static void SetPop_Label(GameObject TargetObject, int now_pop, int max_pop)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetPop_Label(now_pop, max_pop);
        }
    }

    /// <summary>
    /// A null target leaves the population check button's touchable state unchanged.
    /// </summary>
    public static void SetButton_CheckPop_Touchable(GameObject TargetObject, bool Touchable)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetButton_CheckPop_Touchable(Touchable);
        }
    }

    /// <summary>
    /// Starts the panel effect via UI_Config_Data.EfxBegin; nothing happens for a null target.
    /// </summary>
    public static void EfxBegin(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.EfxBegin();
        }
    }

    /// <summary>
    /// index selects the slot in the hero appearance list; the Appearance, ExpInfo, Vancany and
    /// Lock calls all target that same slot.
    /// </summary>
    public static void SetHeroAppearanceList_Appearance(GameObject TargetObject, int index, int HeroID, int level)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroAppearanceList_Appearance(index, HeroID, level);
        }
    }

    public static void SetHeroAppearanceList_Button(GameObject TargetObject, int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroAppearanceList_Button(index, fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// HeroNowExp and HeroMaxExp are forwarded as two separate values; no ratio is computed here.
    /// </summary>
    public static void SetHeroAppearanceList_ExpInfo(GameObject TargetObject, int index, int HeroNowExp, int HeroMaxExp)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroAppearanceList_ExpInfo(index, HeroNowExp, HeroMaxExp);
        }
    }
    public static void SetHeroAppearanceList_Vancany(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroAppearanceList_Vancany(index);
        }
    }
    /// <summary>
    /// Unlock_level is passed on untouched for the locked slot.
    /// </summary>
    public static void SetHeroAppearanceList_Lock(GameObject TargetObject, int index, int Unlock_level)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroAppearanceList_Lock(index, Unlock_level);
        }
    }

    /// <summary>
    /// Takes no index, unlike the per-slot calls around it.
    /// </summary>
    public static void Play_FullBattleList_Anime(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.Play_FullBattleList_Anime();
        }
    }

    /// <summary>
    /// The HeroList calls address one entry of the hero list by index; HeroID and unit_level are
    /// forwarded for that entry.
    /// </summary>
    public static void SetHeroList_Data(GameObject TargetObject, int index, int HeroID, int unit_level)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroList_Data(index, HeroID, unit_level);
        }
    }

    public static void SetHeroList_Stamina(GameObject TargetObject, int Index, int Stamina, int MaxStamina)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroList_Stamina(Index, Stamina, MaxStamina);
        }
    }

    /// <summary>
    /// fun_par is an object here, as with SetHeroList_SpeedUpButton, while the main and info
    /// buttons take an int.
    /// </summary>
    public static void SetHeroList_StaminaRegenButton(GameObject TargetObject, int Index, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroList_StaminaRegenButton(Index, fun_target, fun_name, fun_par);
        }
    }

    public static void SetHeroList_MainButton(GameObject TargetObject, int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroList_MainButton(index, fun_target, fun_name, fun_par);
        }
    }

    public static void SetHeroList_InfoButton(GameObject TargetObject, int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroList_InfoButton(index, fun_target, fun_name, fun_par);
        }
    }

    public static void SetHeroList_SpeedUpButton(GameObject TargetObject, int index, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroList_SpeedUpButton(index, fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// cost and isEnough are forwarded together for the same index.
    /// </summary>
    public static void SetHeroList_SpeedUpCost(GameObject TargetObject, int index, int cost, bool isEnough)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroList_SpeedUpCost(index, cost, isEnough);
        }
    }

    public static void SetHeroList_State(GameObject TargetObject, int index, UI_Type_ConfigHeroMenuState Type, bool Display)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroList_State(index, Type, Display);
        }
    }

    /// <summary>
    /// t arrives as a finished string; this layer does no time formatting.
    /// </summary>
    public static void SetHeroList_Time(GameObject TargetObject, int index, string t)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.SetHeroList_Time(index, t);
        }
    }

    /// <summary>
    /// Returns null for a null target; otherwise it returns the list entry object that
    /// UI_Config_Update gives for index.
    /// </summary>
    public static GameObject GetHeroList_Obj(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            return Data.GetHeroList_Obj(index);
        }
        return null;
    }

    public static Camera GetHeroList_Cam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            return Data.GetHeroList_Cam();
        }
        return null;
    }

    /// <summary>
    /// Forwards the index to the panel's list move; it is ignored for a null target.
    /// </summary>
    public static void HeroList_Move(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.HeroList_Move(index);
        }
    }

    /// <summary>
    /// Display and Open behave the same in UI_Config_Data: open sound, activate, then a list camera
    /// refresh.
    /// </summary>
    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.Display();
        }
    }

    /// <summary>
    /// Disappear destroys the panel, so TargetObject is gone afterwards; use Close to keep it for a
    /// later Open.
    /// </summary>
    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.Disappear();
        }
    }

    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.Open();
        }
    }

    /// <summary>
    /// Close only deactivates the panel with the close sound, so the GameObject stays usable.
    /// </summary>
    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Config_Data Data = TargetObject.GetComponent<UI_Config_Data>();
            Data.Close();
        }
    }
}
