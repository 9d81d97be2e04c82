/*
 * Forwards home screen UI requests to the component that owns each panel. Nearly every method
 * checks that the target GameObject is not null and then calls the matching method of
 * UI_HomeLand_Data on it. Two exceptions read UI_Chat_Data or UI_CheckIn_Data instead. Two static
 * flags, set through isLockUIControl and isLockUIControl_Funbar, are shared by every caller: while
 * they are set, most Display setters and the button-list Open call silently do nothing. Getters
 * return a default instead of throwing when the target is null.
 */
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Holds no per-object state, so the same target can be driven from anywhere; all panel state lives
/// in the component on the target. The target must carry the component a method reads, because
/// GetComponent returns null when it is missing and the following call then throws a
/// NullReferenceException.
/// </summary>
public class UI_HomeLand_Manager
{
    /// <summary>
    /// Shared by every caller, because it is static. While true, it blocks only SetButtonList_Open.
    /// SetButtonList_Close ignores it, so an open list can still be shut while the lock is on.
    /// </summary>
    private static bool isLockControl_Funbar = false;
    /// <summary>
    /// Static lock read by a fixed set of Display setters (Res_1, Res_2, Runes, Attack, Info, Hero,
    /// Shop, chat, check-in, Setting, Joystick, PlayerName, Score, Mission, Res_rmb, Shield,
    /// Worker, Gift). Calls made while it is true are dropped, not queued. For example, with the
    /// lock on, SetShop_Display(t, false) leaves the shop button visible, and clearing the lock
    /// later does not replay the hide.
    /// </summary>
    private static bool isLockControl = false;
    public void SetRevengeID(GameObject TargetObject, string Text)
    {
    

    }
    public string GetRevengeID(GameObject TargetObject)
    {
        return null;
    }
    /// <summary>
    /// Unlike the static members, this getter and its _x and _y siblings are instance methods, so
    /// the caller needs a UI_HomeLand_Manager object. A null target yields 0, which a caller cannot
    /// tell apart from a real zero rate.
    /// </summary>
    public float GetCameraRate(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetCameraRate();
        }

