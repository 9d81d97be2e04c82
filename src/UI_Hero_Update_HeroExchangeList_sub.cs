/*
 * Fills one hero card in an exchange list with a head icon, name and description, then styles it
 * by the Have_Change flag. When true, it shows Get_Icon, grays the text and sprites and hides
 * Button; when false, it reverses every one of those settings. A card can therefore be reused for
 * either state in any order.
 */
using UnityEngine;

public class UI_Hero_Update_HeroExchangeList_sub : MonoBehaviour
{
		public GameObject Card;
		public UISprite Bak_sprite_bak;
		public GameObject Button;
		public UIButtonMessage_Plus Button_button;
		public UILabel Cost;
		public UISprite Hero_Icon;
		public UILabel Label_Name;
		public UILabel Label_Desc;
		public UIButtonMessage_Plus Button_info;
		public GameObject Get_Icon;

		public void Set_Hero_Main_Info (int HeroID, int NameID, int DescID, bool Have_Change)
		{
				// Uses the middle-size head sprite for HeroID.
				Hero_Icon.spriteName = UI_Manager.getInstance ().Get_SpriteName_WithSuffix (UI_Type_UIReader.Head, HeroID, UI_Type_SuffixType.Middle);
				Label_Name.text = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.Unit_Text, NameID);
				Label_Desc.text = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.Unit_Text, DescID);

				if (Have_Change) {
						Get_Icon.SetActive (true);
						Label_Name.color = new Color (0.2f, 0.2f, 0.2f);
						Label_Desc.color = new Color (0.45f, 0.45f, 0.45f);
						UI_Manager.SetSpriteColorState (Bak_sprite_bak, UI_Type_SpriteColorState.Disabled);
						UI_Manager.SetSpriteColorState (Hero_Icon, UI_Type_SpriteColorState.Disabled);
						Button.SetActive (false);
				} else {
						Get_Icon.SetActive (false);
						Label_Name.color = new Color (0.404f, 0.227f, 0.0f);
						Label_Desc.color = new Color (0.537f, 0.365f, 0.108f);
						UI_Manager.SetSpriteColorState (Bak_sprite_bak, UI_Type_SpriteColorState.Default);
						UI_Manager.SetSpriteColorState (Hero_Icon, UI_Type_SpriteColorState.Default);
						Button.SetActive (true);
				}
		}
}
