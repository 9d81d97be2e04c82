/*
 * Holds a plunder screen's widgets and fills them from calls: the player's own stars and two
 * resources (gold and crystal) with bars, and the target's name, stars and resources. It also
 * holds three buttons whose handlers are registered through UI_Manager.SetButtonFunction. Updates
 * to own resources animate each bar from the last value shown to the new one, so the cached
 * present and max fields carry state between calls. The two position getters project the own
 * resource labels into screen coordinates through MainCam.
 */
using UnityEngine;

public class UI_Plunder_Update_Main : MonoBehaviour {
	
	public Camera 					MainCam;
	public UIButtonMessage_Plus		Button_Retrun;
	public UISprite					Retrun;
	public UISprite					NotRetrun;
	
	public UICamera					M_Camera;
	
	public UIButtonMessage_Plus		Button_Casino;
	
	public UIButtonMessage_Plus		Button_Colony;
	public GameObject				Colony_Lock;
	public GameObject 				TL;
	
	public UILabel					Player_Self_Star;
	public UILabel					Player_Self_Res1;
	public UILabel					Player_Self_Res2;
	public UILabel					Player_Self_Res1_max;
	public UILabel					Player_Self_Res2_max;
	
	public UISprite					Player_Self_Res1_bar;
	public UISprite					Player_Self_Res2_bar;
	
	public UITween_Scale			Player_Self_Res1_bar_tween;
	public UITween_Scale			Player_Self_Res2_bar_tween;
	
	
	public UILabel					Player_Target_Name;
	public UILabel					Player_Target_Star;
	public UILabel					Player_Target_Res1;
	public UILabel					Player_Target_Res2;
	
	Harmonic.Spawner				 Gold_sp;
	Harmonic.PerformHandler			handler;
	
	/// <summary>
	/// Last present and max values shown for gold (res1) and crystal (res2). They start at 0 and
	/// become the starting point of the next bar tween.
	/// </summary>
	int self_res1_present;
	int self_res2_present;
	int self_res1_max;
	int self_res2_max;
	
	int target_res1_present;
	int target_res2_present;
	
