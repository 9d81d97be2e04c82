/*
 * Static wrappers that let callers drive a quest window through a GameObject instead of a
 * component reference. Every method works the same way. If the object passed in is not null, it
 * looks up the UI_Quest_Data component on that object and forwards the remaining arguments
 * unchanged. A null object turns the call into a silent no-op. The class keeps no state and caches
 * nothing, so each call repeats the GetComponent lookup, and any rules about call order belong to
 * the component it forwards to.
 */
using UnityEngine;

public class UI_Quest_Manager
{
    /// <summary>
    /// Only a null object is guarded here, not a missing component, so the object must carry a
    /// UI_Quest_Data component.
    /// </summary>
    public static void SetCameraDepth(GameObject TargetObject, int Depth)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetCameraDepth(Depth);
        }
    }

    /// <summary>
    /// fun_target, fun_name and fun_par pass through as a target object, a method name and an int
    /// argument for the close button; nothing at this layer checks that the name exists on the
    /// target.
    /// </summary>
    public static void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_Close(fun_target, fun_name, fun_par);
        }
    }

    public static void SetButton_Battle_Visable(GameObject TargetObject, bool visable)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_Battle_Visable(visable);
        }
    }

    public static void SetButton_Battle(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_Battle(fun_target, fun_name, fun_par);
        }
    }

    public static void SetButton_QuickQuest_Visable(GameObject TargetObject, bool visable)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_QuickQuest_Visable(visable);
        }
    }

    public static void SetButton_QuickQuest(GameObject TargetObject, System.Action<object> Act, object Act_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_QuickQuest(Act, Act_par);
        }
    }

    /// <summary>
    /// Page names differ from the component's here: the develop page maps to SetButton_mQuest1 and,
    /// below, the battle page maps to SetButton_mQuest2. Renaming either side means keeping both in
    /// step.
    /// </summary>
    public static void SetButton_PageDevelop(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_mQuest1(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Show and number go straight to SetButton_mQuest1_NewQuest, and the component decides what
    /// they mean.
    /// </summary>
    public static void SetButton_PageDevelop_NewQuest(GameObject TargetObject, bool Show , int number)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_mQuest1_NewQuest(Show, number);
        }
    }

    public static void SetButton_PageBattle(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_mQuest2(fun_target, fun_name, fun_par);
        }
    }

    public static void SetButton_PageBattle_NewQuest(GameObject TargetObject, bool Show, int number)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_mQuest2_NewQuest(Show, number);
        }
    }

    public static void SetButton_mQuest3(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_mQuest3(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// index picks the list entry and NameId the text shown for it; both are forwarded untouched,
    /// so any range check happens in the component.
    /// </summary>
    public static void SetButton_Quest_List(GameObject TargetObject, int index, int NameId, bool isclear, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButton_Quest_List(index, NameId, isclear , fun_target, fun_name, fun_par);
        }
    }

    public static void SetButtonList_NewQuest(GameObject TargetObject, int index, bool isNew)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButtonList_NewQuest(index, isNew);
        }
    }

    public static void SetButtonList_AddClear(GameObject TargetObject, int index, bool isclear)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().SetButtonList_AddClear(index, isclear);
        }
    }

    public static void Change_Page(GameObject TargetObject, UI_Type_Quest type)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Change_Page(type);
        }
    }

    /// <summary>
    /// type here is inch.dramevo.QuestType, not the UI_Type_Quest taken by Change_Page, so callers
    /// must hold or convert between both enums.
    /// </summary>
    public static void Page_List_HaveQuest(GameObject TargetObject, inch.dramevo.QuestType type, bool have_Quest)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Page_List_HaveQuest(type, have_Quest);
        }
    }

    public static void ClearReward_List(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().ClearReward_List();
        }
    }

    public static void Set_Reward_List(GameObject TargetObject, int index, UI_Struct_ComplexItem ItemStruct )
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Set_Reward_List(index, ItemStruct );
        }
    }

    /// <summary>
    /// Unlike the other button setters, this one takes a UnityEngine.Object argument rather than an
    /// int.
    /// </summary>
    public static void Set_Reward_List_Button(GameObject TargetObject, int index, GameObject fun_target, string fun_name, UnityEngine.Object fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Set_Reward_List_Button(index, fun_target, fun_name, fun_par);
        }
    }

    public static void Set_Info_List(GameObject TargetObject, string Quest_Info, bool is_claer )
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Set_Info_List(Quest_Info, is_claer );
        }
    }

    public static void Set_QuestInfo(GameObject TargetObject, int Quest_InfoID, int Quest_TargetID)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Set_QuestInfo(Quest_InfoID, Quest_TargetID);
        }
    }

    /// <summary>
    /// progressText is forwarded as given; this layer does no null or empty handling.
    /// </summary>
    public static void Set_QuestProgress(GameObject TargetObject, string progressText )
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Set_QuestProgress(progressText);
        }
    }

    /// <summary>
    /// Display, Disappear, Open and Close are four independent forwards; this class neither pairs
    /// nor orders them.
    /// </summary>
    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Display();
        }
    }

    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Disappear();
        }
    }

    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Open();
        }
    }

    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Quest_Data>().Close();
        }
    }
}
