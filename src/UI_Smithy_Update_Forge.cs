/*
 * Drives the widgets of the forge screen for a controller that calls its public setters. Awake
 * creates fixed pools of list rows: 5 material rows, 16 scroll rows and 14 exclusive rows. The
 * setters fill, show or hide those rows by index and bind buttons to a target, a method name and a
 * parameter. Two modes decide which list and panels are visible and which help handler the help
 * button calls. The detail area shows one of three things: a forge item with stats computed at
 * enhance level 1, an exclusive item, or a refuse panel with a level. A disposal dialog turns the
 * slider position into a count, up to a maximum that must be set first.
 */
using inch.dramevo;
using UnityEngine;
using System;

public class UI_Smithy_Update_Forge : MonoBehaviour
{
	/// <summary>
	/// Pool sizes for the material, scroll and exclusive lists. Awake instantiates this many rows
	/// of each. The index-taking setters either skip an index at or above the matching size or need
	/// one below it.
	/// </summary>
	const int MaterialListLength = 5;

	const int ScrollListLength = 16;
	const int ScrollListELength = 14;
	
	public Camera M_camera;
	
	public UIButtonMessage_Plus	Button_Close;
	public UIButtonMessage_Plus	Button_Create;
	public UIButtonMessage_Plus Disposal_Button;


	public UIButtonMessage_Plus  Button_Help;
	public UILabel Title;
	public GameObject Info_table;
	public GameObject EquipForgeDetail;
	public GameObject ExEquipDetail;
	public GameObject NormalEquipBack;
	public GameObject ExEquipBack;
	public GameObject Refuse_table;
	public UILabel 	Eq_Name;			
	public UILabel 	ForgeEquipName;			
	public UILabel 	Eq_Info;
	public UILabel ForgeEquipInfo;
	public UIButtonMessage_Plus Eq_Icon_Button;
	public UISprite Eq_Icon;
	public UISprite ForgeEquipIcon;  
	public UISprite ForgeEquipIconBack;
	public UISprite ForgeScrollBK1;
	public UISprite ForgeScrollBK2;  
	public UISprite HeroHead;   
	public UILabel[] EquipAttrLabel = new UILabel[3];
	public UISprite[] EquipAttrIcon = new UISprite[3];
	public UILabel Eq_Cost;
	public UILabel Eq_Limit;
	
	public GameObject Noraml_Mode;
	public GameObject Exclusive_Mode;
	public UIButtonMessage_Plus PageCard_Weapon;
	public UIButtonMessage_Plus PageCard_Armor;
	public UIButtonMessage_Plus PageCard_Shield;
	public UIButtonMessage_Plus PageCard_Horn;
	public UIButtonMessage_Plus PageCard_Emblem;

	public GameObject InfoUI_table_Dismantle_Main;
	public GameObject Main_Info;    //当没物品时不显示信息
	public GameObject No_Info_Info; //当没物品时显示

	public GameObject UI_Createing;
	public UISprite Createing_Bar;

	public GameObject UI_Disposal;
	public UIButtonMessage_Plus UI_Disposal_Button_Yes;
    public UIButtonMessage_Plus UI_Disposal_Button_Cannel;
	public UILabel UI_Disposal_Name;
	public UISprite UI_Disposal_Sprite;
	public UISlider UI_Disposal_Slider;
	public UILabel UI_Disposal_Count;
    /// <summary>
    /// Upper bound for the disposal count. The slider value is scaled by it, so it must be set
    /// through Set_Disposal_Max_Count before the count is read or shown.
    /// </summary>
    int Disposal_Max;

	public GameObject MaterialList_Material;
	public UIGrid MaterialList_Table;
	/// <summary>
	/// Pooled rows created once in Awake and reused by index, not created for each item.
	/// </summary>
	private UI_Smithy_Update_Forge_Sub1[] MaterialListSub = new UI_Smithy_Update_Forge_Sub1[MaterialListLength];
	
