/*
 * Fills one equipment list entry's icon, background, name, level and attribute labels from a
 * UI_Struct_Equip, looking up every sprite name and text through the UI_Manager singleton.
 */
using UnityEngine;
//負責裝備機子物件 資訊的呈現
public class UI_EquipList_sub : MonoBehaviour
{
	public GameObject Self;//自己
	public UIButtonMessage_Plus button;//自己的button
	public UISprite sprite_icon;//圖
	public UISprite sprite_bak;//底
	public UnityEngine.GameObject Using_Icon;//穿戴中的英雄圖
	public UILabel label_name;//名稱
	public UILabel label_Level;//等級
	public UILabel[] label_attribute;//屬性

	
	public void Set_Equipment_Info(UI_Struct_Equip Struct)
	{
		sprite_icon.spriteName=UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,Struct.equipIcon_ID);
		// The background sprite is optional here; when it is unassigned, the quality still shows
		// through the name color set below.
		if(sprite_bak!=null)
		sprite_bak.spriteName=UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(Struct.quality);
		label_name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, Struct.equipName_ID);
		
		label_Level.text=UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6014)+Struct.equip_Level.ToString();
		UI_Manager.getInstance().SetItemNameColorByQuality(Struct.quality,label_name);
		
		// Blanking every label first means labels past the current attribute count show nothing,
		// even if they held text before.
		for(int i=0;i<label_attribute.Length;i++)
		{label_attribute[i].text="";}
		
		for(int i=0;i<Struct.attributeList.Length;i++)
		{
			// Attribute i goes into label i, so the attribute list may not be longer than
			// label_attribute.
			label_attribute[i].text=UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, Struct.attributeList[i].nameID)+" "+UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,89)+Struct.attributeList[i].level.ToString();
		}
	}
}
