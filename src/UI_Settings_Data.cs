/*
 * Settings panel front end. Most public methods pass straight through to one of two update
 * components: Update_Setting for options, language and account buttons, and Update_Bind for the
 * account binding form. The panel opens and closes with an alpha tween and a scale tween, using
 * durations from UI_Manager, and plays open or close sounds. Initialize has to run before ShowImp,
 * because it creates the name list that the language popup fills. ShowImp fills that popup by
 * keeping two lists in the same order, language ids and their display names. OnLanguageChanged
 * uses them to turn the chosen name back into an id.
 */
using UnityEngine;
using inch.mobile.utils;
using System.Collections.Generic;

public class UI_Settings_Data : UI_Base_Data 
{
	// ---------- UI Reference ----------
	public UI_Settings_Update_Setting Update_Setting;
	public UI_Settings_Update_Bind Update_Bind;
	public Camera Cam;

	public UITween_AlphaPanel Tween_Panel;
	public UITween_Scale Tween_Scale;

	// ---------- Local Variables ----------
	private float tween_AlphaPanel_Display_duration = UI_Manager.tween_AlphaPanel_Display_duration;
	private float tween_AlphaPanel_Disappear_duration = UI_Manager.tween_AlphaPanel_Disappear_duration;
	
	private float tween_Scale_Display_duration = UI_Manager.tween_Scale_Display_duration;
	private float tween_Scale_Disappear_duration = UI_Manager.tween_Scale_Disappear_duration;

	//语言 Popmenu用的List
	private List<int> mLanguageIndexList; // 语言索引(算上空格语言),用于Set
	private List<string> mLanguageNameList; // 语言名(实际显示的),对应上面

	// ----------   Function   ----------
	public void SetCameraDepth(int Depth){
		Cam.depth = Depth;
	}

	public void Set_Setting_Music_Vol( float percent ) {
		Update_Setting.Set_Setting_Music_Vol( percent );
	}

	public void Set_Setting_Sound_Vol( float percent ) {
		Update_Setting.Set_Setting_Sound_Vol( percent  );
	}

	public void Set_Setting_Button_Close( GameObject fun_target, string fun_name, int fun_par ) {
		Update_Setting.Set_Setting_Button_Close( fun_target, fun_name, fun_par );
	}

	public void Set_Setting_Option_InitialCameraPosition_Button( GameObject fun_target, string fun_name, int fun_par ) {
		Update_Setting.Set_Setting_Option_InitialCameraPosition_Button( fun_target, fun_name, fun_par );
	}

	public void Set_Setting_Option_InitialCameraPosition_State( UI_Type_Setting_InitialCameraPosition Type ) {
		Update_Setting.Set_Setting_Option_InitialCameraPosition_State( Type );
	}

	public void Set_Setting_Option_BuildingCameraFollow_Button( GameObject fun_target, string fun_name, int fun_par ) {
		Update_Setting.Set_Setting_Option_BuildingCameraFollow_Button( fun_target, fun_name, fun_par );
	}

	public void Set_Setting_Option_BuildingCameraFollow_State( UI_Type_Setting_BuildingCameraFollow Type ) {
		Update_Setting.Set_Setting_Option_BuildingCameraFollow_State( Type );
	}

	public void Set_Setting_Option_SwitchAccount_Button( GameObject fun_target, string fun_name, int fun_par ) {
		Update_Setting.Set_Setting_Option_SwitchAccount_Button( fun_target, fun_name, fun_par );
	}

	public void ShowGiftCodeUI( bool display ) {
		Update_Setting.SetGiftCodeUIDisplay( display );
	}

	public void SetGiftCodeButton( GameObject funcTarget, string funcName, object funcPara ) {
		Update_Setting.SetGiftCodeButton( funcTarget, funcName, funcPara );
	}

	public void SetGiftCodeButtonReceive( GameObject funcTarget, string funcName, object funcPara ) {
	}

	public void Set_Setting_PlayerIsBind( bool Binded ) {
		Update_Setting.Set_Setting_PlayerIsBind( Binded );
	}

	public void Set_Setting_Option_Bind_Button( GameObject fun_target, string fun_name, int fun_par ) {
		Update_Setting.Set_Setting_Option_Bind_Button( fun_target, fun_name, fun_par );
	}

	public void Set_Setting_Option_SwitchAccount_PlayerName( string str ) {
		Update_Setting.Set_Setting_Option_SwitchAccount_PlayerName( str );
	}

