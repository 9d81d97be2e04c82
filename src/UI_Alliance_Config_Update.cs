/*
 * Drives the alliance settings panel. It writes the alliance icon, type, name, intro and broadcast
 * text into NGUI widgets, wires button callbacks through UI_Manager.SetButtonFunction, and
 * switches between master and member pages. Awake builds a fixed grid of ten icon items for the
 * icon-change page, and SetChangIconList_Icon and SetChangIconList_LastIcon then fill those items
 * by index. Transfer-list calls are passed straight to the UI_Alliance_Config_ListUpdate in
 * ListUpdate. Intro and broadcast text are stored both in input fields and in read-only labels,
 * and Set_Player_CanChange_BroadCast decides which of the two is visible.
 */
using UnityEngine;



public class UI_Alliance_Config_Update : MonoBehaviour
{
    public Camera M_camera;
    public UIButtonMessage_Plus Button_Close;

    public UISprite AllianceIcon;
    public UILabel AllianceType;
    public UILabel AllianceName;
    public UILabel AllianceIntro;
    public UILabel AllianceBroadCast;
    public UILabel AllianceIntro2;
    public UILabel AllianceBroadCast2;
    public UIInput Input_Intro;
    public UIInput Input_BroadCast;
    public UIButtonMessage_Plus Button_ChangeIcon;
    public UIButtonMessage_Plus Button_ChangeIntro;
    public UIButtonMessage_Plus Button_ChangeBroadCast;
    public UIButtonMessage_Plus Button_Change_Type;
    public GameObject Change_type_Mask;
    public UIButtonMessage_Plus Button_Dissovle;
    public UIButtonMessage_Plus Button_Tansfer;
    public UIButtonMessage_Plus Button_Quit;
    public GameObject MasterType;
    public GameObject NormalType;

    /// <summary>
    /// 更換聯盟圖標頁面
    /// </summary>
    public GameObject IconChange;
    /// <summary>
    /// Number of icon items Awake builds. The icon setters ignore indices at or above this value.
    /// </summary>
    private static int IconLength = 10;
    private UI_Alliance_Icon_Sub[] IconListSub = new UI_Alliance_Icon_Sub[IconLength];
    public UIGrid IconGird;
    public GameObject Icon_Obj;
    public UIButtonMessage_Plus Icon_Button_Close;

    /// <summary>
    /// 轉交盟主頁面
    /// </summary>
    public GameObject TransObj;
    public UIButtonMessage_Plus Trans_Button_Close;

    public UI_Alliance_Config_ListUpdate ListUpdate;

