using UnityEngine;

/// <summary>
/// One black bar of the reward notice: the line for the kind of notice (reward claimed, reward
/// got, everything taken) and, except for "everything taken", the reward itself. MoveUp makes
/// room for a newer bar below it.
/// </summary>
public class UI_RewardBlackbar_Sub : MonoBehaviour
{
	public GameObject ClaimRewardObj;
	public GameObject RewardObj;
	public GameObject GetAllObj;
	public UI_ItemListN_sub Item;

	public float MoveHeight = 40f;

	public void ShowBlackBarInfo(ERewardBlackBarType type, UI_Struct_ComplexItem item)
	{
		ClaimRewardObj.SetActive(type == ERewardBlackBarType.ClaimReward);
		RewardObj.SetActive(type == ERewardBlackBarType.Reward);
		GetAllObj.SetActive(type == ERewardBlackBarType.GetAll);

		bool showItem = type != ERewardBlackBarType.GetAll;
		Item.Self.SetActive(showItem);
		if (showItem)
		{
			Item.SetListItemL(item);
			Item.SetNum(item.m_Count);
		}
	}

	public void MoveUp()
	{
		this.transform.localPosition = new Vector3(this.transform.localPosition.x,
			this.transform.localPosition.y + MoveHeight, this.transform.localPosition.z);
	}
}