	/// <summary>
	/// 设置显示的语言
	/// </summary>
	/// <param name="lang">lang.</param>
	public void SetLabel_CurrentLanguage( string lang) {
		Update_Setting.SetLabel_CurrentLanguage( lang );
	}

	/// <summary>
	/// 设置语言按钮是否响应点击
	/// </summary>
	/// <param name="enabled">If set to <c>true</c> enabled.</param>
	public void SetEnable_ButtonLanguage( bool enabled ) {
		Update_Setting.SetEnable_ButtonLanguage( enabled );
	}

	/// <summary>
	/// 设置语言选择"下拉菜单"的选项列表
	/// </summary>
	/// <param name="langList">List of string(UI Display).</param>
	/// <param name="currentLang">Current lang.</param>
	public void SetPopup_LanguageList( List<string> langList, string currentLang) {
		Update_Setting.SetPopup_LanguageList( langList, currentLang );
	}

	/// <summary>
	/// 设置语言改变时的回调方法
	/// </summary>
	/// <param name="callback">Callback.</param>
	public void SetHandle_LanguageChange( EventDelegate.Callback callback ) {
		Update_Setting.SetHandle_LanguageChange( callback );
	}

	/// <summary>
	/// 获取语言popup menu显示的文本
	/// </summary>
	/// <returns>文本 string.</returns>
	public string GetValue_LanguagePopup() {
		return Update_Setting.GetValue_LanguagePopup();
	}

	public void Set_Button_UserCenter( GameObject fun_target, string fun_name, int fun_par ){
		Update_Setting.Set_Button_UserCenter( fun_target, fun_name, fun_par );
	}

	public void SetButtonUserCenterActive( bool isShow ){
		Update_Setting.SetButtonUserCenterActive( isShow );
	}
	//----------------Bind------------
	public void Set_Bind_Display() {
		Update_Bind.Set_Bind_Display();
	}

	public void Set_Bind_Disappear() {
		Update_Bind.Set_Bind_Disappear();
	}

	public void Set_Bind_Button_Close( GameObject fun_target, string fun_name, int fun_par ) {
		Update_Bind.Set_Bind_Button_Close( fun_target, fun_name, fun_par );
	}

	public void Set_Bind_Button_Back( GameObject fun_target, string fun_name, int fun_par ) {
		Update_Bind.Set_Bind_Button_Back( fun_target, fun_name, fun_par );
	}

	public void Set_Bind_Button_Register( GameObject fun_target, string fun_name, int fun_par ) {
		Update_Bind.Set_Bind_Button_Register( fun_target, fun_name, fun_par );
	}

	public string Get_Bind_Player_name() {
		return Update_Bind.Get_Bind_Player_name();
	}

	public string Get_Bind_Player_Password() {
		return Update_Bind.Get_Bind_Player_Password();
	}

	public string Get_Bind_Player_ReputPassword() {
		return Update_Bind.Get_Bind_Player_ReputPassword();
	}

	public void Set_Bind_Player_name( string name ) {
		Update_Bind.Set_Bind_Player_name( name );
	}

	public void Set_Bind_Player_Password( string password ) {
		Update_Bind.Set_Bind_Player_Password( password );
	}

	public void Set_Bind_Player_ReputPassword( string password ) {
		Update_Bind.Set_Bind_Player_ReputPassword( password );
	}

	public void Set_Button_List_Style( PkgRegionType region ) {
		Update_Setting.SetBtnListStyle( region );
	}

	public void Set_Button_Logout_Active ( bool isShow ) {
		Update_Setting.Set_Button_Logout_Active( isShow );
	}

