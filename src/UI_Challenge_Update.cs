/*
 * MonoBehaviour that holds the challenge screen's inspector-assigned widgets and sets their
 * callbacks, text, colours and visibility. Click callbacks go through
 * UI_Manager.SetButtonFunction. The challenge and arena entries each switch between an unlocked
 * look and a locked look: lock icon shown, sprites disabled, grey title and hidden counters. Awake
 * wires only the help button, to this object's own ShowHelp_List. Every other button stays unwired
 * until its setter runs. ListCam turns button positions into screen points.
 */
using UnityEngine;

public class UI_Challenge_Update : MonoBehaviour {
	
	/// <summary>
	/// Both cameras are handed out by getters, and ListCam also projects button positions to screen
	/// space. All of these fields must be assigned before use, since no method checks them for
	/// null.
	/// </summary>
	public Camera MainCam;
	public Camera ListCam;
	
	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_Help;
	
	public UIButtonMessage_Plus Button_Challenge;
	public UILabel Button_Challenge_Cost_Label;
	public UISprite Button_Challenge_bak;
	public UISprite Button_Challenge_bak_3;
	public UISprite Button_Challenge_icon;
	public UILabel Button_Challenge_Label;
	public GameObject Button_Challenge_Lock;
	public GameObject Button_Challenge_NewMark;
	
	public UIButtonMessage_Plus Button_Story;
	public UISprite Button_Story_bak;
	public UISprite Button_Story_bak_3;
	
	public GameObject Stamina;
	public UILabel Stamina_Time;
	public UILabel_SetContent Label_Stamina_Cost;
	public UILabel Stamina_label;
	public UIButtonMessage_Plus Stamina_button;
	
	public UIButtonMessage_Plus Button_Arena;
	public UISprite BackGround_Arena;
	public UISprite BackGround_Arena2;
	public UISprite Sprite_Arena;
	
	public UIButtonMessage_Plus Button_Infinite_Tower;
	public UISprite BackGround_Infinit_Tower;
	public UISprite BackGround_Infinit_Tower2;
	public UISprite Sprite_Infinite_Tower;
	
	public GameObject GameObject_Lock;
	public GameObject GameObject_Times;
	public GameObject GameObject_CD;
	public GameObject GameObject_NewMark;
	
	public UILabel Label_Challenge_Title;
	public UILabel Label_Challenge_Times;
	public UILabel Label_Challenge_CD;
	
	public UIButtonMessage_Plus Button_Add_Challenge_Times;
	public UIButtonMessage_Plus Button_Add_Challenge_CD;
	
	/// <summary>
	/// Tints that SetArenaLockStatues puts on the arena sprite: white when unlocked, (0, 1, 1) when
	/// locked.
	/// </summary>
	private Color unLocked = new Color(1f, 1f, 1f);
	private Color Locked = new Color(0f, 1f, 1f);
	
	public void Awake() {
		// The target method is named by a string and lives on this object. Renaming ShowHelp_List
		// therefore unlinks the help button without a compile error.
		UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelp_List", 0);
	}
	
