/*
 * Gives static entry points to the colonize panel. Each method takes the panel's root GameObject,
 * fetches its UI_Colony_Data component and forwards the remaining arguments unchanged, so callers
 * need only the GameObject. A null target makes every call do nothing. The component lookup itself
 * is not checked, so the target must carry a UI_Colony_Data.
 */
using UnityEngine;

public class UI_Colony_Manager : MonoBehaviour
{

    /// <summary>
    /// Depth is copied straight onto the panel camera; Unity draws cameras with a higher depth over
    /// lower ones.
    /// </summary>
    public static void SetCameraDepth(GameObject TargetObject, int Depth)
    {
        if (TargetObject != null)
        {
            UI_Colony_Data Data = TargetObject.GetComponent<UI_Colony_Data>();
            Data.SetCameraDepth(Depth);
        }
    }

    public static void Set_Button_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            UI_Colony_Data Data = TargetObject.GetComponent<UI_Colony_Data>();
            Data.Set_Button_Close(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// index selects one of the four slots created in UI_Colony_Update_Base.Awake, so it must be 0
    /// to 3.
    /// </summary>
    public static void SetHero_Slot_Info(GameObject TargetObject, int index, int lv, int heroIcon_ID, bool isHaveHero) {
        if (TargetObject != null) {
            UI_Colony_Data Data = TargetObject.GetComponent<UI_Colony_Data>();
            Data.SetHero_Slot_Info(index, lv, heroIcon_ID, isHaveHero);
        }
    }

    /// <summary>
    /// UI_Colony_Data.ShowImp passes the unit index as fun_par here, and a null fun_name with 0 for
    /// slots without a hero.
    /// </summary>
    public static void SetHero_Button(GameObject TargetObject, int index, GameObject fun_target, string fun_name, int fun_par) {
        if (TargetObject != null) {
            UI_Colony_Data Data = TargetObject.GetComponent<UI_Colony_Data>();
            Data.SetHero_Button(index, fun_target, fun_name, fun_par);
        }
    }

    public static void SetHero_Info_Button(GameObject TargetObject, int index, GameObject fun_target, string fun_name, int fun_par) {
        if (TargetObject != null) {
            UI_Colony_Data Data = TargetObject.GetComponent<UI_Colony_Data>();
            Data.SetHero_Info_Button(index, fun_target, fun_name, fun_par);
        }
    }

    public static void SetHero_Model(GameObject TargetObject, int model_ID) {
        if (TargetObject != null) {
            UI_Colony_Data Data = TargetObject.GetComponent<UI_Colony_Data>();
            Data.SetHero_Model(model_ID);
        }
    }

    /// <summary>
    /// Removes the preview model and returns the panel to its no-selection state with the colonize
    /// button disabled.
    /// </summary>
    public static void Set_None_Hero(GameObject TargetObject) {
        if (TargetObject != null) {
            UI_Colony_Data Data = TargetObject.GetComponent<UI_Colony_Data>();
            Data.Set_None_Hero();
        }
    }

    public static void Set_GoColony_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par) {
        if (TargetObject != null) {
            UI_Colony_Data Data = TargetObject.GetComponent<UI_Colony_Data>();
            Data.Set_GoColony_Button(fun_target, fun_name, fun_par);
        }
    }
}
