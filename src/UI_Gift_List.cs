/*
 * Holds two types. UI_Gift_List_Sub_Date is a plain holder for one gift row's values: labels, a
 * taken flag, button target, method and argument pairs, and the item struct. UI_Gift_Manager
 * offers static methods that drive a gift window given only its GameObject. Each method checks
 * that object for null, fetches its UI_Gift_Data component and forwards the call unchanged. With a
 * null target, void methods do nothing and getters return null.
 */
using UnityEngine;


/// <summary>
/// Button_Obj, Button_fun and Button_par give the target object, method name and argument for the
/// take button; the info_ fields do the same for the info button.
/// </summary>
public class UI_Gift_List_Sub_Date
{
    public  string Label_name;
    public  string Label_info;
    public  string Label_time;
    public bool Is_get;
    public GameObject Button_Obj;
    public string Button_fun;
    public int Button_par;
    public GameObject info_Button_Obj;
    public string info_Button_fun;

    /// <summary>
    /// index starts at -1 and info_Button_par starts as a boxed 0. The latter is typed object so
    /// that any argument fits, such as the present that ShowGiftList passes for ShowGiftInfo.
    /// </summary>
    public int index = -1;
    public UI_Struct_ComplexItem Struct = new UI_Struct_ComplexItem();
    public object info_Button_par = 0;// React with GiftData

    public UI_Gift_List_Sub_Date() { }

}

/// <summary>
/// Holds no state: every method is static and takes the window's GameObject first.
/// </summary>
public class UI_Gift_Manager : MonoBehaviour
{
	// SetCameraDepth 設定相機深度
    public static void SetCameraDepth(GameObject TargetObject,int Depth)
    {
        // Unity's overloaded != also treats a destroyed object as null, so calls made after
        // Disappear has destroyed the window are skipped.
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Gift_Data>().SetCameraDepth(Depth);
        }
    }

	// Make_Gift_List 創建禮物清單
	public static void Make_Gift_List(GameObject TargetObject, int number) // 創造 number 個禮物清單;
	{
		if ( TargetObject != null ) 
		{
			TargetObject.GetComponent<UI_Gift_Data>().Make_Gift_List(number);
		}
	}

	// Set_Title 設定標題
	public static void Set_Title(GameObject TargetObject, int now_num, int max_num)
	{
		if ( TargetObject != null ) 
		{
			TargetObject.GetComponent<UI_Gift_Data>().Set_Title(now_num,max_num);
		}
	}

    // ShowList 顯示列表
    public static void ShowList(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Gift_Data>().ShowList();
        }
    }
	
	// SetButton_Close 關閉視窗
    public static void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if ( TargetObject != null ) 
		{
			TargetObject.GetComponent<UI_Gift_Data>().SetButton_Close(fun_target,fun_name,fun_par);
		}
	}
	
    // SetButton_Take_All 設定全部收取按鈕作用
    public static void SetButton_Take_All( GameObject TargetObject, bool Active,  GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Gift_Data>().SetButton_Take_All(Active, fun_target, fun_name, fun_par);
        }
    }

    // GetTakeAllButton 取得全部收取按鈕
    public static GameObject GetTakeAllButton(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Gift_Data>().GetTakeAllButton();
        }
        // A null target gives null rather than a component lookup.
        return null;
    }

    // GetMainCam 取得主要相機
    public static Camera GetMainCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Gift_Data>().GetMainCamera();
        }
        return null;
    }

    public static GameObject GetBtnClose(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Gift_Data>().GetBtnClose();
        }
        return null;
    }
	
	// SetGiftList 設定禮物列表
    public static void SetGiftList(GameObject TargetObject, int index, UI_Struct_ComplexItem ItemStruct, Present_Type_Enum Type, string introduce, string time_limit,  GameObject fun_target, string fun_name, 
                                    int fun_par,  string funcName, object funcPara)
	{
	}

    public static void SetGiftList_Received(GameObject TargetObject, int index)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Gift_Data>().SetGiftList_Received(index);
        }
    }

    public static void ShowReceiveInfo(GameObject TargetObject, UI_Struct_ComplexItem ItemStruct, int conut)
	{
		if ( TargetObject != null ) 
		{
			TargetObject.GetComponent<UI_Gift_Data>().ShowReceiveInfo(ItemStruct,conut);
		}
	}

    public static void ShowReceiveInfo_getall(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Gift_Data>().ShowReceiveInfo_getall();
        }
    }



	
	//顯示物件
	public static void Display(GameObject TargetObject)
	{
		if ( TargetObject != null ) 
		{
			TargetObject.GetComponent<UI_Gift_Data>().Display();
		}
	}
	
	//讓物件消失
	public static void Disappear(GameObject TargetObject)
	{
		
		if ( TargetObject != null ) 
		{
			TargetObject.GetComponent<UI_Gift_Data>().Disappear();
		}
	}
	
	// 顯示
	public static void Open(GameObject TargetObject)
	{
		if ( TargetObject != null ) 
		{
			TargetObject.GetComponent<UI_Gift_Data>().Open();
		}
	}
	
	// 關閉
	public static void Close(GameObject TargetObject)
	{
		if ( TargetObject != null ) 
		{
			TargetObject.GetComponent<UI_Gift_Data>().Close();
		}
	}
}