	/// <summary>
	/// Each click creates a fresh help screen, shows it, loads the battle help and sets its camera
	/// to 0. Every step acts on the newly created object.
	/// </summary>
	private void ShowHelp_List() {
		GameObject help = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(help);
		UI_Help_Manager.LoadHelp(help, UI_Type_Help.Battle);
		UI_Help_Manager.SetCam(help, 0);
	}
	
	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par) {
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}
	
	public void SetButton_Close_Active(bool active) {
		Button_Close.enabled = active;
	}
	
	/// <summary>
	/// The callback is registered in both branches, so a locked button still receives clicks.
	/// Active only changes the look: lock icon, sprite states, label colour (0.482/0.322/0.11
	/// versus grey 0.32) and whether the stamina block shows.
	/// </summary>
	public void SetButton_Challenge(GameObject fun_target, string fun_name, int fun_par, bool Active) {
		UI_Manager.SetButtonFunction(Button_Challenge, fun_target, fun_name, fun_par);
		if(Active) {
			Button_Challenge_Lock.SetActive(false);
			UI_Manager.SetSpriteColorState(Button_Challenge_bak, UI_Type_SpriteColorState.Default);
			UI_Manager.SetSpriteColorState(Button_Challenge_bak_3, UI_Type_SpriteColorState.Default);
			UI_Manager.SetSpriteColorState(Button_Challenge_icon, UI_Type_SpriteColorState.Default);
			Button_Challenge_Label.color = new Color(0.482f, 0.322f, 0.11f);
			Stamina.SetActive(true);
		}
		else {
			Button_Challenge_Lock.SetActive(true);
			UI_Manager.SetSpriteColorState(Button_Challenge_bak, UI_Type_SpriteColorState.Disabled);
			UI_Manager.SetSpriteColorState(Button_Challenge_bak_3, UI_Type_SpriteColorState.Disabled);
			UI_Manager.SetSpriteColorState(Button_Challenge_icon, UI_Type_SpriteColorState.Disabled);
			Button_Challenge_Label.color = new Color(0.32f, 0.32f, 0.32f);
			Stamina.SetActive(false);
		}
	}
	
	public void SetButton_Challenge_NewMark_Display(bool isDisplay) {
		Button_Challenge_NewMark.SetActive(isDisplay);
	}
	
	public void SetButton_Story(GameObject fun_target, string fun_name, int fun_par) {
		UI_Manager.SetButtonFunction(Button_Story, fun_target, fun_name, fun_par);
		UI_Manager.SetSpriteColorState(Button_Story_bak, UI_Type_SpriteColorState.Default);
		UI_Manager.SetSpriteColorState(Button_Story_bak_3, UI_Type_SpriteColorState.Default);
	}
	
	/// <summary>
	/// Mirrors SetButton_Challenge for the arena entry. Locking hides both the times and CD groups,
	/// but unlocking re-shows only the times group. The CD group therefore stays as
	/// SetArenaChallengeCDActive last left it.
	/// </summary>
	public void SetButton_Arena(GameObject funTarget, string funName, object funPar, bool active) {
		UI_Manager.SetButtonFunction(Button_Arena, funTarget, funName, funPar);
		if(active) {
			GameObject_Lock.SetActive(false);
			UI_Manager.SetSpriteColorState(BackGround_Arena, UI_Type_SpriteColorState.Default);
			UI_Manager.SetSpriteColorState(BackGround_Arena2, UI_Type_SpriteColorState.Default);
			UI_Manager.SetSpriteColorState(Sprite_Arena, UI_Type_SpriteColorState.Default);
			Label_Challenge_Title.color = new Color(0.482f, 0.322f, 0.11f);
			GameObject_Times.SetActive(true);
		}
		else {
			GameObject_Lock.SetActive(true);
			UI_Manager.SetSpriteColorState(BackGround_Arena, UI_Type_SpriteColorState.Disabled);
			UI_Manager.SetSpriteColorState(BackGround_Arena2, UI_Type_SpriteColorState.Disabled);
			UI_Manager.SetSpriteColorState(Sprite_Arena, UI_Type_SpriteColorState.Disabled);
			Label_Challenge_Title.color = new Color(0.32f, 0.32f, 0.32f);
			GameObject_Times.SetActive(false);
			GameObject_CD.SetActive(false);
		}
	}
	
	/// <summary>
	/// Only tints the arena sprite and toggles the lock icon. The sprite state and title colour
	/// that SetButton_Arena set are left untouched.
	/// </summary>
	public void SetArenaLockStatues(bool isShow) {
		Sprite_Arena.color = isShow ? Locked : unLocked;
		GameObject_Lock.SetActive(isShow);
	}
	
	/// <summary>
	/// curTimes 2 and maxTimes 5 show as "2/5"; values are neither clamped nor checked.
	/// </summary>
	public void SetArenaChallengeTimes(int curTimes, int maxTimes) {
		Label_Challenge_Times.text = string.Format("{0}{1}{2}", curTimes.ToString(), "/", maxTimes.ToString());
	}
	
	/// <summary>
	/// The text is shown as given, so the caller formats the remaining time.
	/// </summary>
	public void SetArenaChallengeCD(string leftCD) {
		Label_Challenge_CD.text = leftCD;
	}
	
	public void SetArenaChallengeCDActive(bool isShow) {
		GameObject_CD.SetActive(isShow);
	}
	
	public void SetButton_Add_Challenge_Times(GameObject funTarget, string funName, object funPar) {
		UI_Manager.SetButtonFunction(Button_Add_Challenge_Times, funTarget, funName, funPar);
	}
	
	public void SetButton_Add_Challenge_CD(GameObject funTarget, string funName, object funPar) {
		UI_Manager.SetButtonFunction(Button_Add_Challenge_CD, funTarget, funName, funPar);
	}
	
	/// <summary>
	/// Projects the button's world position through ListCam and zeroes z, dropping the depth so the
	/// result is a flat screen point.
	/// </summary>
	public Vector3 GetButtonChallenge_Position() {
		Vector3 screenPos = ListCam.WorldToScreenPoint(Button_Challenge.gameObject.transform.position);
		screenPos.z = 0f;
		return screenPos;
	}
	
	/// <summary>
	/// Shifts the story button 50 world units left before projecting. Unlike the challenge
	/// position, it keeps the camera depth in z.
	/// </summary>
	public Vector3 GetButtonStory_Position() {
		Vector3 worldPos = Button_Story.gameObject.transform.position;
		worldPos.x -= 50f;
		return ListCam.WorldToScreenPoint(worldPos);
	}
	
	public GameObject Get_Story_Button() {
		return Button_Story.gameObject;
	}
	
	public GameObject Get_Arena_Button() {
		return Button_Arena.gameObject;
	}
	
	public Camera GetMainCamera() {
		return MainCam;
	}
	
	public Camera GetListCamera() {
		return ListCam;
	}
	
	public void SetChallenge_Cost(int Cost) {
		Button_Challenge_Cost_Label.text = Cost.ToString();
	}
	
	/// <summary>
	/// true turns the cost label red; false resets it to white rather than to any inspector-set
	/// colour.
	/// </summary>
	public void SetChallenge_Cost_Red(bool Red) {
		if(Red) {
			Button_Challenge_Cost_Label.color = Color.red;
		}
		else {
			Button_Challenge_Cost_Label.color = Color.white;
		}
	}
	
	/// <summary>
	/// Only clears the challenge new mark; all other widgets keep their state.
	/// </summary>
	public void RestUI() {
		Button_Challenge_NewMark.SetActive(false);
	}
	
	/// <summary>
	/// Same "now/max" text as the arena counter, for example 30 and 120 give "30/120".
	/// </summary>
	public void SetStamina(int now, int max) {
		Stamina_label.text = string.Format("{0}{1}{2}", now.ToString(), "/", max.ToString());
	}
	
	/// <summary>
	/// The cost becomes the single content parameter of UILabel_SetContent, for example 5 becomes {
	/// "5" }.
	/// </summary>
	public void SetStaminaCost(int cost) {
		string[] contentParams = new string[1];
		contentParams[0] = cost.ToString();
		Label_Stamina_Cost.SetContentParams(contentParams);
	}
	
	public void SetStamina_Button(GameObject fun_target, string fun_name, int fun_par) {
		UI_Manager.SetButtonFunction(Stamina_button, fun_target, fun_name, fun_par);
	}
}
