/*
 * Keeps references to the defense-layout screen's buttons and configures them for whatever screen
 * code drives it. Most methods do one of three things: bind a click handler through
 * UI_Manager.SetButtonFunction (target object, method name, int parameter), show or hide a
 * GameObject, or give Save/Exit an enabled or disabled look. The Inside and Outside buttons act as
 * a two-way toggle. Awake caches their two label strings and selects Inside, and after that the
 * two SwitchButtonState methods restyle both buttons together. Getter methods hand out button
 * objects and the camera to callers that need to locate them.
 */
using UnityEngine;

/// <summary>
/// defense
/// </summary>
public class UI_Defense_Update_Button : MonoBehaviour {


    //==========Camera==========//
    public Camera MainCam;

    
    // gameObject
    public GameObject Parent_SwitchButton;
    public GameObject Parent_FunButton;



    //==========丟UI按鈕==========//
    public UIButtonMessage_Plus Button_Camera;
    //==========清空按鈕==========//
    public UIButtonMessage_Plus Button_Clear;
    /// <summary>
    /// Save and Exit each need three references: the message component to bind the click, the
    /// UIButton to switch color state, and the background sprite that is dimmed along with it.
    /// </summary>
    public UIButtonMessage_Plus Button_Save;
    public UIButton Button_SaveButton;
    public UISprite Button_SaveBak;
    public UIButtonMessage_Plus Button_Exit;
    public UIButton Button_ExitButton;
    public UISprite Button_ExitBak;






    //替換成亂數設定按鈕
    public UIButtonMessage_Plus Button_RandomSeting;
    /// <summary>
    /// Each switch button is paired with a NewMark object that is toggled only by the matching
    /// Set..._New method.
    /// </summary>
    public UIButtonMessage_Plus Button_Switch_Hero;
    public GameObject Button_Switch_Hero_NewMark;
    public UIButtonMessage_Plus Button_Switch_Soldier;
    public GameObject Button_Switch_Soldier_NewMark;
    public UIButtonMessage_Plus Button_Switch_Denfence;
    public GameObject Button_Switch_Denfence_NewMark;
    public UIButtonMessage_Plus Button_Switch_Trape;
    public GameObject Button_Switch_Trape_NewMark;


    //==========內外按鈕==========//
    public UIButtonMessage_Plus Button_Inside;

    /// <summary>
    /// The UIButton, label and tween of each side are all rewritten by SwitchButtonState_Inside and
    /// SwitchButtonState_Outside, so both sides must be assigned.
    /// </summary>
    public UIButton Button_Inside_Button;
    public UILabel Button_Inside_Label;
    public TweenScale Button_Inside_Tween;

    public UIButtonMessage_Plus Button_Outside;

    public UIButton Button_Outside_Button;
    public UILabel Button_Outside_Label;
    public TweenScale Button_Outside_Tween;



    //==========Info Button==========//
    public GameObject Unit_Info;
    /// <summary>
    /// Name and level labels for the unit info panel, which is filled by SetButtonInfo_UnitName and
    /// shown or hidden by ButtonInfo_Active.
    /// </summary>
    public UILabel Unit_Info_Name;
    public UILabel Unit_Info_Level;
    public UIButtonMessage_Plus Button_Unit_Info;
    public TweenScale Unit_InfoScale;

    //==========Str==========//
    string str_Inside;
    string str_Outside;

