/*
 * A front for the alchemy building window: most calls pass straight through to the
 * UI_Build_Alchemy_Update component held in Update, so callers hold only this object. It adds the
 * camera depth setting and opening and closing with UI sounds. Update must be assigned in the
 * scene before any forwarding call.
 */
using UnityEngine;

public class UI_Build_Alchemy_Data : MonoBehaviour {

	public UI_Build_Alchemy_Update Update;

	public GameObject ButtonTween_Display;
	public GameObject ButtonTween_Disappear;

	/// <summary>
	/// A higher depth makes this camera render after lower-depth cameras, so the window is drawn
	/// over them.
	/// </summary>
	public Camera Cam;//=================== - Cam - ==================================
	public void SetCameraDepth(int Depth){
		Cam.depth = Depth;
	}
//========================================- Button - =========================================

	public void Initialize_StockList(int stock_num){
		// Like the other setters below, this passes its arguments to Update unchanged.
		Update.Initialize_StockList(stock_num);
	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par){
		Update.SetButton_Close(fun_target, fun_name, fun_par);
	}

	//-======加速======

	public void SetButton_SpeedUp(GameObject fun_target, string fun_name, int fun_par){
		Update.SetButton_SpeedUp(fun_target, fun_name, fun_par);
	}

	public void SetButton_SpeedUpCostType(UI_Type_Resources Type){
		Update.SetButton_SpeedUpCostType(Type);
	}
	
	public void SetButton_SpeedUpCost(int Value, bool is_red){
		Update.SetButton_SpeedUpCost(Value, is_red);
	}

	//===================- info -=================

	public void SetInfo_BuildTime(string str_time){
		Update.SetInfo_BuildTime(str_time);
	}

	//======================================- make list -=================================

	public void Setallbuttoncanbuild()
	{
		Update.Setallbuttoncanbuild ();
	}


	public void SetMakeList_Data(int[] item_id, int[] item_level){
		Update.SetMakeList_Data (item_id, item_level);
	}

	public void SetStockList_Data(int[] item_id){
		Update.SetStockList_Data (item_id);
	}
	public void AddStockList_Item(int index, int item_id){
		Update.AddStockList_Item (index, item_id);
	}
	//=-=-=

	public void AddItem(){
		Update.AddItem ();
	}
	
	public void RemoveItem(){
		Update.RemoveItem ();
	}
	
	public void SetStock_label(int stock_num){
		Update.SetStock_label (stock_num);
	}

	//------===
	public void SetMakeList_Button(int index, GameObject icon_fun_target, string icon_fun_name, int icon_fun_par,
	                               GameObject info_fun_target, string info_fun_name, int info_fun_par){
		Update.SetMakeList_Button (index, icon_fun_target, icon_fun_name, icon_fun_par,
		                           info_fun_target, info_fun_name, info_fun_par);
	}

	public void SetMakeList_Cost(int index, UI_Type_Resources Type, int Value){
		Update.SetMakeList_Cost (index, Type, Value);
	}

	public void SetMake_costlableto_Red(int index, bool type){
		Update.SetMake_costlableto_Red (index, type);
	}

//========================================- buildlist- =========================================
	
	//======
	public void SetBuildList_AddItemIcon(int index, int item_id, GameObject fun_target, string fun_name, int fun_par){
		Update.SetBuildList_AddItemIcon (index, item_id, fun_target, fun_name, fun_par);
	}
	public void SetBuildList_RemoveItemIcon(int index){
		Update.SetBuildList_RemoveItemIcon (index);
	}

	
	public void SetBuildList_Count(int index, int Value){
		Update.SetBuildList_Count (index, Value);
	}

	//===
	public void SetBuildList_Time(int index, string str_time, float percent){
		Update.SetBuildList_Time (index, str_time, percent);
	}

	
	public void SetBuildList_TimeDisplay(int index, bool isDisplay){
		Update.SetBuildList_TimeDisplay (index, isDisplay);
	}
	
	public void SetBuildList_Reset(){
		Update.SetBuildList_Reset ();
	}
	//========================================- logic - =========================================

	public void Display(){
		// Does the same as Open: plays the open sound and activates the window.
		UI_Manager.getInstance ().UI_Play_Sound (UI_Type_Sound.UI_Open, 1.0f);
		gameObject.SetActive (true);
	}
	
	public void Disappear(){
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1.0f);
		// Destroys the window, so it cannot be shown again without creating a new one. Close only
		// deactivates it, so Open can show it again.
		DestroyObject (this.gameObject);
	}

	public void Open(){
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1.0f);
		gameObject.SetActive (true);
	}

	public void Close(){
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1.0f);
		gameObject.SetActive (false);
	}
}
