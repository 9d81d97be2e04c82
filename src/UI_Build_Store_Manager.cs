/*
 * A stateless static front for a store screen. Nearly every method takes the screen's root
 * GameObject, looks up its UI_Build_Store_Data component, and passes the remaining arguments on
 * unchanged. The class keeps no fields, so the component is fetched again on every call and no
 * call order is enforced at this layer. When the root object is null, setter-style methods do
 * nothing and getter-style methods return null. The root must carry a UI_Build_Store_Data
 * component; otherwise GetComponent yields null and the forwarded call throws.
 */
using UnityEngine;

//外网商店用到的menager

public class UI_Build_Store_Manager {

	//設置深度 
	static public void SetCameraDepth(GameObject TargetObject,int Depth)
	{
		// The check covers only the root object, not the presence of the component, so a root
		// without UI_Build_Store_Data still reaches the next lines.
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Depth is forwarded as given; no range or clamping is applied here.
			Store_Data.SetCameraDepth(Depth);
		}
	}

	//設置關閉button的功能 
	static public void SetStoreButton_Close(GameObject TargetObject,GameObject fun_target,string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The fun_target, fun_name and fun_par triple is a callback description that is handed
			// over untouched; this class neither checks that the name exists nor invokes it.
			Store_Data.SetStoreButton_Close(fun_target,fun_name,fun_par);
		}
	}

	static public void SetStoreButton_Sort(GameObject TargetObject,GameObject fun_target,string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Same callback triple as the close button, routed to the sort button instead.
			Store_Data.SetStoreButton_Sort(fun_target,fun_name,fun_par);
		}
	}

	//更新GOLD值 
	static public void SetGold(GameObject TargetObject,int count)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Count is forwarded unchanged, so negative values or values above the maximum are not
			// clamped at this layer; pairing this with SetGoldMax is up to the caller.
			Store_Data.SetGold(count);
		}
	}

	//更新Stone值 
	static public void SetStone(GameObject TargetObject,int count)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			Store_Data.SetStone(count);
		}
	}

	//更新Gem值 
	static public void SetGem(GameObject TargetObject,int count)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Gem has no matching maximum setter in this class, unlike gold and stone.
			Store_Data.SetGem(count);
		}
	}

	//設定Gold最大值
	static public void SetGoldMax(GameObject TargetObject,int count)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The maximum is sent separately from the current value, and this class does not check
			// whether SetGold or SetGoldMax comes first.
			Store_Data.SetGoldMax(count);
		}
	}

	//設定Stone最大值
	static public void SetStoneMax(GameObject TargetObject,int count)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Same as SetGoldMax, for stone.
			Store_Data.SetStoneMax(count);
		}
	}

	//設定Gem Button
	static public void Set_Button_AddGem(GameObject TargetObject,GameObject fun_target,string fun_name, int fun_par )
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The add-gem button takes the same kind of callback triple as the close and sort
			// buttons.
			Store_Data.Set_Button_AddGem(fun_target,fun_name,fun_par);
		}
	}

	//List1 Button設定
	static public void Set_Button_List1(GameObject TargetObject,GameObject fun_target,string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// List1 to List3 follow an identical pattern; each list button gets its own callback
			// triple and differs only in the forwarded method.
			Store_Data.Set_Button_List1(fun_target,fun_name,fun_par);
		}
	}

	//List2 Button設定
	static public void Set_Button_List2(GameObject TargetObject,GameObject fun_target,string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			Store_Data.Set_Button_List2(fun_target,fun_name,fun_par);
		}
	}

	//List3 Button設定
	static public void Set_Button_List3(GameObject TargetObject,GameObject fun_target,string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			Store_Data.Set_Button_List3(fun_target,fun_name,fun_par);
		}
	}

	//設定List1 Button是否可被點
	static public void Set_Button_List1_CanCheck(GameObject TargetObject,bool Check)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Whether a list button can be pressed is set independently of
			// Set_BuildingList_ToList1, which switches the shown list; enabling and switching are
			// separate calls.
			Store_Data.Set_Button_List1_CanCheck(Check);
		}
	}
	
	//設定List2 Button是否可被點
	static public void Set_Button_List2_CanCheck(GameObject TargetObject,bool Check)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			Store_Data.Set_Button_List2_CanCheck(Check);
		}
	}
	
	//設定List3 Button是否可被點
	static public void Set_Button_List3_CanCheck(GameObject TargetObject,bool Check)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			Store_Data.Set_Button_List3_CanCheck(Check);
		}
	}
	
	//設定List為List1
	static public void Set_BuildingList_ToList1(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Takes no arguments beyond the root; choosing among the three lists is done by
			// calling the matching method, not by an index.
			Store_Data.Set_BuildingList_ToList1();
		}
	}
	
	//設定List為List2
	static public void Set_BuildingList_ToList2(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			Store_Data.Set_BuildingList_ToList2();
		}
	}
	
	//設定List為List3
	static public void Set_BuildingList_ToList3(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			Store_Data.Set_BuildingList_ToList3();
		}
	}
	
	//設置顯示的道具內容 
	static public void SetItemInfo(GameObject TargetObject,int IconId,int NameID,int DescID,inch.dramevo.ItemQualityEnum quality)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The three ints are passed through as ids together with the quality enum; nothing
			// here resolves them into icons or text.
			Store_Data.SetItemInfo(IconId,NameID,DescID,quality);
		}
	}

	//設置物品販售按鈕的功能
	static public void SetItemInfo_SellButton(GameObject TargetObject,GameObject fun_target,string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Sell button wiring is separate from SetItemInfo, so refreshing the item contents
			// does not by itself rebind this callback here.
			Store_Data.SetItemInfo_SellButton(fun_target,fun_name,fun_par);
		}
	}
	
	//設置物品販售按鈕的販售價值 
	static public void SetItemInfo_SellValue(GameObject TargetObject,UI_Type_Resources Type,int Value)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The resource type and the amount are forwarded together, so the component receives
			// both in a single call.
			Store_Data.SetItemInfo_SellValue(Type,Value);
		}
	}

	//設置背包list內的捲軸
	static public void SetScrollList(GameObject TargetObject,int Index,int IconId,int Count,bool NewScroll,GameObject fun_target,string fun_name, int fun_par)
	{
	}


	static public void SetScrollInfo(GameObject TargetObject,int IconId,int NameID,int DescID)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Mirrors SetItemInfo but takes no quality argument.
			Store_Data.SetScrollInfo(IconId,NameID,DescID);
		}
	}
	
	//設置物品販售按鈕的功能
	static public void SetScrollInfo_SellButton(GameObject TargetObject,GameObject fun_target,string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Scroll variant of the sell-button wiring, with the same callback triple.
			Store_Data.SetScrollInfo_SellButton(fun_target,fun_name,fun_par);
		}
	}
	
	//設置物品販售按鈕的販售價值 
	static public void SetScrollInfo_SellValue(GameObject TargetObject,UI_Type_Resources Type,int Value)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Scroll variant of the sell value, taking the same type and amount pair.
			Store_Data.SetScrollInfo_SellValue(Type,Value);
		}
	}

	//設置背包list內的裝備
	static public void SetEquipList(GameObject TargetObject,int Index,int IconId,inch.dramevo.ItemQualityEnum Quality,bool NewEquip,bool Equiping,GameObject fun_target,string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Index selects the bag slot. NewEquip and Equiping are both bool and reach the
			// component in the order given, so swapping them at a call site would compile without
			// warning.
			Store_Data.SetEquipList(Index,IconId,Quality,NewEquip,Equiping,fun_target,fun_name,fun_par);
		}
	}

	//設置背包裝備info
	static public void SetEquipInfo(GameObject TargetObject,UI_Struct_EquipInfo Info,bool Equiping ,int HeroIcon)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The info struct, the equipped flag and the hero icon id travel together in one call.
			Store_Data.SetEquipInfo(Info,Equiping ,HeroIcon);
		}
	}

	//設置背包裝備info的賣出按鈕
	static public void SetEquipInfo_SellButton(GameObject TargetObject,GameObject fun_target,string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Equipment sell button wiring, parallel to the item and scroll versions.
			Store_Data.SetEquipInfo_SellButton(fun_target,fun_name,fun_par);
		}
	}
	
	//設置物品販售按鈕的販售價值 
	static public void SetEquipInfo_SellValue(GameObject TargetObject,UI_Type_Resources Type,int Value)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Equipment variant of the sell value.
			Store_Data.SetEquipInfo_SellValue(Type,Value);
		}
	}

	//設置背包裝備info的分享按鈕
	static public void SetEquipInfo_ShareButton(GameObject TargetObject,GameObject fun_target,string fun_name, int fun_par)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The share button takes its own callback triple, separate from the sell button.
			Store_Data.SetEquipInfo_ShareButton(fun_target,fun_name,fun_par);
		}
	}

	//設置道具獲得效果
	static public void Show_ItemGet_Table(GameObject TargetObject,UI_Struct_ComplexItem ItmeStruct)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The item struct is passed whole; Hide_Item_get below is the counterpart call.
			Store_Data.Show_ItemGet_Table(ItmeStruct);
		}
	}

	//隱藏道具獲得效果
	static public void Hide_Item_get(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Needs no arguments beyond the root.
			Store_Data.Hide_Item_get();
		}
	}

