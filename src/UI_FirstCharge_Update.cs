using UnityEngine;

/// <summary>
/// View of the first-charge screen: the rewards of the first recharge, the tips line, and one
/// button that reads "recharge" before the first recharge and "take reward" after it.
/// </summary>
public class UI_FirstCharge_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_Charge;
	public GameObject Label_Recharge;
	public GameObject Label_TakeReward;
	public GameObject Tips;

	public UI_ItemListN_sub[] RewardList;

	public void SetButtonClose(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_Close, funcTarget, funcName, funcPara);
	}

	public void SetButtonCharge(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_Charge, funcTarget, funcName, funcPara);
	}

	/// <summary>
	/// Fills the reward slots in order; slots past the rewards are hidden.
	/// </summary>
	public void SetRewards(UI_Struct_ComplexItem[] uscItems)
	{
		for (int i = 0; i < RewardList.Length; i++)
		{
			bool used = i < uscItems.Length;
			RewardList[i].Self.SetActive(used);
			if (used)
			{
				RewardList[i].SetListItemL(uscItems[i]);
				RewardList[i].SetNum(uscItems[i].m_Count);
			}
		}
	}

	public void ShowTips()
	{
		Tips.SetActive(true);
	}

	public void SetRechargeButton(bool isFinishedRecharge)
	{
		Label_Recharge.SetActive(!isFinishedRecharge);
		Label_TakeReward.SetActive(isFinishedRecharge);
	}
}
