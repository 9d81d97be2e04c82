/*
 * Drives the smithy's main page. On wake it builds seven material slots, four in one grid and
 * three in another, and places the help button beside the title. Other code binds the close,
 * forge, store, improve and strengthen buttons through the SetButton methods, fills slots by
 * index, and switches between the main, forge and store pages by toggling their root objects. The
 * position getters turn button world positions into screen points, and the touch tip on the forge
 * button is created once and reused until Remove_TouchTip destroys it.
 */
using UnityEngine;

public class UI_Smithy_Update_Main : MonoBehaviour {
	
	/// <summary>
	/// Used to turn button world positions into screen points and to measure the screen height when
	/// the forge page opens.
	/// </summary>
	public Camera M_camera = null;
	public UICamera Scroll_camera = null;
	
	public UIButtonMessage_Plus Button_Close = null;
	public UIButtonMessage_Plus Button_Close1 = null;
	public UIButtonMessage_Plus Button_Close2 = null;
	public UIButtonMessage_Plus Button_Forge = null;
	public UIButtonMessage_Plus Button_Store = null;
	
	public UIButtonMessage_Plus Button_Improved = null;
	public GameObject BtnImprNormal = null;
	public GameObject BtnImprDisable = null;
	public BoxCollider BtnImprCollider = null;
	public UILabel_SetContent SmithyLvNeedLabel = null;
	
	public UIButtonMessage_Plus ButtonStrengthen = null;
	
	public GameObject Forge_NewMark = null;
	/// <summary>
	/// Created on first need by Button_Forge_Add_TouchTip and cleared by Remove_TouchTip; null
	/// means no tip exists.
	/// </summary>
	GameObject Touch_Tip = null;
	
	public UIButtonMessage_Plus Button_Help = null;
	
	public UILabel Title = null;
	
	public GameObject UI_Main;
	public GameObject UI_Forge;
	public GameObject UI_Store;
	
	#region Material_List
	/// <summary>
	/// Seven slots in total: indexes 0 to 3 live in MaterialList_Table2 and 4 to 6 in
	/// MaterialList_Table, and every index check in this class compares against this count.
	/// </summary>
	static int MaterialListLength = 7;
	public GameObject MaterialList_Material = null;
	public UIGrid MaterialList_Table = null;
	public UIGrid MaterialList_Table2 = null;
	
	GameObject[] MaterialList = new GameObject[MaterialListLength];
	UI_Smithy_Update_Main_Sub[] MaterialListSub = new UI_Smithy_Update_Main_Sub[MaterialListLength];
	#endregion

