/*
 * Static entry points for the icon-picker screen. Each method looks up the UI_Achieve_Unlock_Data
 * component on the given root and forwards its arguments, and does nothing for a null root. It
 * keeps no state of its own and leaves row index limits to UI_Achieve_Unlock_Update.
 */
using UnityEngine;

public class UI_Achieve_Unlock_Manager : MonoBehaviour {
	
	public static void SetCameraDepth( GameObject TargetObject, int Depth ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().SetCameraDepth(Depth);
		}
	}
	
	public static void SetButton_Close( GameObject TargetObject, GameObject fun_target, string fun_name , int fun_par){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().SetButton_Close(fun_target, fun_name, fun_par);
		}
	}
	
	public static void SetAchList( GameObject TargetObject, int index, int Icon_id ,int NameID , bool unlock){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().SetAchList(index, Icon_id, NameID , unlock);
		}
	}

	public static void SetAchList_Using(GameObject TargetObject, int index){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().SetAchList_Using(index);
		}
	}

	public static void SetAch_UnLockNumber( GameObject TargetObject, int unlock , int max){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().SetAch_UnLockNumber(unlock, max);
		}
	}
	
	/// <summary>
	/// Here fun_par is an int, which is boxed into the object parameter that UI_Achieve_Unlock_Data
	/// takes.
	/// </summary>
	public static void SetUnitList_Button(  GameObject TargetObject, int index, GameObject fun_target, string fun_name , int fun_par){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().SetUnitList_Button(index, fun_target, fun_name , fun_par);
		}
	}

	public static void SetAchList_Cancel_select(GameObject TargetObject, int index){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().SetAchList_Cancel_select(index);
		}
	}

	public static void Display( GameObject TargetObject ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().Display();
		}
	}
	
	public static void Disappear( GameObject TargetObject ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().Disappear();
		}
	}
	
	
	public static void Open( GameObject TargetObject ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().Open();
		}
	}
	
	/// <summary>
	/// After Close, the root is destroyed. Once Unity finishes that, the same reference compares
	/// equal to null, so later calls through it are skipped.
	/// </summary>
	public static void Close( GameObject TargetObject ){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Achieve_Unlock_Data>().Close();
		}
	}
}
