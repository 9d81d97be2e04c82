/*
 * Static entry points for the achievement list screen. Each method takes the screen's root
 * GameObject, looks up its UI_Achieve_Data component and forwards the remaining arguments
 * unchanged. A null root makes the call do nothing, so callers can invoke these before the screen
 * exists. A non-null root without that component makes GetComponent return null, and the call then
 * throws. The class holds no state, so any call order is up to the UI_Achieve_Data side.
 */
using UnityEngine;

public class UI_Achieve_Manager : MonoBehaviour {
	
	
	public static void SetCameraDepth( GameObject TargetObject, int Depth ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().SetCameraDepth(Depth);
		}
	}
	public static void SetButton_Close( GameObject TargetObject, GameObject fun_target, string fun_name , int fun_par){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().SetButton_Close(fun_target, fun_name, fun_par);
		}
	}
	public static void SetTitle( GameObject TargetObject,   int achieved_number, int max_number){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().SetTitle( achieved_number, max_number);
		}
	}
	public static void Show_Achieve_List( GameObject TargetObject ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().Show_Achieve_List();
		}
	}
	public static void SetAchlist_maxlength( GameObject TargetObject ,int length ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().SetAchlist_maxlength(length);
		}
	}
	public static void SetAchList( GameObject TargetObject, int index, int Achieve_Name_ID, int Achieve_Info_ID, int present, int star_num, int Unlock_icon_Id, int jewel_num, bool isShowReward, bool is_max){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().SetAchList(index, Achieve_Name_ID, Achieve_Info_ID, present, star_num, Unlock_icon_Id, jewel_num, isShowReward, is_max);
		}
	}
	public static void ChangeAchList( GameObject TargetObject, int index, int Achieve_Name_ID, int Achieve_Info_ID, int present, int star_num, int Unlock_icon_Id, int jewel_num, bool FlagShowReward, bool is_max){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().ChangeAchList(index, Achieve_Name_ID, Achieve_Info_ID, present, star_num, Unlock_icon_Id, jewel_num, FlagShowReward, is_max);
		}
	}

	/// <summary>
	/// Here fun_par is an object, while SetButton_Close takes an int, so any value can be attached
	/// to a row button.
	/// </summary>
	public static void SetAchListButton(  GameObject TargetObject, int index, GameObject fun_target, string fun_name , object fun_par ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().SetAchListButton(index, fun_target, fun_name, fun_par);
		}
	}
	public static void get_rewards( GameObject TargetObject,  int number){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().get_rewards( number );
		}
	}
	public static void Display( GameObject TargetObject ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().Display();
		}
	}

	public static void Disappear( GameObject TargetObject ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().Disappear();
		}
	}
	
	public static void Open( GameObject TargetObject ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().Open();
		}
	}
	
	/// <summary>
	/// Once Unity has destroyed the root, Unity's overloaded null comparison treats the same
	/// reference as null, so later calls with it are skipped by the check.
	/// </summary>
	public static void Close( GameObject TargetObject ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Data>().Close();
		}
	}
		
}
