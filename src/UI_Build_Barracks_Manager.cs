/*
 * Helpers that let callers drive a barracks window through its GameObject. Each method with a body
 * looks up the UI_Build_Barracks_Data component on the target and forwards the call unchanged. A
 * null target is ignored, and the getters then return false, Vector3.zero or null. Several setters
 * have empty bodies and change nothing. Any non-null target has to carry the data component.
 */
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Holds no state. UIisActive and SetUnitList_TimeBar are instance methods and need an instance of
/// this component; every other member is static.
/// </summary>
public class UI_Build_Barracks_Manager : MonoBehaviour
{
    /// <summary>
    /// Returns false for a null target; otherwise it returns the data component's flag, which turns
    /// false as soon as the fade-out starts.
    /// </summary>
    public bool UIisActive(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Build_Barracks_Data>().UIisActive();
        }
        else return false;
    }
    /// <summary>
    /// Sets the depth of the window's own Camera, which orders it among other cameras.
    /// </summary>
    public static void SetCameraDepth(GameObject TargetObject, int Depth)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetCameraDepth(Depth);
        }
    }
    /// <summary>
    /// The close button will call the method named fun_name on fun_target, passing fun_par.
    /// </summary>
    public static void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetButton_Close(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Empty body: calls leave the window unchanged, and the same holds for the other empty setters
    /// in this class.
    /// </summary>
    public static void SetButton_SpeedUp(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
    }
    public static void SetButton_SpeedUp_TouchTips_Display(GameObject TargetObject, bool isDisplay)
    {
    }
    public static void SetButton_SpeedUp_Touchable(GameObject TargetObject, bool Touchable)
    {
    }
    /// <summary>
    /// The int argument is boxed into the object parameter of the data method, so both overloads
    /// end up in the same setter.
    /// </summary>
    public static void SetButton_Open_house_UI(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetButton_Open_house_UI(fun_target, fun_name, fun_par);
        }
    }
    public static void SetButton_Open_house_UI(GameObject TargetObject, GameObject fun_target, string fun_name, System.Object fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetButton_Open_house_UI(fun_target, fun_name, fun_par);
        }
    }
    public static void SetButton_SpeedUpCostType(GameObject TargetObject, UI_Type_Resources Type)
    {
    }
    public static void SetButton_SpeedUpCost(GameObject TargetObject, int Value)
    {
    }
    public static void SetInfo_Pop_Number(GameObject TargetObject, int present, int max)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetInfo_Pop_Number(present, max);
        }
    }
    /// <summary>
    /// Res1, Res2 and Res3 map, in that order, to the gold, stone and gem labels.
    /// </summary>
    public static void SetRes1(GameObject TargetObject, int count)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetGold(count);
        }
    }
    public static void SetRes2(GameObject TargetObject, int count)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetStone(count);
        }
    }
    public static void SetRes3(GameObject TargetObject, int count)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetGem(count);
        }
    }
    /// <summary>
    /// Binds the add button shown next to the gem count.
    /// </summary>
    public static void Set_Button_AddRes3(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().Set_Button_AddGem(fun_target, fun_name, fun_par);
        }
    }
    public static void SetInfo_Pop_Visible(GameObject TargetObject, bool visible)
    {
    }
    public static void SetInfo_BuildList(GameObject TargetObject, int present, int max)
    {
    }
    public static void SetInfo_BuildTime(GameObject TargetObject, string str_time)
    {
    }
    /// <summary>
    /// The arrays are matched by index, one id and one level per slot; the data component's own
    /// caller passes level 0 for locked units.
    /// </summary>
    public static void SetUnitList_Data(GameObject TargetObject, int[] unit_id, int[] unit_level)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetUnitList_Data(unit_id, unit_level);
        }
    }
    /// <summary>
    /// Marks the slot as locked and shows the level that unlocks it.
    /// </summary>
    public static void SetUnit_lock(GameObject TargetObject, int index, int unlocklevel)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetUnit_lock(index, unlocklevel);
        }
    }

    /// <summary>
    /// The icon and info buttons each get their own target, method name and argument; the data
    /// component sets up locked slots by passing a null icon target.
    /// </summary>
    public static void SetUnitList_Button(GameObject TargetObject, int index, GameObject icon_fun_target, string icon_fun_name, int icon_fun_par, GameObject info_fun_target, string info_fun_name, int info_fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetUnitList_Button(index, icon_fun_target, icon_fun_name, icon_fun_par, info_fun_target, info_fun_name, info_fun_par);
        }
    }
    public static void SetUnitList_Cost(GameObject TargetObject, int index, UI_Type_Resources Type, int Value)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetUnitList_Cost(index, Type, Value);
        }
    }
    public static void SetUnitList_OwnNumber(GameObject TargetObject, int index, int OwnNumber)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetUnitList_OwnNumber(index, OwnNumber);
        }
    }
    /// <summary>
    /// The value is the fraction of one recharge interval elapsed; unlike its neighbours, this
    /// method needs an instance.
    /// </summary>
    public void SetUnitList_TimeBar(GameObject TargetObject, int index, float Bar)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetUnitList_TimeBar(index, Bar);
        }
    }
    public static void SetUnit_costlableto_Red(GameObject TargetObject, int index, bool type)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetUnit_costlableto_Red(index, type);
        }
    }
    public static void SetUnitList_TipsArrow_Display(GameObject TargetObject, int index, bool isDisplay)
    {
    }
    public static void SetUnit_NewMark(GameObject TargetObject, int index, bool Show)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetUnit_NewMark(index, Show);
        }
    }
    /// <summary>
    /// A null target also returns Vector3.zero, so the result cannot distinguish a missing target
    /// from a slot at the origin.
    /// </summary>
    public static Vector3 GetUnitList_Position(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Build_Barracks_Data>().GetUnitList_Position(index);
        }
        else
            return Vector3.zero;
    }
    public static GameObject GetUnitList_Obj(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Build_Barracks_Data>().GetUnitList_Obj(index);
        }
        return null;
    }
    public static Vector3 Get_Button_Close_Position(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Build_Barracks_Data>().Get_Button_Close_Position();
        }
        else
            return Vector3.zero;
    }
    public static void Set_BtnClose_Enable(GameObject TargetObject, bool enable)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().Set_BtnClose_Enable(enable);
        }
    }
    public static Camera GetMainCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Build_Barracks_Data>().GetMainCam();
        }
        else
            return null;
    }
    /// <summary>
    /// Now_Num and Max_Num are the unit pool's current and maximum stock.
    /// </summary>
    public static void SetUnitList_AdditionalCount(GameObject TargetObject, int index, int Now_Num, int Max_Num)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetUnitList_AdditionalCount(index, Now_Num, Max_Num);
        }
    }
    public static void SetUnitList_AdditionalButton(GameObject TargetObject, int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().SetUnitList_AdditionalButton(index, fun_target, fun_name, fun_par);
        }
    }
    public static void SetBuildList_AddUnitIcon(GameObject TargetObject, int index, int unit_id, GameObject fun_target, string fun_name, int fun_par)
    {
    }
    public static void SetBuildList_RemoveUnitIcon(GameObject TargetObject, int index)
    {
    }
    public static void SetBuildList_Count(GameObject TargetObject, int index, int Value)
    {
    }
    public static void SetBuildList_Time(GameObject TargetObject, int index, string str_time, float percent)
    {
    }
    public static void SetBuildList_TimeDisplay(GameObject TargetObject, int index, bool isDisplay)
    {
    }
    public static void SetBuildList_Reset(GameObject TargetObject)
    {
    }
    /// <summary>
    /// Display and Open, like Disappear and Close, run the same steps on the data component.
    /// </summary>
    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().Display();
        }
    }
    /// <summary>
    /// Starts the fade-out; the object is deactivated only when the tween calls DestroySelf.
    /// </summary>
    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().Disappear();
        }
    }

    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().Open();
        }
    }
    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Barracks_Data>().Close();
        }
    }
}
