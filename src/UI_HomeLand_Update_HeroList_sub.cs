/*
 * Holds the references for one hero entry in a list and switches its state overlay. SetHeroState
 * hides the overlay for Normal and for any state without a case. Colonying shows the overlay with
 * a label from the interface string table and a background from the interface sprite table.
 */
using UnityEngine;

public class UI_HomeLand_Update_HeroList_sub : MonoBehaviour
{
	
	public GameObject Button;
	public UISprite Sprite_Icon;
	public UISprite IconBack;
	public UILabel_SetContent Label_Level;
	public UILabel Label_Stama;
	public UILabel Label_Time;
	public UILabel State_Label;
	public UISprite State_Bak;
	public GameObject State;
	
	public GameObject Stama;
	public UISprite[] Stars = new UISprite[6];
	
	public GameObject New_Mark;
	
	public UIButtonMessage_Plus ButtonMessage;
	
	
	public UIDragCamera_plus DragCamera;
	public void SetHeroState(UI_Type_HeroListIconState Type)
	{
		switch(Type)
		{
			case UI_Type_HeroListIconState.Normal:
				State.SetActive(false);
				break;
			// Sets the label and the background together, so switching between the two busy states
			// replaces both.
			case UI_Type_HeroListIconState.Colonying:
				State.SetActive(true);
				State_Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 138);
				State_Bak.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 45020);
				break;
			// For the evolving state this shows the state overlay with its label and
			// background.
			case UI_Type_HeroListIconState.Evolutioning:
				State.SetActive(true);
				State_Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 136);
				State_Bak.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 45019);
				break;
			default:
				State.SetActive(false);
				break;
		}
	}
}
