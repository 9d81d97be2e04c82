/*
 * Static entry points that let callers drive a challenge screen when all they hold is its root
 * object. Each method looks up the UI_Challenge_Data component on that object and forwards the
 * call with its arguments unchanged. A null object makes the setters do nothing and the getters
 * return Vector3.zero or null, so callers may pass a screen that was never created or was already
 * destroyed. A non-null object must carry that component: otherwise GetComponent yields null and
 * the forwarded call throws.
 */
using UnityEngine;

public class UI_Challenge_Manager {
	
	public static void SetCameraDepth(GameObject TargetObject, int Depth) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().SetCameraDepth(Depth);
		}
	}
	
	/// <summary>
	/// fun_target, fun_name and fun_par describe the click callback. They pass through untouched,
	/// so their meaning is set by the component and by UI_Manager.
	/// </summary>
	public static void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().SetButton_Close(fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// Active travels with the callback. Which parts of the button it changes is decided by the
	/// component, not here.
	/// </summary>
	public static void SetButton_Challenge(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par, bool Active) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().SetButton_Challenge(fun_target, fun_name, fun_par, Active);
		}
	}

	public static void SetButton_Challenge_NewMark_Display(GameObject TargetObject, bool isDisplay) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().SetButton_Challenge_NewMark_Display(isDisplay);
		}
	}
	
	public static void SetButton_Story(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().SetButton_Story(fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// Vector3.zero is also a real screen point (the bottom-left corner), so a caller cannot tell a
	/// missing screen from a button there.
	/// </summary>
	public static Vector3 GetButtonChallenge_Position(GameObject TargetObject) {
		if(TargetObject != null) {
			return TargetObject.GetComponent<UI_Challenge_Data>().GetButtonChallenge_Position();
		}
		return Vector3.zero;
	}
	
	public static Vector3 GetButtonStory_Position(GameObject TargetObject) {
		if(TargetObject != null) {
			return TargetObject.GetComponent<UI_Challenge_Data>().GetButtonStory_Position();
		}
		return Vector3.zero;
	}
	
	/// <summary>
	/// Null means no target was given; callers must check it before using the button.
	/// </summary>
	public static GameObject Get_Button_Story(GameObject TargetObject) {
		if(TargetObject != null) {
			return TargetObject.GetComponent<UI_Challenge_Data>().Get_Story_Button();
		}
		return null;
	}
	
	public static GameObject Get_Arena_Button(GameObject TargetObject) {
		if(TargetObject != null) {
			return TargetObject.GetComponent<UI_Challenge_Data>().Get_Arena_Button();
		}
		return null;
	}

	
	/// <summary>
	/// Both camera getters return null for a null target, so callers must check before projecting
	/// with the result.
	/// </summary>
	public static Camera GetMainCam(GameObject TargetObject){
		if(TargetObject != null){
			return TargetObject.GetComponent<UI_Challenge_Data>().GetMainCam();
		}
		return null;
	}
	
	public static Camera GetListCam(GameObject TargetObject){
		if(TargetObject != null){
			return TargetObject.GetComponent<UI_Challenge_Data>().GetListCam();
		}
		return null;
	}
	
	public static void SetButton_Endless(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par) {
	}
		
	public static void SetButton_Endless_NewMark_Display(GameObject TargetObject, bool isDisplay) {
	}

	public static void SetChallenge_Cost(GameObject TargetObject, int Cost) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().Update.SetChallenge_Cost(Cost);
		}
	}
	
	public static void SetChallenge_Cost_Red(GameObject TargetObject, bool Red) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().SetChallenge_Cost_Red(Red);
		}
	}
	
	
	/// <summary>
	/// now and max pass through as they are: no check here that now is at most max, or that either
	/// is positive.
	/// </summary>
	public static void SetStamina(GameObject TargetObject, int now, int max){
		if(TargetObject != null){
			TargetObject.GetComponent<UI_Challenge_Data>().SetStamina(now, max);
		}
	}
	
	/// <summary>
	/// The cost reaches the component unchanged; negative or zero values are not filtered here.
	/// </summary>
	public static void SetStaminaCost(GameObject TargetObject, int cost){
		if(TargetObject != null){
			TargetObject.GetComponent<UI_Challenge_Data>().SetStaminaCost(cost);
		}
	}
	
	public static void SetStamina_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par){
		if(TargetObject != null){
			TargetObject.GetComponent<UI_Challenge_Data>().SetStamina_Button(fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// How Display, Disappear, Open and Close differ, and in what order they must be called, is up
	/// to the component. This class only guards against a null target.
	/// </summary>
	public static void Display(GameObject TargetObject) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().Display();
		}
	}
	
	public static void Disappear(GameObject TargetObject) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().Disappear();
		}
	}
	
	public static void Open(GameObject TargetObject) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().Open();
		}
	}
	
	public static void Close(GameObject TargetObject) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_Challenge_Data>().Close();
		}
	}
}
