using UnityEngine;

/// <summary>
/// View of the hero reward screen: the new hero's portrait and name, and a tip line that is shown
/// only when a tip is set (a hero already owned turns into soul stones).
/// </summary>
public class UI_GetHero_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Close;
	public UISprite Sprite_Hero;
	public UILabel Label_Name;
	public UILabel Label_Tip;

	public void SetHero_Data(int unit_id)
	{
		Sprite_Hero.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Bust, unit_id);
		Label_Name.text = UI_Manager.getInstance().Get_UnitInfo_UnitName(unit_id);
		Label_Tip.gameObject.SetActive(false);
	}

	public void SetTip(string tip)
	{
		Label_Tip.text = tip;
		Label_Tip.gameObject.SetActive(true);
	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}
}
