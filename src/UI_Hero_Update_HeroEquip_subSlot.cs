/*
 * Drives one equipment slot that shows one of three views: equipped, empty or locked.
 * Set_List_State picks the view. Set_List_Type sets the placeholder icon, shared by the empty and
 * locked views, from the equipment type. Set_Equipment_Info fills the equipped view from an
 * equipment record, and Set_Lock_Label writes the locked view's message.
 */
using UnityEngine;

public class UI_Hero_Update_HeroEquip_subSlot : MonoBehaviour
{
	public GameObject Self;

	public GameObject Equiped;
	public GameObject Empty;
	public GameObject Locked;
	public UIButtonMessage_Plus button;

	public UISprite sprite_icon;
	public UISprite sprite_bak;

	public UILabel label_name;
	public UILabel label_Level;
	public UILabel[] label_attribute;

	public UISprite EmptyIcon;
	public UILabel Emptylabel;	
	public UISprite Locked_Icon;
	public UILabel Lockedlabel;

	/// <summary>
	/// Holds the last type given to Set_List_Type; ET_ARMOR until the first call.
	/// </summary>
	public inch.dramevo.EquipTypeEnum EqType = inch.dramevo.EquipTypeEnum.ET_ARMOR;


	public void Set_List_Type (inch.dramevo.EquipTypeEnum Tpye)
	{
		EqType = Tpye;
		// The empty and locked views get the same sprite for a given type; a type not listed here
		// leaves both sprites as they were.
		switch (Tpye) {
		case inch.dramevo.EquipTypeEnum.ET_SWORD:
			
			EmptyIcon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 8017);
			Locked_Icon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 8017);
			break;
		case inch.dramevo.EquipTypeEnum.ET_ARMOR:
			EmptyIcon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 8018);
			Locked_Icon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 8018);
			break;
		case inch.dramevo.EquipTypeEnum.ET_SHIELD:
			EmptyIcon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 8019);
			Locked_Icon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 8019);
			break;
		case inch.dramevo.EquipTypeEnum.ET_HORN:
			EmptyIcon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 8020);
			Locked_Icon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 8020);
			break;
		case inch.dramevo.EquipTypeEnum.ET_BADGE:
			EmptyIcon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 8021);
			Locked_Icon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 8021);
			break;
		}	
	}

	public void Set_List_State (UI_Type_EquipmentState Type)
	{
		// Each listed state shows exactly one of the three views; any other value changes nothing.
		switch (Type) {
		case UI_Type_EquipmentState.Equiping:
			Equiped.SetActive (true);
			Empty.SetActive (false);
			Locked.SetActive (false);

			break;
		case UI_Type_EquipmentState.Locked:
			Equiped.SetActive (false);
			Empty.SetActive (false);
			Locked.SetActive (true);

			break;
		case UI_Type_EquipmentState.UnEquip:
			Equiped.SetActive (false);
			Empty.SetActive (true);
			Locked.SetActive (false);
			break;
		}
		
	}

	public void Set_Equipment_Info (UI_Struct_Equip Struct)
	{
		sprite_icon.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Icon, Struct.equipIcon_ID);
		sprite_bak.spriteName = UI_Manager.getInstance ().Get_EquipmentInfo_SpriteName_Background (Struct.quality);
		label_name.text = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.Item_Text, Struct.equipName_ID);
		UI_Manager.getInstance ().SetItemNameColorByQuality (Struct.quality, label_name);

		label_Level.text = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.UserInterface, 6014) + Struct.equip_Level.ToString ();

		// All labels are cleared first, so an equipment with fewer attributes leaves no text from
		// the previous one.
		for (int i = 0; i < label_attribute.Length; ++i) {
			label_attribute [i].text = string.Empty;
		}

		// Attribute i is written to label i, so the attribute list must be no longer than
		// label_attribute or the indexer throws.
		for (int i = 0; i < Struct.attributeList.Length; ++i) {
			string Temp = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.Item_Text, Struct.attributeList [i].nameID);
			// Each line reads as the attribute name, a space, a user-interface string and then the
			// attribute level.
			label_attribute [i].text = Temp + " " + UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.UserInterface, 89) + Struct.attributeList [i].level.ToString ();
		}
	}

	public void Set_Lock_Label (int Level)
	{
		// The user-interface string is used as a format string, with Level as its first argument.
		Lockedlabel.text = string.Format (UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.UserInterface, 307), Level.ToString ());
	}

	



}
