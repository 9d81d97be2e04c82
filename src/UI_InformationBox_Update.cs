/*
 * Drives an information box made of one outer panel that holds five alternative sub-boxes (Msg,
 * YN, BM, CM, TM), each with its own panel and root object. SetType hides every root, shows the
 * chosen one and lifts its panel depth from a counter. The Set_* methods write label text and
 * colour or wire buttons through UI_Manager.SetButtonFunction. Display fades and scales the box
 * in. Disappear plays the tweens out, with BoxDisabled on this object and DestroySelf on the given
 * target as callbacks. Awake starts everything hidden, and because of ExecuteInEditMode it also
 * runs in the editor.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class UI_InformationBox_Update : MonoBehaviour {

    /// <summary>
    /// Outer panel; Awake sets its alpha to 0 so the box stays invisible until Display plays the
    /// tweens.
    /// </summary>
    public UIPanel Panel;


    #region Msg Param

    /// <summary>
    /// Serializable so the inspector can fill these references. Target is the root that SetType
    /// toggles, and Panel is the one whose depth it raises.
    /// </summary>
    [System.Serializable]
    public class class_Msg
    {
        public UIPanel Panel;
        public GameObject Target;
        public UILabel Label;
    }
    public class_Msg Msg;
    #endregion
    #region YN Param
    /// <summary>
    /// The Yes and No buttons are wired independently through UI_Manager.SetButtonFunction, so
    /// either can be replaced alone.
    /// </summary>
    [System.Serializable]
    public class class_YN
    {
        public UIPanel Panel;
        public GameObject Target;
        public UIButtonMessage_Plus Button_Yes;
        public UIButtonMessage_Plus Button_No;
        public UILabel Label;
        public UILabel LabelTitle;
    }
    public class_YN YN;
    #endregion
    #region BM Param
    [System.Serializable]
    public class class_BM
    {
        public UIPanel Panel;
        public GameObject Target;
        public UIButtonMessage_Plus Button;
        public UILabel Label;
        public UILabel LabelTitle;
    }
    public class_BM BM;
    #endregion
    #region CM Param
    /// <summary>
    /// Button_esc is wired only by the Esc setters, and Button only by the main CM setters. Icon
    /// and Cost are filled by Set_CM_CostType and Set_CM_Cost.
    /// </summary>
    [System.Serializable]
    public class class_CM
    {
        public UIPanel Panel;
        public GameObject Target;
        public UIButtonMessage_Plus Button_esc;
        public UIButtonMessage_Plus Button;
        public UISprite Icon;
        public UILabel Cost;
        public UILabel LabelTitle;
        public UILabel info;
    }
    public class_CM CM;
    #endregion
    #region TM Param
    /// <summary>
    /// Label_1 to Label_3 each receive a Hints-table prefix plus caller text in the Set_TM_TimeText
    /// methods.
    /// </summary>
    [System.Serializable]
    public class class_TM
    {
        public UIPanel Panel;
        public GameObject Target;
        public UIButtonMessage_Plus Button_esc;
        public UIButtonMessage_Plus Button;
        public UILabel Cost;
        public UILabel Label_1;
        public UILabel Label_2;
        public UILabel Label_3;
    }
    public class_TM TM;
    #endregion

    public UITween_Scale Tween_Scale;
    public UITween_AlphaPanel Tween_AlhpaPanel;
    /// <summary>
    /// Raised by one on every SetType call and never lowered, so each newly chosen sub-box panel
    /// sits above those chosen earlier. The first SetType gives depth 1, the next gives 2, and so
    /// on.
    /// </summary>
    private int DepthIndex=0;


    /// <summary>
    /// Every Target and Panel field must be assigned in the inspector, because they are used here
    /// without null checks. A missing one throws in both play mode and edit mode.
    /// </summary>
    void Awake()
    {
        Msg.Target.SetActive(false);
        YN.Target.SetActive(false);
        BM.Target.SetActive(false);
        CM.Target.SetActive(false);
        TM.Target.SetActive(false);

        // Sub-box panels start fully transparent along with the outer panel.
        Msg.Panel.alpha = 0.0f;
        YN.Panel.alpha = 0.0f;
        BM.Panel.alpha = 0.0f;
        CM.Panel.alpha = 0.0f;
        Panel.alpha = 0.0f;
    }



    #region General
    /// <summary>
    /// Clears the receiver list first, so a DestroySelf receiver added by an earlier Disappear is
    /// dropped. Only then do the alpha and scale tweens play forward.
    /// </summary>
    public void Display(){
        Tween_AlhpaPanel.ClearEventReceiverList();
        Tween_AlhpaPanel.Play(true, true, 0.12f, 0.0f, null, null);
        Tween_Scale.Play(true, true, 0.12f, 0.0f);
    }
    /// <summary>
    /// DestroySelf on TargetObject and BoxDisabled on this object are both called by name, so
    /// renaming either method silently breaks teardown. The scale tween runs without callbacks.
    /// </summary>
    public void Disappear(GameObject TargetObject)
    {
        Tween_AlhpaPanel.AddEventReceiverList(TargetObject, "DestroySelf", null);
        Tween_AlhpaPanel.Play(false, false, 0.0f, 0.0f,gameObject,"BoxDisabled");
        Tween_Scale.Play(false, false, 0.0f, 0.0f);
    }
    /// <summary>
    /// Public because the alpha tween invokes it by name at the end of Disappear. It only
    /// deactivates the sub-box roots and leaves panel alpha as the tween left it.
    /// </summary>
    public void BoxDisabled()
    {
        Msg.Target.SetActive(false);
        YN.Target.SetActive(false);
        BM.Target.SetActive(false);
        CM.Target.SetActive(false);
        TM.Target.SetActive(false);
    }
    /// <summary>
    /// An unlisted type falls to default: every root stays hidden, but DepthIndex still advances.
    /// For example, SetType(YN) then SetType(CM) leaves only CM active, with CM.Panel.depth one
    /// above YN.Panel.depth.
    /// </summary>
    public void SetType(UI_Type_Message Type)
    {
        DepthIndex++;
        Msg.Target.SetActive(false);
        YN.Target.SetActive(false);
        BM.Target.SetActive(false);
        CM.Target.SetActive(false);
        TM.Target.SetActive(false);
        switch (Type)
        {
            case UI_Type_Message.Msg:
                Msg.Panel.depth = DepthIndex;
                Msg.Target.SetActive(true);
                break;
            case UI_Type_Message.YN:
                YN.Panel.depth = DepthIndex;
                YN.Target.SetActive(true);
                break;
            case UI_Type_Message.BM:
                BM.Panel.depth = DepthIndex;
                BM.Target.SetActive(true);
                break;
            case UI_Type_Message.CM:
                CM.Panel.depth = DepthIndex;
                CM.Target.SetActive(true);
                break;
            case UI_Type_Message.TimeM:
                TM.Panel.depth = DepthIndex;
                TM.Target.SetActive(true);
                break;

            default:
                break;
        }
    }
    #endregion


    #region to MSG
    /// <summary>
    /// This is the only setter here that checks its label for null; the others assume their
    /// references are assigned.
    /// </summary>
    public void Set_Msg_Text(string Text)
    {
        if (Msg.Label != null)
        {
            Msg.Label.text = Text;
        }
    }
    #endregion

    #region to YN
    public void Set_YN_ButtonFunction(System.Action<object> YES_Act, object YES_Act_par, System.Action<object> NO_Act, object NO_Act_par)
    {
        UI_Manager.SetButtonFunction(YN.Button_Yes, YES_Act, YES_Act_par);
        UI_Manager.SetButtonFunction(YN.Button_No, NO_Act, NO_Act_par);
    }
    /// <summary>
    /// Name-based wiring that passes 0 as the callback argument for both buttons.
    /// </summary>
    public void Set_YN_ButtonFunction(GameObject functionTarget, string fun_YES, string fun_NO)
    {
        UI_Manager.SetButtonFunction(YN.Button_Yes, functionTarget, fun_YES, 0);
        UI_Manager.SetButtonFunction(YN.Button_No, functionTarget, fun_NO, 0);
    }
    public void Set_YN_ButtonFunction(GameObject functionTarget, string fun_name_YES, string fun_name_NO, object par_YES, object par_NO)
    {
        UI_Manager.SetButtonFunction(YN.Button_Yes, functionTarget, fun_name_YES, par_YES);
        UI_Manager.SetButtonFunction(YN.Button_No, functionTarget, fun_name_NO, par_NO);
    }
    /// <summary>
    /// Hands each handler and its argument array to UI_Manager unchanged, one button at a time.
    /// </summary>
    public void Set_YN_ButtonFunction(UIButtonMessage_Plus.OnEventHandler YesFunc, object[] YesParasFunc, UIButtonMessage_Plus.OnEventHandler NoFunc, object[] NoFuncParas)
    {
        UI_Manager.SetButtonFunction(YN.Button_Yes, YesFunc, YesParasFunc);
        UI_Manager.SetButtonFunction(YN.Button_No, NoFunc, NoFuncParas);
    }

    /// <summary>
    /// Rewires only the Yes button; the No button keeps whatever callback was set before.
    /// </summary>
    public void Set_YN_ButtonFunction_Yes(System.Action<object> Act, object Act_par)
    {
        UI_Manager.SetButtonFunction(YN.Button_Yes, Act, Act_par);
    }
    public void Set_YN_ButtonFunction_Yes(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(YN.Button_Yes, fun_target, fun_name, fun_par);
    }

    public void Set_YN_ButtonFunction_NO(System.Action<object> Act, object Act_par)
    {
        UI_Manager.SetButtonFunction(YN.Button_No, Act, Act_par);
    }
    public void Set_YN_ButtonFunction_NO(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(YN.Button_No, fun_target, fun_name, fun_par);
    }
    public void Set_YN_Text(string Text)
    {
        YN.Label.text = Text;
    }
    public void Set_YN_TitleText(string Text)
    {
        YN.LabelTitle.text = Text;
    }
    #endregion
    #region to BM
    public void Set_BM_ButtonFunction(System.Action<object> Act, object Act_par)
    {
        UI_Manager.SetButtonFunction(BM.Button, Act, Act_par);
    }
    /// <summary>
    /// Passes 0 as the callback argument, like the two-name YN overload.
    /// </summary>
    public void Set_BM_ButtonFunction(GameObject functionTarget,string funName)
    {
        UI_Manager.SetButtonFunction(BM.Button, functionTarget,funName, 0);
    }
    public void Set_BM_Text(string Text)
    {
        BM.Label.text = Text;
    }
    public void Set_BM_TitleText(string Text)
    {
        BM.LabelTitle.text = Text;
    }
    #endregion
    #region to CM
    public void Set_CM_ButtonFunction(System.Action<object> Act, object Act_par)
    {
        UI_Manager.SetButtonFunction(CM.Button, Act, Act_par);
    }
    public void Set_CM_ButtonFunction(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(CM.Button, fun_target, fun_name, fun_par);
    }
    public void Set_CM_ButtonFunction(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(CM.Button, fun_target, fun_name, fun_par);
    }
    public void Set_CM_Button_Esc_Function(System.Action<object> Act, object Act_par)
    {
        UI_Manager.SetButtonFunction(CM.Button_esc, Act, Act_par);
    }
    public void Set_CM_Button_Esc_Function(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(CM.Button_esc, fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// Info and title labels are dereferenced without checks, so both must be assigned for a CM
    /// box.
    /// </summary>
    public void Set_CM_InfoText(string Text)
    {
        CM.info.text = Text;
    }
    public void Set_CM_TitleText(string Text)
    {
        CM.LabelTitle.text = Text;
    }
    /// <summary>
    /// Asks the UI_Manager singleton to put the sprite for Type onto CM.Icon.
    /// </summary>
    public void Set_CM_CostType( UI_Type_Resources Type)
    {
        UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(CM.Icon, Type, 0u);
    }
    /// <summary>
    /// Writes the amount with int.ToString, then picks red when is_red is set and white otherwise.
    /// The colour is reassigned on every call, so an earlier red never lingers; for example,
    /// Set_CM_Cost(250, true) shows "250" in red, and a later Set_CM_Cost(250, false) turns it
    /// white.
    /// </summary>
    public void Set_CM_Cost(int cost,bool is_red)
    {
        CM.Cost.text = cost.ToString();
        if (is_red)
        {
            CM.Cost.color = Color.red;
        }
        else
        {
            CM.Cost.color = Color.white;
        }
    }
    #endregion

    #region to TM
    public void Set_TM_ButtonFunction(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(TM.Button, fun_target, fun_name, fun_par);
    }
    public void Set_TM_ButtonExit(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(TM.Button_esc, fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// Applies the same red/white rule as Set_CM_Cost to the TM cost label.
    /// </summary>
    public void Set_TM_Cost(int cost, bool is_red)
    {
        TM.Cost.text = cost.ToString();
        if (is_red)
        {
            TM.Cost.color = Color.red;
        }
        else
        {
            TM.Cost.color = Color.white;
        }
    }
    /// <summary>
    /// The prefix comes from the Hints string table through UI_Manager and is placed in front of
    /// Text, so callers pass only the variable part.
    /// </summary>
    public void Set_TM_TimeText_OnePoint(string Text)
    {
        TM.Label_1.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 3047) + Text;
    }
    public void Set_TM_TimeText_Main(string Text)
    {
        TM.Label_2.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 3048) + Text;
    }

    /// <summary>
    /// Writes Label_3 with its own Hints prefix, in the same way as the two methods above.
    /// </summary>
    public void Set_TM_TimeText(string Text)
    {
        TM.Label_3.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 3049) + Text;
    }

    #endregion
}
