/*
 * Forwards black-market window requests from callers that hold only the window's GameObject to the
 * UI_Build_BlackMarket_Data component on that object. Every static method takes the same path: it
 * skips the call when the object is null or destroyed, fetches the component with GetComponent and
 * passes its other arguments through unchanged. No fields are kept here, so all window state lives
 * on the component, and this class imposes no order of calls.
 */
using UnityEngine;
using inch.dramevo;

[AddComponentMenu("OGUI_Script/BlackMarket/Manager")]

// 管理 明星物品兌換屋 的統一類別;
public class UI_Build_BlackMarket_Manager : MonoBehaviour
{
	/// <summary>
	/// Precondition for this and every method: a non-null TargetObject must carry
	/// UI_Build_BlackMarket_Data, since the GetComponent result is dereferenced without a check.
	/// </summary>
	public static void SetCameraDepth( GameObject TargetObject , int Depth ) // 相機物件深度的設置
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetCameraDepth(Depth);
		}
	}

	/// <summary>
	/// The fun_target, fun_name and fun_par triple is handed to the component as is; nothing here
	/// checks that the target has a matching method.
	/// </summary>
	public static void SetButton_Close( GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par ) // 關閉按鈕的設置
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetButton_Close( fun_target , fun_name , fun_par );
		}
	}

	/// <summary>
	/// Both counts go through unvalidated, so a pair such as 3 and 5 reaches the component
	/// unchanged, even when the first exceeds the second.
	/// </summary>
	public static void SetTitle( GameObject TargetObject , int residue_number , int max_number ) // 標題上的兌換次數;
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetTitle( residue_number , max_number );
		}
	}

	public static void SetButton_Refresh( GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par ) // 刷新按鈕訊息設置;
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetButton_Refresh( fun_target , fun_name , fun_par );
		}
	}

	public static void SetButton_RefreshCostType( GameObject TargetObject , UI_Type_Resources Type ) // 刷新需要花費的貨幣類型設置;
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetButton_RefreshCostType( Type );
		}
	}
	
	/// <summary>
	/// red is a display flag chosen by the caller and passed beside Value, not derived here from
	/// the cost.
	/// </summary>
	public static void SetButton_RefreshCost( GameObject TargetObject , int Value , bool red ) // 刷新需要花費的貨幣數量設置;
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetButton_RefreshCost( Value , red );
		}
	}

	public static void SetButton_Trade( GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par ) // "JUMP" 按鈕訊息設置;
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetButton_Trade( fun_target , fun_name , fun_par );
		}
	}

	/// <summary>
	/// Index reaches the component without any range check in this class.
	/// </summary>
	public static void SetItemList_Lock( GameObject TargetObject , int Index , bool is_lock , int lock_level ) // 組合件名單道具，鎖定設置;
	{
		// This uses Unity's implicit bool conversion, which, like the overloaded != null test used
		// elsewhere, is false both for a null reference and for a destroyed object.
		if( TargetObject )
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetItemList_Lock( Index , is_lock , lock_level );
		}
	}

	public static void SetItemList_Data( GameObject TargetObject , int Index , UI_Struct_ComplexItem ItmeStruct , UI_Type_Resources Type , int Item_Cost , bool red ) // 組合件名單道具，資料設置;
	{
		if( TargetObject )
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetItemList_Data( Index , ItmeStruct , Type , Item_Cost , red );
		}
	}

	/// <summary>
	/// Two callback sets are forwarded: the trade one with an int argument and the info one with an
	/// object argument, so info_fun_par can carry any payload, including a boxed value.
	/// </summary>
	public static void SetItemList_Button( GameObject TargetObject , int index , GameObject fun_target , string fun_name , int fun_par , GameObject info_fun_target , string info_fun_name , object info_fun_par ) // 組合件道具，按鈕訊息設置;
	{
		if( TargetObject )
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetItemList_Button( index , fun_target , fun_name , fun_par , info_fun_target , info_fun_name , info_fun_par );
		}
	}
	
	public static void SetItemList_Rare( GameObject TargetObject , int index , ItemQualityEnum rare ) // 組合件道具，等級設置;
	{
		if( TargetObject )
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetItemList_Rare( index , rare );
		}
	}

	public static void SetItemList_Sellout( GameObject TargetObject , int index ) // 組合件道具，設置為缺貨項目;
	{
		if( TargetObject ) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetItemList_Sellout( index );
		}
	}

	public static void SetRefresh_Time( GameObject TargetObject , string time ) // 隨機刷新限制時間;
	{
		if( TargetObject ) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetRefresh_Time( time );
		}
	}

	/// <summary>
	/// Only the currency type and cost are passed; the Yes and No handlers are supplied through the
	/// separate SetButton_YNmenu_Y and SetButton_YNmenu_N calls.
	/// </summary>
	public static void Show_YNmenu( GameObject TargetObject , UI_Type_Resources Type , int cost ) // 顯示付費確認面板;
	{
		if (TargetObject) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().Show_YNmenu( Type , cost );
		}
	}

	public static void SetButton_YNmenu_Y( GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par ) // 購買YYYY按鈕;
	{
		if (TargetObject) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetButton_YNmenu_Y( fun_target , fun_name , fun_par );
		}
	}

	public static void SetButton_YNmenu_N( GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par ) // 購買NNNN按鈕;
	{
		if (TargetObject) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().SetButton_YNmenu_N( fun_target , fun_name , fun_par );
		}
	}

	public static void Hide_YNmenu( GameObject TargetObject ) // 隱藏確認面板;
	{
		if (TargetObject) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().Hide_YNmenu();
		}
	}

	public static void Show_ItemGet_Table( GameObject TargetObject , UI_Struct_ComplexItem ItmeStruct ) // 顯示取得物品提示面板;
	{
		if (TargetObject) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().Show_ItemGet_Table( ItmeStruct );
		}
	}

	/// <summary>
	/// Display and Disappear, like Open and Close below, forward parameterless requests, so this
	/// class treats all four alike.
	/// </summary>
	public static void Display( GameObject TargetObject ) // 開啟圖片出現速效;
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().Display();
		}
	}
	
	public static void Disappear( GameObject TargetObject ) // 開啟圖片消失速效;
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().Disappear();
		}
	}

	public static void Open( GameObject TargetObject ) // 開啟視窗;
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().Open();
		}
	}

	public static void Close( GameObject TargetObject ) // 關閉視窗;
	{
		if (TargetObject != null) 
		{
			TargetObject.GetComponent <UI_Build_BlackMarket_Data>().Close();
		}
	}
}