    /// <summary>
    /// 初始化階段 將列表中項目刷入
    /// </summary>
    void Awake()
    {
        IconListSub.Initialize();

        // Creates each icon item under the grid with a two-digit name suffix (count 3 gives
        // Alliance_IconList_03) and leaves it active. The player list rows, by contrast, start
        // hidden.
        for (int count = 0; count < IconLength; count++)
        {
            GameObject IconItem_Obj =
                UI_Manager.CreateObject(Icon_Obj, "Alliance_IconList_" + ((count / 10) % 10).ToString() + (count % 10).ToString(), IconGird.transform);
            UI_Alliance_Icon_Sub sub = IconItem_Obj.GetComponent<UI_Alliance_Icon_Sub>();
            IconListSub[count] = sub;

            // Flags the grid for layout so the new items are arranged.
            IconGird.repositionNow = true;
            IconItem_Obj.SetActive(true);

        }
    }

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }


    /// <summary>
    /// 聯盟圖示ID
    /// </summary>
    public void SetAlliance_Icon(int IconID)
    {
        // Looks up the sprite name for the ID in UI_Manager's icon table and assigns it to the
        // alliance sprite.
        AllianceIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconID);
    }

    /// <summary>
    /// 聯盟類型
    /// </summary>
    public void SetAllianceType(UI_Type_AllianceType type)
    {


        // Only Free and NeedApprove set the label, each from its own UI string ID. Any other value
        // leaves the previous text in place.
        switch (type)
        {
            case UI_Type_AllianceType.Free:
                AllianceType.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 614);
                break;
            case UI_Type_AllianceType.NeedApprove:
                AllianceType.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 615);
                break;
        }
    }


    /// <summary>
    /// 聯盟名稱
    /// </summary>
    public void SetAllianceName(string Str)
    {
        AllianceName.text = Str;
    }

    /// <summary>
    /// 聯盟簡介
    /// </summary>
    public void SetAllianceIntro(string Str)
    {
        // Writes the same text to the editable field and to the read-only label, so both views
        // agree whichever one Set_Player_CanChange_BroadCast shows.
        Input_Intro.value = Str;
        AllianceIntro2.text = Str;
    }


    /// <summary>
    /// 聯盟宣言
    /// </summary>
    public void SetAllianceBroadCast(string Str)
    {
        // Same double write as SetAllianceIntro, this time for the broadcast text.
        Input_BroadCast.value = Str;
        AllianceBroadCast2.text = Str;
    }

    /// <summary>
    /// 隻設定聯盟顯示頁面
    /// </summary>
    public void SetPage_MasterType()
    {
        // After either page call, exactly one of the two page roots is active.
        MasterType.SetActive(true);
        NormalType.SetActive(false);
    }
    public void SetPage_MemberType()
    {
        MasterType.SetActive(false);
        NormalType.SetActive(true);
    }
    /// <summary>
    /// 設定是否可以修改 聯盟宣言與公告
    /// </summary>
    public void Set_Player_CanChange_BroadCast(bool Change)
    {
        // Each button gets both its color state and its collider changed. In NGUI the collider is
        // what receives touches, so turning it off is what stops clicks, not the color change.
        if (Change == true)
        {

            UI_Manager.SetButtonColorState(Button_ChangeIntro.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
            Button_ChangeIntro.collider.enabled = true;

            UI_Manager.SetButtonColorState(Button_ChangeBroadCast.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
            Button_ChangeBroadCast.collider.enabled = true;
        }
        else
        {
            UI_Manager.SetButtonColorState(Button_ChangeIntro.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
            Button_ChangeIntro.collider.enabled = false;

            UI_Manager.SetButtonColorState(Button_ChangeBroadCast.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
            Button_ChangeBroadCast.collider.enabled = false;
        }

        // With Change true, the input fields are shown and the labels hidden. With false it is the
        // reverse, so the text becomes read-only.
        AllianceIntro2.gameObject.SetActive(!Change);
        AllianceBroadCast2.gameObject.SetActive(!Change);

        Input_Intro.gameObject.SetActive(Change);
        Input_BroadCast.gameObject.SetActive(Change);
    }
    /// <summary>
    /// 更換聯盟圖標按鈕回呼事件
    /// </summary>
    public void SetButton_ChangeIcon(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_ChangeIcon, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 取得簡介輸入欄位內文字
    /// </summary>
    public string GetIntroString()
    {
        // Returns whatever the field holds now, including text the player typed but has not yet
        // submitted.
        return Input_Intro.value;
    }

    /// <summary>
    /// 更換聯盟簡介按鈕回呼事件
    /// </summary>
    public void SetButton_ChangeIntro(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_ChangeIntro, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 取得宣言輸入欄位內文字
    /// </summary>
    public string GetBroadCastString()
    {
        return Input_BroadCast.value;
    }

    /// <summary>
    /// 更換聯盟宣言按鈕回呼事件
    /// </summary>
    public void SetButton_ChangeBroadCast(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_ChangeBroadCast, fun_target, fun_name, fun_par);
    }

    /// <summary>
    ///  更改聯盟類型按鈕回呼事件
    /// </summary>
    public void SetButton_Change_Type(GameObject fun_target, string fun_name, object fun_par)
    {
        // Here fun_par is typed object, while the other button setters in this class take an int.
        UI_Manager.SetButtonFunction(Button_Change_Type, fun_target, fun_name, fun_par);
    }

    /// <summary>
    ///  更改聯盟類型按鈕遮罩
    /// </summary>
    public void SetButton_Change_Type_Mask(bool show)
    {
        // Shows or hides the mask object over the type-change button.
        Change_type_Mask.SetActive(show);
    }

    /// <summary>
    /// 設定離開聯盟按鈕回呼事件
    /// </summary>
    public void SetButton_Quit(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Quit, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 設定解散聯盟按鈕回呼事件
    /// </summary>
    public void SetButton_Disband(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Dissovle, fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// 設定轉交盟主按鈕回呼事件
    /// </summary>
    public void SetButton_Tansfer(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Tansfer, fun_target, fun_name, fun_par);
    }


    /// <summary>
    /// 設定更換聯盟圖標列表是否顯示
    /// </summary>
    public void SetChangIconList_Visable(bool Visable)
    {
        IconChange.SetActive(Visable);
    }

    /// <summary>
    /// 設定更換聯盟圖標列表關閉按鈕回呼事件
    /// </summary>
    public void SetChangIconList_Button_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Icon_Button_Close, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 設定更換聯盟項目
    /// /// </summary>
    /// <param name="Index">載入圖格索引 0-x 表示 從左上到右下</param>
    /// <param name="IconID">聯盟圖示 ID 值</param>
    /// <param name="fun_target">按鈕回呼目標物件</param>
    /// <param name="fun_name">回呼方法名稱</param>
    /// <param name="fun_par">回呼參數</param>
    public void SetChangIconList_Icon(int Index, int IconID, GameObject fun_target, string fun_name, object fun_par)
    {
        // Indices of IconLength (10) or more are ignored. The sprite and the button callback are
        // set together, and then the grid is flagged for layout.
        if (Index < IconLength)
        {   IconListSub[Index].Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconID);
            UI_Manager.SetButtonFunction(IconListSub[Index].botton, fun_target, fun_name, fun_par);
            IconGird.repositionNow = true;

        }
    }

    /// <summary>
    /// 設定更換聯盟項目 上一次圖示項目為已選 為開啟介面時之類型圖標
    /// </summary>
    public void SetChangIconList_LastIcon(int Index)
    {
        if (Index < IconLength)
        {
            // Sets the check state on that item only.
            IconListSub[Index].Check.isChecked = true;
        }

    }

    /// <summary>
    /// 設定轉交盟主列表是否顯示
    /// </summary>
    public void SetTransList_Visable(bool Visable)
    {
        // Shows or hides the whole transfer page object.
        TransObj.SetActive(Visable);
    }

    /// <summary>
    /// 設定轉交盟主列表關閉按鈕回呼事件
    /// </summary>
    public void SetTransList_Button_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Trans_Button_Close, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 設定玩家名單列表---列表長度
    /// </summary>
    /// <param name="number">量</param>
    public void SetTransList_AllianceListLength(int number)
    {
        // Resets the transfer list's data to number empty entries, so any item data set before
        // this call is lost.
        ListUpdate.Set_AllianceListLength(number);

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
    public void SetTransList_Alliance_PalyerListItemData(int index, bool IsSelf, string PlayerName,
        int PlayerIconID, int PlayerPoint, int Player_Level, string Job, GameObject fun_target, string fun_name, int fun_par)
    {
        // Forwarded unchanged. The list drops indices at or above the length set by
        // SetTransList_AllianceListLength.
        ListUpdate.Set_Alliance_PalyerListItemData(index, IsSelf, PlayerName, PlayerIconID, PlayerPoint, Player_Level, Job, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 顯示轉交盟主列表
    /// </summary>
    public void TransList_ShowAllianceList()
    {
        // Resets scrolling, shows the first rows and enables recycling in the list's Update, so
        // the size and item data should be set before this call.
        ListUpdate.ShowAllianceList();
    }

}