	/// <summary>
	/// Hides TL and the colony and casino buttons; the return button and all info labels keep their
	/// current state.
	/// </summary>
	public void Set_to_ViewsMode(){
		TL.SetActive(false);
		Button_Colony.gameObject.SetActive(false);
		Button_Casino.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Enabling also resets the return sprite's color to white. Disabling swaps in the NotRetrun
	/// sprite and turns off the collider so the button receives no clicks.
	/// </summary>
	public void SetButton_Can_Retrun(bool can_return){
		if(can_return){
			Retrun.gameObject.SetActive(true);
			Button_Retrun.collider.enabled = true;
			Retrun.color = Color.white;
			NotRetrun.gameObject.SetActive(false);
		}
		else{
			Retrun.gameObject.SetActive(false);
			NotRetrun.gameObject.SetActive(true);
			Button_Retrun.collider.enabled = false;
		}
		
	}
	public UICamera Get_Camera(){
		return M_Camera;
	}
	
	public void SetButton_Colony(GameObject fun_target,string fun_name,int fun_par){
		UI_Manager.SetButtonFunction(Button_Colony,fun_target,fun_name,fun_par);
	}
	
	/// <summary>
	/// A disabled colony button gets the disabled color state, loses its collider so clicks do not
	/// reach it, and shows Colony_Lock; enabling reverses all three.
	/// </summary>
	public void SetButton_Colony_Active(bool Active){
		if( Active == false ){
			UI_Manager.SetButtonColorState( Button_Colony.GetComponent<UIButton>(),UI_Type_ButtonState.Disabled);
			Button_Colony.collider.enabled = false;
		}
		else{
			UI_Manager.SetButtonColorState( Button_Colony.GetComponent<UIButton>(),UI_Type_ButtonState.Enabled);
			Button_Colony.collider.enabled = true;
		}
		Colony_Lock.SetActive(!Active);
	}
	
	public void SetButton_Casino(GameObject fun_target,string fun_name,int fun_par){
		UI_Manager.SetButtonFunction(Button_Casino,fun_target,fun_name,fun_par);
	}
	public void SetButton_Retrun(GameObject fun_target,string fun_name,int fun_par){
		UI_Manager.SetButtonFunction(Button_Retrun,fun_target,fun_name,fun_par);
	}
	
	public void SetPlayerInfo_Self_Star(int Value){
		Player_Self_Star.text = Value.ToString();
	}
	
	public void SetPlayerInfo_Self_Res(UI_Type_Resources Type,int present,int max){
		string max_tag;
		
		// Entry 505 of the UserInterface string table serves as a format template, and
		// string.Format inserts the formatted maximum into it.
		max_tag = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,505);
	
		switch(Type){
		case UI_Type_Resources.Gold:
			Player_Self_Res1.text = UI_Manager.SetAmountFormat(present);
            Player_Self_Res1_max.text = string.Format(max_tag , UI_Manager.SetAmountFormat(max));
			// The tween runs from the percent of the cached values to the percent of the new ones.
			// For example, 500 of 1000 followed by 800 of 1000 animates from GetPercent(500,1000)
			// to GetPercent(800,1000). The cache is updated only after Play, so From still reads
			// the old values.
			Player_Self_Res1_bar_tween.From = new Vector3(UI_Manager.GetPercent(self_res1_present,self_res1_max),1,1);
			Player_Self_Res1_bar_tween.To = new Vector3(UI_Manager.GetPercent(present,max),1,1);
			
			Player_Self_Res1_bar_tween.Play();

			self_res1_present = present;
			self_res1_max = max;
			break;
		case UI_Type_Resources.Crystal:
			Player_Self_Res2.text = UI_Manager.SetAmountFormat(present);
			Player_Self_Res2_max.text = string.Format(max_tag , UI_Manager.SetAmountFormat(max));
			Player_Self_Res2_bar_tween.From = new Vector3(UI_Manager.GetPercent(self_res2_present,self_res2_max),1,1);
			Player_Self_Res2_bar_tween.To = new Vector3(UI_Manager.GetPercent(present,max),1,1);
			Player_Self_Res2_bar_tween.Play();
			
			self_res2_present = present;
			self_res2_max = max;
			break;
		
		// Any other resource type leaves labels, bars and cache untouched.
		default:
			break;
		}
	}
	
	
	public void SetPlayerInfo_Target_Name(string str){
		Player_Target_Name.text = str;
	}
	
	public void SetPlayerInfo_Target_Star(int Value){
		Player_Target_Star.text = Value.ToString();
	}
	
	public void SetPlayerInfo_Target_Res(UI_Type_Resources Type,int present){
		switch(Type){
		case UI_Type_Resources.Gold:
			Player_Target_Res1.text = UI_Manager.SetAmountFormat(present);
			target_res1_present = present;
			break;
		case UI_Type_Resources.Crystal:
			Player_Target_Res2.text = UI_Manager.SetAmountFormat(present);
			target_res2_present = present;
			break;
		default:
			break;
		}
	}
	
	public Vector3 Get_Play_ResGold_Pos(){
		Vector3 temp = Vector3.zero;
		// WorldToScreenPoint returns pixel coordinates with depth in z; z is cleared so callers
		// get a flat screen position.
		temp = MainCam.WorldToScreenPoint(Player_Self_Res1.gameObject.transform.position);
		temp.z = 0;
		return temp;
	}
	
	public Vector3 Get_Play_ResCrystal_Pos(){
		Vector3 temp = Vector3.zero;
		temp = MainCam.WorldToScreenPoint(Player_Self_Res2.gameObject.transform.position);
		temp.z = 0;
		return temp;
	}
}
