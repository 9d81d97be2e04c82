/*
 * Drives a mail detail panel: the setters bind the close, take and item buttons to a target's
 * method by name. SetMailInfo picks one of two layouts. With a present, it shows the item icon,
 * count, take button and Content1. Without one, it shows only Content2. ShowGetItem clones a
 * template table under a parent, fills its icon and count, and a coroutine destroys that clone one
 * second later. DestroyItemTable removes it sooner. InstaiateObj holds the latest clone for both
 * removal paths.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_Mail_Update : MonoBehaviour
{
	//各物件宣告

	public UIButtonMessage_Plus CloseButton;
	public UIButtonMessage_Plus TakeButton;
	public UIButtonMessage_Plus ItemButton;
	public GameObject ItemObj;
	public GameObject TakeButtonObj;
	
	public UILabel Content1;
	public UILabel Content2;
	public UILabel MailName;

	
	public UISprite ItemIcon;
	public UILabel ItemCount;

	public GameObject Content1Obj;
	public GameObject Content2Obj;

	public GameObject GetItemTableObj;
	public GameObject ItemTableParent; 
	private GameObject InstaiateObj;

	public void SetButtonClose(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(CloseButton, funcTarget, funcName, funcPara);	
	}

	public void SetTakeButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(TakeButton, funcTarget, funcName, funcPara);
	}

	public void SetItemButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(ItemButton, funcTarget, funcName, funcPara);
	}
	

	public void SetMailInfo(bool havePresent, string name, string content, inch.dramevo.RewardContent presentData)
	{
		// The item area and take button follow havePresent directly, so a mail with no present has
		// no take button.
		ItemObj.SetActive(havePresent);
		TakeButtonObj.SetActive(havePresent);
		MailName.text = name;
		if(havePresent == true)
		{
			Content1Obj.SetActive(true);
			Content2Obj.SetActive(false);
			Content1.text = content;
			ItemCount.text = "X" + GetItemCount(presentData).ToString();
			// The reward type byte selects the atlas. Together with the item type, it also selects
			// the icon id. The item type is -1 when the body carries no item.
			System.Byte temp = presentData.rewardType.GetValue();
			int iconID = (int)RewardUtils.GetRewardIcon(
					presentData.body.item == null ? -1 : (int)presentData.body.item.itemType.GetValue(), 
					(inch.dramevo.RewardContentType)temp);
            ItemIcon.atlas = UI_Manager.getInstance().Get_UIAtlas_Reward((inch.dramevo.RewardContentType)temp);
			ItemIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconID);
		}
		else
		{
			Content1Obj.SetActive(false);
			Content2Obj.SetActive(true);
            Content2.text = content;
		}

	}
	
	public void SetButtonState(UI_Type_ButtonState state)
	{
		UIButton btn = TakeButtonObj.GetComponent<UIButton>();
		UI_Manager.SetButtonColorState(btn, state);
		// Turning off the collider blocks clicks as well as showing the disabled colour. Any other
		// state turns it back on.
		if(state == UI_Type_ButtonState.Disabled)
		{
			TakeButtonObj.GetComponent<BoxCollider>().enabled = false;
		}
		else
		{
			TakeButtonObj.GetComponent<BoxCollider>().enabled = true;
		}
	}

	public void ShowGetItem(inch.dramevo.RewardContent reward)
	{
		InstaiateObj = Instantiate(GetItemTableObj) as GameObject;
		InstaiateObj.transform.parent = ItemTableParent.transform;
		// Setting the parent keeps the world position, so the template's local position and scale
		// are copied to place the clone where the template sits.
		InstaiateObj.transform.localPosition = GetItemTableObj.transform.localPosition;
		InstaiateObj.transform.localScale = GetItemTableObj.transform.localScale;
		InstaiateObj.SetActive(true);
		UI_Mail_Table table = InstaiateObj.GetComponent<UI_Mail_Table>();
		System.Byte temp = reward.rewardType.GetValue();
		int iconID2 = (int)RewardUtils.GetRewardIcon(
				reward.body.item == null ? -1 : (int)reward.body.item.itemType.GetValue(),
				(inch.dramevo.RewardContentType)temp);
        table.ItemIcon.atlas = UI_Manager.getInstance().Get_UIAtlas_Reward((inch.dramevo.RewardContentType)temp);
        table.ItemIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconID2);
		table.Count.text = "X" + GetItemCount(reward).ToString();

		StartCoroutine("HideItemTable");
	}

	private IEnumerator HideItemTable()
	{
		yield return new WaitForSeconds(1.0f);

		// Unity reports a destroyed object as null here, so this skips a table that
		// DestroyItemTable already removed.
		if(InstaiateObj != null)
		{
			Destroy(InstaiateObj);
		}
	}

	public void DestroyItemTable()
	{
		if(InstaiateObj != null)
			Destroy(InstaiateObj);
	}

	private uint GetItemCount(inch.dramevo.RewardContent reward)
	{
		uint itemCount = 0;
		// Only the four listed types have a count. Any other type returns 0 and shows as "X0".
		switch((inch.dramevo.RewardContentType)reward.rewardType.GetValue())
		{
			case inch.dramevo.RewardContentType.RCT_CRYSTAL:
				itemCount = reward.body.crystal.count.GetValue();
				break;
			case inch.dramevo.RewardContentType.RCT_DIAMOND:
				itemCount = reward.body.diamond.count.GetValue();
				break;
			case inch.dramevo.RewardContentType.RCT_GOLD:
				itemCount = reward.body.gold.count.GetValue();
				break;
			case inch.dramevo.RewardContentType.RCT_ITEM:
				itemCount = reward.body.item.count.GetValue();
				break;
		}
		return itemCount;
	}
}
