using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// View of the gift box: the list of gifts (each a UI_Gift_List_Sub row made from GiftItem), the
/// count in the title, the take-all and close buttons, and the panel that shows what was just
/// received.
/// </summary>
public class UI_Gift_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_TakeAll;
	public UILabel Label_Title;

	public GameObject List;
	public GameObject GiftItem;
	public UIGrid Grid_Gift;
	public UI_Gift_TakeList_Sub TakeInfo;

	private List<UI_Gift_List_Sub> GiftList = new List<UI_Gift_List_Sub>();

	/// <summary>
	/// Makes rows up to number and shows exactly that many; rows are kept for reuse.
	/// </summary>
	public void Make_Gift_List(int number)
	{
		for (int i = GiftList.Count; i < number; i++)
		{
			GameObject tempItem = UI_Manager.CreateObject(GiftItem, "Gift_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Grid_Gift.transform);
			GiftList.Add(tempItem.GetComponent<UI_Gift_List_Sub>());
		}
		for (int i = 0; i < GiftList.Count; i++)
		{
			GiftList[i].Gift.SetActive(i < number);
		}
		Grid_Gift.repositionNow = true;
	}

	public void Set_Title(int now_num, int max_num)
	{
		Label_Title.text = now_num.ToString() + "/" + max_num.ToString();
	}

	public void ShowList()
	{
		List.SetActive(true);
		Grid_Gift.repositionNow = true;
	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}

	/// <summary>
	/// Active is false when there is nothing left to take; the button is then greyed out.
	/// </summary>
	public void SetButton_Take_All(bool Active, GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_TakeAll, fun_target, fun_name, fun_par);
		UI_Manager.SetButtonState(Button_TakeAll.GetComponent<UIButton>(), Active);
	}

	public GameObject GetBtnTakeAllObj()
	{
		return Button_TakeAll.gameObject;
	}

	public GameObject GetBtnClose()
	{
		return Button_Close.gameObject;
	}

	/// <summary>
	/// The row shows the reward, the gift's text from the other-text table with paraId in its
	/// {0} (for quest gifts paraId is the quest name's text id), and the days left. The claim
	/// button calls fun_name with fun_par, the info button funcName with funcPara.
	/// </summary>
	public void SetGiftList(int index, UI_Struct_ComplexItem ItemStruct, Present_Type_Enum Type,
		int descId, int paraId, int dayReamin,
		GameObject fun_target, string fun_name, int fun_par, string funcName, object funcPara)
	{
		UI_Manager UIMgr = UI_Manager.getInstance();
		string para = (Type == Present_Type_Enum.QUEST) ? UIMgr.Get_String(StringReader_Type_Enum.Quest_Text, paraId) : paraId.ToString();

		UI_Gift_List_Sub_Date date = new UI_Gift_List_Sub_Date();
		date.index = index;
		date.Struct = ItemStruct;
		date.Label_name = GetRewardName(ItemStruct);
		date.Label_info = string.Format(UIMgr.Get_String(StringReader_Type_Enum.Other_Text, descId), para);
		date.Label_time = dayReamin.ToString();
		date.Is_get = false;
		date.Button_Obj = fun_target;
		date.Button_fun = fun_name;
		date.Button_par = fun_par;
		date.info_Button_Obj = fun_target;
		date.info_Button_fun = funcName;
		date.info_Button_par = funcPara;
		GiftList[index].SetButton(date);
	}

	public void SetGiftList_Received(int index)
	{
		GiftList[index].botton.gameObject.SetActive(false);
		GiftList[index].Sprite_get.gameObject.SetActive(true);
	}

	public void ShowReceiveInfo(UI_Struct_ComplexItem ItemStruct, int conut)
	{
		TakeInfo.ShowReceiveInfo(ItemStruct, conut);
	}

	public void ShowReceiveInfo_getall()
	{
		TakeInfo.ShowReceiveInfo_getall();
	}

	/// <summary>
	/// Names come from the table of their kind, as in UI_ItemListN_sub.
	/// </summary>
	private string GetRewardName(UI_Struct_ComplexItem item)
	{
		switch (item.m_Type)
		{
			case RewardContentType.RCT_ITEM:
				return UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, item.m_Name_ID);
			case RewardContentType.RCT_HERO:
				return UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Unit_Text, item.m_Name_ID);
			default:
				return UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, item.m_Name_ID);
		}
	}
}
