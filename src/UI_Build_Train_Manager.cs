/*
 * Static helpers that take a panel GameObject, fetch its UI_Build_Train_Data component and forward
 * each request to that component, returning null at once when the passed object is null. No state
 * is kept between calls, so they can be called in any order. Callers must pass an object that
 * carries UI_Build_Train_Data, because the component lookup result is used without a check.
 */
using UnityEngine;

public class UI_Build_Train_Manager : MonoBehaviour
{
    #region GetFunction
    /// <summary>
    /// Returns whatever the data component reports as the unit-upgrade object; the null guard only
    /// covers a missing GameObject.
    /// </summary>
    public static GameObject GetUpgradeUnit_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Build_Train_Data TargetObject_data = TargetObject.GetComponent<UI_Build_Train_Data>();
            return TargetObject_data.GetUpgradeUnit_Obj();
        }
        else
            return null;
    }

    public static GameObject GetUpgradeUnitSkill_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Build_Train_Data TargetObject_data = TargetObject.GetComponent<UI_Build_Train_Data>();
            return TargetObject_data.GetUpgradeUnitSkill_Obj();
        }
        else
            return null;
    }

    public static Camera GetTrainBuildingCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Build_Train_Data TargetObject_data = TargetObject.GetComponent<UI_Build_Train_Data>();
            return TargetObject_data.GetTrainBuildingCam();
        }
        else
            return null;
    }


    /// <summary>
    /// The index goes to the data component unchanged, so its valid range is whatever that
    /// component accepts.
    /// </summary>
    public static GameObject GetUnitObjByIndex(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            UI_Build_Train_Data TargetObject_data = TargetObject.GetComponent<UI_Build_Train_Data>();
            return TargetObject_data.GetUnitObjByIndex(index);
        }
        else
            return null;

    }

    public static Camera GetUnitListCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Build_Train_Data TargetObject_data = TargetObject.GetComponent<UI_Build_Train_Data>();
            return TargetObject_data.GetUnitListCam();
        }
        else
            return null;

    }

    /// <summary>
    /// As with GetUnitObjByIndex, the index is not checked here and is passed straight through.
    /// </summary>
    public static GameObject GetBackGroundAttList_Obj(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            UI_Build_Train_Data TargetObject_data = TargetObject.GetComponent<UI_Build_Train_Data>();
            return TargetObject_data.GetBackGroundAttList_Obj(index);
        }
        else
            return null;

    }

    public static UISprite GetBackGroundSkill_Spr(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            UI_Build_Train_Data TargetObject_data = TargetObject.GetComponent<UI_Build_Train_Data>();
            return TargetObject_data.GetBackGroundSkill_Spr();
        }
        else
            return null;
    }
    #endregion GetFunction

}
