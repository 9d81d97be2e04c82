using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// View of the event screen: the event tabs on the left, the chosen event's name, time limit and
/// description, and the list of its goals, each a UI_Event_List_Sub row made from EventListItem
/// when the list length is set.
/// </summary>
public class UI_Event_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Close;
	public UILabel Label_Title;

	// Event tabs, one per event.
	public UICheckbox_Plus[] MainEvent_Check;
	public UISprite[] MainEvent_Icon;
	public UILabel[] MainEvent_Name;
	public UIButtonMessage_Plus[] MainEvent_Button;

	public UILabel Label_EventName;
	public UILabel Label_EventNameTitle;
	public UILabel Label_EventTimeLimit;
	public UILabel Label_EventInfo;

	public GameObject EventList;
	public GameObject EventListItem;
	public UIGrid Grid_EventList;
	private List<UI_Event_List_Sub> EvnList = new List<UI_Event_List_Sub>();

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}

	public void SetTitle(int achieved_number, int max_number)
	{
		Label_Title.text = achieved_number.ToString() + "/" + max_number.ToString();
	}

	public void SetMainEventListIsChecked(int index, bool isChecked)
	{
		MainEvent_Check[index].isChecked = isChecked;
	}

	public void Set_MainEvent_List(int Index, int IconID, string Name_Label, GameObject fun_target, string fun_name, object fun_par)
	{
		MainEvent_Button[Index].gameObject.SetActive(true);
		MainEvent_Icon[Index].spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconID);
		MainEvent_Name[Index].text = Name_Label;
		UI_Manager.SetButtonFunction(MainEvent_Button[Index], fun_target, fun_name, fun_par);
	}

	/// <summary>
	/// Checks the tab at Index and clears the others.
	/// </summary>
	public void Set_MainEvent_Check(int Index)
	{
		for (int i = 0; i < MainEvent_Check.Length; i++)
		{
			MainEvent_Check[i].isChecked = i == Index;
		}
	}

	public void SetEventName(string Name)
	{
		Label_EventName.text = Name;
	}

	public void SetEventNameTitle(string strTime)
	{
		Label_EventNameTitle.text = strTime;
	}

	public void SetEventTimeLimit(string TimeL)
	{
		Label_EventTimeLimit.text = TimeL;
	}

	public void SetEventInfo(string Info)
	{
		Label_EventInfo.text = Info;
	}

	public void Show_Event_List()
	{
		EventList.SetActive(true);
		Grid_EventList.repositionNow = true;
	}

	/// <summary>
	/// Makes rows up to length and shows exactly that many; rows are kept for reuse.
	/// </summary>
	public void SetEvnlist_maxlength(int length)
	{
		for (int i = EvnList.Count; i < length; i++)
		{
			GameObject tempItem = UI_Manager.CreateObject(EventListItem, "Event_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Grid_EventList.transform);
			EvnList.Add(tempItem.GetComponent<UI_Event_List_Sub>());
		}
		for (int i = 0; i < EvnList.Count; i++)
		{
			EvnList[i].Self.SetActive(i < length);
		}
		Grid_EventList.repositionNow = true;
	}

	/// <summary>
	/// Progress shown as "now/max".
	/// </summary>
	public void SetEvnList(int index, string Event_Info, int Complete_Now, int Complete_Max, bool CanTakeReward, bool Finish,
		UI_Struct_ComplexItem[] Reward, GameObject[] Item_fun_target, string[] Item_fun_name, object[] Item_fun_par)
	{
		SetEvnList(index, Event_Info, Complete_Now.ToString() + "/" + Complete_Max.ToString(), CanTakeReward, Finish,
			Reward, Item_fun_target, Item_fun_name, Item_fun_par);
	}

	public void SetEvnList(int index, string Event_Info, string Progress, bool CanTakeReward, bool Finish,
		UI_Struct_ComplexItem[] Reward, GameObject[] Item_fun_target, string[] Item_fun_name, object[] Item_fun_par)
	{
		UI_Event_List_Sub_Data data = new UI_Event_List_Sub_Data();
		data.index = index;
		data.Info = Event_Info;
		data.Complete = Progress;
		data.CanTakeReward = CanTakeReward;
		data.Finish = Finish;
		data.Reward = Reward;
		data.item_Target = Item_fun_target;
		data.item_Name = Item_fun_name;
		data.item_Par = Item_fun_par;
		EvnList[index].SetState(data);
	}

	public void SetEvnListButton(int index, GameObject fun_target, string fun_name, object fun_par)
	{
		UI_Manager.SetButtonFunction(EvnList[index].Button, fun_target, fun_name, fun_par);
	}

	/// <summary>
	/// Enables or greys out a row's take-reward button; the collider goes with the colour, since
	/// clicks come through it.
	/// </summary>
	public void ChangeEvnList_ButtonActive(int index, bool Active)
	{
		UIButtonMessage_Plus button = EvnList[index].Button;
		UI_Manager.SetButtonColorState(button.GetComponent<UIButton>(), Active ? UI_Type_ButtonState.Enabled : UI_Type_ButtonState.Disabled);
		button.collider.enabled = Active;
	}

	/// <summary>
	/// A finished row shows its clear mark instead of the button.
	/// </summary>
	public void ChangeEvnList_Finish(int index, bool Finish)
	{
		EvnList[index].Clear.SetActive(Finish);
		EvnList[index].Button.gameObject.SetActive(!Finish);
	}

	/// <summary>
	/// Back to the state of a fresh screen: no goal rows until an event is chosen.
	/// </summary>
	public void ResetUI()
	{
		for (int i = 0; i < EvnList.Count; i++)
		{
			EvnList[i].Self.SetActive(false);
		}
		EventList.SetActive(false);
	}
}