	public GameObject ScrollList_M;			
	public GameObject ScrollList_N;		
	public UIDraggableCamera_plus ScrollList_N_Cam;
	public GameObject ScrollList_E;
	public UIDraggableCamera_plus ScrollList_E_Cam;	
	public GameObject ScrollList_Scroll;			
	public UIGrid ScrollList_Table;
	private UI_Smithy_Update_Forge_Sub2[] ScrollListSub = new UI_Smithy_Update_Forge_Sub2[ScrollListLength];
	
	public GameObject ScrollListE_Scroll;			
	public UIGrid ScrollListE_Table;
	private UI_Smithy_Update_Forge_SubHero[] ScrollListESub = new UI_Smithy_Update_Forge_SubHero[ScrollListELength];
	

/////////////////////////////////////////////////////////////////////////////////

	void Awake()
	{		
		//生成材料Sub
		MaterialListSub.Initialize();
		GameObject Temp_Obj = null;
		UI_Smithy_Update_Forge_Sub1 temp_Sub1 = null;
		for ( int i = 0; i < MaterialListLength; i++)
		{			
			// Row names are the prefix plus two digits from i / 10 % 10 and i % 10, so i = 3 gives
			// Material_03. Each row starts hidden, and the grid is flagged to lay out again.
			Temp_Obj = UI_Manager.CreateObject( MaterialList_Material, "Material_" + ( i / 10 % 10 ).ToString() + (i % 10 ).ToString(),MaterialList_Table.transform);
			temp_Sub1 = Temp_Obj.GetComponent<UI_Smithy_Update_Forge_Sub1>();
			MaterialListSub[i] = temp_Sub1;	
			Temp_Obj.SetActive(false);
			MaterialList_Table.repositionNow = true;
			MaterialListSub[i].gameObject.SetActive(false);
		}
		
		
		//生成碎片ListSub
		ScrollListSub.Initialize();
		UI_Smithy_Update_Forge_Sub2 temp_Sub2 = null;
		for ( int i = 0; i < ScrollListLength; i++)
		{			
			Temp_Obj = UI_Manager.CreateObject( ScrollList_Scroll, "Scroll_" + ( i / 10 % 10 ).ToString() + (i % 10 ).ToString(),ScrollList_Table.transform);
			temp_Sub2 = Temp_Obj.GetComponent<UI_Smithy_Update_Forge_Sub2>();
			ScrollListSub[i] = temp_Sub2;	
			Temp_Obj.SetActive(false);
			ScrollList_Table.repositionNow = true;
		}

		//生成专属ListSub
		ScrollListESub.Initialize();
		UI_Smithy_Update_Forge_SubHero temp_Sub3 = null;
		for ( int i = 0; i < ScrollListELength; i++)
		{			
			Temp_Obj = UI_Manager.CreateObject( ScrollListE_Scroll, "ScrollE_" + ( i / 10 % 10 ).ToString() + (i % 10 ).ToString(),ScrollListE_Table.transform);
			temp_Sub3 = Temp_Obj.GetComponent<UI_Smithy_Update_Forge_SubHero>();
			ScrollListESub[i] = temp_Sub3;	
			Temp_Obj.SetActive(false);
			ScrollListE_Table.repositionNow = true;
		}

        // Every slider change rewrites the count label with the same truncated formula that
        // Disposal_Count returns, so the label and the result agree.
        EventDelegate temp_Delegate = new EventDelegate(Disposal_RefelshLabel);
        UI_Disposal_Slider.onChange.Add(temp_Delegate);
	}

///

	//显示当前界面的帮助说明
	void ShowHelp_Forge1()
	{
		// Invoked by name through the help button binding made in Set_to_Noraml_Mode. It builds a
		// help object, shows it, loads the blacksmith entry and sets its camera with 0.
		GameObject courtHelp = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(courtHelp);
		UI_Help_Manager.LoadHelp(courtHelp, UI_Type_Help.Blacksmith);
		UI_Help_Manager.SetCam(courtHelp, 0);
	}

