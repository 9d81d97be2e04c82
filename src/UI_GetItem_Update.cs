using UnityEngine;
using inch.dramevo;

/// <summary>
/// View of the item reward screen: a layout for one reward and a layout for up to ten, each with
/// its own close button, and the effect played over them.
/// </summary>
public class UI_GetItem_Update : MonoBehaviour
{
	public Camera MainCam;
	public GameObject Efx;

	public GameObject OneList;
	public UI_ItemListN_sub OneItem;
	public UIButtonMessage_Plus OneItem_Button;
	public UIButtonMessage_Plus OneList_Button_Close;

	public GameObject TenList;
	public UI_ItemListN_sub[] TenItems;
	public UIButtonMessage_Plus[] TenItems_Button;
	public UIButtonMessage_Plus TenList_Button_Close;

	public void Open_OneList()
	{
		TenList.SetActive(false);
		OneList.SetActive(true);
	}

	public void Open_TenList()
	{
		OneList.SetActive(false);
		TenList.SetActive(true);
	}

	public void SetList_OneItem(UI_Struct_ComplexItem Item, GameObject fun_target, string fun_name, object fun_par)
	{
		OneItem.SetListItemL(Item, true);
		OneItem.SetNum(Item.m_Count);
		UI_Manager.SetButtonFunction(OneItem_Button, fun_target, fun_name, fun_par);
	}

	public void Clear_TenItems()
	{
		for (int i = 0; i < TenItems.Length; i++)
		{
			TenItems[i].Self.SetActive(false);
		}
	}

	/// <summary>
	/// IQT_COUNT leaves the slot's own quality frame as the reward sets it.
	/// </summary>
	public void SetList_TenItem(int Index, UI_Struct_ComplexItem Item, GameObject fun_target, string fun_name, object fun_par, ItemQualityEnum quality)
	{
		UI_ItemListN_sub sub = TenItems[Index];
		sub.Self.SetActive(true);
		sub.SetListItemL(Item);
		sub.SetNum(Item.m_Count);
		if (quality != ItemQualityEnum.IQT_COUNT && sub.Sprite_Bak != null)
		{
			sub.Sprite_Bak.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
		}
		UI_Manager.SetButtonFunction(TenItems_Button[Index], fun_target, fun_name, fun_par);
	}

	/// <summary>
	/// The close button of the layout that is open.
	/// </summary>
	public GameObject GetButtonClose_Obj()
	{
		return TenList.activeSelf ? TenList_Button_Close.gameObject : OneList_Button_Close.gameObject;
	}

	public Camera GetMainCam()
	{
		return MainCam;
	}

	public void SetOneLsitButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(OneList_Button_Close, fun_target, fun_name, fun_par);
	}

	public void SetTenLsitButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(TenList_Button_Close, fun_target, fun_name, fun_par);
	}

	public void ShowEfx()
	{
		Efx.SetActive(false);
		Efx.SetActive(true);
	}
}
