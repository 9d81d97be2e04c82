/*
 * Static lookups into the combat lineup panel: each reads UI_Combat_Lineup_Data from the given
 * root object and returns its main camera, an indexed hero or soldier button, or the close button,
 * returning null for a null root.
 */
using UnityEngine;

public class UI_Combat_Lineup_Manager : MonoBehaviour {

    public static Camera GetMainCam(GameObject TargetObject) {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_Combat_Lineup_Data>().GetMainCamera();
        return null;
    }

    public static GameObject GetHeroButton_Obj(GameObject TargetObject, int index) {
        // The index goes straight into HeroList or SoldierList, so it must be in range.
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_Combat_Lineup_Data>().HeroList[index].gameObject;
        return null;
    }
    


    public static GameObject GetSoldierButton_Obj(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_Combat_Lineup_Data>().SoldierList[index].gameObject;
        return null;
    }

    public static GameObject GetButtonClose_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
            return TargetObject.GetComponent<UI_Combat_Lineup_Data>().Button_Close.gameObject;
        return null;
    }



}
