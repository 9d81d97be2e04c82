/*
 * Static helpers that forward each call to the UI_Iteminfo_Data component on a given popup object.
 * They let callers drive the popup without holding the component. A null TargetObject makes any
 * call do nothing. An object without the component would cause GetComponent to return null, and
 * the call then fails.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Iteminfo_Manager
{
    public static void Set_item_Info(GameObject TargetObject, UI_Struct_ComplexInfo ItemStruct)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Iteminfo_Data>().Set_item_Info(ItemStruct);
        }
    }
    public static void Set_NormalEq_info_Page(GameObject TargetObject, UI_Struct_EquipInfo EquipStruct)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Iteminfo_Data>().Set_NormalEq_info_Page(EquipStruct);
        }
    }
    public static void Set_ExclusiveEq_info_Page(GameObject TargetObject, UI_Struct_EquipInfo EquipStruct,int HeroIconID)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Iteminfo_Data>().Set_ExclusiveEq_info_Page(EquipStruct, HeroIconID);
        }
    }
    public static void SetTouch_Bak(GameObject TargetObject, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Iteminfo_Data>().SetTouch_Bak(fun_target, fun_name, fun_par);
        }
    }
    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Iteminfo_Data>().Display();
        }
    }
    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Iteminfo_Data>().Disappear();
        }
    }
    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Iteminfo_Data>().Open();
        }
    }
    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Iteminfo_Data>().Close();
        }
    }
}
