/*
 * Runs the smithy store page: a tabbed equipment list, an item info panel and the dismantle
 * dialogs. The list shows any number of entries with only eight row objects: callers set the count
 * with Set_EquipmentList_Length, fill each entry with Set_EquipmentList, then call Reset_Equipment
 * to lay out the rows and bind them to the first entries. While the list camera is scrolled,
 * Update moves rows that leave the view to the other end and rebinds them to the entry at their
 * new height, keeping the check mark on the entry held in CheckID. Close_Self returns rows, camera
 * and dialogs to their closed state.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class UI_Smithy_Update_Store : MonoBehaviour {
	
	
	public UIDraggableCamera_plus ListCamera = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Welfare_ListCamera"
	public Camera ListCamera_R = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Welfare_ListCamera"
	
	public UIButtonMessage_Plus Button_Close = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/SmithyStoreUI_Head_table/ButtonBack/Button_Back"
	public UIButtonMessage_Plus Button_Dismantle = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/SmithyStoreUI_Head_table/UIButton_Dispose/btn_Resolve"
	public UIButtonMessage_Plus Button_Help = null;

	public UILabel Title = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/SmithyStoreUI_Head_table/UILabel"
	
	public UIButtonMessage_Plus PageCard_Weapon = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Table/btn_tab_weapon"
	public UIButtonMessage_Plus PageCard_Armor = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Table/btn_tab_Armor"
	public UIButtonMessage_Plus PageCard_Shield = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Table/btn_tab_shield"
	public UIButtonMessage_Plus PageCard_Horn = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Table/btn_tab_horn"
	public UIButtonMessage_Plus PageCard_Emblem = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Table/btn_tab_badge"
	
	public GameObject Main_Info = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Main_UI_Table/Main_Info"
	public GameObject No_Info_Info = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Main_UI_Table/NoInfo_table"
	public TweenPosition TL_M = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Main_UI_Table/EquipmentList_Table"
	
	public GameObject InfoUI_table_Dismantle_Main = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Dismantle_Warning"
	public GameObject InfoUI_table_Waring = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Dismantle_Warning/Dispose_Main"
	public UIButtonMessage_Plus InfoUI_table_Waring_Button_C = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Dismantle_Warning/Dispose_Main/UIButton_Cancel"
	public UIButtonMessage_Plus InfoUI_table_Waring_Button_R = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Dismantle_Warning/Dispose_Main/UIButton_Receive"
	public UISprite InfoUI_table_Waring_Icon = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Dismantle_Warning/Dispose_Main/ItemIcon"
	public UISprite InfoUI_table_Waring_Icon_B = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Dismantle_Warning/Dispose_Main/Background"
	public UILabel InfoUI_table_Waring_Name = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Dismantle_Warning/Dispose_Main/ItemName"
	public GameObject InfoUI_table_Waring_Sp = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Dismantle_Warning/Dispose_Main/UILabel"
	public GameObject InfoUI_table_Waring_n = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Dismantle_Warning/Dispose_Main_n"
	public UIButtonMessage_Plus InfoUI_table_Waring_n_Button = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Dismantle_Warning/Dispose_Main_n/UIButton_Sure"

	public GameObject Eq_introduce = null;
	public UI_EquipmentInfo_Sub Eq_info  = null;
	

	
	#region EquipmentList
	/// <summary>
	/// True only when there are more entries than rows; Update recycles rows only while it is set.
	/// </summary>
	bool active;
	
	/// <summary>
	/// Data index of the selected entry; Update and Set_Check compare each row's index with it to
	/// draw the check mark.
	/// </summary>
	int CheckID;
	/// <summary>
	/// Number of data entries; after Set_EquipmentList_Length, Equipment_date_List holds exactly
	/// this many.
	/// </summary>
	public int EquipmentnowListLength = 0;
	
	/// <summary>
	/// Number of reusable row objects.
	/// </summary>
	static int EquipmentListLength = 8;
	public GameObject MainList = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Main_UI_Table/EquipmentList_Table"
	public GameObject EquipmentList = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Main_UI_Table/EquipmentList_Table/EquipmentList"
	public GameObject EquipmentList_Equipment = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Main_UI_Table/EquipmentList_Table/EquipmentList_Equipment"
	/// <summary>
	/// One entry per equipment item; rows are bound to these entries through Set_Button, so the
	/// data outlives any row that is reused.
	/// </summary>
	public List<UI_Equip_Sub_Date> Equipment_date_List = new List<UI_Equip_Sub_Date>();

	public UIGrid EquipmentList_Table = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Store_/Smithy_Store_UI_Page/Smithy_StoreUI_Main_UI_Table/EquipmentList_Table"
	UI_Smithy_Update_Store_Sub2[] EquipmentListSub = new UI_Smithy_Update_Store_Sub2[EquipmentListLength];
	#endregion

	
	void Update(){
		// Recycling runs only once the camera is below its top (y < 0), stays above the list's
		// end, and there are more entries than rows; e.g. 20 entries with a cell height of 100
		// allow y down to -1200.
		if(ListCamera.transform.localPosition.y < 0){
			if(ListCamera.transform.localPosition.y > - EquipmentList_Table.cellHeight * (EquipmentnowListLength - 8 ) && active == true){
				for(int i=0; i<EquipmentListLength; ++i){
					// A row more than two cells above the camera jumps down by eight cells, and
					// its new height gives the entry index: y = -900 with cells of 100 binds entry
					// 9. A row that lands past the last entry is hidden with index -1.
					if( EquipmentListSub[i].Button.transform.localPosition.y > ListCamera.transform.localPosition.y + EquipmentList_Table.cellHeight*2)
					{
						EquipmentListSub[i].move(- EquipmentList_Table.cellHeight * EquipmentListLength);							
						int temp = -(int)EquipmentListSub[i].transform.localPosition.y/(int)EquipmentList_Table.cellHeight;
						if(temp < EquipmentnowListLength)
						{
							EquipmentListSub[i].Button.gameObject.SetActive(true);
							EquipmentListSub[i].Set_Button(Equipment_date_List[temp]);
							
							// The check mark follows CheckID, so a recycled row shows it only when
							// it lands on the selected entry.
							if(EquipmentListSub[i].index == CheckID){
								EquipmentListSub[i].BeCheck();
							}
							else{
								EquipmentListSub[i].UnCheck();
							}
							
						}
						else{
							EquipmentListSub[i].Button.gameObject.SetActive(false);
							EquipmentListSub[i].index = -1;
						}
						
					}
					// A row more than six cells below the camera jumps up by eight cells; a
					// negative index means it now sits above the first entry, so it is hidden.
					if(EquipmentListSub[i].Button.transform.localPosition.y < ListCamera.transform.localPosition.y - EquipmentList_Table.cellHeight * 6)
					{
						EquipmentListSub[i].move(EquipmentList_Table.cellHeight * EquipmentListLength);
						int Cash = -(int)EquipmentListSub[i].transform.localPosition.y/(int)EquipmentList_Table.cellHeight;
						
						if(Cash < 0)
						{
							this.EquipmentListSub[i].Button.gameObject.SetActive(false);
							EquipmentListSub[i].index = -1;
						}
						else{
							this.EquipmentListSub[i].Button.gameObject.SetActive(true);
							EquipmentListSub[i].Set_Button(Equipment_date_List[Cash]);
							
							if(EquipmentListSub[i].index == CheckID){
								EquipmentListSub[i].BeCheck();
							}
							else{
								EquipmentListSub[i].UnCheck();
							}
						}
					}
				}
			}
		}
	}

	private void Awake(){
		EquipmentListSub.Initialize();
		
		GameObject u_obj = null;
		UI_Smithy_Update_Store_Sub2 _Sub = null;
		// All eight rows are made up front and hidden; Reset_Equipment later shows and binds those
		// that have data.
		for(int i=0; i<EquipmentListLength; ++i)
		{
			u_obj = UI_Manager.CreateObject(EquipmentList_Equipment, "Equipment_" + (i/10%10).ToString()+ (i%10).ToString(), EquipmentList_Table.transform);
			_Sub = u_obj.GetComponent<UI_Smithy_Update_Store_Sub2>();
			EquipmentListSub[i] = _Sub;
			EquipmentList_Table.repositionNow = true;
			
			EquipmentListSub[i].Button.gameObject.SetActive(false);
		}
		UI_Manager.SetButtonFunction(Button_Help,this.gameObject,"ShowHelp_Store");
		
		// The help button is offset by half the title's width and height from the title's local
		// position, as on the main page.
		Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width/2	,
		                                                  Title.transform.localPosition.y + Title.height/2	,
		                                                  Title.transform.localPosition.z);
	}

	void ShowHelp_Store(){
		// Opens the same help content as the main page, then passes -1870 to SetCam for the help
		// view.
		GameObject temp = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(temp);
		UI_Help_Manager.LoadHelp(temp, UI_Type_Help.Blacksmith );
		UI_Help_Manager.SetCam(temp,-1870);
	}

	
	public void SetButton_Return(GameObject fun_target, string fun_name, int fun_par){
		UI_Manager.SetButtonFunction(Button_Close,fun_target,fun_name,fun_par);
	}
	
	public void SetButton_Dismantle(GameObject fun_target, string fun_name, object fun_par){
		UI_Manager.SetButtonFunction(Button_Dismantle,fun_target,fun_name,fun_par);
	}

	public void SetButton_ChangeListCrads(EquipTypeEnum Type,GameObject fun_target, string fun_name, object fun_par){
		// Binds the tab button that matches the type; types without a tab are ignored.
		switch(Type){
		case EquipTypeEnum.ET_SWORD:
			UI_Manager.SetButtonFunction(PageCard_Weapon,fun_target,fun_name,fun_par);
			break;
		case EquipTypeEnum.ET_ARMOR:
			UI_Manager.SetButtonFunction(PageCard_Armor,fun_target,fun_name,fun_par);
			break;
		case EquipTypeEnum.ET_SHIELD:
			UI_Manager.SetButtonFunction(PageCard_Shield,fun_target,fun_name,fun_par);
			break;
		case EquipTypeEnum.ET_HORN:
			UI_Manager.SetButtonFunction(PageCard_Horn,fun_target,fun_name,fun_par);
			break;
		case EquipTypeEnum.ET_BADGE:
			UI_Manager.SetButtonFunction(PageCard_Emblem,fun_target,fun_name,fun_par);
			break;
		default:
			break;
		}
	}
	
	public void ChangeList(EquipTypeEnum Type){
		// Ticks the matching tab's checkbox; ET_EXCLUSIVE and any other type change nothing.
		switch(Type){
		case EquipTypeEnum.ET_SWORD:
			PageCard_Weapon.GetComponent<UICheckbox_Plus2>().isChecked = true;
			break;
		case EquipTypeEnum.ET_ARMOR:
			PageCard_Armor.GetComponent<UICheckbox_Plus2>().isChecked = true;
			break;
		case EquipTypeEnum.ET_SHIELD:
			PageCard_Shield.GetComponent<UICheckbox_Plus2>().isChecked = true;
			break;
		case EquipTypeEnum.ET_HORN:
			PageCard_Horn.GetComponent<UICheckbox_Plus2>().isChecked = true;
			break;
		case EquipTypeEnum.ET_BADGE:
			PageCard_Emblem.GetComponent<UICheckbox_Plus2>().isChecked = true;
			break;
		case EquipTypeEnum.ET_EXCLUSIVE:
			break;
		}
	}
	
	public void Set_Check(int Index){
		// Stores the selection so that rows recycled later in Update keep it, then marks the rows
		// whose index matches and unmarks the rest.
		CheckID = Index;
		for(int i=0; i<EquipmentListLength; ++i){
			if(EquipmentListSub[i].index == Index){
				EquipmentListSub[i].BeCheck();
			}
			else{
				EquipmentListSub[i].UnCheck();
			}
		}
	}
	
	public void Set_ExclusiveEquipmentList(int index, UI_Struct_Equip EquipStruct, GameObject fun_target, string fun_name, int fun_par){}
	
	public void Set_EquipmentList(int index, UI_Struct_Equip EquipStruct, GameObject fun_target, string fun_name, object fun_par){
		// Indexes at or past the count set by Set_EquipmentList_Length are ignored, so that call
		// has to come before this one.
		if(index < this.EquipmentnowListLength)
		{
			this.Equipment_date_List[index].index = index;
			this.Equipment_date_List[index].Struct = EquipStruct;
			this.Equipment_date_List[index].Button_Obj = fun_target;
			this.Equipment_date_List[index].Button_fun = fun_name;
			this.Equipment_date_List[index].Button_par = fun_par;
		}
	}
	
	public void Reset_Equipment(){
		// Recycling is turned on only for more than eight entries.
		if(EquipmentnowListLength > EquipmentListLength){
			active = true;
		}
		else{
			active = false;
		}
		ListCamera.Press(true);
		// Selects entry 0 and moves the list camera to (height - 768) * -0.6, e.g. a height of 868
		// gives y = -60.
		CheckID = 0;
		ListCamera.transform.localPosition = new Vector3(0,(UI_Manager.getInstance().GetScreenHeight(ListCamera_R) - 768) * -0.6f,0);
		for(int i=0; i<EquipmentListLength; ++i){
			// Row i goes back to y = -cellHeight * i and is bound to entry i.
			EquipmentListSub[i].Button.transform.localPosition = new Vector3(EquipmentListSub[i].Button.transform.localPosition.x,-EquipmentList_Table.cellHeight*i,EquipmentListSub[i].Button.transform.localPosition.z);
			// Rows beyond the entry count are hidden; the first row starts checked to match
			// CheckID = 0.
			if( i < EquipmentnowListLength){
				EquipmentListSub[i].Button.gameObject.SetActive(true);
				EquipmentListSub[i].Set_Button(Equipment_date_List[i]);
				if(i == 0){
					EquipmentListSub[i].BeCheck();
				}
				else{
					EquipmentListSub[i].UnCheck();
				}
			}
			else{
				EquipmentListSub[i].Button.gameObject.SetActive(false);
			}
		}
	}

	public void Set_EquipmentList_Length(int Length)
	{
		EquipmentnowListLength = Length;
		
		// Replaces every entry with an empty one, so anything filled before is dropped and
		// Set_EquipmentList has to run again.
		Equipment_date_List.Clear();
		
		for(int i=0; i<Length; ++i){
			UI_Equip_Sub_Date _item = new UI_Equip_Sub_Date();
			Equipment_date_List.Add(_item);
		}
		
		// An empty list resets and hides every row, shows the no-info panel and hides the item
		// info and the dismantle button.
		if(Length == 0){
			for(int i=0; i<EquipmentListLength; ++i){
				EquipmentListSub[i].Button.transform.localPosition = new Vector3(EquipmentListSub[i].Button.transform.localPosition.x,-EquipmentList_Table.cellHeight*i,EquipmentListSub[i].Button.transform.localPosition.z);
				EquipmentListSub[i].Button.gameObject.SetActive(false);
			}
			No_Info_Info.SetActive(true);
			Eq_introduce.SetActive(false);
			Button_Dismantle.gameObject.SetActive(false);
		}
		else{
			Eq_introduce.SetActive(true);
			No_Info_Info.SetActive(false);
			// Otherwise the first row's checkbox is ticked, matching the selection Reset_Equipment
			// makes.
			EquipmentListSub[0].Check.isChecked = true;
			Button_Dismantle.gameObject.SetActive(true);
		}
	}
	
	public void Set_EquipmentInfo(UI_Struct_EquipInfo EquipStruct){
		Eq_info.SetEqInfo(EquipStruct);
	}
	
	public void Set_ExEquipmentInfo(UI_Struct_EquipInfo EquipStruct, int HeroIconID){}
	
	public void Show_Dismantlers_Warning(){
		// Shows the dialog root and the confirm dialog; Hide_Dismantlers_Warning hides both along
		// with the single-button dialog.
		InfoUI_table_Dismantle_Main.SetActive(true);
		InfoUI_table_Waring.SetActive(true);
	}
	
	public void DismantlersWarning_Set_Button_Receive(GameObject fun_target, string fun_name, object fun_par){
		UI_Manager.SetButtonFunction(InfoUI_table_Waring_Button_R,fun_target,fun_name,fun_par);
	}
	
	public void DismantlersWarning_Set_Button_Cancel(GameObject fun_target, string fun_name, object fun_par){
		UI_Manager.SetButtonFunction(InfoUI_table_Waring_Button_C,fun_target,fun_name,fun_par);
	}
	
	public void DismantlersWarning_SetIcon(UI_Struct_EquipSimple EquipStruct)
	{
		// Name and icon come from the item's ids.
		InfoUI_table_Waring_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text,EquipStruct.equipName_ID);
		InfoUI_table_Waring_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, EquipStruct.equipIcon_ID);
		
		// Background and extra note depend on quality: the note is shown only for blue items, and
		// any other quality leaves both as they were.
		switch(EquipStruct.quality){
		case ItemQualityEnum.IQT_WHITE:
			this.InfoUI_table_Waring_Icon_B.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 45021);
			
			InfoUI_table_Waring_Sp.SetActive(false);
			break;
		case ItemQualityEnum.IQT_BLUE:
			this.InfoUI_table_Waring_Icon_B.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 45022);
			
			InfoUI_table_Waring_Sp.SetActive(true);
			break;
			
		}
		
		
	}
	
	public void Show_Dismantlers_Inexistence(){
		// Shows the dialog root with the single-button dialog in place of the confirm dialog.
		InfoUI_table_Dismantle_Main.SetActive(true);
		InfoUI_table_Waring_n.SetActive(true);
	}
	
	public void Dismantlers_Inexistence_Set_Button(GameObject fun_target, string fun_name, int fun_par){
		UI_Manager.SetButtonFunction(InfoUI_table_Waring_n_Button,fun_target,fun_name,fun_par);
	}
	
	public void Hide_Dismantlers_Warning(){
		InfoUI_table_Dismantle_Main.SetActive(false);
		InfoUI_table_Waring.SetActive(false);
		InfoUI_table_Waring_n.SetActive(false);
	}
	
	public void Close_Self(){		
		// Puts every row back at its start height and hides it, resets the camera as
		// Reset_Equipment does, stops recycling and closes the info panel and dialogs.
		for(int i=0; i<EquipmentListLength; ++i){
			EquipmentListSub[i].Button.transform.localPosition = new Vector3(EquipmentListSub[i].Button.transform.localPosition.x,-EquipmentList_Table.cellHeight*i,EquipmentListSub[i].Button.transform.localPosition.z);
			EquipmentListSub[i].Button.gameObject.SetActive(false);
		}
		ListCamera.transform.localPosition = new Vector3(0,(UI_Manager.getInstance().GetScreenHeight(ListCamera_R) - 768) * -0.6f,0);
		active = false;
		Eq_introduce.SetActive(false);
		Hide_Dismantlers_Warning();
		// The dismantle button is shown again, undoing the hide done for an empty list.
		Button_Dismantle.gameObject.SetActive(true);
	}
}
