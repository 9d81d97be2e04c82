/// <summary>
/// Forwards the setup of an information box (message type, text, titles, costs, time text and
/// button callbacks for the YN, BM, CM and TM groups) to a UI_InformationBox_Update component, and
/// controls the box's own GameObject. Every setter passes its arguments through unchanged, so any
/// logic behind them lives in Component_Update. That field must be assigned before any setter,
/// Display or Disappear is called, or the call throws a NullReferenceException. Display, Disappear,
/// Open, Close and DestroySelf differ in whether they involve the component and how they change the
/// GameObject.
/// </summary>
public class UI_InformationBox_Data : UI_Base_Data {
    /// <summary>
    /// Target of every forwarding call here, so it must be set before any of them is used.
    /// </summary>
    public UI_InformationBox_Update Component_Update;
    /// <summary>
    /// Read only by SetCameraDepth, so it needs to be assigned just before that call.
    /// </summary>
    public UnityEngine.Camera Cam;

    public UI_InformationBox_Data(){

    }


    /// <summary>
    /// Unity renders cameras in ascending depth order, so a value of 10 draws this camera after a
    /// main camera at -1, putting the box on top.
    /// </summary>
    public void SetCameraDepth(float Depth){
        Cam.depth = Depth;
    }
    public void SetType(UI_Type_Message Type){
        Component_Update.SetType(Type);
    }

    public void Set_Msg_Text(string Text){
        Component_Update.Set_Msg_Text(Text);
    }

    /// <summary>
    /// Each button gets its own action and its own argument object, which are passed on as a pair.
    /// </summary>
    public void Set_YN_ButtonFunction(System.Action<object> YES_Act, object YES_Act_par, System.Action<object> NO_Act, object NO_Act_par){
        Component_Update.Set_YN_ButtonFunction(YES_Act, YES_Act_par, NO_Act, NO_Act_par);
    }
    /// <summary>
    /// Identifies the handlers by method name on functionTarget and passes no arguments; the next
    /// overload adds one argument object per button.
    /// </summary>
    public void Set_YN_ButtonFunction(UnityEngine.GameObject functionTarget, string fun_YES, string fun_NO){
        Component_Update.Set_YN_ButtonFunction(functionTarget, fun_YES, fun_NO);
    }
    public void Set_YN_ButtonFunction(UnityEngine.GameObject functionTarget, string fun_name_YES, string fun_name_NO, object par_YES, object par_NO){
        Component_Update.Set_YN_ButtonFunction(functionTarget, fun_name_YES,  fun_name_NO, par_YES, par_NO);
    }
    /// <summary>
    /// Takes an array of arguments per button instead of a single object.
    /// </summary>
    public void Set_YN_ButtonFunction(UIButtonMessage_Plus.OnEventHandler YesFunc, object[] YesParasFunc, UIButtonMessage_Plus.OnEventHandler NoFunc, object[] NoFuncParas) {
        Component_Update.Set_YN_ButtonFunction(YesFunc, YesParasFunc, NoFunc, NoFuncParas);
    }
    public void Set_YN_ButtonFunction_Yes(System.Action<object> Act, object Act_par){
        Component_Update.Set_YN_ButtonFunction_Yes(Act, Act_par);
    }
    public void Set_YN_ButtonFunction_Yes(UnityEngine.GameObject fun_target, string fun_name, object fun_par){
        Component_Update.Set_YN_ButtonFunction_Yes(fun_target, fun_name, fun_par);
    }

    public void Set_YN_ButtonFunction_NO(System.Action<object> Act, object Act_par){
        Component_Update.Set_YN_ButtonFunction_NO(Act, Act_par);
    }
    public void Set_YN_ButtonFunction_NO(UnityEngine.GameObject fun_target, string fun_name, object fun_par){
        Component_Update.Set_YN_ButtonFunction_NO(fun_target, fun_name, fun_par);
    }
    
    public void Set_YN_Text(string Text){
        Component_Update.Set_YN_Text(Text);
    }
    public void Set_YN_TitleText(string Text){
        Component_Update.Set_YN_TitleText(Text);
    }

            

