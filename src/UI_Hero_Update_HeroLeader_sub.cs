/*
 * Fills one slot of the main leadership row from a UI_Struct_LeaderShip. It sets the icon, a
 * background chosen by how many enhance categories the struct has, a level label, a name and a
 * description.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Hero_Update_HeroLeader_sub : MonoBehaviour {
	public GameObject Self;
	public UILabel label_name;
	public UILabel label_Level;
	public UILabel label_Info;
	public UISprite Bak;
	public UISprite Icon;
	public UILabel label_Lock;
	public GameObject Active;
	public GameObject Lcok;
	public void SetLeaderShip(UI_Struct_LeaderShip Struct)
	{
		Icon.spriteName=UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,Struct.m_IconID);
		// A single category picks the HP or ATK background. Any other single category, or a count
		// other than one or two, leaves the previous background in place.
		if(Struct.LeaderShipCategory.Length == 1){
			switch(Struct.LeaderShipCategory[0]){
			case LDSP_ENHANCE_TYPE.LET_HP:
				Bak.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 701);
				break;
			case LDSP_ENHANCE_TYPE.LET_ATK:
				Bak.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 700);
				break;
			}
		}else if(Struct.LeaderShipCategory.Length == 2){
			Bak.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 603);
		}
		label_Level.text=(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,89) + Struct.m_Level.ToString());
		label_name.text=UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Skill_Text,Struct.m_NameID);
		string aNewString = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Skill_Text,Struct.m_DescID);
		// A description that holds {0} has m_Argument[0] put in its place; a description without
		// it is shown as is.
		if(aNewString.Contains("{0}")==true){
			label_Info.text = string.Format(aNewString,Struct.m_Argument[0].ToString());
		}else{
			label_Info.text = aNewString;
		}
	}
}
