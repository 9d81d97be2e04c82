/*
 * Static lookups that fetch the UI_Defense_Data component from a given screen object and forward
 * one getter call to it, returning null when the object itself is null.
 */
using UnityEngine;

public class UI_Defense_Manager : MonoBehaviour
{
    public static GameObject GetButtonHero_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_Defense_Data>().GetButtonHero_Obj();
        return null;
    }

    public static Camera GetMainCam(GameObject TargetObject)
    {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_Defense_Data>().GetMainCam();
        return null;
    }
    /// <summary>
    /// 外面部队的 数值，部队指定播报和锁定
    /// </summary>
    /// <param name="index"></param>
    public static GameObject GetDefenseSceneHeroIcon_Obj(GameObject TargetObject, int index)
    {
        // Forwards index unchanged to UI_Defense_Data, which asks its unit list helper for that
        // hero icon.
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_Defense_Data>().GetDefenseSceneHeroIcon_Obj(index);
        return null;
    }

    public static Camera GetUnitListCam(GameObject TargetObject)
    {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_Defense_Data>().GetUnitListCam();
        return null;
    }
} 