	void ShowHelp_Up()
	{
		// Bound to the help button in exclusive mode. It performs the same steps, with the same
		// help type, as ShowHelp_Forge1.
		GameObject courtHelp = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(courtHelp);
		UI_Help_Manager.LoadHelp(courtHelp, UI_Type_Help.Blacksmith);
		UI_Help_Manager.SetCam(courtHelp, 0);
	}

///
	//设置为打造模式
	public void Set_to_Noraml_Mode()
	{
		// Normal mode shows the disposal button and ScrollList_N and hides the exclusive panels.
		// No_Info_Info stays as Set_ScrollList_Number last left it.
		Disposal_Button.gameObject.SetActive(true);
		ScrollList_M.SetActive(true);
		Noraml_Mode.SetActive( true );
		Exclusive_Mode.SetActive( false );
		ScrollList_N.SetActive(true);
		ScrollList_E.SetActive(false);

		// Offsets the help button from the title's local position by half the title's width, and
		// by half its height less 5. For a 200 by 40 title that is x + 100 and y + 15, using
		// integer halves.
		Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + Title.height / 2 - 5, Title.transform.localPosition.z); 
		// The binding is by method name, so this string must match the handler's name exactly.
		UI_Manager.SetButtonFunction(Button_Help,gameObject,"ShowHelp_Forge1",0);
	}
	//设置为传承模式
	public void Set_to_Exclusive_Mode()
	{
		// Exclusive mode hides the disposal button and the empty-list notice, and swaps
		// ScrollList_N for ScrollList_E.
		Disposal_Button.gameObject.SetActive(false);
		ScrollList_M.SetActive(true);
		Noraml_Mode.SetActive( false );
		Exclusive_Mode.SetActive( true );
		ScrollList_N.SetActive(false);
		ScrollList_E.SetActive(true);
		No_Info_Info.SetActive(false);

		Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + Title.height / 2 - 5, Title.transform.localPosition.z); 
		// Same placement as normal mode, but the button now calls ShowHelp_Up.
		UI_Manager.SetButtonFunction(Button_Help,gameObject,"ShowHelp_Up",0);
	}

