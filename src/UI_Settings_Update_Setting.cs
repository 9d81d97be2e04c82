/*
 * Runs the main settings panel. Two sliders push music and sound-effect volume to AudioManager and
 * swap each speaker icon for its muted variant. Option rows show the camera settings and the
 * account bind state, and a gift-code sub-panel collects a redemption code and sends it. Most
 * buttons are bound from outside through UI_Manager.SetButtonFunction, but Awake binds the
 * gift-code cancel and receive buttons to this object's own methods. The language popup's items,
 * value, enabled state and change callback are all set by callers.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Settings_Update_Setting : MonoBehaviour {

	public UIButtonMessage_Plus		Button_Close;
	public UIButtonMessage_Plus		Button_Feedback;
	public UIButtonMessage_Plus		CameraPosition_Button;
	public UILabel					CameraPosition_Label;
	public UIButtonMessage_Plus		CameraFollow_Button;
	public UILabel					CameraFollow_Label;
	public GameObject				CameraFollow_Bak_On;
	public GameObject				CameraFollow_Bak_Off;
	public UIButtonMessage_Plus		SwitchAccount_Button;
	public UIButtonMessage_Plus		GiftCodeButton;
	public GameObject				GiftCodeUI;
	public UIButtonMessage_Plus		ButtonReceive;
	public UIButtonMessage_Plus		ButtonCancel;
	public UIInput					CodeInput;
	
	public UILabel 					SwitchAccount_Label;	
	public UILabel					PlayName_Label;
	public UILabel					NoBind;
	public UIButtonMessage_Plus		Bind_Button;
	
	public UISlider						Music_Bar;
	public GameObject					Music_icon;
	public GameObject                   Music_icon_ban;
    /// <summary>
    /// Starts true, which assumes the normal icon is visible and the muted one hidden in the scene;
    /// a first value of zero then flips them.
    /// </summary>
    private bool isMusicEnabled = true;

    public UISlider						Sound_Bar;
	public GameObject					Sound_icon;
	public GameObject                   Sound_icon_ban;
    private bool isSoundEnabled = true;

    public UIButtonMessage_Plus		Button_UserCenter;

    public UIButton Button_Language;
    public UILabel Label_CurrLang;
    public UIPopupList Popup_LangList;

    /// <summary>
    /// The slider handlers and the gift-code cancel, receive and input-change hooks are bound here
    /// once, so these need no outside setup, unlike the other buttons.
    /// </summary>
    void Awake()
    {
        EventDelegate musicState = new EventDelegate(this.ChangeMusicVol);
        Music_Bar.onChange.Add(musicState);

        EventDelegate soundState = new EventDelegate(this.ChangeSoundVol);
        Sound_Bar.onChange.Add(soundState);

        UI_Manager.SetButtonFunction( ButtonCancel, gameObject, "SetGiftCodeUIDisplay", false );
        CodeInput.onChange.Add( new EventDelegate( OnCodeChange ) );
        UI_Manager.SetButtonFunction( ButtonReceive, gameObject, "ReqGiftCode", 0 );
    }

    /// <summary>
    /// The gift-code button is shown in every region; user center and switch account appear only
    /// for CN and are hidden elsewhere.
    /// </summary>
    public void SetBtnListStyle(PkgRegionType region)
    {
        GiftCodeButton.gameObject.SetActive(true);
        Debug.Log("Region = " + region);
        if (region == PkgRegionType.CN)
        {
            Button_UserCenter.gameObject.SetActive(true);
            SwitchAccount_Button.gameObject.SetActive(true);
        }
        else
        {
            Button_UserCenter.gameObject.SetActive(false);
            SwitchAccount_Button.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the same SwitchAccount_Button as SetBtnListStyle, so whichever of the two runs last
    /// decides its visibility.
    /// </summary>
    public void Set_Button_Logout_Active(bool isShow)
    {
        SwitchAccount_Button.gameObject.SetActive(isShow);
    }

    /// <summary>
    /// Anything above 0.001 counts as audible. The flag check means SetActive runs only on a
    /// transition: moving from 0.4 to 0.6 does nothing, 0.4 to 0 hides the icon and shows the muted
    /// one, and going back to 0.2 restores it.
    /// </summary>
    private void SwitchMusicIconState(float percent)
    {
        if (percent > 0.001f)
        {
            if( !isMusicEnabled)
            {
                Music_icon.SetActive(true);
                Music_icon_ban.SetActive(false);
                isMusicEnabled = true;
            }
        }
        else if(isMusicEnabled)
        {
            Music_icon.SetActive(false);
            Music_icon_ban.SetActive(true);
            isMusicEnabled = false;
        }        
    }

    private void SwitchSoundIconState(float percent)
    {
        if (percent > 0.001f)
        {
            if (!isSoundEnabled)
            {
                Sound_icon.SetActive(true);
                Sound_icon_ban.SetActive(false);
                isSoundEnabled = true;
            }
        }
        else if(isSoundEnabled)
        {
            Sound_icon.SetActive(false);
            Sound_icon_ban.SetActive(true);
            isSoundEnabled = false;
        }
    }

	
	/// <summary>
	/// Reads the slider's current value rather than taking a parameter, applies it to AudioManager,
	/// then updates the icon.
	/// </summary>
	void ChangeMusicVol()
	{
        float percent = Music_Bar.value;
        AudioManager.SetBGMVolume(percent);

        SwitchMusicIconState(percent);
	}
	void ChangeSoundVol()
	{      
        float percent = Sound_Bar.value;
        AudioManager.SetSEVolume(percent);

        SwitchSoundIconState(percent);
	}

    /// <summary>
    /// Sets the slider from outside and updates the icon explicitly; AudioManager is not called
    /// from this method itself.
    /// </summary>
    public void Set_Setting_Music_Vol(float percent)
    {
		Music_Bar.value = percent;
        SwitchMusicIconState(percent);
	}
	
    public void Set_Setting_Sound_Vol(float percent)
    {
		Sound_Bar.value = percent;
        SwitchSoundIconState(percent);
	}

    public void Set_Setting_Button_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction( Button_Close, fun_target, fun_name, fun_par );
	}
    public void Set_Setting_Button_Feedback(GameObject fun_target, string fun_name, int fun_par)
	{
        UI_Manager.SetButtonFunction(Button_Feedback, fun_target, fun_name, fun_par);
	}
	
	
	public void Set_Setting_Option_InitialCameraPosition_Button(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction( CameraPosition_Button, fun_target, fun_name, fun_par );
	}
	/// <summary>
	/// Only High and Low change the label, using text from the UserInterface string table; any
	/// other value leaves the previous text in place.
	/// </summary>
	public void Set_Setting_Option_InitialCameraPosition_State(UI_Type_Setting_InitialCameraPosition Type)
	{
		if( Type == UI_Type_Setting_InitialCameraPosition.High )
		{
			CameraPosition_Label.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 4156 );
		}
		else if( Type == UI_Type_Setting_InitialCameraPosition.Low )
		{
			CameraPosition_Label.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 4157 );
		}
	}
	
	public void Set_Setting_Option_BuildingCameraFollow_Button(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction( CameraFollow_Button, fun_target, fun_name, fun_par );
	}
	/// <summary>
	/// Switches which background is shown along with the label text; On and Off are mutually
	/// exclusive, and any other value changes nothing.
	/// </summary>
	public void Set_Setting_Option_BuildingCameraFollow_State(UI_Type_Setting_BuildingCameraFollow Type)
	{
		if( Type == UI_Type_Setting_BuildingCameraFollow.On )
		{
			CameraFollow_Bak_On.SetActive( true );
			
			CameraFollow_Bak_Off.SetActive( false );
			
			CameraFollow_Label.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 4160 );
		}
		else if( Type == UI_Type_Setting_BuildingCameraFollow.Off )
		{			
			CameraFollow_Bak_On.SetActive( false );
			
			CameraFollow_Bak_Off.SetActive( true );
			
			CameraFollow_Label.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 4159 );
		}
	}
	
	public void Set_Setting_Option_SwitchAccount_Button(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction( SwitchAccount_Button, fun_target, fun_name, fun_par );
	}
	
	public void Set_Button_UserCenter(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction( Button_UserCenter, fun_target, fun_name, fun_par );
	}
	public void SetButtonUserCenterActive(bool isShow)
	{
		Button_UserCenter.gameObject.SetActive(isShow);
	}
	
	public void SetGiftCodeButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction( GiftCodeButton, funcTarget, funcName, funcPara );
	}
	
	/// <summary>
	/// Opening the panel resets the input to its idle look, with no label effect and a muted
	/// colour. Closing it leaves the colours as they are.
	/// </summary>
	public void SetGiftCodeUIDisplay( bool diaplay )
	{
		GiftCodeUI.SetActive( diaplay );
		if( diaplay )
		{
			CodeInput.label.effectStyle = UILabel.Effect.None;
			CodeInput.activeTextColor = new Color( 0.7176471f, 0.5647059f, 0.36862746f );
			CodeInput.label.color = new Color( 0.7176471f, 0.5647059f, 0.36862746f );
		}
	}
	
	/// <summary>
	/// Fires on each edit of CodeInput and applies a lighter text colour with a dark shadow,
	/// replacing the idle style set when the panel opened.
	/// </summary>
	void OnCodeChange()
	{
		CodeInput.activeTextColor = new Color( 0.9372549f, 0.8784314f, 0.75686276f );
		CodeInput.label.color = new Color( 0.9372549f, 0.8784314f, 0.75686276f );
		CodeInput.label.effectStyle = UILabel.Effect.Shadow;
		CodeInput.label.effectColor = new Color( 0.30588236f, 0.19215687f, 0.047058824f );
	}
	
	/// <summary>
	/// The panel is closed before the check, so it closes even for a rejected code. Empty codes and
	/// codes longer than 10 characters are dropped with nothing sent; a code of exactly 10
	/// characters is sent.
	/// </summary>
	void ReqGiftCode()
	{
		SetGiftCodeUIDisplay( false );
		
		string code = CodeInput.value;
		if( code.Length > 10 || code == string.Empty )
		{
			return;
		}
		
		Message.Message_Gift.ExchangeRewardCoding( code );
	}
	
	/// <summary>
	/// When bound, the player-name label is shown and the bind button and the not-bound label are
	/// hidden; when not bound, the reverse happens. Either way, exactly one of the two labels is
	/// visible.
	/// </summary>
	public void Set_Setting_PlayerIsBind(bool Bind)
	{		
		Bind_Button.gameObject.SetActive( !Bind );
		
		NoBind.gameObject.SetActive( !Bind );
		
		PlayName_Label.gameObject.SetActive( Bind );
	}
	public void Set_Setting_Option_Bind_Button(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction( Bind_Button, fun_target, fun_name, fun_par );
	}
	
    public void Set_Setting_Option_SwitchAccount_PlayerName(string str)
    {
		// Both labels get the same text, so whichever one Set_Setting_PlayerIsBind has made
		// visible shows it. The bracketed markers are NGUI colour codes wrapped around the prefix
		// string and the name.
		PlayName_Label.text = "[6B451A]" + UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 4168 ) + "[-]" + "[A98453]" 
			+ str + "[-]";
		
		NoBind.text = "[6B451A]" + UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 4168 ) + "[-]" + "[A98453]" 
			+ str + "[-]";
	}
    public void SetLabel_CurrentLanguage(string lang)
    {
        Label_CurrLang.text = lang;
    }
    public void SetEnable_ButtonLanguage(bool enabled)
    {
        // The chained assignment enables or disables the popup and the language button together.
        Popup_LangList.enabled = Button_Language.isEnabled = enabled;
    }

    public void SetPopup_LanguageList(List<string> langs, string currentLang)
    {
        // Replaces the whole item list, then selects currentLang.
        Popup_LangList.items = langs;
        Popup_LangList.value = currentLang;
    }

    public void SetHandle_LanguageChange(EventDelegate.Callback callback)
    {
        // Adds the callback to the popup's onChange list; callbacks added earlier are not removed.
        EventDelegate.Add(Popup_LangList.onChange, callback);
    }

    public string GetValue_LanguagePopup()
    {
        return Popup_LangList.value;
    }
}
