/*
 * Forwards camera depth, close-button wiring and the four display-state calls to the
 * UI_Alliance_Donate_Data component on a given panel object, so callers only need the GameObject.
 * Each method does nothing when the object is null.
 */
using UnityEngine;

public class UI_Alliance_Donate_Manager : MonoBehaviour
{

    public static void SetCameraDepth(GameObject TargetObject, int Depth)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Donate_Data>().SetCameraDepth(Depth);
        }
    }

    /// <summary>
    /// Unlike the other methods here, this one is an instance method, so callers need a reference
    /// to a manager object rather than calling it through the class.
    /// </summary>
    public void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Donate_Data>().SetButton_Close(fun_target, fun_name, fun_par);
        }
    }

    #region 狀態變換
    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Donate_Data>().Display();
        }
    }

    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Donate_Data>().Disappear();
        }
    }

    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Donate_Data>().Open();
        }
    }

    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Donate_Data>().Close();
        }
    }
    #endregion

}