/////////////////////////////////////
// 按鈕設定
/////////////////////////////////////

	//设置返回按鈕
	public void SetButton_Return( GameObject  fun_target,  string fun_name,  int fun_par  )
	{
		UI_Manager.SetButtonFunction(Button_Close,  fun_target, fun_name, fun_par);	
	}

	//设置打造物品按鈕
	public void SetButton_Create( GameObject  fun_target,  string fun_name,  object fun_par  )
	{
		UI_Manager.SetButtonFunction(Button_Create,  fun_target, fun_name, fun_par);	
	}

	//设置按鈕是否可以点击
	public void SetButton_Create_Color( bool CanCreate  )
	{
		if(CanCreate)
		{
			// The color state alone does not stop clicks, so the collider is toggled as well. NGUI
			// delivers touches only to objects that have an enabled collider.
			UI_Manager.SetButtonColorState( Button_Create.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
			Button_Create.collider.enabled = true;		
		}
		else
		{		
			UI_Manager.SetButtonColorState(Button_Create.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
			Button_Create.collider.enabled = false;	
		}		
	}

//打造物品价钱
	public void Set_Create_Cost(int Cost,bool enough)
	{	
		Eq_Cost.text = Cost.ToString();
		
		// A cost flagged as not enough is drawn red; white otherwise.
		if(enough)
			Eq_Cost.color = Color.white;
		else
			Eq_Cost.color = Color.red;		
	}

	//设置切换物品類型按鈕
	public void SetButton_ChangeListCrads( EquipTypeEnum Type ,GameObject  fun_target,  string fun_name,  int fun_par  )
	{
		// Binds only the tab for the given type. Any type outside the five cases leaves every tab
		// unchanged.
		switch( Type )
		{
			case EquipTypeEnum.ET_SWORD:
				UI_Manager.SetButtonFunction(PageCard_Weapon,  fun_target, fun_name, fun_par);
				break;
			case EquipTypeEnum.ET_ARMOR:
				UI_Manager.SetButtonFunction(PageCard_Armor,  fun_target, fun_name, fun_par);
				break;
			case EquipTypeEnum.ET_SHIELD:
				UI_Manager.SetButtonFunction(PageCard_Shield,  fun_target, fun_name, fun_par);
				break;
			case EquipTypeEnum.ET_HORN:
				UI_Manager.SetButtonFunction(PageCard_Horn,  fun_target, fun_name, fun_par);
				break;
			case EquipTypeEnum.ET_BADGE:
				UI_Manager.SetButtonFunction(PageCard_Emblem,  fun_target, fun_name, fun_par);
				break;				
		}	
	}
	
	public void ChangeToList( EquipTypeEnum Type )
	{
		// Checks the tab for Type, then moves the normal list camera back to its starting offset.
		switch( Type )
		{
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
		}
		
		// The camera y is minus half of how far the screen height exceeds 768. A height of 868
		// gives an offset of 100 and y = -50, and a height of 768 gives y = 0.
		float offest_y = UI_Manager.getInstance().GetScreenHeight(M_camera) - 768;
		ScrollList_N_Cam.transform.localPosition = new Vector3(0, -offest_y/2, 0);	
	}
	
	public void Clean_ScrollList()
	{
		// Hides every pooled scroll row, then resets the normal list camera with the same offset
		// that ChangeToList uses.
		for ( int i = 0; i < ScrollListLength; i++)
       	{
			ScrollListSub[i].Self.SetActive(false);
		}
		float offest_y = UI_Manager.getInstance().GetScreenHeight(M_camera) - 768;
		ScrollList_N_Cam.transform.localPosition = new Vector3(0, -offest_y/2, 0);
	}
	public void Clean_ExclusiveList()
	{
		// Only repositions the exclusive list camera. The rows keep their state;
		// ResetExclusiveList is what hides them.
		float offest_y = UI_Manager.getInstance().GetScreenHeight(M_camera) - 768;
		ScrollList_E_Cam.transform.localPosition = new Vector3(0, -offest_y/2, 0);
	}

/////////////Normal/////////////////////////

	//设置碎片列表可用清单
	public void Set_ScrollList_Number(int Number)
	{
		// With no entries, the refuse table, the info table and the disposal button are hidden and
		// the empty notice is shown. Any other count hides the notice and shows the disposal
		// button again.
		if(Number == 0)
		{
			Refuse_table.SetActive(false);
			Info_table.SetActive(false);
			No_Info_Info.SetActive(true); 
			Disposal_Button.gameObject.SetActive(false);
		}
		else
		{
			No_Info_Info.SetActive(false); 
			Disposal_Button.gameObject.SetActive(true);
		}

		//小于等于一页则关闭拖动
		if(Number <= UI_Manager.getInstance().GetScreenHeight(ScrollList_N_Cam.GetComponent<Camera>()) / ScrollList_Table.cellHeight)
		{
		   	// Dragging stays off while every entry fits in the view. The visible capacity is the N
		   	// camera's screen height divided by the grid cell height. With a 640 high view and 80
		   	// high cells that is 8 rows, so 8 entries turn drag off and 9 turn it on. All 16
		   	// pooled rows are switched, whether shown or not.
		   	for ( int i = 0; i < ScrollListLength; i++)
		   	{
				ScrollListSub[i].Self.GetComponent<UIDragCamera_plus>().enabled = false;
			}
		}
		else
		{
			for ( int i = 0; i < ScrollListLength; i++)
	       	{
				ScrollListSub[i].Self.GetComponent<UIDragCamera_plus>().enabled = true;
			}
		}
	}

	//设置碎片列表Sub
	public void Set_ScrollList( int index, UI_Struct_ListBaseInfo IconStruct, 
	                                              GameObject fun_target, string fun_name, object fun_par)
	{
		// An index of 16 or more is skipped without effect. Filling a row clears its new mark, so
		// Set_ScrollList_isNew must be called after this.
		if(index < ScrollListLength)
		{
			ScrollListSub[index].Self.SetActive(true);		
			ScrollListSub[index].Name.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Item_Text, IconStruct.m_Name_ID); 
			ScrollListSub[index].Icon.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Icon, IconStruct.m_Icon_ID); 
			ScrollListSub[index].NewMark.SetActive(false);
			UI_Manager.SetButtonFunction(ScrollListSub[index].Button, fun_target, fun_name, fun_par);			
			ScrollList_Table.repositionNow = true;
		}

	}

	//设置碎片库存
	public void Set_ScrollList_Store_Number(int index ,int Number)
	{
		// There is no bounds check here, unlike Set_ScrollList, so index must be below 16.
		ScrollListSub[index].Store_Number.text = Number.ToString();
	}


	//设置碎片列表Sub选中
	public void Set_ScrollList_InCheck( int index)
	{
		// The checkbox is fetched from the row component's object with GetComponent.
		ScrollListSub[index].GetComponent<UICheckbox_Plus2>().isChecked = true;
	}

	//设置碎片列表Sub可打造的
	public void Set_ScrollList_isCreateable( int index,bool isCreateable)
	{
		// Switches the icon's color state only; the row's button binding is left untouched.
		if(isCreateable)
			UI_Manager.SetSpriteColorState( ScrollListSub[index].Icon, UI_Type_SpriteColorState.Default);
		else
			UI_Manager.SetSpriteColorState( ScrollListSub[index].Icon, UI_Type_SpriteColorState.Disabled);
		
	}

	//设置碎片列表Sub的新标记
	public void Set_ScrollList_isNew(int index,bool Show)
	{
		ScrollListSub[index].NewMark.SetActive(Show);
	}