    public void Set_BM_ButtonFunction(System.Action<object> Act, object Act_par){
        Component_Update.Set_BM_ButtonFunction(Act, Act_par);
    }
    public void Set_BM_ButtonFunction(UnityEngine.GameObject functionTarget, string funName){
        Component_Update.Set_BM_ButtonFunction(functionTarget, funName);
    }
    public void Set_BM_Text(string Text){
        Component_Update.Set_BM_Text(Text);
    }
    public void Set_BM_TitleText(string Text){
        Component_Update.Set_BM_TitleText(Text);
    }
            


    public void Set_CM_ButtonFunction(System.Action<object> Act, object Act_par){
        Component_Update.Set_CM_ButtonFunction(Act, Act_par);
    }
    public void Set_CM_ButtonFunction(UnityEngine.GameObject fun_target, string fun_name, object fun_par){
        Component_Update.Set_CM_ButtonFunction(fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// A call with an int argument binds to this overload instead of the object one, because C#
    /// prefers the exact int match over boxing.
    /// </summary>
    public void Set_CM_ButtonFunction(UnityEngine.GameObject fun_target, string fun_name, int fun_par){
        Component_Update.Set_CM_ButtonFunction(fun_target, fun_name, fun_par);
    }

    public void Set_CM_Button_Esc_Function(System.Action<object> Act, object Act_par){
        Component_Update.Set_CM_Button_Esc_Function(Act, Act_par);
    }
    /// <summary>
    /// Unlike Set_CM_ButtonFunction, the Esc setter has no object-argument overload taking a
    /// GameObject target.
    /// </summary>
    public void Set_CM_Button_Esc_Function(UnityEngine.GameObject fun_target, string fun_name, int fun_par){
        Component_Update.Set_CM_Button_Esc_Function(fun_target, fun_name, fun_par);
    }


    public void Set_CM_CostType(UI_Type_Resources Type) {
        Component_Update.Set_CM_CostType(Type);
    }
    public void Set_CM_InfoText(string Text){
        Component_Update.Set_CM_InfoText(Text);
    }
    public void Set_CM_TitleText(string Text){
        Component_Update.Set_CM_TitleText(Text);
    }
    public void Set_CM_Cost(int cost, bool is_red){
        Component_Update.Set_CM_Cost(cost, is_red);
    }


    public void Set_TM_ButtonFunction(UnityEngine.GameObject fun_target, string fun_name, object fun_par){
        Component_Update.Set_TM_ButtonFunction(fun_target, fun_name, fun_par);
    }
    public void Set_TM_ButtonExit(UnityEngine.GameObject fun_target, string fun_name, int fun_par){
        Component_Update.Set_TM_ButtonExit(fun_target, fun_name, fun_par);
    }

    public void Set_TM_Cost(int cost, bool is_red){
        Component_Update.Set_TM_Cost(cost, is_red);
    }

    public void Set_TM_TimeText_OnePoint(string Text){
        Component_Update.Set_TM_TimeText_OnePoint(Text);
    }

    public void Set_TM_TimeText_Main(string Text){
        Component_Update.Set_TM_TimeText_Main(Text);
    }

    /// <summary>
    /// The public name differs from the forwarded one: it calls Set_TM_TimeText on the component.
    /// </summary>
    public void Set_TM_TimeTextRe(string Text){
        Component_Update.Set_TM_TimeText(Text);
    }


    /// <summary>
    /// Activates the GameObject before the component's Display runs, so the box is active when
    /// Display starts.
    /// </summary>
    public void Display(){
        this.gameObject.SetActive(true);
        Component_Update.Display();
    }
    /// <summary>
    /// Does not deactivate anything itself; the component receives this GameObject and decides how
    /// it goes away.
    /// </summary>
    public void Disappear(){
        Component_Update.Disappear(this.gameObject);
    }
    
    /// <summary>
    /// Open and Close only toggle the active state and skip the component's Display and Disappear.
    /// </summary>
    public void Open(){
        this.gameObject.SetActive(true);
    }
    public void Close(){
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Unity destroys the whole GameObject, with this component on it, at the end of the current
    /// frame, so the reference must not be used afterwards.
    /// </summary>
    public void DestroySelf(){
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