    /* **********Awake********** */
    public void Awake() {
        // Each text is looked up by id only once here, and later restyles wrap the cached text in
        // new color markup instead of fetching it again.
        str_Inside = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3707);
        str_Outside = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3708);

        //開啟時會先設定成in (短期方案)
        SwitchButtonState_Inside();
    }

    /* **********Parent********** */
    public void SetButton_Display_SwitchButton(bool isDisplay) {
        Parent_SwitchButton.SetActive(isDisplay);
    }
    public void SetButton_Display_FunButton(bool isDisplay) {
        Parent_FunButton.SetActive(isDisplay);
    }


    //==========丟UI按鈕==========//
    public void SetButton_Camera(GameObject fun_target, string fun_name, int fun_par) {
        // The same three-argument binding is repeated below for Save, Exit, Clear, random setting,
        // the four switch buttons, Inside, Outside and unit info.
        UI_Manager.SetButtonFunction(Button_Camera, fun_target, fun_name, fun_par);
    }
    public void SetButton_Camera_Display(bool isDisplay) {
        Button_Camera.gameObject.SetActive(isDisplay);
    }

    public void SetButton_Save(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_Save, fun_target, fun_name, fun_par);
    }
    public void SetButton_Save_isEnabled(bool isEnabled) {
        // The sprite and the button color state are always changed together, so a half-disabled
        // look can't happen through this method.
        if (isEnabled) {
            UI_Manager.SetSpriteColorState(Button_SaveBak, UI_Type_SpriteColorState.Default);
            UI_Manager.SetButtonColorState(Button_SaveButton, UI_Type_ButtonState.Enabled);
        }
        else {
            UI_Manager.SetSpriteColorState(Button_SaveBak, UI_Type_SpriteColorState.Disabled);
            UI_Manager.SetButtonColorState(Button_SaveButton, UI_Type_ButtonState.Disabled);
        }
    }
    public void SetButton_Save_Display(bool isDisplay) {
        Button_Save.gameObject.SetActive(isDisplay);
    }
    public void SetButton_Exit(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_Exit, fun_target, fun_name, fun_par);
    }
    public void SetButton_Exit_isEnabled(bool isEnabled) {
        // Works the same way as the Save enable switch, but on the Exit background and button.
        if (isEnabled) {
            UI_Manager.SetSpriteColorState(Button_ExitBak, UI_Type_SpriteColorState.Default);
            UI_Manager.SetButtonColorState(Button_ExitButton, UI_Type_ButtonState.Enabled);
        }
        else {
            UI_Manager.SetSpriteColorState(Button_ExitBak, UI_Type_SpriteColorState.Disabled);
            UI_Manager.SetButtonColorState(Button_ExitButton, UI_Type_ButtonState.Disabled);
        }
    }
    public void SetButton_Exit_Display(bool isDisplay) {
        Button_Exit.gameObject.SetActive(isDisplay);
    }
    public void SetButton_Clear(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_Clear, fun_target, fun_name, fun_par);
    }
    public void SetButton_Clear_Display(bool isDisplay) {
        Button_Clear.gameObject.SetActive(isDisplay);
    }

    /* **********
     * 亂數設定按鈕 
     * **********
    */
    public void SetButton_RandomSeting(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_RandomSeting, fun_target, fun_name, fun_par);
    }
   

    //用於新手教學尋找的位置
    public GameObject GetButtonRandom_Position() {
        return Button_RandomSeting.gameObject;
    }

    public GameObject GetButtonSave_Obj() {
        // Returns the UIButton's GameObject rather than the Button_Save message component's, and
        // the two references may point at different objects.
        return Button_SaveButton.gameObject;
    }

    public GameObject GetButton_Defence_OutsideButton_Obj() {
        // Returns the Outside UIButton's object, which a caller can use to locate that button on
        // screen.
        return Button_Outside_Button.gameObject;
    }

    public Camera GetCam() {
        return MainCam;
    }

    public void SetButton_RandomSeting_Display(bool isDisplay) {
        Button_RandomSeting.gameObject.SetActive(isDisplay);
    }

    /////////////////////////
    /// 英雄按鈕 ////////////
    /// ///////////////////
    // 與給UnitList用的GetButtonHero_Obj不同
    // 這個是給新手用的
    public void SetButton_Switch_Hero(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_Switch_Hero, fun_target, fun_name, fun_par);
    }
    public void SetButton_Switch_Hero_Display(bool isDisplay) {
        Button_Switch_Hero.gameObject.SetActive(isDisplay);
    }

    public GameObject GetButtonHero_Obj() {
        return Button_Switch_Hero.gameObject;
    }
    public Camera GetMainCam() {
        // Duplicate of GetCam; both return the same MainCam field.
        return MainCam;
    }
    public void SetButton_Switch_Hero_New(bool isNew) {
        Button_Switch_Hero_NewMark.SetActive(isNew);
    }

    /////////////////////////
    /// 兵種按鈕 ////////////
    /// ///////////////////
    public void SetButton_Switch_Soldier(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_Switch_Soldier, fun_target, fun_name, fun_par);
    }
    public void SetButton_Switch_Soldier_Display(bool isDisplay) {
        Button_Switch_Soldier.gameObject.SetActive(isDisplay);
    }

    public void SetButton_Switch_Soldier_New(bool isNew) {
        Button_Switch_Soldier_NewMark.SetActive(isNew);
    }

    /////////////////////////
    /// 防禦塔按鈕 /////////
    /// ///////////////////
    public void SetButton_Switch_Denfence(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_Switch_Denfence, fun_target, fun_name, fun_par);
    }
    public void SetButton_Switch_Denfence_Display(bool isDisplay) {
        Button_Switch_Denfence.gameObject.SetActive(isDisplay);
    }

    public void SetButton_Switch_Denfence_New(bool isNew) {
        Button_Switch_Denfence_NewMark.SetActive(isNew);
    }

    /////////////////////////
    /// 陷阱按鈕 ////////////
    /// ///////////////////
    public void SetButton_Switch_Trap(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_Switch_Trape, fun_target, fun_name, fun_par);
    }
    public void SetButton_Switch_Trap_Display(bool isDisplay) {
        Button_Switch_Trape.gameObject.SetActive(isDisplay);
    }

    public void SetButton_Switch_Trap_New(bool isNew) {
        Button_Switch_Trape_NewMark.SetActive(isNew);
    }

    //==========內外按鈕==========//
    public void SetButton_Inside(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_Inside, fun_target, fun_name, fun_par);
    }
    public void SetButton_Inside_Display(bool isDisplay) {
        Button_Inside.gameObject.SetActive(isDisplay);
    }
    public void SetButton_Outside(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_Outside, fun_target, fun_name, fun_par);
    }
    public void SetButton_Outside_Display(bool isDisplay) {
        Button_Outside.gameObject.SetActive(isDisplay);
    }
    


    /// <summary>
    /// Selecting Inside plays the Inside tween with (false, false) and the Outside tween with
    /// (true, false). SwitchButtonState_Outside swaps these flags, so the two methods must stay
    /// mirror images of each other.
    /// </summary>
    public void SwitchButtonState_Inside() {
        UI_Manager.PlayTween(Button_Inside_Tween, false, false);
        UI_Manager.PlayTween(Button_Outside_Tween, true, false);
        
        // The selected side gets a default color of (1, 1, 1.3) and the other side 0.75 grey.
        // UpdateColor(true, true) then re-applies the color, so the new default takes effect now
        // instead of waiting for the next button state change.
        Button_Inside_Button.defaultColor = new Color(1f, 1f, 1.3f);
        Button_Outside_Button.defaultColor = new Color(0.75f, 0.75f, 0.75f);
        Button_Inside_Button.UpdateColor(true, true);
        Button_Outside_Button.UpdateColor(true, true);


        // Each label text is wrapped in NGUI color markup and closed by [-]. The selected side
        // uses [FFFFFF] and the other side [E2D9C3].
        Button_Inside_Label.text = "[FFFFFF]" + str_Inside + "[-]";
        Button_Outside_Label.text = "[E2D9C3]" + str_Outside + "[-]";
    }
    public void SwitchButtonState_Outside() {
        UI_Manager.PlayTween(Button_Inside_Tween, true, false);
        UI_Manager.PlayTween(Button_Outside_Tween, false, false);

        Button_Inside_Button.defaultColor = new Color(0.75f, 0.75f, 0.75f);
        Button_Outside_Button.defaultColor = new Color(1f, 1f, 1.3f);
        Button_Inside_Button.UpdateColor(true, true);
        Button_Outside_Button.UpdateColor(true, true);

        Button_Inside_Label.text = "[E2D9C3]" + str_Inside + "[-]";
        Button_Outside_Label.text = "[FFFFFF]" + str_Outside + "[-]";
    }

    /// <summary>
    /// Hides only the four editing buttons. Exit, Inside/Outside and the switch buttons keep their
    /// state, and nothing here brings the four back; their Display setters have to do that.
    /// </summary>
    public void SetToCheckMode() {
        Button_RandomSeting.gameObject.SetActive(false);
        Button_Save.gameObject.SetActive(false);
        Button_Camera.gameObject.SetActive(false);
        Button_Clear.gameObject.SetActive(false);
    }

    /* **********Button Info********** */
    public void ButtonInfo_Active(bool active){
        Unit_Info.SetActive(active);
    }

    /// <summary>
    /// The level text is the string fetched by id 89 followed directly by the number, with no
    /// separator added. The scale tween then plays on every call.
    /// </summary>
    public void SetButtonInfo_UnitName(int UnitId, int Level){
        Unit_Info_Name.text = UI_Manager.getInstance().Get_UnitInfo_UnitName(UnitId);
        Unit_Info_Level.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + Level.ToString();
        UI_Manager.PlayTween(Unit_InfoScale, true, true);
    }

    public void SetButtonInfo_Button(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(Button_Unit_Info, fun_target, fun_name, fun_par);
    }
}
