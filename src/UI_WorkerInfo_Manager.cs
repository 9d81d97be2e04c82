/*
 * Holds no state and offers static wrappers that reach a worker-info window through its root
 * object. Each wrapper looks up the UI_WorkerInfo_Data component on the given object and forwards
 * the call with the same arguments. A null target is ignored: the void methods do nothing, the
 * position getter returns Vector3.zero, and the object and camera getters return null.
 */
using UnityEngine;

public class UI_WorkerInfo_Manager {

	// 設定攝影機深度
	public static void SetCameraDepth(GameObject TargetObject, int Depth) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_WorkerInfo_Data>().SetCameraDepth(Depth);
		}
	}

	// 設定關閉按鈕的函式
	public static void SetButton_Close(GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par){
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_WorkerInfo_Data>().SetButton_Close(fun_target , fun_name , fun_par);
		}
	}

	// 取工作按鈕的位置
	public static Vector3 GetButton_WorkButton_Position(GameObject TargetObject , int Index){
		if(TargetObject != null) {
			return TargetObject.GetComponent<UI_WorkerInfo_Data>().GetButton_WorkButton_Position(Index);
		}
		// A null target yields the origin, which callers cannot tell apart from a real position at
		// zero.
		return Vector3.zero;
	}
	
	// 取最底板按鈕的物件
	public static GameObject GetButton_WorkButton_Obj(GameObject TargetObject , int index){
		if(TargetObject != null) {
			return TargetObject.GetComponent<UI_WorkerInfo_Data>().GetButton_WorkButton_Obj(index);
		}
		return null;
	}

	public static Camera GetCam(GameObject TargetObject){
		if(TargetObject != null) {
			return TargetObject.GetComponent<UI_WorkerInfo_Data>().GetCam();
		}
		return null;
	}

	public static Camera GetInfoCam(GameObject TargetObject , int index){
		if(TargetObject != null) {
			return TargetObject.GetComponent<UI_WorkerInfo_Data>().GetInfoCam(index);
		}
		return null;
	}

	public static void SetRes1(GameObject TargetObject , int count){
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_WorkerInfo_Data>().SetRes1(count);
		}
	}
	
	public static void SetRes2(GameObject TargetObject , int count){
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_WorkerInfo_Data>().SetRes2(count);
		}
	}
	
	public static void SetRes3(GameObject TargetObject , int count){
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_WorkerInfo_Data>().SetRes3(count);
		}
	}

	// 顯示
	public static void Display(GameObject TargetObject) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_WorkerInfo_Data>().Display();
		}
	}
	
	// 消失
	public static void Disappear(GameObject TargetObject) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_WorkerInfo_Data>().Disappear();
		}
	}
	
	// 打開
	public static void Open(GameObject TargetObject) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_WorkerInfo_Data>().Open();
		}
	}
	
	// 關閉
	public static void Close(GameObject TargetObject) {
		if(TargetObject != null) {
			TargetObject.GetComponent<UI_WorkerInfo_Data>().Close();
		}
	}
}
