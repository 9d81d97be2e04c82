/*
 * Offers one entry point per alliance settings action. Each method takes the panel object as an
 * argument and forwards the call to the UI_Alliance_Config_Data component on that object. Every
 * method first checks the object for null and does nothing when it is null; in that case the two
 * getters return null instead of field text. If a non-null object lacks that component,
 * GetComponent returns null and the forwarded call throws. SetCameraDepth, Display, Disappear,
 * Open and Close are static, while the other methods need an instance of this component.
 */
using UnityEngine;

public class UI_Alliance_Config_Manager : MonoBehaviour
{
    /// <summary>
    /// Static, so callers can set the depth without holding a manager instance. The depth value is
    /// passed through unchanged.
    /// </summary>
    public static void SetCameraDepth(GameObject TargetObject, int Depth)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetCameraDepth(Depth);
        }
    }
    /// <summary>
    /// The fun_target, fun_name and fun_par triple is handed on unchanged. The other callback
    /// setters in this class take the same three values in the same order.
    /// </summary>
    public void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetButton_Close(fun_target, fun_name, fun_par);
        }
    }


    /// <summary>
    /// 聯盟圖示ID
    /// </summary>
    public void SetAlliance_Icon(GameObject TargetObject, int IconID)
    {
        if (TargetObject != null)
        {
            // The icon ID is forwarded as a plain integer, with no conversion here.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetAlliance_Icon(IconID);
        }
    }


    /// <summary>
    /// 聯盟類型
    /// </summary>
    public void SetAllianceType(GameObject TargetObject, UI_Type_AllianceType type)
    {
        if (TargetObject != null)
        {
            // The type enum value is passed through as is.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetAllianceType(type);
        }
    }


    /// <summary>
    /// 聯盟簡介
    /// </summary>
    public void SetAllianceIntro(GameObject TargetObject, string Str)
    {
        if (TargetObject != null)
        {
            // The intro string is forwarded unchanged, with no trimming or length check here.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetAllianceIntro(Str);
        }
    }


    /// <summary>
    /// 聯盟宣言
    /// </summary>
    public void SetAllianceBroadCast(GameObject TargetObject, string Str)
    {
        if (TargetObject != null)
        {
            // The broadcast string is forwarded unchanged, with no trimming or length check here.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetAllianceBroadCast(Str);
        }
    }
    /// <summary>
    /// 隻設定聯盟顯示頁面 master
    /// </summary>
    public void SetPage_MasterType(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Master and member pages are chosen by two separate calls rather than one flag. Call
            // the one that matches the page needed.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetPage_MasterType();
        }
    }

    /// <summary>
    /// 隻設定聯盟顯示頁面 member
    /// </summary>
    public void SetPage_MemberType(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Counterpart of SetPage_MasterType for the member page.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetPage_MemberType();
        }
    }



    /// <summary>
    /// 更換聯盟圖標按鈕回呼事件
    /// </summary>
    public void SetButton_ChangeIcon(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetButton_ChangeIcon(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// 取得簡介輸入欄位內文字
    /// </summary>
    public string GetIntroString(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Alliance_Config_Data>().GetIntroString();
        }

        // Returns null when no panel object is given, so callers must handle a null result as well
        // as an empty string.
        return null;
    }

    /// <summary>
    /// 更換聯盟簡介按鈕回呼事件
    /// </summary>
    public void SetButton_ChangeIntro(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetButton_ChangeIntro(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// 取得宣言輸入欄位內文字
    /// </summary>
    public string GetBroadCastString(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Alliance_Config_Data>().GetBroadCastString();
        }
        // Same null result as GetIntroString when no panel object is given.
        return null;
    }

    /// <summary>
    /// 更換聯盟宣言按鈕回呼事件
    /// </summary>
    public void SetButton_ChangeBroadCast(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetButton_ChangeBroadCast(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    ///  更改聯盟類型按鈕回呼事件
    /// </summary>
    public void SetButton_Change_Type(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            // Forwards the int fun_par to the component's type-change button setter.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetButton_Change_Type(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    ///  更改聯盟類型按鈕遮罩
    /// </summary>
    public void SetButton_Change_Type_Mask(GameObject TargetObject,bool show)
    {
        if (TargetObject != null)
        {
            // Takes a bool instead of a callback triple. It only passes the mask's show state on.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetButton_Change_Type_Mask(show);
        }
    }

    /// <summary>
    /// 設定離開聯盟按鈕回呼事件
    /// </summary>
    public void SetButton_Quit(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetButton_Quit(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// 設定解散聯盟按鈕回呼事件
    /// </summary>
    public void SetButton_Dissovle(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            // This method is named SetButton_Dissovle but calls SetButton_Disband on the
            // component. Both names refer to the same disband button action.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetButton_Disband(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// 設定轉交盟主按鈕回呼事件
    /// </summary>
    public void SetButton_Tansfer(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetButton_Tansfer(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// 設定更換聯盟圖標列表是否顯示
    /// </summary>
    public void SetChangIconList_Visable(GameObject TargetObject, bool Visable)
    {
        if (TargetObject != null)
        {
            // The visibility flag for the icon-change list is forwarded unchanged.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetChangIconList_Visable(Visable);
        }
    }

    /// <summary>
    /// 設定更換聯盟圖標列表關閉按鈕回呼事件
    /// </summary>
    public void SetChangIconList_Button_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            // Wires the close button of the icon-change list, not the main close button set by
            // SetButton_Close.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetChangIconList_Button_Close(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// 設定更換聯盟項目
    /// /// </summary>
    /// <param name="Index">載入圖格索引 0-x 表示 從左上到右下</param>
    /// <param name="IconID">聯盟圖示 ID 值</param>
    /// <param name="fun_target">按鈕回呼目標物件</param>
    /// <param name="fun_name">回呼方法名稱</param>
    /// <param name="fun_par">回呼參數</param>
    public void SetChangIconList_Icon(GameObject TargetObject, int Index, int IconID, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            // Index counts grid cells from top-left to bottom-right, as its doc says. No range
            // check happens here, so the component decides what to do with indices that are out of
            // range.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetChangIconList_Icon(Index, IconID, fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// 設定更換聯盟項目 上一次圖示項目為已選 為開啟介面時之類型圖標
    /// </summary>
    public void SetChangIconList_LastIcon(GameObject TargetObject, int Index)
    {
        if (TargetObject != null)
        {
            // Index picks the cell to mark as the currently chosen icon when the list opens.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetChangIconList_LastIcon(Index);
        }

    }

    /// <summary>
    /// 設定轉交盟主列表是否顯示
    /// </summary>
    public void SetTransList_Visable(GameObject TargetObject, bool Visable)
    {
        if (TargetObject != null)
        {
            // The visibility flag for the transfer list is forwarded unchanged.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetTransList_Visable(Visable);
        }
    }

    /// <summary>
    /// 設定轉交盟主列表關閉按鈕回呼事件
    /// </summary>
    public void SetTransList_Button_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            // Wires the transfer list's own close button, separate from the icon list's close
            // button.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetTransList_Button_Close(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// 設定玩家名單列表---列表長度
    /// </summary>
    /// <param name="number">量</param>
    public void SetTransList_AllianceListLength(GameObject TargetObject, int number)
    {
        if (TargetObject != null)
        {
            // The list length and the per-item data are set through separate calls. Each is
            // forwarded as is.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetTransList_AllianceListLength(number);
        }
    }

    /// <summary>
    /// 設定轉交盟主---列表項目資訊
    /// </summary>
    /// <param name="index">項目索引 0 到 MaxLength-1之間 </param>
    /// <param name="IsSelf">Boolean 標示是否為列表持有者本人</param>
    /// <param name="PlayerName">玩家名稱</param>
    /// <param name="PlayerIconID">玩家ID</param>
    /// <param name="PlayerPoint">玩家貢獻度</param>
    /// <param name="Player_Level">玩家等級</param>
    /// <param name="Job">玩家職位</param>
    /// <param name="fun_target">回呼函數目標物件</param>
    /// <param name="fun_name">回呼函數名稱</param>
    /// <param name="fun_par">回呼函數參數</param>
    public void SetTransList_Alliance_PalyerListItemData(GameObject TargetObject, int index, bool IsSelf, string PlayerName,
        int PlayerIconID, int PlayerPoint, int Player_Level, string Job, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            // All ten item arguments are forwarded in the same order they were received.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().SetTransList_Alliance_PalyerListItemData(index,
                IsSelf, PlayerName, PlayerIconID, PlayerPoint, Player_Level, Job, fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// 顯示轉交盟主列表
    /// </summary>
    public void TransList_ShowAllianceList(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Asks the component to show the transfer list once its length and items have been set
            // through the calls above.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().TransList_ShowAllianceList();
        }
    }

    /// <summary>
    /// 顯示
    /// </summary>
    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Static like Disappear, Open and Close, so panel visibility can be changed without a
            // manager instance.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().Display();
        }
    }

    /// <summary>
    /// 隱藏
    /// </summary>
    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Static counterpart of Display.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().Disappear();
        }


    }

    /// <summary>
    /// 打開
    /// </summary>
    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Static. Forwards to the component's Open.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().Open();
        }
    }

    /// <summary>
    /// 關閉
    /// </summary>
    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Static. Forwards to the component's Close.
            TargetObject.GetComponent<UI_Alliance_Config_Data>().Close();
        }
    }


}