///////////Exclusive////////////////////////

	//重设传承列表
	public void ResetExclusiveList()
	{		
	   	// Hides all 14 exclusive rows. Call this before refilling with Set_ExclusiveList, so rows
	   	// from a longer previous list do not stay visible.
	   	for ( int i = 0; i < ScrollListELength; i++)
       	{
			ScrollListESub[i].Self.SetActive(false);
		}
	}



	//设置传承专属物品List
	public void Set_ExclusiveList( int index,UI_Struct_ListBaseInfo EquipInfo,int HeroIcon, 
	                              GameObject fun_target, string fun_name, object fun_par)
	{
		// An index of 14 or more is skipped without effect.
		if(index < ScrollListELength)
		{
			ScrollListESub[index].Self.SetActive(true);;	

			ScrollListESub[index].Name.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Item_Text, EquipInfo.m_Name_ID); 
			ScrollListESub[index].Icon.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Icon, EquipInfo.m_Icon_ID); 
			UI_Manager.SetButtonFunction(ScrollListESub[index].Button, fun_target, fun_name, fun_par);		
		}
	}

	//设置传承主角专属物品可强化
	public void Set_ExclusiveList_Upgrageable(int index,bool Upgrageable)
	{
		// Same color-state rule as Set_ScrollList_isCreateable, applied to the exclusive rows.
		if(Upgrageable)
			UI_Manager.SetSpriteColorState( ScrollListESub[index].Icon, UI_Type_SpriteColorState.Default);
		else
			UI_Manager.SetSpriteColorState( ScrollListESub[index].Icon, UI_Type_SpriteColorState.Disabled);
	}