	/// <summary>
	/// Starts the fade-in and scale-in tweens and the open sound, then activates the object so the
	/// tweens are visible.
	/// </summary>
	public void Display() {
		PlayDisplay();
		gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Plays only the closing tweens. The panel tween gets this object and the name DestroySelf as
	/// its finish target, and DestroySelf deactivates rather than destroys.
	/// </summary>
	public void Disappear() {
		PlayDisappear ();
	}

	public void Open() 
	{
		PlayDisplay();
		gameObject.SetActive(true);
	}

	/// <summary>
	/// Unlike Disappear, this destroys the object immediately with no tween, so the panel has to be
	/// built again to be shown.
	/// </summary>
	public void Close() 
	{
		UI_Manager.getInstance().UI_Play_Sound( UI_Type_Sound.UI_Close, 1f );
		Destroy( this.gameObject );
	}

	public void PlayDisplay() 
	{
		UI_Manager.getInstance().UI_Play_Sound( UI_Type_Sound.UI_Open, 1f );

		// Both tweens start with zero delay. Only the panel tween in PlayDisappear is given a
		// finish target.
		Tween_Panel.Play(true, true, tween_AlphaPanel_Display_duration, 0.0f, null, null);
		Tween_Scale.Play(true, true, tween_Scale_Display_duration, 0.0f, null, null);
	}
	
	public void PlayDisappear() 
	{
		UI_Manager.getInstance().UI_Play_Sound( UI_Type_Sound.UI_Close, 1f );

		Tween_Panel.Play(false, false, tween_AlphaPanel_Disappear_duration, 0.0f, gameObject, "DestroySelf");
		Tween_Scale.Play(false, false, tween_Scale_Disappear_duration, 0.0f, null, null);
	}
	
	public void DestroySelf() 
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Creates the name list that SetupPopupContent clears and fills. The close button is wired to
	/// a CloseSelf method on this object, and the button layout is chosen by the package region.
	/// </summary>
	public override void Initialize () 
	{
		mLanguageNameList = new List<string>();
		Set_Setting_Button_Close( gameObject, "CloseSelf", 0 );
		Set_Button_List_Style(FCUtils.Instance.GetPackageRegion());
	}

	/// <summary>
	/// Opens the panel, notifies the game controller and sets up the language popup on each show.
	/// The language button is enabled only when more than one language is available, since a single
	/// option leaves nothing to switch to.
	/// </summary>
	protected override void ShowImp ()
	{
		Open();
		GameHomeland.gCtl.showSysSettingUIDlg();

		// 语言改变相关
		SetEnable_ButtonLanguage ( LocalizationManager.Instance.AvailableLanguages.Count > 1 );
		SetHandle_LanguageChange( OnLanguageChanged );
		SetupPopupContent();
	}

	// 设置"语言选择下拉菜单"的内容
	private void SetupPopupContent() {
		LocalizationManager LangMgr = LocalizationManager.Instance;
		mLanguageIndexList = LangMgr.AvailableLanguages;
		int currentLangIndex = LangMgr.CurrentLanguage; // 当前语言
		
		LanguageInfo_Reader langInfoReader = DataReaderClassEx <inch.dramevo.LanguageInfo, LanguageInfo_Reader>.getInstance ();		
		inch.dramevo.LanguageInfo currentLangInfo = langInfoReader.getInfo  (currentLangIndex);
		
		String_Interface_Reader stringReader = DataReaderClassEx <inch.dramevo.TextInfo, String_Interface_Reader>.getInstance();
		int currentLanguageNameId = (int) currentLangInfo.nameId.GetValue();
		
		string currentLanguageName = stringReader.getInfo(currentLanguageNameId).content.GetValue();
		SetLabel_CurrentLanguage( currentLanguageName );
		
		// The name list is cleared before refilling, so calling this again after a language change
		// does not add duplicates.
		mLanguageNameList.Clear();
		foreach( int langId in mLanguageIndexList ) {
			int instrToLangName = (int) langInfoReader.getInfo( langId ).nameId.GetValue();
			
			mLanguageNameList.Add( stringReader.getInfo(instrToLangName).content.GetValue() );
		}
		SetPopup_LanguageList( mLanguageNameList, currentLanguageName ); // PopupList的选项和当前语言		
	}

	/// <summary>
	/// Notifies the game controller before Close destroys this object.
	/// </summary>
	protected override void HideImp ()
	{
		GameHomeland.gCtl.CloseSettingsUI();
		Close();
	}

	/// <summary>
	/// Called when Setting UI Language PopupList Changed(currentValue Changed)
	/// </summary>
	void OnLanguageChanged () {
		string newLang = GetValue_LanguagePopup(); // 语言名
		int indexOfNewLang = mLanguageNameList.IndexOf( newLang );
		int newLangIndex = mLanguageIndexList[indexOfNewLang]; // 选择的新语言

		// The switch and rebuild happen only when the language actually differs, so selecting the
		// current language again does nothing.
		if ( newLangIndex != LocalizationManager.Instance.CurrentLanguage ) {
			LocalizationManager.Instance.SetLanguage( newLangIndex ); 
			// Rebuilds the label and options after the switch, so they show the names looked up
			// for the new current language.
			SetupPopupContent(); // 更改下拉菜单语言显示与选项
		}

	}
}
