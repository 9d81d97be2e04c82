/*
 * Static pass-throughs let callers drive a plunder screen through a GameObject without holding its
 * component. Each method checks only that the GameObject reference is non-null, then fetches its
 * UI_Plunder_Data component and forwards the call with the same arguments. For a null object,
 * setters do nothing and getters return a default value. No state lives here, so any required call
 * order comes from the component itself.
 */
using UnityEngine;

public class UI_Plunder_Manager{

	public static void SetCameraDepth(GameObject TargetObject,int Depth){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetCameraDepth(Depth);
		}
	}
	public static void Set_to_ViewsMode(GameObject TargetObject){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().Set_to_ViewsMode();
		}
	}
	public static void SetPlayerInfo_Self_Star(GameObject TargetObject,int Value){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetPlayerInfo_Self_Star(Value);
		}
	}
	/// <summary>
	/// The handler target, method name and parameter are passed on unchanged for the component to
	/// attach to the return button.
	/// </summary>
	public static void SetButton_Retrun(GameObject TargetObject, GameObject fun_target,string fun_name, int fun_par){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetButton_Retrun(fun_target,fun_name,fun_par);
		}
	}
	
	public static void SetButton_Can_Retrun(GameObject TargetObject, bool can_return){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetButton_Can_Retrun(can_return);
		}
	}
	
	/// <summary>
	/// Unlike every other member, this one is not static, so it needs an instance of this class; a
	/// null target yields null.
	/// </summary>
	public UICamera Get_Camera(GameObject TargetObject){
		if( TargetObject != null ){
			return TargetObject.GetComponent<UI_Plunder_Data>().Get_Camera();
		}
		return null;
	}
	
	public static void SetButton_Colony(GameObject TargetObject, GameObject fun_target,string fun_name, int fun_par){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetButton_Colony(fun_target,fun_name,fun_par);
		}
	}
	
	public static void SetButton_Colony_Active(GameObject TargetObject,bool Active){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetButton_Colony_Active(Active);
		}
	}
	
	public static void SetButton_Casino(GameObject TargetObject,GameObject fun_target,string fun_name,int fun_par){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetButton_Casino(fun_target,fun_name,fun_par);
		}
	}
	/// <summary>
	/// Own resources carry both a current and a maximum value, whereas the target resource setter
	/// below takes only the current amount.
	/// </summary>
	public static void SetPlayerInfo_Self_Res(GameObject TargetObject,UI_Type_Resources Type,int present,int max){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetPlayerInfo_Self_Res(Type,present,max);
		}
	}
	public static void SetPlayerInfo_Target_Name(GameObject TargetObject,string str){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetPlayerInfo_Target_Name(str);
		}
	}
	
	public static void SetPlayerInfo_Target_Star(GameObject TargetObject,int Value){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetPlayerInfo_Target_Star(Value);
		}
	}
	
	public static void SetPlayerInfo_Target_Res(GameObject TargetObject,UI_Type_Resources Type,int present){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().SetPlayerInfo_Target_Res(Type,present);
		}
	}
	/// <summary>
	/// A null target returns Vector3.zero, which a caller cannot tell apart from a real position at
	/// the origin; the crystal getter below behaves the same way.
	/// </summary>
	public static Vector3 Get_Play_ResGold_Pos(GameObject TargetObject){
		if( TargetObject != null ){
			return TargetObject.GetComponent<UI_Plunder_Data>().Get_Play_ResGold_Pos();
		}
		return Vector3.zero;
	}
	
	public static Vector3 Get_Play_ResCrystal_Pos(GameObject TargetObject){
		if( TargetObject != null ){
			return TargetObject.GetComponent<UI_Plunder_Data>().Get_Play_ResCrystal_Pos();
		}
		return Vector3.zero;
	}
	
	/// <summary>
	/// Display/Disappear and Open/Close are forwarded as separate pairs; nothing here enforces an
	/// order between them.
	/// </summary>
	public static void Display(GameObject TargetObject){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().Display();
		}
	}
	
	public static void Disappear(GameObject TargetObject){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().Disappear();
		}
	}
	
	public static void Open(GameObject TargetObject){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().Open();
		}
	}
	
	public static void Close(GameObject TargetObject){
		if( TargetObject != null ){
			TargetObject.GetComponent<UI_Plunder_Data>().Close();
		}
	}
}