	private void Awake(){
		MaterialList.Initialize();
		MaterialListSub.Initialize();
		
		GameObject _SubItem = null;
		UI_Smithy_Update_Main_Sub _Sub = null;
		
		// Names are padded to two digits, so _i = 3 gives "Material_03"; repositionNow asks the
		// grid to lay out its new children on its next update.
		for (int _i=0; _i<4; ++_i) {
			_SubItem = UI_Manager.CreateObject(MaterialList_Material,
			                                   "Material_" + (_i/10%10).ToString() + (_i%10).ToString(),
			                                   MaterialList_Table2.transform);
			
			_Sub = _SubItem.GetComponent<UI_Smithy_Update_Main_Sub>();
			
			MaterialList[_i] = _SubItem;
			MaterialListSub[_i] = _Sub;
			
			_SubItem.SetActive(true);
			MaterialList_Table2.repositionNow = true;
		}
		
		// Indexes continue from 4, so MaterialList and MaterialListSub address slots in both grids
		// with one index.
		for (int _i=4; _i<MaterialListLength; ++_i) {
			_SubItem = UI_Manager.CreateObject(MaterialList_Material,
			                                   "Material_" + (_i/10%10).ToString() + (_i%10).ToString(),
			                                   MaterialList_Table.transform);
			
			_Sub = _SubItem.GetComponent<UI_Smithy_Update_Main_Sub>();
			
			MaterialList[_i] = _SubItem;
			MaterialListSub[_i] = _Sub;
			
			_SubItem.SetActive(true);
			MaterialList_Table.repositionNow = true;
		}
		
		UI_Manager.SetButtonFunction(Button_Help,this.gameObject,"ShowHelp");
		
		// The help button is offset by half the title's width and height from the title's local
		// position, e.g. a title at (0, 300) sized 200 by 40 puts it at (100, 320).
		Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width/2	,
		                                                  Title.transform.localPosition.y + Title.height/2	,
		                                                  Title.transform.localPosition.z);
	
	}
	
	private void ShowHelp(){
		GameObject temp = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(temp);
		UI_Help_Manager.LoadHelp(temp, UI_Type_Help.Blacksmith );
	}

	public void SetBuild_LeveL(int level){
		// Builds the title from two interface strings looked up by id, with the level appended
		// directly after the second, all inside parentheses.
		Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,1501) + " ( "
									+ UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,51)
									+ level.ToString()+" )";
	}
	
	/// <summary>
	/// All three close buttons get the same callback, so any of them sends the same message.
	/// </summary>
	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par){
		UI_Manager.SetButtonFunction(Button_Close,fun_target,fun_name,fun_par);
		UI_Manager.SetButtonFunction(Button_Close1,fun_target,fun_name,fun_par);
		UI_Manager.SetButtonFunction(Button_Close2,fun_target,fun_name,fun_par);
	}
	
	public void SetButton_Forge(GameObject fun_target, string fun_name, int fun_par){
		UI_Manager.SetButtonFunction(Button_Forge,fun_target,fun_name,fun_par);
	}
	
	public void SetForge_NewMark_Visable(bool Visable)
	{
		Forge_NewMark.SetActive(Visable);
	}

	public void SetButton_Store(GameObject fun_target, string fun_name, int fun_par){
		UI_Manager.SetButtonFunction(Button_Store,fun_target,fun_name,fun_par);
	}
	
	public void SetButton_Improved(GameObject fun_target, string fun_name, int fun_par){
		UI_Manager.SetButtonFunction(Button_Improved,fun_target,fun_name,fun_par);
	}

	/// <summary>
	/// The collider is switched with the visuals so the disabled look also stops the button from
	/// receiving clicks.
	/// </summary>
	public void SetImproveButtonState(bool enable){
		BtnImprNormal.SetActive(enable);
		BtnImprDisable.SetActive(!enable);
		BtnImprCollider.enabled = enable;
	}

	/// <summary>
	/// The level is passed as the only parameter of the label's content template.
	/// </summary>
	public void SetImproveBtnSmithyLvNeed(int lv){
		string[] parame = {lv.ToString()};
		SmithyLvNeedLabel.SetContentParams(parame);
	}

	/// <summary>
	/// Reuses the existing tip if there is one; otherwise creates it under the forge button,
	/// centred on it, rotated 215 degrees about z and at unit scale.
	/// </summary>
	public void Button_Forge_Add_TouchTip(){
		if(Touch_Tip != null){
			Touch_Tip.SetActive(true);
		}
		else{
			Touch_Tip = UI_Manager.getInstance().Create_Tips_Touch();
			Touch_Tip.transform.parent = Button_Forge.transform;
			Touch_Tip.transform.localPosition = new Vector3(0,0,0);
			Touch_Tip.transform.localRotation = Quaternion.Euler(0,0,215);
			Touch_Tip.transform.localScale = new Vector3(1,1,1);
		}
	}
	
	public Vector3 GetButton_Forge_Position(){
		Vector3 vector = Vector3.zero;
		// Screen point of the forge button, then moved 20 pixels up with depth dropped to 0; the
		// store and improve getters below do the same for their buttons.
		vector = M_camera.WorldToScreenPoint(Button_Forge.transform.position);
		vector.y += 20;
		vector.z = 0;
		return vector;
	}
	
	public Vector3 GetButton_Store_Position(){
		Vector3 vector = Vector3.zero;
		vector = M_camera.WorldToScreenPoint(Button_Store.transform.position);
		vector.y += 20;
		vector.z = 0;
		return vector;
	}
	
	public Vector3 GetButton_Improved_Position(){
		Vector3 vector = Vector3.zero;
		vector = M_camera.WorldToScreenPoint(Button_Improved.transform.position);
		vector.y += 20;
		vector.z = 0;
		return vector;
	}
	
	public GameObject GetButton_Forge_Obj(){
		return Button_Forge.gameObject;
	}
	
	public GameObject GetButton_Store_Obj(){
		return Button_Store.gameObject;
	}
	
	public GameObject GetButton_Improved_Obj(){
		return Button_Improved.gameObject;
	}

	public Camera Get_MainCam(){
		return M_camera;
	}
	
	/// <summary>
	/// Destroys the tip and nulls the reference so the next Button_Forge_Add_TouchTip builds a new
	/// one.
	/// </summary>
	public void Remove_TouchTip(){
		if(Touch_Tip != null){
			Object.Destroy(Touch_Tip);
			Touch_Tip = null;
		}
	}
	
	public void Set_Material_Number(int Indexl, int IconID, int number){
		// Indexes of 7 or more are ignored; the icon id is looked up as a sprite name and the
		// count is shown as plain digits.
		if(Indexl < MaterialListLength){

			MaterialListSub[Indexl].Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconID);
			MaterialListSub[Indexl].Count.text = number.ToString();
		}
	}

	public void Set_Material_Click_Button(int Index, GameObject fun_target, string fun_name, object fun_par){
		// Binds the click callback of the slot at Index; indexes of 7 or more are ignored.
		if(Index < MaterialListLength){
			UI_Manager.SetButtonFunction(MaterialListSub[Index].button,fun_target,fun_name,fun_par);
		}
	}
	
	public void ChangeToForge(){
		// Plays the open sound, swaps the main page for the forge page and shifts the scroll
		// camera by half the screen height's excess over 768, e.g. a height of 868 gives y = -50.
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
		UI_Main.SetActive(false);
		UI_Forge.SetActive(true);
		
		this.Scroll_camera.transform.localPosition = new Vector3(0,(UI_Manager.getInstance().GetScreenHeight(M_camera) - 768) * -0.5f,0);
	}
	
	public void ChangeToStore(){
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
		UI_Main.SetActive(false);
		UI_Store.SetActive(true);
	}
	
	public void Back_to_MainPage(){
		// Reactivates the main page and hides both sub pages, whichever one was open.
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
		UI_Main.SetActive(true);
		UI_Store.SetActive(false);
		UI_Forge.SetActive(false);
	}
	
	#region Update
	//===============================================
	//  強化鍛造相關
	//===============================================
	public GameObject GetProducePageCloseBtn_Obj(){
		return Button_Close1.gameObject;
	}
	
	public void SetStrengthenButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(ButtonStrengthen, funcTarget, funcName, funcPara);
	}
	
	public GameObject GetStrengthenBtn_Obj()
	{
		return ButtonStrengthen.gameObject;
	}
	
	#endregion
}