        return 0;
    }
    /// <summary>
    /// Same null handling as GetCameraRate: a missing target yields 0 rather than an exception.
    /// </summary>
    public float GetCameraRate_x(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetCameraRate_x();
        }

        return 0;
    }
    /// <summary>
    /// Same null handling as GetCameraRate: a missing target yields 0 rather than an exception.
    /// </summary>
    public float GetCameraRate_y(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetCameraRate_y();
        }

        return 0;
    }

    /// <summary>
    /// Toggles the whole home display and is not gated by isLockControl, so it still works while
    /// individual buttons are locked.
    /// </summary>
    public static void SetHomelandDisplay(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetHomelandDisplay(isDisplay);
        }
    }


    /// <summary>
    /// The callback triple (target object, method name, int argument) is passed on unchanged; this
    /// class neither checks that fun_name exists nor stores anything itself. The other *_Button
    /// setters below follow the same pattern.
    /// </summary>
    public static void SetRes_1_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_1_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl. A hide or show request made during the lock is lost, so callers that
    /// need the final state should re-issue it after unlocking.
    /// </summary>
    public static void SetRes_1_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_1_Display(isDisplay);
        }
    }
    /// <summary>
    /// Sets the current value with no time argument; compare the overload below, which also passes
    /// an AnimeTime.
    /// </summary>
    public static void SetRes_1_present(GameObject TargetObject, int i)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_1_present(i);
        }
    }
    /// <summary>
    /// Passes an AnimeTime through to the component, which decides how that time is used when
    /// showing the new value.
    /// </summary>
    public static void SetRes_1_present(GameObject TargetObject, int i, float AnimeTime)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_1_present(i, AnimeTime);
        }
    }
    public static void SetRes_1_max(GameObject TargetObject, int i)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_1_max(i);
        }
    }
    /// <summary>
    /// Convenience wrapper that sets present and then max through two separate GetComponent
    /// lookups. For example, SetRes_1(t, 30, 100) calls SetRes_1_present(30) followed by
    /// SetRes_1_max(100). It always uses the no-time overload of present.
    /// </summary>
    public static void SetRes_1(GameObject TargetObject, int present, int max)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_1_present(present);
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_1_max(max);
        }
    }

    /// <summary>
    /// Mirror of SetRes_1_Button for the second resource slot; the callback triple is forwarded as
    /// given.
    /// </summary>
    public static void SetRes_2_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_2_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl, like the other resource display setters.
    /// </summary>
    public static void SetRes_2_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_2_Display(isDisplay);
        }
    }
    /// <summary>
    /// No-time overload of present for the second resource slot.
    /// </summary>
    public static void SetRes_2_present(GameObject TargetObject, int i)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_2_present(i);
        }
    }
    /// <summary>
    /// Time-taking overload; AnimeTime goes straight to the component.
    /// </summary>
    public static void SetRes_2_present(GameObject TargetObject, int i, float AnimeTime)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_2_present(i, AnimeTime);
        }
    }
    public static void SetRes_2_max(GameObject TargetObject, int i)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_2_max(i);
        }
    }
    /// <summary>
    /// Sets present before max, in two lookups. For example, SetRes_2(t, 5, 20) becomes
    /// SetRes_2_present(5) then SetRes_2_max(20).
    /// </summary>
    public static void SetRes_2(GameObject TargetObject, int present, int max)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_2_present(present);
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_2_max(max);
        }
    }
    /// <summary>
    /// Registers the Runes button callback; the lock flags do not affect button registration.
    /// </summary>
    public static void SetRunes_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRunes_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetRunes_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRunes_Display(isDisplay);
        }
    }
    /// <summary>
    /// Forwards the count as given; no range check happens here.
    /// </summary>
    public static void SetRunes_Count(GameObject TargetObject, int i)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRunes_Count(i);
        }
    }




    /// <summary>
    /// Registers the Attack button callback triple on the component.
    /// </summary>
    public static void SetAttack_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetAttack_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl, while the three Attack tips setters below are not. Tips can
    /// therefore still change on a locked, hidden button.
    /// </summary>
    public static void SetAttack_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetAttack_Display(isDisplay);
        }
    }
    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetAttack_TipsDisplay(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetAttack_TipsDisplay(isDisplay);
        }
    }
    /// <summary>
    /// Not gated by isLockControl; it controls a separate tip from SetAttack_TipsDisplay.
    /// </summary>
    public static void SetAttack_TipsDisplay_New(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetAttack_TipsDisplay_New(isDisplay);
        }
    }
    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetAttack_TipsDisplay_Info(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {

            TargetObject.GetComponent<UI_HomeLand_Data>().SetAttack_TipsDisplay_Info(isDisplay);
        }
    }


    /// <summary>
    /// A null target returns Vector3.zero. A caller cannot tell that apart from a button that
    /// really sits at the origin, so check the target first when it matters.
    /// </summary>
    public static Vector3 GetAttackButton_Position(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetAttackButton_Position();
        }
        return Vector3.zero;
    }
    /// <summary>
    /// Returns the component's button object, or null when the target is null. This method forwards
    /// to Get_Attack_Button, whose name differs from this one.
    /// </summary>
    public static GameObject GetAttackButton(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().Get_Attack_Button();
        }
        return null;
    }

    /// <summary>
    /// Registers the Info button callback triple.
    /// </summary>
    public static void SetInfo_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetInfo_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetInfo_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetInfo_Display(isDisplay);
        }
    }
    /// <summary>
    /// Passes the count straight to the component.
    /// </summary>
    public static void SetInfo_Count(GameObject TargetObject, int i)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetInfo_Count(i);
        }
    }
    /// <summary>
    /// Controls the count badge separately from the button itself, and is not gated by
    /// isLockControl.
    /// </summary>
    public static void SetInfo_Count_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetInfo_Count_Display(isDisplay);
        }
    }

    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static GameObject GetOpenChatButton_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetOpenChatButton_Obj();
        }
        return null;
    }

    /// <summary>
    /// A null target returns false, the same value as a real "off" state.
    /// </summary>
    public static bool GetHeroButtonStates(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetHeroButtonStates();
        }
        return false;
    }

    /// <summary>
    /// Reads UI_Chat_Data rather than UI_HomeLand_Data, so the target passed here must carry the
    /// chat component, not the home component.
    /// </summary>
    public static GameObject GetFaceBookShare_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Chat_Data>().GetFaceBookShare_Obj();
        }
        return null;
    }

    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetMenuButton_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetMenuButton_Display(isDisplay);
        }
    }
    /// <summary>
    /// Forwards a parameterless toggle; whatever state it flips lives entirely in the component.
    /// </summary>
    public static void ChangeMenuList(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().ChangeMenuList();
        }
    }

    public static void SetHero_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetHero_Button(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Returns false for a null target, which reads the same as "no menu open".
    /// </summary>
    public static bool HasOpenMenu(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().HasOpenMenu();
        }
        return false;
    }

    /// <summary>
    /// Parameterless forward to the component's camera reset.
    /// </summary>
    public static void ResetMenuListCamera(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().ResetMenuListCamera();
        }
    }

    /// <summary>
    /// Gated by isLockControl; the three Hero tips setters below are not.
    /// </summary>
    public static void SetHero_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetHero_Display(isDisplay);
        }
    }
    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetHero_TipsDisplay_Touch(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetHero_TipsDisplay_Touch(isDisplay);
        }
    }
    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetHero_TipsDisplay_New(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {

            TargetObject.GetComponent<UI_HomeLand_Data>().SetHero_TipsDisplay_New(isDisplay);
        }
    }
    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetHero_TipsDisplay_Info(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetHero_TipsDisplay_Info(isDisplay);
        }
    }

    /// <summary>
    /// Registers the Shop button callback triple.
    /// </summary>
    public static void SetShop_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetShop_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetShop_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetShop_Display(isDisplay);
        }
    }

    /// <summary>
    /// Forwards to the component's SetChatActive, whose name differs from this method, and is gated
    /// by isLockControl like the Display setters.
    /// </summary>
    public static void SetChatBtn_Acitve(GameObject TargetObject, bool active)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetChatActive(active);
        }
    }

    /// <summary>
    /// Forwards to SetCheckIn_Display under a different name, and is gated by isLockControl.
    /// </summary>
    public static void SetCheckIn_Active(GameObject TargetObject, bool active)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetCheckIn_Display(active);
        }
    }

    /// <summary>
    /// Registers the Build button callback triple.
    /// </summary>
    public static void SetBuild_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetBuild_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Unlike most button display setters, this one ignores isLockControl, so the Build button can
    /// be shown or hidden during a lock.
    /// </summary>
    public static void SetBuild_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetBuild_Display(isDisplay);
        }
    }

    /// <summary>
    /// Vector3.zero on a null target, which reads the same as a real origin position.
    /// </summary>
    public static Vector3 GetBuildButton_Position(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetBuildButton_Position();
        }
        return Vector3.zero;
    }
    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static GameObject GetBuildButton_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetBuildButton_Obj();
        }
        return null;
    }

    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static GameObject GetShopButton_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetShopButton_Obj();
        }
        return null;
    }
    /// <summary>
    /// Behaves like the other object getters; only the parameter name differs.
    /// </summary>
    public static GameObject GetHeroButton_Obj(GameObject TargetObjcet)
    {
        if (TargetObjcet != null)
        {
            return TargetObjcet.GetComponent<UI_HomeLand_Data>().GetHeroButton_Obj();
        }
        return null;
    }
    /// <summary>
    /// No-index overload; the overload below selects one entry by index.
    /// </summary>
    public static GameObject GetHomelandBuildingButtonObj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetHomelandBuildingButtonObj();
        }
        return null;
    }

    /// <summary>
    /// The index goes to the component unchecked; any bounds handling happens there.
    /// </summary>
    public static GameObject GetHomelandBuildingButtonObj(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetHomelandBuildingButtonObj(index);
        }
        return null;
    }

    /// <summary>
    /// Index is forwarded unchecked, as in the building button getter.
    /// </summary>
    public static GameObject GetBuildingList_Obj(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetBuildingList_Obj(index);
        }
        return null;
    }

    /// <summary>
    /// Index is forwarded unchecked to the component.
    /// </summary>
    public static GameObject GetHomelandHeroButton_Obj(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetHomelandHeroButton_Obj(index);
        }
        return null;
    }

    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static GameObject GetNickName_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetNickName_Obj();
        }
        return null;
    }

    /// <summary>
    /// Registers the Setting button callback triple.
    /// </summary>
    public static void SetSetting_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetSetting_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetSetting_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetSetting_Display(isDisplay);
        }
    }

    /// <summary>
    /// Press and release take separate callback triples, so a joystick hold needs both registered.
    /// </summary>
    public static void SetJoystick_Button_Press(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetJoystick_Button_Press(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Release counterpart of SetJoystick_Button_Press; each has its own target, name and argument.
    /// </summary>
    public static void SetJoystick_Button_Release(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetJoystick_Button_Release(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetJoystick_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetJoystick_Display(isDisplay);
        }
    }

    /// <summary>
    /// Registers the player name button callback triple.
    /// </summary>
    public static void SetPlayerName_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetPlayerName_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetPlayerName_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetPlayerName_Display(isDisplay);
        }
    }
    /// <summary>
    /// Passes the string as given, including null or empty; this class does not check it.
    /// </summary>
    public static void SetPlayerName_Name(GameObject TargetObject, string str)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetPlayerName_Name(str);
        }
    }
    /// <summary>
    /// Level is forwarded unchanged.
    /// </summary>
    public static void SetPlayerLevel(GameObject TargetObject, int Level)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetPlayerLevel(Level);
        }
    }

    /// <summary>
    /// The icon ID is forwarded; its meaning is resolved by the component.
    /// </summary>
    public static void SetPlayerIcon(GameObject TargetObject, int IconID)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetPlayerIcon(IconID);
        }
    }

    /// <summary>
    /// Registers the Score button callback triple.
    /// </summary>
    public static void SetScore_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetScore_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetScore_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetScore_Display(isDisplay);
        }
    }
    /// <summary>
    /// Score value is forwarded unchanged.
    /// </summary>
    public static void SetScore_Score(GameObject TargetObject, int i)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetScore_Score(i);
        }
    }


    /// <summary>
    /// Registers the Mission button callback triple.
    /// </summary>
    public static void SetMission_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetMission_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl; the count and tips setters that follow are not.
    /// </summary>
    public static void SetMission_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetMission_Display(isDisplay);
        }
    }
    /// <summary>
    /// Count forwarded unchanged.
    /// </summary>
    public static void SetMission_Count(GameObject TargetObject, int i)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetMission_Count(i);
        }
    }
    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetMission_Count_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetMission_Count_Display(isDisplay);
        }
    }

    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetMission_TipsDisplay_Info(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetMission_TipsDisplay_Info(isDisplay);
        }
    }

    /// <summary>
    /// Vector3.zero on a null target.
    /// </summary>
    public static Vector3 GetMissionButton_Position(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetMissionButton_Position();
        }
        return Vector3.zero;
    }
    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static GameObject GetMissionButton_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetMissionButton_Obj();
        }
        return null;
    }
    /// <summary>
    /// Forwards to Get_Gift_Btn_Obj under a different name; returns null for a null target.
    /// </summary>
    public static GameObject GetGiftBtnObj(GameObject TargetObject)
    {
        if(TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().Get_Gift_Btn_Obj();
        }
        return null;
    }
    
    /// <summary>
    /// Returns the component's camera under the name GetMeunCam, as spelled, or null for a null
    /// target.
    /// </summary>
    public static Camera GetMeunCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetMeunCam();
        }
        return null;
    }
    
    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static Camera GetMainCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetMainCam();
        }
        return null;
    }

    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static Camera GetBuildingListCamera(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetBuildingListCamera();
        }
        return null;
    }

    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static Camera GetBuildingCamera(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetBuildingCamera();
        }
        return null;
    }

    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static GameObject GetBuildingListOpen_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetBuildingListOpen_Obj();
        }
        return null;
    }

    /// <summary>
    /// Registers the Res_rmb button callback triple.
    /// </summary>
    public static void SetRes_rmb_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_rmb_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetRes_rmb_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_rmb_Display(isDisplay);
        }
    }
    /// <summary>
    /// No-time overload of the Res_rmb value setter.
    /// </summary>
    public static void SetRes_rmb_Value(GameObject TargetObject, int i)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_rmb_Value(i);
        }
    }
    /// <summary>
    /// Passes AnimeTime to the component along with the value.
    /// </summary>
    public static void SetRes_rmb_Value(GameObject TargetObject, int i, float AnimeTime)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetRes_rmb_Value(i, AnimeTime);
        }
    }




    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetFirstChargeBtnDisplay(GameObject TargetObject, bool isShow)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetFirstChargeBtnDisplay(isShow);
        }
    }


    /// <summary>
    /// Registers the Shield button callback triple.
    /// </summary>
    public static void SetShield_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetShield_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetShield_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetShield_Display(isDisplay);
        }
    }
    /// <summary>
    /// The time arrives already as a string; this class does no formatting or parsing.
    /// </summary>
    public static void SetShield_Time(GameObject TargetObject, string t)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetShield_Time(t);
        }
    }
    /// <summary>
    /// Registers the Worker button callback triple.
    /// </summary>
    public static void SetWorker_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetWorker_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetWorker_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetWorker_Display(isDisplay);
        }
    }
    /// <summary>
    /// Unlike SetRes_1 and SetRes_2, present and max go to the component in a single call.
    /// </summary>
    public static void SetWorker_Count(GameObject TargetObject, int present, int max)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetWorker_Count(present, max);
        }
    }

    /// <summary>
    /// Vector3.zero on a null target.
    /// </summary>
    public static Vector3 GetWorker_Position(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetWorker_Position();
        }
        return Vector3.zero;
    }
    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static GameObject GetWorker_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetWorker_Obj();
        }
        return null;
    }

    /// <summary>
    /// Registers the Clony button callback triple.
    /// </summary>
    public static void SetClony_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetClony_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Not gated by isLockControl, unlike most button display setters.
    /// </summary>
    public static void SetClony_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetClony_Display(isDisplay);
        }
    }
    /// <summary>
    /// Hero icon ID and player name are passed together in one call.
    /// </summary>
    public static void SetClony_Info(GameObject TargetObject, int hero_IconID, string player_Name)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetClony_Info(hero_IconID, player_Name);
        }
    }

    /// <summary>
    /// Registers the Gift button callback triple.
    /// </summary>
    public static void SetGift_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetGift_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Gated by isLockControl.
    /// </summary>
    public static void SetGift_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null && !isLockControl)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetGift_Display(isDisplay);
        }
    }
    /// <summary>
    /// Count forwarded unchanged.
    /// </summary>
    public static void SetGift_Count(GameObject TargetObject, int i)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetGift_Count(i);
        }
    }
    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetGift_Count_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetGift_Count_Display(isDisplay);
        }
    }

    /// <summary>
    /// Forwards to the component method of the same spelling; not gated by isLockControl.
    /// </summary>
    public static void SetGift_New_Effect_Dispaly(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetGift_New_Effect_Dispaly(isDisplay);
        }
    }

    /// <summary>
    /// Registers the Event button callback triple.
    /// </summary>
    public static void SetEvent_button_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetEvent_button_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetEvent_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetEvent_Display(isDisplay);
        }
    }
    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetEvent_button_Effect_Dispaly(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetEvent_button_Effect_Dispaly(isDisplay);
        }
    }
    /// <summary>
    /// Registers the DailyEvent button callback triple.
    /// </summary>
    public static void SetDailyEvent_button_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetDailyEvent_button_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetDailyEvent_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetDailyEvent_Display(isDisplay);
        }
    }

    /// <summary>
    /// Registers the UnitList button callback triple.
    /// </summary>
    public static void SetUnitList_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetUnitList_Button(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// The only bool getter here that returns true for a null target; the others return false.
    /// </summary>
    public static bool Get_UnitList_Type(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().Get_UnitList_Type();
        }
        return true;
    }
    /// <summary>
    /// Parameterless toggle; the state it changes lives in the component.
    /// </summary>
    public static void ChangeUnitList(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().ChangeUnitList();
        }
    }

    /// <summary>
    /// Not gated by isLockControl.
    /// </summary>
    public static void SetUnitList_Display(GameObject TargetObject, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetUnitList_Display(isDisplay);
        }
    }

    /// <summary>
    /// Sets how many hero entries the component should hold. Call this before SetHeroList_HeroInfo
    /// so the indexes used there exist.
    /// </summary>
    public static void SetHeroList_Length(GameObject TargetObject, int length)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetHeroList_Length(length);
        }
    }
    /// <summary>
    /// Length forwarded unchanged to the component.
    /// </summary>
    public static void SetBuildList_Length(GameObject TargetObject, int length)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetBuildList_Length(length);
        }
    }

    /// <summary>
    /// Current and max population are passed together.
    /// </summary>
    public static void SetPopulation(GameObject TargetObject, int Now, int Max)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetPopulation(Now, Max);
        }
    }

    /// <summary>
    /// Sends one list entry's icon, quality, star level and level together with its callback
    /// triple. The index must fit the length set through SetHeroList_Length.
    /// </summary>
    public static void SetHeroList_HeroInfo(GameObject TargetObject, int index, int HeroIconID, ItemQualityEnum quality, byte starLv, int Level, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetHeroList_HeroInfo(index, HeroIconID, quality, starLv, Level, fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Stamina current and max for the entry at index; the index is unchecked here.
    /// </summary>
    public static void SetHeroList_Stama(GameObject TargetObject, int index, int Now_Stama, int Max_Stama)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetHeroList_Stama(index, Now_Stama, Max_Stama);
        }
    }

    /// <summary>
    /// Marks the entry at index as new or not; the index is unchecked here.
    /// </summary>
    public static void SetHeroList_NewHero(GameObject TargetObject, int index, bool New)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetHeroList_NewHero(index, New);
        }
    }

    /// <summary>
    /// Switches the list to heroes; ShowSoldierList is the counterpart.
    /// </summary>
    public static void ShowHeroList(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().ShowHeroList();
        }
    }
    /// <summary>
    /// Switches the list to soldiers.
    /// </summary>
    public static void ShowSoldierList(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().ShowSoldierList();
        }
    }

    /// <summary>
    /// Despite its name, this returns a GameObject, not a Vector3; null for a null target.
    /// </summary>
    public static GameObject GetHeroList_Position(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetHeroList_Position(index);
        }

        return null;
    }

    /// <summary>
    /// Null target returns null.
    /// </summary>
    public static Camera GetListCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetListCam();
        }
        return null;
    }


    /// <summary>
    /// Reads UI_HomeLand_Data, unlike the two check-in getters that follow.
    /// </summary>
    public static GameObject GetCheckInButton_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_HomeLand_Data>().GetCheckInButton_Obj();
        }
        return null;
    }

    /// <summary>
    /// Reads UI_CheckIn_Data, so the target must carry the check-in component, not the home
    /// component.
    /// </summary>
    public static Camera GetCheckInCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_CheckIn_Data>().GetCheckInCam();
        }
        return null;
    }
    /// <summary>
    /// Also reads UI_CheckIn_Data.
    /// </summary>
    public static GameObject GetCheckInClaimButton_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_CheckIn_Data>().GetCheckInClaimButton_Obj();
        }
        return null;
    }

    /// <summary>
    /// Forwards the all-or-filtered choice for the button list.
    /// </summary>
    public static void SetButtonList_WhichDisplayDataSwitch(GameObject TargetObject, bool isAllDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_WhichDisplayDataSwitch(isAllDisplay);
        }
    }
    /// <summary>
    /// Parameterless reset of the button list filter held by the component.
    /// </summary>
    public static void SetButtonList_WhichDisplayDataReset(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_WhichDisplayDataReset();
        }
    }
    /// <summary>
    /// Forwards a single BuildingActBtnName for the list filter.
    /// </summary>
    public static void SetButtonList_WhichDisplayData(GameObject TargetObject, BuildingActBtnName Type)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_WhichDisplayData(Type);
        }
    }

    /// <summary>
    /// Tips are addressed by BuildingActBtnName here, while the setters below address them by
    /// index.
    /// </summary>
    public static void SetButtonList_ButtonTipsDisplay(GameObject TargetObject, BuildingActBtnName Name, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_ButtonTipsDisplay(Name, isDisplay);
        }
    }


    /// <summary>
    /// Passes an entry count and a building icon ID. This is the likely first step before the
    /// index-based list setters, so that their indexes refer to existing entries.
    /// </summary>
    public static void SetButtonList_Init(GameObject TargetObject, int count, int Buildicon_ID)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_Init(count, Buildicon_ID);
        }
    }


    /// <summary>
    /// Index forwarded unchecked.
    /// </summary>
    public static void SetButtonList_ButtonTips_New_Display(GameObject TargetObject, int Index, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_ButtonTips_New_Display(Index, isDisplay);
        }
    }

    /// <summary>
    /// Index and number forwarded unchecked.
    /// </summary>
    public static void SetButtonList_ButtonTips_NewNumber(GameObject TargetObject, int Index, int Number)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_ButtonTips_NewNumber(Index, Number);
        }
    }

    /// <summary>
    /// Index forwarded unchecked.
    /// </summary>
    public static void SetButtonList_ButtonTips_Attention_Display(GameObject TargetObject, int Index, bool isDisplay)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_ButtonTips_Attention_Display(Index, isDisplay);
        }
    }

    /// <summary>
    /// Enables or disables the entry at index; no lock flag applies.
    /// </summary>
    public static void SetButtonList_ButtonIsEnabled(GameObject TargetObject, int Index, bool isEnabled)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_ButtonIsEnabled(Index, isEnabled);
        }
    }

    /// <summary>
    /// isEnough is forwarded as given; this class does not compare any costs itself.
    /// </summary>
    public static void SetButtonList_CostState(GameObject TargetObject, int Index, bool isEnough)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_CostState(Index, isEnough);
        }
    }

    /// <summary>
    /// Fills one list entry with its callback triple, action name, resource type and count in a
    /// single call.
    /// </summary>
    public static void SetButtonList_ButtonInfo(GameObject TargetObject, int Index, GameObject fun_target, string fun_name, int fun_par, BuildingActBtnName Name, UI_Type_Resources ResType, int ResCount)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_ButtonInfo(Index, fun_target, fun_name, fun_par, Name, ResType, ResCount);
        }
    }

    /// <summary>
    /// The only method gated by isLockControl_Funbar, and it ignores isLockControl. While the
    /// button-list lock is on, open requests are dropped and not queued.
    /// </summary>
    public static void SetButtonList_Open(GameObject TargetObject)
    {
        if (TargetObject != null && !isLockControl_Funbar)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_Open();
        }
    }

    /// <summary>
    /// Not gated by either lock, so closing always reaches the component when the target is not
    /// null.
    /// </summary>
    public static void SetButtonList_Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().SetButtonList_Close();
        }
    }

    /// <summary>
    /// Not gated by either lock flag.
    /// </summary>
    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().Display();
        }
    }

    /// <summary>
    /// Not gated by either lock flag.
    /// </summary>
    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().Disappear();
        }
    }

    /// <summary>
    /// Not gated by either lock flag.
    /// </summary>
    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().Open();
        }
    }

    /// <summary>
    /// Not gated by either lock flag.
    /// </summary>
    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_HomeLand_Data>().Close();
        }
    }

    /// <summary>
    /// Sets the shared isLockControl flag for every caller at once. It stays set until called again
    /// with false, because nothing else in this class clears it.
    /// </summary>
    public static void isLockUIControl(bool isLock)
    {
        isLockControl = isLock;
    }

    /// <summary>
    /// Sets the shared isLockControl_Funbar flag, which only SetButtonList_Open reads.
    /// </summary>
    public static void isLockUIControl_Funbar(bool isLock)
    {
        isLockControl_Funbar = isLock;
    }
}
