using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Strengthen page of the smithy. The equipment list (UI_HeroEquip_SlotSub rows made from
/// EquipListItem) first picks the equipment to strengthen, shown in the StrengthenEquip slot, and
/// then the equipment to feed into it, which toggles a row's selection. The panel shows the level
/// before and after, the exp bar, the gold cost and what each attribute gains.
/// </summary>
public class UI_Smithy_Update_Strengthen : MonoBehaviour
{
	public GameObject MainPage;
	public GameObject StrengthenPage;

	public UIButtonMessage_Plus Button_Back;
	public UIButtonMessage_Plus Button_Close;

	public UIDraggableCamera EquipCamera;
	public GameObject EquipListItem;
	public UIGrid Grid_EquipList;

	public UI_HeroEquip_SlotSub StrengthenEquip;
	public UIButtonMessage_Plus Button_StrengthenEquip;

	public UILabel Label_LvBefore;
	public UILabel Label_LvAfter;
	public UILabel Label_Exp;
	public UISprite Sprite_ExpBar;
	public float ExpBar_MaxWidth = 200f;
	public UILabel Label_Cost;
	/// <summary>
	/// One label per attribute, indexed as the attribute arrays (EquipBaseAttributeEnum).
	/// </summary>
	public UILabel[] Label_AddAttribute;

	public GameObject LvUpInfo;
	public GameObject MaxLvInfo;
	public UILabel Label_MaxExp;

	public UIButtonMessage_Plus Button_Strengthen;
	public UIButton Button_Strengthen_State;

	private List<UI_HeroEquip_SlotSub> mEquipList = new List<UI_HeroEquip_SlotSub>();
	private int mEquipCount = 0;

	public void BackToMainPage()
	{
		StrengthenPage.SetActive(false);
		MainPage.SetActive(true);
	}

	public void SwitchToStrengthenPage()
	{
		MainPage.SetActive(false);
		StrengthenPage.SetActive(true);
	}

	public void SetButtonBack(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_Back, funcTarget, funcName, funcPara);
	}

	public void SetButtonClose(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_Close, funcTarget, funcName, funcPara);
	}

	/// <summary>
	/// Makes rows up to count and shows exactly that many, none selected.
	/// </summary>
	public void SetEquipListCount(int count)
	{
		for (int i = mEquipList.Count; i < count; i++)
		{
			GameObject tempItem = UI_Manager.CreateObject(EquipListItem, "Equip_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Grid_EquipList.transform);
			mEquipList.Add(tempItem.GetComponent<UI_HeroEquip_SlotSub>());
		}
		mEquipCount = count;
		for (int i = 0; i < mEquipList.Count; i++)
		{
			mEquipList[i].gameObject.SetActive(i < count);
			mEquipList[i].Selected = false;
			mEquipList[i].SetSelectState();
		}
		Grid_EquipList.repositionNow = true;
	}

	/// <summary>
	/// Worn equipment is marked with the E icon.
	/// </summary>
	public void SetEquipList(int index, UI_Hero_Data.UI_Struct_Equip_List_Item itm)
	{
		UI_HeroEquip_SlotSub sub = mEquipList[index];
		sub.EquipItem = itm;
		sub.SetEquipInfo(itm.iconId, itm.quality, itm.nameId, itm.affix, itm.attributes, itm.lv, itm.equipped);
	}

	public void SetEquipListEquipButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(mEquipList[index].EquipButton, funcTarget, funcName, funcPara);
	}

	/// <summary>
	/// Toggles whether the row is fed into the equipment being strengthened.
	/// </summary>
	public void SetEquipListEquipState(int index)
	{
		mEquipList[index].Selected = !mEquipList[index].Selected;
		mEquipList[index].SetSelectState();
	}

	public bool HaveSelectedState()
	{
		return GetSelectedEquipIndexList().Count > 0;
	}

	public List<Int32> GetSelectedEquipIndexList()
	{
		List<Int32> ret = new List<Int32>();
		for (int i = 0; i < mEquipCount; i++)
		{
			if (mEquipList[i].Selected)
			{
				ret.Add(i);
			}
		}
		return ret;
	}

	/// <summary>
	/// The selected rows have been fed in: they leave the list.
	/// </summary>
	public void HideAllEatEquip()
	{
		foreach (Int32 i in GetSelectedEquipIndexList())
		{
			mEquipList[i].Selected = false;
			mEquipList[i].SetSelectState();
			mEquipList[i].gameObject.SetActive(false);
		}
		Grid_EquipList.repositionNow = true;
	}

	public void ResetEquipListEquipState()
	{
		for (int i = 0; i < mEquipList.Count; i++)
		{
			mEquipList[i].Selected = false;
			mEquipList[i].SetSelectState();
		}
	}

	public void SelectStrengthenEquip(int index)
	{
		StrengthenEquip.gameObject.SetActive(true);
		SetStrengthenEquipInfo(index);
	}

	public UI_Hero_Data.UI_Struct_Equip_List_Item GetStrengthenEquipStructItem()
	{
		return StrengthenEquip.EquipItem;
	}

	public void UnSelStrengthenEquip()
	{
		StrengthenEquip.EquipItem = null;
		StrengthenEquip.gameObject.SetActive(false);
	}

	public void SetEquipDisplay(int index, bool display)
	{
		mEquipList[index].gameObject.SetActive(display);
		Grid_EquipList.repositionNow = true;
	}

	public void SetStrengthenEquipBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_StrengthenEquip, funcTarget, funcName, funcPara);
	}

	public void SetStrengthenEquipInfo(int index)
	{
		ResetStrengthenEquipInfo(mEquipList[index].EquipItem);
	}

	public void ResetStrengthenEquipInfo(UI_Hero_Data.UI_Struct_Equip_List_Item itm)
	{
		StrengthenEquip.EquipItem = itm;
		StrengthenEquip.SetEquipInfo(itm.iconId, itm.quality, itm.nameId, itm.affix, itm.attributes, itm.lv, itm.equipped);
	}

	/// <summary>
	/// A gain of 0 hides that attribute's line.
	/// </summary>
	public void SetStrengthenEquipAddAttribute(int[] addAttribute)
	{
		for (int i = 0; i < Label_AddAttribute.Length && i < addAttribute.Length; i++)
		{
			if (Label_AddAttribute[i] == null)
			{
				continue;
			}
			Label_AddAttribute[i].gameObject.SetActive(addAttribute[i] != 0);
			Label_AddAttribute[i].text = "+" + addAttribute[i].ToString();
		}
	}

	public void SetStrengthenEquipLevel(int lvBefore, int lvAfter)
	{
		string format = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3715);
		Label_LvBefore.text = string.Format(format, lvBefore);
		Label_LvAfter.text = string.Format(format, lvAfter);
	}

	public void SetStrengthenEquipExp(int curExp, int maxExp)
	{
		Label_Exp.text = curExp.ToString() + "/" + maxExp.ToString();
		UI_Manager.SetSpriteBar(Sprite_ExpBar, UI_Type_Direction.Horizontal, 0f, ExpBar_MaxWidth, maxExp > 0 ? (float)curExp / maxExp : 0f);
	}

	public void SetStrengthenEquipCost(int cost, bool enough)
	{
		Label_Cost.text = cost.ToString();
		Label_Cost.color = enough ? Color.white : Color.red;
	}

	public void SetStrengthenButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_Strengthen, funcTarget, funcName, funcPara);
	}

	public void SetStrengthenButtonState(bool enable)
	{
		UI_Manager.SetButtonState(Button_Strengthen_State, enable);
	}

	/// <summary>
	/// At the top level the level-up panel gives way to the max-level panel.
	/// </summary>
	public void ShowMaxLv(bool maxLv)
	{
		MaxLvInfo.SetActive(maxLv);
		LvUpInfo.SetActive(!maxLv);
	}

	public void SetMaxExp(int exp)
	{
		Label_MaxExp.text = exp.ToString();
	}

	/// <summary>
	/// Empties the page: no equipment chosen, no rows.
	/// </summary>
	public void ResetStrengthenPage()
	{
		UnSelStrengthenEquip();
		SetEquipListCount(0);
	}
}
