/*
 * Static lookups that let other code reach widgets of the lineup selection panel without holding
 * its data component. Each method takes the panel's root object, reads its UI_ChooseLineup_Data
 * component and returns a camera, list entry or button from it. They return null when the root
 * object is null. The root must carry that component, and index values go straight into the list
 * or data method, so they must be in range.
 */
using UnityEngine;

public class UI_ChooseLineup_Manager : MonoBehaviour {


    public static Camera GetMainCam(GameObject TargetObject) {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_ChooseLineup_Data>().Camera_Main;
        return null;
    }


    public static GameObject GetCombatHero_Obj(GameObject TargetObject,int index) {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_ChooseLineup_Data>().HeroList[index].gameObject;
        return null;
    }

	public static GameObject GetCombatSoldier_Obj(GameObject TargetObject, int index)
	{
	    if (TargetObject != null)
            return TargetObject.GetComponent<UI_ChooseLineup_Data>().SoldierList[index].gameObject;
        return null;
    }


    public static GameObject GetHomeHero_Obj(GameObject TargetObject, int index) {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_ChooseLineup_Data>().GetHomeHero_Obj(index);
        return null;
    }

/// <summary>
/// 拿到备用宠物里面的某一项
/// </summary>
/// <param name="TargetObject"></param>
/// <param name="index"></param>
/// <returns></returns>
    public static GameObject GetHomeSoldier_Obj(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_ChooseLineup_Data>().GetHomeSoldier_Obj(index);
        return null;
    }





    public static GameObject GetHeroSMBtn_Obj(GameObject TargetObject,int index) {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_ChooseLineup_Data>().Button_Hero.gameObject;
        return null;
    }

    public static GameObject GetSoldierSMBtn_Obj(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_ChooseLineup_Data>().Button_Soldier.gameObject;
        return null;
    }



    public static GameObject GetButtonAttack_Obj(GameObject TargetObject) {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_ChooseLineup_Data>().Button_Attack.gameObject;
        return null;
    }

    public static GameObject GetButtonIndent_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_ChooseLineup_Data>().Button_Right.gameObject;
        return null;
    }



    public static GameObject GetButtonClose_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_ChooseLineup_Data>().Button_Close.gameObject;
        return null;
    }



}