////////////////////////////////////////////////////

	public void Set_CreateInfoButton_Enable(bool enabled)
	{
	
	}
	//设置打造装备信息
	public void Set_CreateInfo(UI_Struct_EquipSimple EquipStruct,int heroIconId = 0)
	{
		// Switches to the exclusive layout: the info table, exclusive detail and exclusive
		// background are shown, and the forge detail and refuse table are hidden.
		Refuse_table.SetActive(false);
		Info_table.SetActive(true);
		EquipForgeDetail.SetActive(false);
		ExEquipDetail.SetActive(true);
		ExEquipBack.SetActive(true);
		NormalEquipBack.SetActive(false);

		Eq_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text,EquipStruct.equipName_ID);
		
		Eq_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,EquipStruct.equipIcon_ID);
        // A hero icon id of 0, the default, leaves the previous hero head sprite in place.
        if (heroIconId != 0)
        {
            HeroHead.spriteName = UI_Manager.getInstance().Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, heroIconId, UI_Type_SuffixType.Little);
        }
		
		//根据物品等級set按鈕点击后的图片大小
		if(EquipStruct.quality == ItemQualityEnum.IQT_PURPLE)
		{
			// Purple quality gets a 128 pixel square icon; every other quality gets 98.
			Eq_Icon.width = 128;
			Eq_Icon.height = 128;			
		}
		else
		{
			Eq_Icon.width = 98;
			Eq_Icon.height = 98;			
		}

		Eq_Info.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, EquipStruct.equipInfo_ID);
	}

	//设置生產裝備列表−詳細訊息
	public void SetEquipForgeDetail( UI_Struct_EquipSimple EquipStruct )
	{
		// Shows the opposite panel set to Set_CreateInfo: the forge detail and normal background
		// appear, and the exclusive detail and background are hidden.
		Refuse_table.SetActive(false);
		Info_table.SetActive(true);
		EquipForgeDetail.SetActive(true);
		ExEquipDetail.SetActive(false);
		ExEquipBack.SetActive(false);
		NormalEquipBack.SetActive(true);
		
		UI_Manager UI_M = UI_Manager.getInstance();
		
		ForgeEquipName.text    = UI_M.Get_String( StringReader_Type_Enum.Item_Text,EquipStruct.equipName_ID);
		ForgeEquipIcon.spriteName     = UI_M.Get_SpriteName(UI_Type_UIReader.Icon,EquipStruct.equipIcon_ID);
		ForgeEquipInfo.text = UI_M.Get_String( StringReader_Type_Enum.Item_Text, EquipStruct.equipInfo_ID);
		// Both the background sprite and the name color follow the item's quality.
		ForgeEquipIconBack.spriteName = UI_M.Get_EquipmentInfo_SpriteName_Background(EquipStruct.quality);
		UI_M.SetItemNameColorByQuality( EquipStruct.quality, ForgeEquipName);
		
		
		//生產屬性按1级强化计算
		EquipUpgradeInfo EUInfo =DataReaderClassEx<EquipUpgradeInfo, EquipUpgradeInfo_Reader> .getInstance().getInfo((int)EquipStruct.quality) ;
		// Stats are shown at enhance level 1, which is entry 0 of the quality's EnhanceList. per
		// is that entry's rate plus 100 and is used as a percentage.
		int enhanceLevel = 1;
		EquipUpgradeItemInfo upgradeItemInfo = EUInfo.EnhanceList[enhanceLevel - 1];
		int per = upgradeItemInfo.EnhanceRate.GetValue()+100;

		EquipmentInfo EInfo = DataReaderClassEx<EquipmentInfo, EquipmentInfo_Reader>.getInstance().getInfo(EquipStruct.equip_ID);
		
		int[] All_attri_num = new int[6];
		// Each base value is cast to int, multiplied by per and divided by 100, truncating. Attack
		// 50 at rate 20 gives 50 * 120 / 100 = 60, and 33 at rate 15 gives 3795 / 100 = 37. Any of
		// the six slots left unassigned stays 0.
		All_attri_num[(int)EquipBaseAttributeEnum.Atk] = (int)EInfo.attack.GetValue() * per / 100;
		All_attri_num[(int)EquipBaseAttributeEnum.Def] = (int)EInfo.defence.GetValue() * per / 100;
		All_attri_num[(int)EquipBaseAttributeEnum.Magic] = (int)EInfo.mAttack.GetValue() * per / 100;
		All_attri_num[(int)EquipBaseAttributeEnum.Resist] = (int)EInfo.mDefence.GetValue() * per / 100;
		All_attri_num[(int)EquipBaseAttributeEnum.Hp] = (int)EInfo.healthPint.GetValue() * per / 100;

		// Hides all three slots first, so slots from a previously shown item do not linger.
		for(int i = 0; i < 3; i++)
		{
			EquipAttrIcon[i].gameObject.SetActive(false);
			EquipAttrLabel[i].gameObject.SetActive(false);
		}
		
		// Non-zero attributes fill the slots in enum order with no gaps. A zero attribute takes no
		// slot, so the first two non-zero values land in slots 0 and 1.
		int Index = 0;
		for(int i = 0; i < 6; i++)
		{		
			if( (All_attri_num[i] != 0 ) )
			{
				EquipAttrLabel[Index].gameObject.SetActive(true);

				string prefix = UI_M.GetEquipBaseAttributePrefix((EquipBaseAttributeEnum)i);
				EquipAttrLabel[Index].text = prefix + All_attri_num[i].ToString();

				EquipAttrIcon[Index].gameObject.SetActive(true);
				EquipAttrIcon[Index].spriteName = UI_M.GetEquipBaseAttributeIcon((EquipBaseAttributeEnum)i);
				Index++;
			}						
		}
	}

	public void Set_Create_InfoButton(GameObject  fun_target,  string fun_name,  object fun_par  )
	{
	}

	//////MaterialList///////

	//清空打造相关材料
	public void ClearMaterialList()
	{
		// Hides each row's Material_S object. The row's texts and bindings remain until the row is
		// filled again.
		for ( int i = 0; i < MaterialListLength; i++)
		{
			MaterialListSub[ i ].Material_S.SetActive(false);
		}
	}

	//设置打造相关材料
	public void SetMaterialList( int index, UI_Struct_ListBaseInfo MaterialInfo,
		                                      int have_num,int need_num,
		                                      GameObject  fun_target,  string fun_name,  object fun_par  )
	{
		// An index of 5 or more is skipped without effect.
		if(index < MaterialListLength)
		{
			MaterialListSub[ index ].Material_S.SetActive(true);		
			MaterialListSub[ index ].Icon.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Icon, MaterialInfo.m_Icon_ID);
			MaterialListSub[ index ].Name.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Item_Text, MaterialInfo.m_Name_ID);
			UI_Manager.SetButtonFunction(MaterialListSub[ index ].botton,  fun_target, fun_name, fun_par);		
			
			// Uses NGUI color tags. When fewer are held than needed, the held count gets its own
			// color tag before the slash; otherwise one color covers the whole text. 2 of 3 gives
			// the split form and 3 of 3 the single one.
			if( have_num < need_num)
				MaterialListSub[ index ].count_have.text = "[F74A00]" + have_num.ToString() + "[-][5D370C]/" + need_num.ToString() + "[-]";
			else
				MaterialListSub[ index ].count_have.text = "[5D370C]" + have_num.ToString() + "/" + need_num.ToString() + "[-]";
			
				
			// Each call sets x to minus half a cell width per index, keeping y and z, so only the
			// last call's index counts. Filling indexes 0 to 2 with 100 wide cells leaves x at
			// -100.
			MaterialList_Table.transform.localPosition = new Vector3(0 - index * (MaterialList_Table.cellWidth / 2),MaterialList_Table.transform.localPosition.y,MaterialList_Table.transform.localPosition.z);
			MaterialList_Table.repositionNow = true;
				
		}
	}

	//信息拒絕
	public void Set_RefuseInfo(int level)
	{
		// Shows the refuse table in place of the info table and writes the level into Eq_Limit.
		Refuse_table.SetActive(true);
		Info_table.SetActive(false);
		Eq_Limit.text = level.ToString();
	}
	
	//显示生产界面
	public void Show_UI_Createing()
	{
		UI_Createing.SetActive(true);
	}

	public void Show_UI_Createing_Bar(float present)
	{
		// Progress is applied as the bar's x scale: 0.5 draws it at half width and 1 at full
		// width, with y and z kept at 1.
		Createing_Bar.transform.localScale = new Vector3(present,1,1);
	}


	//关闭生产界面
	public void Hide_UI_Createing()
	{
		UI_Createing.SetActive(false);
	}
	
	
	//设置分解界面打开的按鈕
	public void Set_Disposal_Button( GameObject  fun_target,  string fun_name,  object fun_par )
	{
		UI_Manager.SetButtonFunction(Disposal_Button,  fun_target, fun_name, fun_par);	
	}

	//设置分解界面是否激活
	public void Set_Disposal_UI_Active( bool active )
	{
		// Opens or closes the dialog together with the dismantle info table.
		UI_Disposal.SetActive( active );
        InfoUI_table_Dismantle_Main.SetActive(active);
	}

	//设置分解界面图标名稱
	public void Set_Disposal_UI_Icon(UI_Struct_ListBaseInfo IconStruct)
	{
		UI_Disposal_Name.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Item_Text, IconStruct.m_Name_ID);
		UI_Disposal_Sprite.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Icon, IconStruct.m_Icon_ID); 
	}

	//设置分解界面確認按鈕
	public void Set_Disposal_UI_ConfirmButton( GameObject  fun_target,  string fun_name,  object fun_par  )
	{
		UI_Manager.SetButtonFunction(UI_Disposal_Button_Yes,  fun_target, fun_name, fun_par);	
	}

	//设置分解界面取消按鈕
	public void Set_Disposal_UI_CancelButton( GameObject  fun_target,  string fun_name,  object fun_par  )
	{
		UI_Manager.SetButtonFunction(UI_Disposal_Button_Cannel,  fun_target, fun_name, fun_par);	
	}

	//设置分解界面最大数量
	public void Set_Disposal_Max_Count( int Count	)
	{			
		// Resets the slider to 0, so a new maximum starts from a count of 0.
		Disposal_Max = Count;
		UI_Disposal_Slider.value = 0;
	}

	private void Disposal_RefelshLabel()
	{
		// Same truncated product that Disposal_Count returns.
		UI_Disposal_Count.text = ( (int) (UI_Disposal_Slider.value * Disposal_Max ) ). ToString();
	}

	public int Disposal_Count()
	{
		// The NGUI slider value runs from 0 to 1, and the int cast truncates. With a maximum of 7,
		// 0.5 gives 3, and only the far end of the slider gives 7.
		return ( (int) (UI_Disposal_Slider.value * Disposal_Max ) );
	}

	public void Close_Self()
	{
		// Resets the normal camera to the screen offset, but puts the exclusive camera at the
		// origin rather than at the offset Clean_ExclusiveList uses. It then hides the list root
		// and both info tables.
		Clean_ScrollList();
		ScrollList_E_Cam.transform.localPosition = new Vector3(0, 0, 0);
		ScrollList_M.SetActive(false);
        InfoUI_table_Dismantle_Main.SetActive(false);
		Info_table.SetActive(false);		
	}

	///////////UI接口信息/////////////

	public GameObject GetButtonCreate_Obj()
	{
		return Button_Create.gameObject;
	}

	public GameObject GetButtonReture_Obj()
	{
		return Button_Close.gameObject;
	}

}
