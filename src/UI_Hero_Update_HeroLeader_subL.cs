/*
 * Fills one slot of the popup's before row or after row, and can reveal it later with an effect.
 * SetLeaderShip writes the data the same way as the main-row slot does, and Set_Lock_Label numbers
 * an empty slot. Show_Leader waits, then swaps the empty placeholder for the card and plays an
 * effect at the card's screen position, projected through MyCam.
 */
using UnityEngine;
using System.Collections;
using inch.dramevo;

public class UI_Hero_Update_HeroLeader_subL : MonoBehaviour {
	public GameObject Self;
	public Camera MyCam;
	public GameObject Empty;
	public GameObject Card;
	public BoxCollider ButtonObj;
	public UIButtonMessage_Plus Button;
	public UILabel label_name;
	public UILabel label_Level;
	public UILabel label_Info;
	public UILabel Lock_Label;
	public UISprite Bak;
	public UISprite Icon;
	public GameObject Lock;
	public GameObject Up;
	public void SetLeaderShip(UI_Struct_LeaderShip Struct)
	{
		Icon.spriteName=UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,Struct.m_IconID);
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
		label_name.text=UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Skill_Text, Struct.m_NameID);
		string aNewString = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Skill_Text,Struct.m_DescID);
		if(aNewString.Contains("{0}")==true){
			label_Info.text = string.Format(aNewString,Struct.m_Argument[0].ToString());
		}else{
			label_Info.text = aNewString;
		}
	}
	/// <summary>
	/// Formats UI string 307 with the slot number, e.g. 2 for the second slot.
	/// </summary>
	public void Set_Lock_Label(int Level){
		Lock_Label.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,307),(Level.ToString()));
	}
	/// <summary>
	/// The delay grows with the index as (Float+1)*0.32 s, so index 0 waits 0.32 s and index 3
	/// waits 1.28 s, and the slots appear one after another.
	/// </summary>
	public void Show_Leader(int Float,bool Up){
		StartCoroutine(Show((Float+1)*0.32f,Up));
	}
	IEnumerator Show(float time,bool Up){
		yield return new WaitForSeconds(time);
		Card.SetActive(true);
		Empty.SetActive(false);//塞入資料的才開啟
		// The effect is placed at this screen point: ShowHeroLeaderB when Up is true,
		// ShowHeroLeader otherwise.
		Vector3 pos = MyCam.WorldToScreenPoint(Card.transform.position);

		if(Up){
			UIEfxManager.getInstance().ShowHeroLeaderB(pos);
		}
		else{
			UIEfxManager.getInstance().ShowHeroLeader(pos);
		}
	}
}
