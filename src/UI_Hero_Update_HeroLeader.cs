/*
 * Runs the hero leadership screen and its reroll popup. Awake builds three rows of four slots: the
 * main page row, and the popup's before row and after row. A controller then calls Init to hide
 * everything, and the Set methods to fill slots, bind buttons through UI_Manager.SetButtonFunction
 * and switch the popup between choosing a reroll type, rolling and saving. The slot arrays are
 * filled only in Awake, so the other methods need Awake to have run first. The Get methods return
 * buttons and their screen positions, projected through MainCam or PopCam.
 */
using UnityEngine;

public class UI_Hero_Update_HeroLeader : MonoBehaviour {
	public Camera MainCam;//主畫面(主要執行Pass離開。
	public Camera PopCam;//Leader畫面
	public GameObject HeroLeaderPage;//Leader主畫面
	public UIButtonMessage_Plus Button_Help;
	public GameObject PopuUp;//技能彈出視窗
						//Reset
	public GameObject pop_reset;
	public GameObject pop_save;
	public UITween_Alpha pop_bak_tween;
	public UIButtonMessage_Plus pop_reset_close_button;
	public UIButtonMessage_Plus pop_reset_normal_button;
	public UIButtonMessage_Plus pop_reset_high_button;
	//Save
	public UIButtonMessage_Plus pop_save_close_button;
	public UIButtonMessage_Plus pop_save_button_cancel;
	public UIButtonMessage_Plus pop_save_button_save;
	public UIButtonMessage_Plus pop_save_button_reset;
	public UILabel pop_save_button_reset_label;
	public UIButtonMessage_Plus pop_save_button_resethigh;

	public UILabel pop_save_button_reset_highlabel;
	public UILabel pop_save_button_reset_highlabel2;

	public TweenScale pop_save_tween;
	public UILabel pop_save_Res_Luck;
	public UILabel pop_save_Res_Gold;
	public UILabel pop_save_Res_Stone;
	public UILabel pop_save_Res_Gem;
	public UIButtonMessage_Plus pop_save_AddGem;

	public UIButtonMessage_Plus Passive_button_wash;//Pop按鈕 選擇技能
	public UILabel Passive_Tips;//Pop按鈕 敘述

	/// <summary>
	/// Slot count shared by all three rows; every index check below compares against it.
	/// </summary>
	static int AbilityList_Length=4;
	public GameObject AbilityList_Obj;//被動技能按鈕Unity物件
	public UIGrid AbilityList_Grid;//被動技能按鈕Unity物件

	public GameObject AbilityList_ObjL;//被動技能按鈕Unity物件
	public UIGrid AbilityListB_Grid;//被動技能按鈕Unity物件
	//After
	public UIGrid AbilityListA_Grid;//被動技能按鈕Unity物件
	public UILabel UnRestInfo;//判斷按鈕是否有增加過技能 或是 Begin
	public GameObject NoneTipObj;//如果什麼都有沒有開啟的Tip
	public GameObject LockDom;//舊技能： 上鎖說明 
	public UILabel LockCost;//舊技能：所需的鑰匙
	public GameObject LockInfo;//舊技能：所需資訊
	public GameObject N_Icon;//重洗顯示一般還是高級。
	public GameObject H_Icon;//
	public GameObject[] ArrowList;//舊的列表箭頭
	public GameObject[] LockList;//舊的列表鎖
	public UIGrid LockGrid;

	public UIButtonMessage_Plus BackBtnClose;//返回關閉技能表單
	/// <summary>
	/// Rows are created once in Awake and reused; later methods only show, hide and refill them.
	/// </summary>
	UI_Hero_Update_HeroLeader_sub[] AbilityListSub=new UI_Hero_Update_HeroLeader_sub[AbilityList_Length];
	UI_Hero_Update_HeroLeader_subL[] AbilityListBSub=new UI_Hero_Update_HeroLeader_subL[AbilityList_Length];//結果列表
	UI_Hero_Update_HeroLeader_subL[] AbilityListASub=new UI_Hero_Update_HeroLeader_subL[AbilityList_Length];//重洗後的列表

