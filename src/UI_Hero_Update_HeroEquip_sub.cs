/*
 * Fills one row of a hero equipment list from manager lookups and can shift it vertically or show
 * a check mark. Set_Button is the entry point: it stores the index, fills icon, background, name,
 * level and attribute labels, then wires the button and colours the level.
 */
using UnityEngine;


public class UI_Hero_Update_HeroEquip_sub : MonoBehaviour 
{
	public GameObject Self;
	public UICheckbox_Plus Check;
	public UIButtonMessage_Plus button;
	public UIDragCamera_plus Drag;                   //panel使用的拖动。
	
	public UISprite sprite_icon;
	public UISprite sprite_bak;
	public UILabel label_name;
	public UILabel label_Level;
	public UILabel[] label_attribute;
	
	public int index = -1;
	
	public void Set_Equipment_Info( UI_Struct_Equip Struct)
	{
		
		sprite_icon.spriteName =( UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,Struct.equipIcon_ID));
		
		// Rows without a background sprite skip the quality background.
		if(sprite_bak!=null)
		{
			sprite_bak.spriteName =(UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background( Struct.quality ));
		}
		
		label_name.text=( UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Item_Text , Struct.equipName_ID));
		//设置装备名字的颜色
		UI_Manager.getInstance().SetItemNameColorByQuality(Struct.quality,label_name);
		
		label_Level.text=( UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface , 6014 ) + Struct.equip_Level.ToString());
		
		//清除属性列表
		for(int i=0 ; i<label_attribute.Length ;i++)
		{
			// Cleared first so fewer attributes than the last shown item leave no stale text.
			label_attribute[i].text=string.Empty;
		}
		
		//添加属性
		for(int i=0 ; i<Struct.attributeList.Length ;i++)
		{
			// Each line is attribute name, a space, interface string 89, then the level.
			label_attribute[i].text=(
			UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Item_Text , Struct.attributeList[i].nameID)
			+" "+
			UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface , 89 )
			+
			Struct.attributeList[i].level.ToString() );
		}
		
	}
	#region 数据和方法
	
	public void Set_Button(UI_Equip_Sub_Date date)
	{
		this.index=date.index;
		Set_Equipment_Info(date.Struct);
		UI_Manager.SetButtonFunction(button,date.Button_Obj,date.Button_fun,date.Button_par);
		// Runs after Set_Equipment_Info, so the red or white colour holds.
		label_Level.color=(date.Red?Color.red:Color.white);
		
	}

	#endregion
	
	public void move(float move)
	{
		// Only y changes, e.g. y 100 with move -40 becomes 60.
		Self.transform.localPosition=new Vector3(
			Self.transform.localPosition.x,
			Self.transform.localPosition.y+move,
			Self.transform.localPosition.z );
	}

	
	public void UnCheck()
	{
		// Only the check sprite's alpha changes here.
		Check.checkSprite.alpha=0f;
	}
	public void BeCheck()
	{
		Check.checkSprite.alpha=1f;
	}
	
}