//-------------------------------------------

	//取得EquipButton物件
	static public GameObject GetEquipButton_Obj(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The component's result is returned directly; callers must still null-check it,
			// because a null root also produces null.
			return Store_Data.GetEquipButton_Obj();
		}
		// Reached only when TargetObject is null.
		return null;
	}

	//取得Camera
	static public Camera GetCam(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The camera is handed straight through from the component.
			return Store_Data.GetCam();
		}
		// Reached only when TargetObject is null.
		return null;
	}

	//取得其中一個Equip物件
	static public GameObject GetEquip_Obj(GameObject TargetObject,int index)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Index is not bounds-checked at this layer.
			return Store_Data.GetEquip_Obj(index);
		}
		return null;
	}

	//取得Equip Sell的Button物件
	static public GameObject GetEquipSell_Obj(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Returned from the component as is.
			return Store_Data.GetEquipSell_Obj();
		}
		return null;
	}
	//取得Equip Camera
	static public Camera GetEquipCam(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// A separate camera from GetCam, also returned directly.
			return Store_Data.GetEquipCam();
		}
		return null;
	}

	//button分頁設置
	static public void SetButtonPagination(GameObject TargetObject, int index, GameObject funTarget, string funName, object funPara)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data dataObj = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Here funPara is typed object, unlike the int fun_par of the other callback setters,
			// so any value, including null, can be passed.
			dataObj.SetButtonPagination(index, funTarget, funName, funPara);
		}
	}

	//button元件設置
	static public void SetButtonUseOrSell(GameObject TargetObject, bool isUse, GameObject funTarget, string funName, object funPar)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data dataObj = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The isUse flag and the object-typed funPar are forwarded together with the callback
			// target and name.
			dataObj.SetButtonUseOrSell(isUse, funTarget, funName, funPar);
		}
	}

	//隱藏info上方的button
	static public void HideButtonUseAndSell(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data dataObj = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Takes no arguments beyond the root, unlike SetButtonUseOrSell.
			dataObj.HideButtonUseAndSell();
		}
	}

	//背包格子數量設置, curNum:目前數量, maxNum:最大上限
	static public void SetBagGridCount(GameObject TargetObject, int curNum, int maxNum)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data dataObj = TargetObject.GetComponent<UI_Build_Store_Data>();
			// curNum and maxNum are not compared here; for example, curNum 12 with maxNum 10 is
			// passed along unchanged.
			dataObj.SetBagGridCount(curNum, maxNum);
		}
	}

	//背包格子數量隱藏
	public void HideBagGridCount(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data dataObj = TargetObject.GetComponent<UI_Build_Store_Data>();
			dataObj.HideBagGridCount();
		}
	}

	//清空裝備Info資訊
	static public void ClearEquipInfo(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data dataObj = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Takes no arguments beyond the root.
			dataObj.ClearEquipInfo();
		}
	}

	//設置pagination為被按方式
	static public void SetPaginationBeClicked(GameObject TargetObject, int index)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data dataObj = TargetObject.GetComponent<UI_Build_Store_Data>();
			// The index is not checked against the pages set up through SetButtonPagination.
			dataObj.SetPaginationBeClicked(index);
		}
	}

	//隱藏pagination
	static public void HidePagination(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data dataObj = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Takes no arguments beyond the root.
			dataObj.HidePagination();
		}
	}

	//重置ItemList, 使其回到最前方第一個物品訊息
	static public void ResetItemList(GameObject TargetObjcet)
	{
		if(TargetObjcet != null)
		{
			UI_Build_Store_Data dataObj = TargetObjcet.GetComponent<UI_Build_Store_Data>();
			// Only the root is needed to reset the list.
			dataObj.ResetItemList();
		}
	}

	static public void Display(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Display, Disappear, Open and Close are four separate forwarded calls; this class
			// does not tie them to each other.
			Store_Data.Display();
		}
	}
	
	static public void Disappear(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Forwarded on its own, with no link to Close.
			Store_Data.Disappear();
		}
	}
	
	static public void Open(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Forwarded on its own, with no link to Display.
			Store_Data.Open();
		}
	}
	
	static public void Close(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			UI_Build_Store_Data Store_Data = TargetObject.GetComponent<UI_Build_Store_Data>();
			// Forwarded on its own, with no link to Disappear.
			Store_Data.Close();
		}
	}
}
