using UnityEngine;
using inch.dramevo;

/// <summary>
/// One entry of the cellar's wine shop: the goods (icon, name, count), its price in wine, red
/// when the player has too little, and the button that opens the purchase.
/// </summary>
public class UI_Build_Cellar_Sub : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Self;
	public UISprite Sprite_Item;
	public UILabel Label_Name;
	public UILabel Label_ItemCount;
	public UILabel Label_Count;

	public void SetButtonSelf(GameObject funTarget, string funName, System.Object funPara)
	{
		UI_Manager.SetButtonFunction(Button_Self, funTarget, funName, funPara);
	}

	/// <summary>
	/// id is the icon id; the atlas follows the kind of goods.
	/// </summary>
	public void SetItemSprite(int id, int type, int count, RewardContentType resType)
	{
		Sprite_Item.atlas = UI_Manager.getInstance().Get_UIAtlas_Reward(resType);
		Sprite_Item.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, id);
		Label_ItemCount.text = "x" + count.ToString();
	}

	public void SetLabelCount(int wineCount, bool isEnough)
	{
		Label_Count.text = wineCount.ToString();
		Label_Count.color = isEnough ? Color.white : Color.red;
	}

	public void SetLabelName(string name)
	{
		Label_Name.text = name;
	}
}
