/*
 * Each public method writes one value or one button binding into the widgets wired in the
 * Inspector, so a controller can fill the screen by calling them in any order once the object
 * exists. Button methods pass their target, function name and parameter straight to
 * UI_Manager.SetButtonFunction, while the enable methods go to UI_Manager.SetButtonState on the
 * separate UIButton fields. The three reward rows share SetRewardList, and both star rows share
 * SetStars; each shows only as many slots as there are items or stars. Index arguments and
 * challenge type numbers are used directly as array indices, so they must lie within the
 * Inspector-set arrays.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// View of the instance entry screen. Page 1 (normal) has three instance cards and sweeps of one
/// or ten runs; page 2 (elite) has one card, its daily challenges and a sweep of the runs left.
/// The title, description, rewards, stamina and sweep tickets are shared by both pages.
/// </summary>
public class UI_InstanceEntry_Update : MonoBehaviour
{
	/// <summary>
	/// Not read inside this class; GetMainCam hands it out to callers.
	/// </summary>
	public Camera MainCam;

	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_AddStamina;
	public UIButtonMessage_Plus Button_Page1;
	public UIButtonMessage_Plus Button_Page2;
	/// <summary>
	/// Tab checkboxes that SwitchToPage keeps in step with the two page objects.
	/// </summary>
	public UICheckbox_Plus Check_Page1;
	public UICheckbox_Plus Check_Page2;
	public GameObject Page1;
	public GameObject Page2;

	public UILabel Label_Title;
	public UILabel Label_Desc;
	public UILabel Label_ReapTicket;
	public UILabel Label_Stamina;
	public UILabel Label_StaminaCost;

	/// <summary>
	/// Sprite of each challenge type, indexed by the type number.
	/// </summary>
	public string[] TypeSpriteNames;

	/// <summary>
	/// Reward slot rows, each filled by SetRewardList, which hides the slots past the end of the
	/// given list.
	/// </summary>
	public UI_ItemList_sub[] NormalFixReward;
	public UI_ItemList_sub[] HardFixReward;
	public UI_ItemList_sub[] RandomReward;

	// Page 1
	public GameObject[] NormalCards;
	public UIButtonMessage_Plus[] NormalCard_Attack;
	public UIButtonMessage_Plus[] NormalCard_Info;
	public GameObject[] NormalCard_Lock;
	public UISprite[] NormalCard_Type;
	public GameObject[] Page1_Stars;
	public UIButtonMessage_Plus Button_Page1ReapOnce;
	public UIButtonMessage_Plus Button_Page1ReapTen;
	/// <summary>
	/// The UIButton state components of the sweep buttons, kept apart from the message components
	/// above. The enable methods change only these, and the binding methods change only the message
	/// ones.
	/// </summary>
	public UIButton Button_Page1ReapOnce_State;
	public UIButton Button_Page1ReapTen_State;

	// Page 2
	public GameObject HardCard;
	public UIButtonMessage_Plus HardCard_Attack;
	public UIButtonMessage_Plus HardCard_Info;
	public GameObject HardCard_Lock;
	public UISprite HardCard_Type;
	public GameObject Page2_Received;
	public GameObject[] Page2_Stars;
	public UILabel Label_ChallengeInfo;
	public UIButtonMessage_Plus Button_Page2ReapOnce;
	public UIButtonMessage_Plus Button_Page2ReapMulti;
	public UIButton Button_Page2ReapOnce_State;
	public UIButton Button_Page2ReapMulti_State;
	public UILabel Label_Page2ReapMulti;

	public void SetButtonClose(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_Close, funcTarget, funcName, funcPara);
	}

	public void SetButtonAddStamina(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_AddStamina, funcTarget, funcName, funcPara);
	}

	public void SetButtonPage1(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_Page1, funcTarget, funcName, funcPara);
	}

	public void SetButtonPage2(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_Page2, funcTarget, funcName, funcPara);
	}

	/// <summary>
	/// page 1 is the normal page, 2 the elite page.
	/// </summary>
	public void SwitchToPage(int page)
	{
		// Any page other than 1 or 2, such as 0, hides both pages and unchecks both tabs.
		Page1.SetActive(page == 1);
		Page2.SetActive(page == 2);
		Check_Page1.isChecked = page == 1;
		Check_Page2.isChecked = page == 2;
	}

	/// <summary>
	/// Both ids are texts of the other-text table.
	/// </summary>
	public void SetTitleAndDesc(int titleId, int descId)
	{
		// Both texts are looked up by id in the Other_Text table through the UI_Manager singleton,
		// and the labels show whatever that lookup returns.
		Label_Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, titleId);
		Label_Desc.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, descId);
	}

	public void SetReapTicketNumber(int num)
	{
		Label_ReapTicket.text = num.ToString();
	}

	public void SetInstanceStamina(int current, int max)
	{
		// Shown as current/max with no clamping: current 30 and max 120 read "30/120", and a
		// current above max is shown as it is.
		Label_Stamina.text = current.ToString() + "/" + max.ToString();
	}

	public void SetStaminaCost(int cost)
	{
		Label_StaminaCost.text = cost.ToString();
	}

	public void SetNormalFixReward(List<UI_Struct_ComplexItem> itemList)
	{
		SetRewardList(NormalFixReward, itemList);
	}

	public void SetHardFixReward(List<UI_Struct_ComplexItem> itemList)
	{
		SetRewardList(HardFixReward, itemList);
	}

	public void SetRandomReward(List<UI_Struct_ComplexItem> itemList)
	{
		SetRewardList(RandomReward, itemList);
	}

	public void SetNormalTypeLabel(int index, int type)
	{
		// index picks the entry of NormalCard_Type and type picks the entry of TypeSpriteNames,
		// both without a check, so each must be inside its array.
		NormalCard_Type[index].spriteName = TypeSpriteNames[type];
	}

	public void SetHardTypeLabel(int type)
	{
		HardCard_Type.spriteName = TypeSpriteNames[type];
	}

	public void SetPage1CopyInfoBtn(int idx, GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(NormalCard_Info[idx], funcTarget, funcName, funcPara);
	}

	public void SetPage1InstanceLocked(int index, bool locked)
	{
		NormalCard_Lock[index].SetActive(locked);
	}

	public void SetButton_Page1Attack(int index, GameObject target, string function, object parameter)
	{
		UI_Manager.SetButtonFunction(NormalCard_Attack[index], target, function, parameter);
	}

	/// <summary>
	/// One star per normal instance passed.
	/// </summary>
	public void SetPage1Stars(int count)
	{
		SetStars(Page1_Stars, count);
	}

	public void SetButtonEnable_Page1Reaps(bool onceEnabled, bool tenEnabled)
	{
		// This changes only the state component and not which function the button calls; binding
		// is the separate SetButton_Page1Reaps call.
		UI_Manager.SetButtonState(Button_Page1ReapOnce_State, onceEnabled);
		UI_Manager.SetButtonState(Button_Page1ReapTen_State, tenEnabled);
	}

	/// <summary>
	/// para1 goes with the one-run sweep, para2 with the ten-run sweep.
	/// </summary>
	public void SetButton_Page1Reaps(GameObject funcTarget, string function, object para1, object para2)
	{
		// Both sweep buttons call the same function on the same target. Only the parameter
		// differs, so the handler tells a one-run sweep from a ten-run one by receiving para1 or
		// para2.
		UI_Manager.SetButtonFunction(Button_Page1ReapOnce, funcTarget, function, para1);
		UI_Manager.SetButtonFunction(Button_Page1ReapTen, funcTarget, function, para2);
	}

	public void SetPage2CopyInfoBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(HardCard_Info, funcTarget, funcName, funcPara);
	}

	public void SetPage2InstanceLocked(bool locked)
	{
		HardCard_Lock.SetActive(locked);
	}

	public void SetButton_Page2Attack(GameObject target, string function, object parameter)
	{
		UI_Manager.SetButtonFunction(HardCard_Attack, target, function, parameter);
	}

	/// <summary>
	/// Marks the elite instance as passed.
	/// </summary>
	public void SetPage2Receive(bool isPass)
	{
		Page2_Received.SetActive(isPass);
	}

	public void SetPage2Stars(int count)
	{
		SetStars(Page2_Stars, count);
	}

	public void SetPage2ChallengeInfo(int times, int max)
	{
		// Same format as the stamina label: times 2 and max 3 read "2/3".
		Label_ChallengeInfo.text = times.ToString() + "/" + max.ToString();
	}

	public void SetButtonEnable_Page2Reaps(bool onceEnabled, bool multiEnabled)
	{
		UI_Manager.SetButtonState(Button_Page2ReapOnce_State, onceEnabled);
		UI_Manager.SetButtonState(Button_Page2ReapMulti_State, multiEnabled);
	}

	/// <summary>
	/// The multi-run sweep runs all the runs left; its label shows how many.
	/// </summary>
	public void SetButtonLabel_Page2Reaps(int times)
	{
		// Writes only the number, so 4 runs left gives "4".
		Label_Page2ReapMulti.text = times.ToString();
	}

	public void SetButton_Page2Reaps(GameObject funcTarget, string function, object para1, object para2)
	{
		// As on page 1, one function serves both buttons, and para1 or para2 tells the handler
		// which one was pressed.
		UI_Manager.SetButtonFunction(Button_Page2ReapOnce, funcTarget, function, para1);
		UI_Manager.SetButtonFunction(Button_Page2ReapMulti, funcTarget, function, para2);
	}

	/// <summary>
	/// index goes straight into NormalCards, so it must be within that array.
	/// </summary>
	public GameObject GetInstanceNormalCard_Obj(int index)
	{
		return NormalCards[index];
	}

	public GameObject GetInstanceHardCard_Obj()
	{
		return HardCard;
	}

	public GameObject GetInstanceHardButton_Obj()
	{
		// Returns the GameObject of the elite tab button rather than the button component itself.
		return Button_Page2.gameObject;
	}

	public Camera GetMainCam()
	{
		return MainCam;
	}

	private void SetRewardList(UI_ItemList_sub[] slots, List<UI_Struct_ComplexItem> itemList)
	{
		// The loop walks the slots, not the items. With 4 slots and 2 items, slots 0 and 1 are
		// shown and filled, and slots 2 and 3 are hidden, so nothing from an earlier, longer list
		// stays visible. With 5 items, the fifth has no slot and is not shown. itemList must not
		// be null.
		for (int i = 0; i < slots.Length; i++)
		{
			bool used = i < itemList.Count;
			slots[i].Self.SetActive(used);
			if (used)
			{
				slots[i].SetListItem(itemList[i]);
			}
		}
	}

	private void SetStars(GameObject[] stars, int count)
	{
		// Shows the first count stars: a count of 2 over 3 stars shows stars 0 and 1. A count of
		// zero or less hides all of them, and a count above the array length shows all of them.
		for (int i = 0; i < stars.Length; i++)
		{
			stars[i].SetActive(i < count);
		}
	}
}
