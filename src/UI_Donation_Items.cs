using UnityEngine;
using inch.dramevo;

/// <summary>
/// The detailed donation list of the donation screen: for each item what it costs (icon and
/// amount), the contribution and the funds it gives, and its donate button.
/// </summary>
public class UI_Donation_Items : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Close;

	public UIButtonMessage_Plus[] Button_Donate;
	public UIButton[] Button_Donate_State;
	public UISprite[] Sprite_CostIcon;
	public UILabel[] Label_Cost;
	public UILabel[] Label_Contribution;
	public UILabel[] Label_Funds;

	public void SetButton_Close(GameObject fun_target, string fun_name)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, null);
	}

	public void SetButton_Donate(int index, GameObject fun_target, string fun_name, object fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Donate[index], fun_target, fun_name, fun_par);
	}

	public void SetButtonEnable_Donate(int index, bool enabled)
	{
		UI_Manager.SetButtonState(Button_Donate_State[index], enabled);
	}

	/// <summary>
	/// costId is the item type when the cost is an item; the other cost types ignore it.
	/// </summary>
	public void SetContent_Item(int index, CostContentType cct, uint costId, uint cost, uint contribution, uint funds)
	{
		UI_Type_Resources resType = UI_Type_Resources.None;
		switch (cct)
		{
			case CostContentType.CCT_GOLD:
				resType = UI_Type_Resources.Gold;
				break;
			case CostContentType.CCT_CRYSTAL:
				resType = UI_Type_Resources.Crystal;
				break;
			case CostContentType.CCT_DIAMOND:
				resType = UI_Type_Resources.Diamond;
				break;
			case CostContentType.CCT_CONTRIBUTE:
				resType = UI_Type_Resources.Contributeion;
				break;
			case CostContentType.CCT_ITEM:
				resType = UI_Type_Resources.Item;
				break;
		}
		UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(Sprite_CostIcon[index], resType, costId);
		Label_Cost[index].text = cost.ToString();
		Label_Contribution[index].text = contribution.ToString();
		Label_Funds[index].text = funds.ToString();
	}
}
