using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// View of the alchemy building: the list of things that can be made (icon, level, cost, info
/// button), the production queue (icon, count, time bar) and the stock of finished items, made
/// from StockItem when the stock size is known.
/// </summary>
public class UI_Build_Alchemy_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_SpeedUp;
	public UISprite Sprite_SpeedUpCostType;
	public UILabel Label_SpeedUpCost;
	public UILabel Label_BuildTime;
	public UILabel Label_Stock;

	// Make list, one entry per thing that can be made.
	public GameObject[] MakeList;
	public UISprite[] MakeList_Icon;
	public UILabel[] MakeList_Level;
	public UIButtonMessage_Plus[] MakeList_IconButton;
	public UIButton[] MakeList_IconButtonState;
	public UIButtonMessage_Plus[] MakeList_InfoButton;
	public UISprite[] MakeList_CostIcon;
	public UILabel[] MakeList_Cost;

	// Production queue.
	public UISprite[] BuildList_Icon;
	public UIButtonMessage_Plus[] BuildList_Button;
	public UILabel[] BuildList_Count;
	public GameObject[] BuildList_TimeBar;
	public UILabel[] BuildList_Time;
	public UISprite[] BuildList_TimeFill;
	public float BuildList_TimeFill_MaxWidth = 100f;

	// Stock of finished items.
	public GameObject StockItem;
	public UIGrid Grid_Stock;
	private List<UISprite> StockList = new List<UISprite>();
	private int StockCount = 0;

	public void Initialize_StockList(int stock_num)
	{
		for (int i = StockList.Count; i < stock_num; i++)
		{
			GameObject tempItem = UI_Manager.CreateObject(StockItem, "Stock_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Grid_Stock.transform);
			tempItem.SetActive(false);
			StockList.Add(tempItem.GetComponent<UISprite>());
		}
		Grid_Stock.repositionNow = true;
	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}

	public void SetButton_SpeedUp(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_SpeedUp, fun_target, fun_name, fun_par);
	}

	public void SetButton_SpeedUpCostType(UI_Type_Resources Type)
	{
		UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(Sprite_SpeedUpCostType, Type);
	}

	/// <summary>
	/// is_red marks a cost the player cannot pay.
	/// </summary>
	public void SetButton_SpeedUpCost(int Value, bool is_red)
	{
		Label_SpeedUpCost.text = Value.ToString();
		Label_SpeedUpCost.color = is_red ? Color.red : Color.white;
	}

	public void SetInfo_BuildTime(string str_time)
	{
		Label_BuildTime.text = str_time;
	}

	/// <summary>
	/// Makes every entry of the make list clickable again.
	/// </summary>
	public void Setallbuttoncanbuild()
	{
		for (int i = 0; i < MakeList_IconButtonState.Length; i++)
		{
			UI_Manager.SetButtonState(MakeList_IconButtonState[i], true);
		}
	}

	/// <summary>
	/// Shows one entry per item id with its level; entries past the list are hidden.
	/// </summary>
	public void SetMakeList_Data(int[] item_id, int[] item_level)
	{
		for (int i = 0; i < MakeList.Length; i++)
		{
			bool used = i < item_id.Length;
			MakeList[i].SetActive(used);
			if (used)
			{
				MakeList_Icon[i].spriteName = GetItemSpriteName(item_id[i]);
				MakeList_Level[i].text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 75), item_level[i].ToString());
			}
		}
	}

	public void SetStockList_Data(int[] item_id)
	{
		for (int i = 0; i < StockList.Count; i++)
		{
			if (i < item_id.Length)
			{
				StockList[i].spriteName = GetItemSpriteName(item_id[i]);
				StockList[i].gameObject.SetActive(true);
			}
			else
			{
				StockList[i].gameObject.SetActive(false);
			}
		}
		StockCount = Mathf.Min(item_id.Length, StockList.Count);
		Grid_Stock.repositionNow = true;
	}

	public void AddStockList_Item(int index, int item_id)
	{
		StockList[index].spriteName = GetItemSpriteName(item_id);
		StockList[index].gameObject.SetActive(true);
		Grid_Stock.repositionNow = true;
	}

	/// <summary>
	/// One more finished item in the stock count.
	/// </summary>
	public void AddItem()
	{
		StockCount++;
		SetStock_label(StockCount);
	}

	/// <summary>
	/// One finished item less; the last shown stock slot is hidden.
	/// </summary>
	public void RemoveItem()
	{
		if (StockCount > 0)
		{
			StockCount--;
			if (StockCount < StockList.Count)
			{
				StockList[StockCount].gameObject.SetActive(false);
			}
			Grid_Stock.repositionNow = true;
		}
		SetStock_label(StockCount);
	}

	public void SetStock_label(int stock_num)
	{
		StockCount = stock_num;
		Label_Stock.text = stock_num.ToString() + "/" + StockList.Count.ToString();
	}

	public void SetMakeList_Button(int index, GameObject icon_fun_target, string icon_fun_name, int icon_fun_par,
	                               GameObject info_fun_target, string info_fun_name, int info_fun_par)
	{
		UI_Manager.SetButtonFunction(MakeList_IconButton[index], icon_fun_target, icon_fun_name, icon_fun_par);
		UI_Manager.SetButtonFunction(MakeList_InfoButton[index], info_fun_target, info_fun_name, info_fun_par);
	}

	public void SetMakeList_Cost(int index, UI_Type_Resources Type, int Value)
	{
		UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(MakeList_CostIcon[index], Type);
		MakeList_Cost[index].text = Value.ToString();
	}

	/// <summary>
	/// A red cost marks an entry the player cannot pay for, and its button is disabled.
	/// </summary>
	public void SetMake_costlableto_Red(int index, bool type)
	{
		MakeList_Cost[index].color = type ? Color.red : Color.white;
		UI_Manager.SetButtonState(MakeList_IconButtonState[index], !type);
	}

	public void SetBuildList_AddItemIcon(int index, int item_id, GameObject fun_target, string fun_name, int fun_par)
	{
		BuildList_Icon[index].spriteName = GetItemSpriteName(item_id);
		BuildList_Icon[index].gameObject.SetActive(true);
		UI_Manager.SetButtonFunction(BuildList_Button[index], fun_target, fun_name, fun_par);
	}

	public void SetBuildList_RemoveItemIcon(int index)
	{
		BuildList_Icon[index].gameObject.SetActive(false);
		BuildList_Count[index].text = string.Empty;
		SetBuildList_TimeDisplay(index, false);
	}

	public void SetBuildList_Count(int index, int Value)
	{
		BuildList_Count[index].text = Value.ToString();
	}

	/// <summary>
	/// percent runs from 0 to 1 and fills the time bar.
	/// </summary>
	public void SetBuildList_Time(int index, string str_time, float percent)
	{
		BuildList_Time[index].text = str_time;
		UI_Manager.SetSpriteBar(BuildList_TimeFill[index], UI_Type_Direction.Horizontal, 0f, BuildList_TimeFill_MaxWidth, percent);
	}

	public void SetBuildList_TimeDisplay(int index, bool isDisplay)
	{
		BuildList_TimeBar[index].SetActive(isDisplay);
	}

	/// <summary>
	/// Empties the whole production queue.
	/// </summary>
	public void SetBuildList_Reset()
	{
		for (int i = 0; i < BuildList_Icon.Length; i++)
		{
			SetBuildList_RemoveItemIcon(i);
		}
	}

	private string GetItemSpriteName(int item_id)
	{
		ItemInfo itemInfo = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(item_id);
		return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, (int)itemInfo.iconID.GetValue());
	}
}
