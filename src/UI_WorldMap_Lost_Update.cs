using UnityEngine;

/// <summary>
/// View of the world map defeat screen: why the battle was lost, and the ways to get stronger,
/// each an icon, a title, a description and a button that leads there.
/// </summary>
public class UI_WorldMap_Lost_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Close;
	public UILabel Label_Lost_Desc;

	public GameObject[] Intensify;
	public UISprite[] Intensify_Icon;
	public UILabel[] Intensify_Title;
	public UILabel[] Intensify_Desc;
	public UIButtonMessage_Plus[] Intensify_Button;

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}

	/// <summary>
	/// The texts are of the other-text table.
	/// </summary>
	public void SetLost_Desc(int DescID)
	{
		Label_Lost_Desc.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, DescID);
	}

	public void SetIntensifyInfo(int index, int IconID, int TitleID, int DescID, GameObject fun_target, string fun_name, object fun_par)
	{
		UI_Manager UIMgr = UI_Manager.getInstance();
		Intensify[index].SetActive(true);
		Intensify_Icon[index].spriteName = UIMgr.Get_SpriteName(UI_Type_UIReader.Icon, IconID);
		Intensify_Title[index].text = UIMgr.Get_String(StringReader_Type_Enum.Other_Text, TitleID);
		Intensify_Desc[index].text = UIMgr.Get_String(StringReader_Type_Enum.Other_Text, DescID);
		UI_Manager.SetButtonFunction(Intensify_Button[index], fun_target, fun_name, fun_par);
	}
}
