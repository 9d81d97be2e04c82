/*
 * Exposes the alliance main panel to callers that hold only its GameObject. Each method checks the
 * object for null and forwards to the UI_Alliance_Main_Data component on it; a null object makes
 * the call do nothing. SetCameraDepth and the four visibility calls are static, and the rest need
 * a manager instance. The target object must carry UI_Alliance_Main_Data, otherwise GetComponent
 * returns null and the forwarded call throws.
 */
using UnityEngine;

public class UI_Alliance_Main_Manager : MonoBehaviour
{
    /// <summary>
    /// Static, so callers can set the panel camera's depth without a manager instance; it forwards
    /// to the panel's Cam.
    /// </summary>
    public static void SetCameraDepth(GameObject TargetObject, int Depth)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetCameraDepth(Depth);
    }

    /// <summary>
    /// Binds the close button on the panel carried by TargetObject. fun_target, fun_name and
    /// fun_par are passed through unchanged.
    /// </summary>
    public void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetButton_Close(fun_target, fun_name, fun_par);
    }
    public void SetAllianceIcon(GameObject TargetObject, int IconID)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetAllianceIcon(IconID);
    }
    public void SetAllianceName(GameObject TargetObject, string Name)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetAllianceName(Name);
    }
    public void SetAllianceBroadCast(GameObject TargetObject, string Cast)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetAllianceBroadCast(Cast);
        }
    }

    public void SetAllianceMemberCount(GameObject TargetObject, int Count, int Maxcount)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetAllianceMemberCount(Count, Maxcount);
    }

    public void SetAlliancePoint(GameObject TargetObject, int Point)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetAlliancePoint(Point);
    }

    public void SetAllianceType(GameObject TargetObject, UI_Type_AllianceType type)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetAllianceType(type);
    }

    public void SetButton_OpenConfig(GameObject TargetObject, bool CanOpen, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetButton_OpenConfig(CanOpen, fun_target, fun_name, fun_par);
    }

    public void SetButton_MemberJoin(GameObject TargetObject, bool Visable, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetButton_MemberJoin(Visable, fun_target, fun_name, fun_par);
    }

    public void SetButton_Donate(GameObject TargetObject, int Count, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetButton_Donate(Count, fun_target, fun_name, fun_par);
    }

    public void SetButton_ChangeToList(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetButton_ChangeToList(fun_target, fun_name, fun_par);
    }

    public void Set_AllianceListLength(GameObject TargetObject, int number)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().Set_AllianceListLength(number);
    }

    /// <summary>
    /// Fills one member row. The row count must already be set through Set_AllianceListLength on
    /// the same object, as the panel's own list building does.
    /// </summary>
    public void Set_Alliance_MainItemData(GameObject TargetObject, int index, bool IsSelf, string PlayerName, int PlayerIconID, int PlayerPoint, int Player_Level,string LoginTime, bool showLogin, bool Master, string Job, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().Set_Alliance_MainItemData(index, IsSelf,PlayerName, PlayerIconID, PlayerPoint, Player_Level, LoginTime, showLogin, Master, Job, fun_target, fun_name, fun_par);
    }

    public void ShowAllianceList( GameObject TargetObject )
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().ShowAllianceList();
    }

    /// <summary>
    /// Shows the full member menu for row Index. There is no forward here for the limited menu;
    /// callers needing it must go through the panel itself.
    /// </summary>
    public void ShowMenuList(GameObject TargetObject, int Index)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().ShowMenuList( Index );
    }

    public void SetMeun_Kick(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().SetMeun_Kick(fun_target, fun_name, fun_par);
    }

    public void HideMenuList( GameObject TargetObject )
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().HideMenuList();
    }

    /// <summary>
    /// Display and Open have the same effect on the panel. Disappear deactivates it so it can be
    /// shown again.
    /// </summary>
    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().Display();
    }

    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().Disappear();
    }

    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().Open();
    }
    /// <summary>
    /// Close destroys the panel object, so TargetObject can no longer be used afterwards.
    /// </summary>
    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Alliance_Main_Data>().Close();
    }
}