	string str_level;


	void Awake() {
		// The back button closes the skill popup by calling ClosePopUp by name on this object.
		UI_Manager.SetButtonFunction(BackBtnClose,gameObject,"ClosePopUp",0);
		AbilityListSub.Initialize();
		AbilityListBSub.Initialize();
		AbilityListASub.Initialize();

		str_level = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,89);
		for(int i=0;i<AbilityList_Length;i++)
		{
			// Names carry the index as two digits: i=3 gives tens digit 0 and units digit 3, so
			// the name is AbilityList_03.
			GameObject obj = UI_Manager.CreateObject(AbilityList_Obj,"AbilityList_"+((i/10)%10)+((i)%10),AbilityList_Grid.transform);
			UI_Hero_Update_HeroLeader_sub sub = obj.GetComponent<UI_Hero_Update_HeroLeader_sub>();
			AbilityListSub[i] = sub;
			obj.SetActive(true);
			// Asks the grid to lay out its children again after the new slot is added.
			AbilityList_Grid.repositionNow = true;
		}
		for(int i=0;i<AbilityList_Length;i++)
		{
			// The before and after rows share the AbilityList_ObjL template but sit under separate
			// grids.
			GameObject obj = UI_Manager.CreateObject(AbilityList_ObjL,"AbilityList_"+((i/10)%10)+((i)%10),AbilityListB_Grid.transform);
			UI_Hero_Update_HeroLeader_subL sub = obj.GetComponent<UI_Hero_Update_HeroLeader_subL>();
			AbilityListBSub[i] = sub;
			obj.SetActive(true);
			// Passes 1+i into UI string 307, so the lock labels read 1 to 4.
			AbilityListBSub[i].Set_Lock_Label(1+i);
			AbilityListB_Grid.repositionNow = true;
		}
		for(int i=0;i<AbilityList_Length;i++)
		{
			GameObject obj = UI_Manager.CreateObject(AbilityList_ObjL,"AbilityList_"+((i/10)%10)+((i)%10),AbilityListA_Grid.transform);
			UI_Hero_Update_HeroLeader_subL sub = obj.GetComponent<UI_Hero_Update_HeroLeader_subL>();
			AbilityListASub[i] = sub;
			obj.SetActive(true);
			AbilityListASub[i].Set_Lock_Label(1+i);
			AbilityListA_Grid.repositionNow = true;
		}
	}
	void ClosePopUp(){
		PopuUp.SetActive(false);
	}
	/// <summary>
	/// Returns the screen to a closed state: page, popup and both popup panels hidden, every slot
	/// in all three rows hidden, and the reroll button shown so it can be set up again.
	/// </summary>
	public void Init()
	{
		HeroLeaderPage.SetActive(false);
		Passive_button_wash.gameObject.SetActive(true);
		PopuUp.SetActive(false);
		pop_reset.SetActive(false);
		pop_save.SetActive(false);
		for(int i=0;i<AbilityList_Length;i++)
		{
			AbilityListSub[i].Self.SetActive(false);
			AbilityListBSub[i].Self.SetActive(false);
			AbilityListASub[i].Self.SetActive(false);
		}
	}
	/// <summary>
	/// Bound to Button_Help by name in SetHeroLeader_Display; creates a help object, shows it and
	/// loads the hero help content into it.
	/// </summary>
	void ShowHelp_LeaderShip(){
		GameObject GO_help = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(GO_help);
		UI_Help_Manager.LoadHelp(GO_help, UI_Type_Help.Hero);
		UI_Help_Manager.SetCam(GO_help, -1548);
	}
	//SetLeaderFunc
	public Vector3 GetButton_Leader_ResetButton(){
		Vector3 tmp_Res_pos = Vector3.zero;
		tmp_Res_pos = MainCam.WorldToScreenPoint(Passive_button_wash.gameObject.transform.position);
		tmp_Res_pos.y += 20;
		tmp_Res_pos.z = 0;
		return tmp_Res_pos;
	}
	public GameObject GetResetButton_Obj(){
		return Passive_button_wash.gameObject;
	}
	/// <summary>
	/// Same as above, but projected through PopCam because the reset-type buttons live in the
	/// popup, and raised 80 pixels.
	/// </summary>
	public Vector3 GetButton_Leader_Reset_Normal_Button(){
		Vector3 tmp_Res_pos = Vector3.zero;
		tmp_Res_pos = PopCam.WorldToScreenPoint(pop_reset_normal_button.gameObject.transform.position);
		tmp_Res_pos.y += 80;
		tmp_Res_pos.z = 0;
		return tmp_Res_pos;
	}
	public GameObject GetNormalResetButton_Obj(){
		return pop_reset_normal_button.gameObject;
	}
	/// <summary>
	/// Screen point of the popup's reset button, with no vertical offset.
	/// </summary>
	public Vector3 GetButton_Leader_Pop_Save_Button_Reset(){
		Vector3 tmp_Res_pos = Vector3.zero;
		tmp_Res_pos = PopCam.WorldToScreenPoint(pop_save_button_reset.gameObject.transform.position);
		tmp_Res_pos.z=0;
		return tmp_Res_pos;
	}
	public GameObject GetSaveButton_Obj(){
		return pop_save_button_reset.gameObject;
	}

	/// <summary>
	/// Whatever the caller binds here receives clicks on the reroll button;
	/// SetHeroLeader_Button_Wash_isDisplay controls whether the button can be clicked.
	/// </summary>
	public void SetHeroLeader_Button_Wash(GameObject fun_target,string fun_name,object fun_par){
		UI_Manager.SetButtonFunction(Passive_button_wash,fun_target,fun_name,fun_par);
	}
	/// <summary>
	/// When enabled, the button is coloured active, its collider is on and the tip comes from UI
	/// string 122. When disabled, it is greyed, its collider is off so taps are ignored, and the
	/// tip comes from UI string 123.
	/// </summary>
	public void SetHeroLeader_Button_Wash_isDisplay(bool isDisplay){
		if(isDisplay){
			UI_Manager.SetButtonColorState(Passive_button_wash.GetComponent<UIButton>(),UI_Type_ButtonState.Enabled);
			Passive_button_wash.collider.enabled=true;
			Passive_Tips.text= UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,122);
		}else{
			UI_Manager.SetButtonColorState(Passive_button_wash.GetComponent<UIButton>(),UI_Type_ButtonState.Disabled);
			Passive_button_wash.collider.enabled=false;
			Passive_Tips.text= UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,123);
		}
	}
	public void SetHeroLeader_SkillListLength(int Length)
	{
	}
	/// <summary>
	/// Fills one slot of the main row: shows it, swaps the lock overlay for the active content and
	/// writes the leadership data. An index of 4 or more is ignored.
	/// </summary>
	public void SetHeroLeader_SkillList(int Index,UI_Struct_LeaderShip LeaderStruct)	//Hero_Id==0 empty;
	{
		if(Index<AbilityList_Length){
			AbilityListSub[Index].Self.SetActive(true);
			AbilityListSub[Index].Active.SetActive(true);
			AbilityListSub[Index].Lcok.SetActive(false);
			AbilityListSub[Index].SetLeaderShip(LeaderStruct);
			AbilityList_Grid.repositionNow=true;
		}
	}
	public void SetHeroLeader_SkillList_Button(int Index,bool Lock,GameObject fun_target,string fun_name,int fun_par)
	{
	}
	public void SetHeroLeader_SkillList_LockCost(int Index,int Cost){
	}
	/// <summary>
	/// Puts every created main-row slot back to locked. Call this before SetHeroLeader_SkillList so
	/// that only the slots filled afterwards show as active.
	/// </summary>
	public void SetHeroLeader_SkillList_Reset()
	{
		for(int i=0;i<AbilityList_Length;i++)
		{
			if(AbilityListSub[i]!=null){
				AbilityListSub[i].Active.SetActive(false);	//塞入資料的才開啟
				AbilityListSub[i].Lcok.SetActive(true);	//塞入資料的才開啟
			}
		}
	}
	//PopuUp
	public void SetHeroLeader_PopuUp_Display()
	{
		UI_Manager.PlayTween(pop_save_tween,true,true);
		pop_bak_tween.Play(true,false);
		PopuUp.SetActive(true);
	}
	/// <summary>
	/// Starts the background fade backwards but hides the popup in the same call.
	/// </summary>
	public void SetHeroLeader_PopuUp_Disappear()
	{
		pop_bak_tween.Play(false,false);
		PopuUp.SetActive(false);
	}
	/// <summary>
	/// Switches the popup between its three panels; any other value leaves the popup as it was.
	/// </summary>
	public void SetHeroLeader_PopuUp_Type(UI_Type_HeroInterface_SkillInfoType Type)
	{
		switch(Type)
		{
		// Choosing a reroll type: only the reset panel shows, and the back button is visible and
		// active so ClosePopUp can dismiss the popup.
		case UI_Type_HeroInterface_SkillInfoType.ChoesResetType:
			BackBtnClose.enabled = true;
			pop_reset.SetActive(true);
			pop_save.SetActive(false);
			BackBtnClose.gameObject.SetActive(true);
			break;
		// Before a roll: the save panel shows the lock controls and only the reset button, with
		// the after row hidden behind NoneTipObj. The back button is hidden and disabled, so the
		// popup cannot be closed from it.
		case UI_Type_HeroInterface_SkillInfoType.ResetSkill:
			BackBtnClose.gameObject.SetActive(false);
			BackBtnClose.enabled = false;
			pop_reset.SetActive(false);
			pop_save.SetActive(true);

			AbilityListA_Grid.gameObject.SetActive(false);
			NoneTipObj.SetActive(true);

			pop_save_button_reset.gameObject.SetActive(true);
			pop_save_button_save.gameObject.SetActive(false);
			pop_save_button_cancel.gameObject.SetActive(false);

			LockDom.SetActive(true);
			LockInfo.SetActive(true);
			break;
		// After a roll: the after row replaces the tip, save and cancel replace the reset button,
		// and the lock controls are hidden.
		case UI_Type_HeroInterface_SkillInfoType.Save:
			BackBtnClose.gameObject.SetActive(false);
			pop_reset.SetActive(false);
			pop_save.SetActive(true);

			AbilityListA_Grid.gameObject.SetActive(true);
			NoneTipObj.SetActive(false);
			
			pop_save_button_reset.gameObject.SetActive(false);
			pop_save_button_save.gameObject.SetActive(true);
			pop_save_button_cancel.gameObject.SetActive(true);

			LockDom.SetActive(false);
			LockInfo.SetActive(false);
			break;
		default:
			break;
		}
	}
	public void SetHeroLeader_PopuUp_ResetSkill_Button_Close(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(pop_reset_close_button,fun_target,fun_name,fun_par);
	}
	public void SetHeroLeader_PopuUp_ResetSkill_Button_Normal(GameObject fun_target,string fun_name,object fun_par)
	{
		UI_Manager.SetButtonFunction(pop_reset_normal_button,fun_target,fun_name,fun_par);
	}
	public void SetHeroLeader_PopuUp_ResetSkill_Button_High(GameObject fun_target,string fun_name,object fun_par)
	{
		UI_Manager.SetButtonFunction(pop_reset_high_button,fun_target,fun_name,fun_par);
	}
	public void SetHeroLeader_PopuUp_SaveSkill_Button_Close(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(pop_save_close_button,fun_target,fun_name,fun_par);
	}
	public void SetHeroLeader_PopuUp_Save_Button_Cancel(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(pop_save_button_cancel,fun_target,fun_name,fun_par);
	}
	public void SetHeroLeader_PopuUp_Save_Button_Save(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(pop_save_button_save,fun_target,fun_name,fun_par);
	}
	/// <summary>
	/// Clears the before row to empty placeholders with their slot numbers and hides every arrow;
	/// SetHeroLeader_PopuUp_SkillListBefore then fills the slots one by one.
	/// </summary>
	public void SetHeroLeader_PopuUp_SkillListBefore_Reset()
	{
		for(int i=0;i<AbilityList_Length;i++)
		{
			if(AbilityListSub[i]!=null){
				AbilityListBSub[i].Card.SetActive(false);
				AbilityListBSub[i].Empty.SetActive(true);//塞入資料的才開啟
				AbilityListBSub[i].Set_Lock_Label(i+1);
			}
			if(ArrowList[i]!=null){
				ArrowList[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Clears the after row the same way, and shows each slot's number label again because
	/// SetHeroLeader_PopuUp_SkillListAfter hides it.
	/// </summary>
	public void SetHeroLeader_PopuUp_SkillListAfter_Reset()
	{
		for(int i=0;i<AbilityList_Length;i++)
		{
			if(AbilityListSub[i]!=null){
				AbilityListASub[i].Card.SetActive(false);
				AbilityListASub[i].Lock_Label.gameObject.SetActive(true);
				AbilityListASub[i].Empty.SetActive(true);//塞入資料的才開啟
				AbilityListASub[i].Set_Lock_Label(i+1);
			}
		}
	}
	/// <summary>
	/// Fills one before-row slot, shows its arrow and binds the slot's button to the caller's
	/// handler with fun_par.
	/// </summary>
	public void SetHeroLeader_PopuUp_SkillListBefore(int Index,UI_Struct_LeaderShip LeaderStruct,GameObject fun_target,string fun_name,object fun_par)
	{
		if(Index<AbilityList_Length){
			ArrowList[Index].SetActive(true);
			AbilityListBSub[Index].Self.SetActive(true);
			AbilityListBSub[Index].Card.SetActive(true);
			AbilityListBSub[Index].Empty.SetActive(false);//塞入資料的才開啟
			AbilityListBSub[Index].SetLeaderShip(LeaderStruct);
			UI_Manager.SetButtonFunction(AbilityListBSub[Index].Button,fun_target,fun_name,fun_par);
			AbilityListB_Grid.repositionNow=true;
		}
	}
	/// <summary>
	/// Marks a slot as kept or not in the before row, the after row and LockList together. LockList
	/// sits in LockGrid, so call SetHeroLeader_Popup_LockListReposition afterwards to lay it out
	/// again.
	/// </summary>
	public void SetHeroLeader_PopuUp_LockSkill(int Index, bool Lock)
	{
		if(Index<AbilityList_Length){
			AbilityListBSub[Index].Lock.SetActive(Lock);
			AbilityListASub[Index].Lock.SetActive(Lock);
			LockList[Index].SetActive(Lock);
		}
	}
	public void SetHeroLeader_Popup_LockListReposition()
	{
		LockGrid.repositionNow = true;
	}
	/// <summary>
	/// Writes the cost as x followed by the number, e.g. 5 gives x5; the text turns red when enough
	/// is false.
	/// </summary>
	public void SetHeroLeader_PopuUp_LockCost(int Cost,bool enough)
	{
		LockCost.text = "x"+Cost.ToString();
		if(enough)
		{
			LockCost.color = new Color(1,0.9490196f,0.8431373f);
		}
		else {
			LockCost.color= new Color(1,0,0);
		}
	}
	/// <summary>
	/// Fills one after-row slot. It reads the slot's Lock state, so SetHeroLeader_PopuUp_LockSkill
	/// must run first. A locked slot shows its card at once. An unlocked slot is revealed with an
	/// effect through Show_Leader, with a delay that grows with the index, e.g. index 2 waits
	/// (2+1)*0.32 = 0.96 s.
	/// </summary>
	public void SetHeroLeader_PopuUp_SkillListAfter(int Index,UI_Struct_LeaderShip LeaderStruct,bool IsUp)
	{
		if(Index<AbilityList_Length){
			AbilityListASub[Index].Self.SetActive(true);
			AbilityListASub[Index].Lock_Label.gameObject.SetActive(false);
			AbilityListASub[Index].SetLeaderShip(LeaderStruct);
			AbilityListASub[Index].Up.SetActive(IsUp);
			if(AbilityListASub[Index].Lock.activeSelf){
				AbilityListASub[Index].Card.SetActive(true);
				AbilityListASub[Index].Empty.SetActive(false);//塞入資料的才開啟
			}else{
				AbilityListASub[Index].Show_Leader(Index,IsUp);
			}	
			AbilityListA_Grid.repositionNow=true;
		}
	}
	/// <summary>
	/// Binds the reset button and shows its cost res_value, white when isEnough is true and red
	/// otherwise. Normal chooses whether N_Icon or H_Icon marks the reroll as normal or high.
	/// </summary>
	public void SetHeroLeader_PopuUp_Save_Button_Reset(GameObject fun_target, string fun_name, object fun_par,bool Normal,int res_value,bool isEnough)
	{
		UI_Manager.SetButtonFunction(pop_save_button_reset,fun_target,fun_name,fun_par);
		pop_save_button_reset_label.text = res_value.ToString();
		if(isEnough)
		{
			pop_save_button_reset_label.color = Color.white;
		}
		else
		{
			pop_save_button_reset_label.color = Color.red;
		}
		if(Normal)
		{
			N_Icon.SetActive(true);
			H_Icon.SetActive(false);
		}
		else{
			N_Icon.SetActive(false);
			H_Icon.SetActive(true);
		}
	}
	public void SetHeroLeader_PopuUp_Save_Button_SpReset(GameObject fun_target, string fun_name, int fun_par,int SPres_value,bool SPres_isEnough,int Noramlres_value,bool NoramlRes_isEnough)
	{
	}
	/// <summary>
	/// This setter and the three after it each write a resource count as plain text into its label.
	/// </summary>
	public void SetHeroLeader_PopuUp_SetLuck(int count)
	{
		pop_save_Res_Luck.text = count.ToString();
	}
	public void SetHeroLeader_PopuUp_SetGold(int count)
	{
		pop_save_Res_Gold.text = count.ToString();
	}
	public void SetHeroLeader_PopuUp_SetStone(int count)
	{
		pop_save_Res_Stone.text = count.ToString();
	}
	public void SetHeroLeader_PopuUp_SetGem(int count)
	{
		pop_save_Res_Gem.text = count.ToString();
	}
	public void SetHeroLeader_PopuUp_Set_Button_AddGem_Enable(bool enabled)
	{
		
	}
	public void SetHeroLeader_PopuUp_Set_Button_AddGem(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(pop_save_AddGem,fun_target,fun_name,fun_par);
	}


	/// <summary>
	/// Shows the page, binds the help button and sets the lock text of slots 1 to 3 from UI strings
	/// 420 to 422; the lock label of slot 0 is left unchanged.
	/// </summary>
	public void SetHeroLeader_Display(){
		if( !HeroLeaderPage.activeSelf ){
			HeroLeaderPage.SetActive( true );
		}
		UI_Manager.SetButtonFunction(Button_Help,gameObject,"ShowHelp_LeaderShip",0);
		AbilityListSub[1].label_Lock.text=UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,420);
		AbilityListSub[2].label_Lock.text=UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,421);
		AbilityListSub[3].label_Lock.text=UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,422);
	}

	public void SetHeroLeader_Disappear(){
		if( HeroLeaderPage.activeSelf ){
			HeroLeaderPage.SetActive( false );
		}
	}
	/// <summary>
	/// PopCam is the camera through which popup positions are projected.
	/// </summary>
	public Camera GetLeaderCam()
	{
		return PopCam;
	}
}
