/*
 * Static forwarding layer over the UI_InformationBox_Data component. Each method takes the box's
 * GameObject and does nothing when that object is null; otherwise it looks up
 * UI_InformationBox_Data on it and passes the remaining arguments straight through. Because
 * Unity's null comparison also treats a destroyed object as null, callers can use any of these on
 * a box that is already gone without checking it themselves. Methods are grouped by message kind
 * (Msg, YN, BM, CM, TM), then by the lifecycle calls Display, Disappear, Open and Close. No state
 * is kept here; all of it lives on the component.
 */
using UnityEngine;
using System;
using System.ComponentModel;

public class UI_InformationBox_Manager {
    #region General
    /// <summary>
    /// Overload for callers that also pass a flag; it delegates to the one-argument Disappear
    /// below, with the same null guard.
    /// </summary>
    public static void Disappear(GameObject TargetObject, bool isDestroyWhenDisappear)
    {
        Disappear(TargetObject);
    }
    

    /// <summary>
    /// Only the GameObject is null-checked, here and in every method below. If the object has no
    /// UI_InformationBox_Data component, GetComponent returns null and the forwarded call throws
    /// NullReferenceException.
    /// </summary>
    public static void SetType(GameObject TargetObject, UI_Type_Message Type)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().SetType(Type);
        }
    }
	/// <summary>
	/// Passes d through unchanged to the component's SetCameraDepth; no range check is made at this
	/// level.
	/// </summary>
	public static void SetCamDepth(GameObject TargetObject,float d)
	{
        if(TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().SetCameraDepth(d);
        }
        
	}
    #endregion

    #region To Data Component
    #region Msg
    /// <summary>
    /// Sets the body text of the plain Msg box and nothing else.
    /// </summary>
    public static void Set_Msg_Text(GameObject TargetObject, string Text)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_Msg_Text(Text);
        }
    }
    #endregion
    #region YN
    /// <summary>
    /// The four YN overloads differ only in how the two callbacks are given. They take either
    /// delegates with one argument object each, a target GameObject plus method names, the same
    /// with a separate argument per button, or OnEventHandler delegates with argument arrays. All
    /// four set both buttons in one call.
    /// </summary>
    public static void Set_YN_ButtonFunction(GameObject TargetObject, System.Action<object> YES_Act, object YES_Act_par, System.Action<object> NO_Act, object NO_Act_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_YN_ButtonFunction(YES_Act, YES_Act_par, NO_Act, NO_Act_par);
        }
    }
    /// <summary>
    /// Name-based variant without arguments; both method names are looked up on the same
    /// functionTarget.
    /// </summary>
    public static void Set_YN_ButtonFunction(GameObject TargetObject, GameObject functionTarget, string fun_YES, string fun_NO)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_YN_ButtonFunction(functionTarget, fun_YES, fun_NO);
        }
    }
    /// <summary>
    /// Same as the previous overload, but each button gets its own argument object.
    /// </summary>
    public static void Set_YN_ButtonFunction(GameObject TargetObject, GameObject functionTarget,string fun_name_YES,string fun_name_NO,object par_YES,object par_NO)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_YN_ButtonFunction(functionTarget, fun_name_YES, fun_name_NO, par_YES, par_NO);
        }
    }
    /// <summary>
    /// Takes UIButtonMessage_Plus handlers and their argument arrays and passes them on unchanged.
    /// </summary>
    public static void Set_YN_ButtonFunction(GameObject TargetObject, UIButtonMessage_Plus.OnEventHandler YesFunc, object[] YesParas, UIButtonMessage_Plus.OnEventHandler NoFunc, object[] NoParas)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_YN_ButtonFunction(YesFunc, YesParas, NoFunc, NoParas);
        }
    }

    /// <summary>
    /// Touches only the Yes button's callback; pair it with Set_YN_ButtonFunction_NO when the two
    /// buttons are wired separately.
    /// </summary>
    public static void Set_YN_ButtonFunction_Yes(GameObject TargetObject, System.Action<object> Act, object Act_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_YN_ButtonFunction_Yes(Act, Act_par);
        }
    }
    public static void Set_YN_ButtonFunction_Yes(GameObject TargetObject, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_YN_ButtonFunction_Yes(fun_target, fun_name, fun_par);
        }
    }

    public static void Set_YN_ButtonFunction_NO(GameObject TargetObject, System.Action<object> Act, object Act_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_YN_ButtonFunction_NO(Act, Act_par);
        }
    }
    /// <summary>
    /// Name-based counterpart for the No button, with one argument object.
    /// </summary>
    public static void Set_YN_ButtonFunction_NO(GameObject TargetObject, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_YN_ButtonFunction_NO(fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Body text and title of the YN box are set by separate calls; neither changes the buttons.
    /// </summary>
    public static void Set_YN_Text(GameObject TargetObject, string Text)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_YN_Text(Text);
        }
    }
    public static void Set_YN_TitleText(GameObject TargetObject, string Text)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_YN_TitleText(Text);
        }
    }
    #endregion
    #region BM
    /// <summary>
    /// The BM box has a single button. This overload wires it to a delegate with one argument
    /// object; the next one wires it to a named method on functionTarget.
    /// </summary>
    public static void Set_BM_ButtonFunction(GameObject TargetObject, System.Action<object> Act, object Act_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_BM_ButtonFunction(Act, Act_par);
        }
    }
    public static void Set_BM_ButtonFunction(GameObject TargetObject, GameObject functionTarget,string funName)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_BM_ButtonFunction(functionTarget, funName);
        }
    }
    public static void Set_BM_Text(GameObject TargetObject, string Text)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_BM_Text(Text);
        }
    }
    public static void Set_BM_TitleText(GameObject TargetObject, string Text)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_BM_TitleText(Text);
        }
    }
    #endregion
    #region CM
    /// <summary>
    /// The CM box has a main button and a separate escape button, each with its own setters; this
    /// one wires the main button to a delegate.
    /// </summary>
    public static void Set_CM_ButtonFunction(GameObject TargetObject, System.Action<object> Act, object Act_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_CM_ButtonFunction(Act, Act_par);
        }
    }

    /// <summary>
    /// Because int and object overloads exist side by side, C# overload resolution binds an int
    /// argument here as the exact match, and any other value goes to the object overload below.
    /// </summary>
    public static void Set_CM_ButtonFunction(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_CM_ButtonFunction(fun_target, fun_name, fun_par);
        }
    }

    public static void Set_CM_ButtonFunction(GameObject TargetObject, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_CM_ButtonFunction(fun_target,fun_name,fun_par);
        }
    }
    /// <summary>
    /// Escape-button setters mirror the main-button ones: a delegate form and a name-based form
    /// with an int argument.
    /// </summary>
    public static void Set_CM_Button_Esc_Function(GameObject TargetObject, System.Action<object> Act, object Act_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_CM_Button_Esc_Function(Act, Act_par);
        }
    }
    public static void Set_CM_Button_Esc_Function(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_CM_Button_Esc_Function(fun_target, fun_name, fun_par);
        }
    }
    public static void Set_CM_InfoText(GameObject TargetObject, string Text)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_CM_InfoText(Text);
        }
    }
    /// <summary>
    /// Forwards the resource type for the cost display; the amount is set separately through
    /// Set_CM_Cost.
    /// </summary>
    public static void Set_CM_CostType(GameObject TargetObject, UI_Type_Resources Type)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_CM_CostType(Type);
        }
    }
    public static void Set_CM_TitleText(GameObject TargetObject, string Text)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_CM_TitleText(Text);
        }
    }
    /// <summary>
    /// Sends the amount together with the red-highlight flag, so both are always updated together.
    /// </summary>
    public static void Set_CM_Cost(GameObject TargetObject, int cost,bool is_red)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_CM_Cost(cost,is_red);
        }
    }
    #endregion
    #region TM
    /// <summary>
    /// The explicit cast boxes the int, so the call resolves to a component overload that takes an
    /// object parameter.
    /// </summary>
    public static void Set_TM_ButtonFunction(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_TM_ButtonFunction(fun_target, fun_name, (object)fun_par);
        }
    }
    /// <summary>
    /// Wires the TM exit button by target, method name and int argument.
    /// </summary>
    public static void Set_TM_ButtonExit(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_TM_ButtonExit(fun_target, fun_name, fun_par);
        }
    }
    public static void Set_TM_Cost(GameObject TargetObject, GameObject fun_target, int cost, bool is_red)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_TM_Cost(cost,is_red);
        }
    }
    /// <summary>
    /// The TM box has three time texts, each with its own setter; none of these calls clears the
    /// other texts.
    /// </summary>
    public static void Set_TM_TimeText_OnePoint(GameObject TargetObject, GameObject fun_target, string Text)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_TM_TimeText_OnePoint(Text);
        }
    }
    public static void Set_TM_TimeText_Main(GameObject TargetObject, GameObject fun_target, string Text)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_TM_TimeText_Main(Text);
        }
    }
    public static void Set_TM_TimeTextRe(GameObject TargetObject, GameObject fun_target, string Text)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Set_TM_TimeTextRe(Text);
        }
    }
    #endregion
    #endregion


    /// <summary>
    /// Display and Disappear form one pair and Open and Close another. All four are plain forwards
    /// guarded only by the GameObject null check.
    /// </summary>
    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Display();
        }
            
    }
    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Disappear();
        }
    }
    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Open();
        }
    }
    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_InformationBox_Data>().Close();
        }
    }
}
