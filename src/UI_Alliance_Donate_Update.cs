/*
 * Drives the alliance donation panel: it switches between the Donate, Need and Send page objects
 * and fills their labels, buttons and icon slots when outside code asks. Awake builds two pools of
 * ten slots, UnitListSub under UnitGird and UnitListSub2 under UnitGird2, while NeedList,
 * ConfigList_Need and ConfigList_Send are arrays assigned in the inspector. The scrolling donor
 * list is handed to UI_Alliance_Donate_UpdateList, which callers size with Set_DonateListLength,
 * then fill item by item, then show with ShowDonateList, in that order. The index-based setters
 * read their arrays directly, so callers must keep each index within that array's length.
 */
using UnityEngine;

public class UI_Alliance_Donate_Update : MonoBehaviour
{
    /// <summary>
    /// Number of slots Awake creates in each of the two unit grids; UnitListSub and UnitListSub2
    /// are sized from it, so their valid indexes run from 0 to 9.
    /// </summary>
    private const int UnitLength = 10;


    public Camera M_camera;
    public UIButtonMessage_Plus Button_Close;
    public UIButtonMessage_Plus Button_Help;

    public UILabel Title;
    public GameObject Donate;
    public GameObject Need;
    public GameObject Send;

    public UI_Alliance_Donate_Sub[] NeedList;
    public UIGrid NeedListGird;
    public UIButtonMessage_Plus Button_Need;

    public GameObject time_Obj;
    public UILabel Ctime;

    public UIButtonMessage_Plus Button_Get;
    public GameObject CompleteLabel;
    public GameObject OverTimeLabel;

    public GameObject Player_UnitList;
    public GameObject Player_NoUnit;

    #region Config Page
    public UI_Alliance_Donate_Sub[] ConfigList_Need;
    public UI_Alliance_Donate_Sub[] ConfigList_Send;

    public UIButtonMessage_Plus Button_Confirm;

    public GameObject Need_Time_Obj;
    public UILabel Need_Time;

    #endregion

    /// <summary>
    /// Owns the pooled, scrolling donor rows; the Do_It_First methods below only forward to it.
    /// </summary>
    public UI_Alliance_Donate_UpdateList DonateList;

    public UIGrid UnitGird;
    public UIGrid UnitGird2;
    public GameObject Unit_Obj;
    public GameObject Unit_Obj2;

    public GameObject List_Obj;
    public GameObject Empty_List_Obj;

    UI_Alliance_Donate_Sub[] UnitListSub = new UI_Alliance_Donate_Sub[UnitLength];
    UI_Alliance_Donate_Sub[] UnitListSub2 = new UI_Alliance_Donate_Sub[UnitLength];

    public UILabel Player_Need_L;
    public UILabel Player_Count_L;
    public UILabel Player_Need_L2;
    public UILabel Player_Count_L2;
    public UILabel Player_Need_L3;
    public UILabel Player_Count_L3;

    UIButton ButtonGetComp;
    UIButton ButtonNeedComp;

    /// <summary>
    /// Builds both slot pools before any setter runs; the UnitListSub and UnitListSub2 setters and
    /// the two Touchable setters depend on what is set up here.
    /// </summary>
    void Awake()
    {

        UnitListSub.Initialize();
        GameObject UnitObj = null;
        UI_Alliance_Donate_Sub USub = null;
        for (int i = 0; i < UnitLength; i++)
        {
            // The name is "UnitList_" plus two digits: for i = 7, (7 / 10) % 10 = 0 and 7 % 10 =
            // 7, giving UnitList_07. Both grids get the same names, UnitList_00 to UnitList_09,
            // under different parents.
            UnitObj = UI_Manager.CreateObject(Unit_Obj, "UnitList_" + ((i / UnitLength) % UnitLength).ToString() + (i % UnitLength).ToString(), UnitGird.transform);
            USub = UnitObj.GetComponent<UI_Alliance_Donate_Sub>();

            UnitListSub[i] = USub;
            // Flags the grid to lay out its children again so the newly added slot is positioned.
            UnitGird.repositionNow = true;
            UnitObj.SetActive(true);
        }
        for (int i = 0; i < UnitLength; i++)
        {
            UnitObj = UI_Manager.CreateObject(Unit_Obj2, "UnitList_" + ((i / UnitLength) % UnitLength).ToString() + (i % UnitLength).ToString(), UnitGird2.transform);
            USub = UnitObj.GetComponent<UI_Alliance_Donate_Sub>();

            UnitListSub2[i] = USub;
            UnitGird2.repositionNow = true;
            UnitObj.SetActive(true);
        }

        // Cached because the Touchable setters recolour these buttons; calling those setters
        // before Awake would find these fields null.
        ButtonGetComp = Button_Get.GetComponent<UIButton>();
        ButtonNeedComp = Button_Need.GetComponent<UIButton>();

        // Places each count label directly after its name label.
        ConcatLabel(Player_Count_L, Player_Need_L);
        ConcatLabel(Player_Count_L2, Player_Need_L2);

        // The target method is passed by name as a string, so ShowHelp must keep that exact name.
        UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelp", 0);

        {
            // Moves the help button away from the title's position: x by half the title's width
            // and y by a quarter of its height. Both divisions are integer ones, so a width of 201
            // gives 100.
            Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + Title.height / 4, Title.transform.localPosition.z);
        }
    }

    /// <summary>
    /// Creates the help window, loads the alliance help content into it and sets its camera; it is
    /// reached through the help button wired in Awake.
    /// </summary>
    void ShowHelp()
    {
        GameObject HelpObj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(HelpObj);
        UI_Help_Manager.LoadHelp(HelpObj, UI_Type_Help.Alliance);
        UI_Help_Manager.SetCam(HelpObj, -3440);
    }

    /// <summary>
    /// Moves Right to left's local position shifted by left's width. With left at x = 100 and width
    /// 80, Right goes to x = 180 and takes left's y and z. The width is read at call time, so this
    /// must run again after left's text changes size.
    /// </summary>
    private void ConcatLabel(UILabel Right, UILabel left)
    {
        Vector3 p = left.transform.localPosition;
        p.x += left.width;
        Right.transform.localPosition = p;
    }

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }


    public GameObject Get_Button_Request_Object()
    {
        return Button_Need.gameObject;
    }

    ///透過更動Active將物件開啟的頁面為資訊頁面
    public void Set_Page_To_Donate_Main()
    {
        // Each Set_Page method turns on exactly one of the three page roots and turns off the
        // other two, so the pages never show together.
        Donate.SetActive(true);
        Need.SetActive(false);
        Send.SetActive(false);
    }

    public void Set_Page_To_Donate_Detail(byte mode)
    {
        Donate.SetActive(false);
        Need.SetActive(true);
        Send.SetActive(false);

        // Lines up the count label again, because the name label's width may have changed since
        // Awake.
        ConcatLabel(Player_Count_L2, Player_Need_L2);
    }

    ///透過更動Active將物件開啟的頁面為心願配置頁面
    public void Set_Page_To_Donate_Applicant()
    {
        Donate.SetActive(false);
        Need.SetActive(false);
        Send.SetActive(true);
    }

    public void Set_Applicants_Name(string name)
    {
        Player_Need_L3.text = name;
    }
    public void Set_Config_Count(int now, int max)
    {
        // Shows now/max; for example, 3 and 5 give "3/5".
        Player_Count_L.text = string.Format("{0}/{1}", now.ToString(), max.ToString());
    }

    public void Set_Apply_Unit_Count(int now, int max)
    {
        Player_Count_L2.text = string.Format("{0}/{1}", now.ToString(), max.ToString());
    }

    private int send_count_now = 0;
    private int send_count_max;

    public void Set_Send_Unit_Count(int now, int max)
    {
        // The values are kept so the getters below return what was last displayed. send_count_max
        // stays 0 until the first call.
        send_count_now = now;
        send_count_max = max;
        // The text is interface string 635, a space, then now/max.
        Player_Count_L3.text = string.Format("{0} {1}/{2}",
            UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 635),
            now.ToString(), max.ToString());
    }

    public int Get_Send_Unit_Count_Now()
    {
        return send_count_now;
    }

    public int Get_Send_Unit_Count_Max()
    {
        return send_count_max;
    }


    ///設定申請列表物件開啟狀態
    public void Set_Apply_List_Enable(int index, bool enabled)
    {
        // Showing or hiding a row changes the grid's layout, so the grid is flagged to reposition.
        NeedList[index].Self.SetActive(enabled);
        NeedListGird.repositionNow = true;
    }

    ///設定申請列表物件設定細節
    public void Set_Apply_List_Details(int index, bool greyState, int iconID)
    {
        UI_Manager UM = UI_Manager.getInstance();

        UI_Alliance_Donate_Sub US = NeedList[index];

        // This also activates the row itself, and greyState chooses whether Have or NoHave is
        // shown. Both the normal and the locked icon are set, so either state is ready.
        US.Self.SetActive(true);
        US.Have.SetActive(!greyState);
        US.NoHave.SetActive(greyState);

        US.Icon.spriteName = UM.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, iconID, UI_Type_SuffixType.Little);
        US.NoIcon.spriteName = UM.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, iconID, UI_Type_SuffixType.Lock);
        // The label is cleared here, so Set_Apply_List_Lv must be called after this method for a
        // level to show.
        US.Label.text = string.Empty;
    }

    ///設定申請列表物件等級
    public void Set_Apply_List_Lv(int index, byte lv)
    {
        // The text is interface string 89 followed by the level number, e.g. lv 12 appends "12".
        NeedList[index].Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + lv.ToString();
    }

    ///設定申請列表物件新
    public void Set_Apply_List_New(int index, bool New)
    {
        NeedList[index].NewIcon.SetActive(New);
    }

    public void Set_Apply_List_Already(int index, bool Already)
    {
        NeedList[index].Mask.SetActive(Already);
    }


    ///設定申請列表物件fun
    public void SetButton_Need(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Need, fun_target, fun_name, fun_par);
    }

    ///設定取得獎勵的按鈕
    public void SetButton_Get(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Get, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// Player_UnitList and Player_NoUnit are switched by separate calls, so keeping only one of
    /// them visible is up to the caller.
    /// </summary>
    public void Set_Player_UnitList_Enable(bool enabled)
    {
        Player_UnitList.SetActive(enabled);
    }

    public void Set_Player_NoUnit_Enable(bool enabled)
    {
        Player_NoUnit.SetActive(enabled);
    }

    public void Set_Btn_Need_Enable(bool enabled)
    {
        Button_Need.gameObject.SetActive(enabled);
    }


    public void Set_Btn_Need_Touchable(bool Touchable)
    {
        // Colour state, collider and message component are switched together. The collider decides
        // whether touches reach the button, the component whether they are handled, and the colour
        // only changes how it looks.
        UI_Manager.SetButtonColorState(ButtonNeedComp, (Touchable) ? UI_Type_ButtonState.Enabled : UI_Type_ButtonState.Disabled);

        Button_Need.collider.enabled = Touchable;
        Button_Need.enabled = Touchable;
    }

    public void Set_Btn_Get_Enable(bool enabled)
    {
        Button_Get.gameObject.SetActive(enabled);
    }

    public void Set_Btn_Get_Touchable(bool Touchable)
    {
        // The same three-part switch as for the request button, applied to the get button.
        UI_Manager.SetButtonColorState(ButtonGetComp, (Touchable) ? UI_Type_ButtonState.Enabled : UI_Type_ButtonState.Disabled);

        Button_Get.collider.enabled = Touchable;
        Button_Get.enabled = Touchable;
    }


    public void Set_CompleteLabel_Enable(bool enabled)
    {
        CompleteLabel.SetActive(enabled);
    }

    public void Set_Donate_OverTime_Enable(bool enabled)
    {
        OverTimeLabel.SetActive(enabled);
    }

    public void Set_Time_Enable(bool enabled)
    {
        time_Obj.SetActive(enabled);
    }

    public void Set_Time(string time)
    {
        Ctime.text = time;
    }

    public void Set_Time_Expired()
    {
        // Replaces the countdown text with text 645, read from String_Interface_Reader rather than
        // from UI_Manager.
        inch.dramevo.TextInfo info = String_Interface_Reader.getInstance().getInfo(645);
        Ctime.text = info.content.GetValue();
    }



    #region Do_It_First
    public void Set_DonateListLength(int number)
    {
        // A count of zero or less shows the empty placeholder and leaves DonateList untouched, so
        // it keeps the length and data from its last positive call.
        if (number > 0)
        {
            List_Obj.SetActive(true);
            Empty_List_Obj.SetActive(false);
            // This must come before the item setters, which ignore any index that is not below
            // this length.
            DonateList.Set_DonateListLength(number);
        }
        else
        {
            List_Obj.SetActive(false);
            Empty_List_Obj.SetActive(true);
        }
    }
    public void Set_Donate_PalyerListItemData(
        int index, string PlayerName, int NowCount, int MaxCount,
        bool greyState, UI_Donate_Unit[] UnitList,
        GameObject fun_target, string fun_name, object fun_par)
    {
        DonateList.Set_Donate_PalyerListItemData(index, PlayerName, NowCount, MaxCount, greyState, UnitList, fun_target, fun_name, fun_par);
    }

    public void Change_Donate_PalyerListItemData(int index, string PlayerName, int NowCount, int MaxCount,
        bool greyState, UI_Donate_Unit[] UnitList,
        GameObject fun_target, string fun_name, object fun_par)
    {
        // Updates the stored entry, and redraws its row only if that entry is on screen now.
        DonateList.Change_Donate_PalyerListItemData(index, PlayerName, NowCount, MaxCount, greyState, UnitList, fun_target, fun_name, fun_par);
    }

    public void ShowDonateList()
    {
        DonateList.ShowDonateList();
    }
    #endregion

    ///設定配置心願按鈕的事件
    public void SetButton_Confirm(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Confirm, fun_target, fun_name, fun_par);
    }

    public void SetButton_Confirm_GreyState(bool grey)
    {
        // Looks up the UIButton on every call instead of caching it like the Need and Get buttons.
        UIButton su = Button_Confirm.gameObject.GetComponent<UIButton>();
        // grey works the other way round from Touchable: true disables the button. Only the
        // message component is switched here; the collider is not touched.
        UI_Manager.SetButtonColorState(su, grey ? UI_Type_ButtonState.Disabled : UI_Type_ButtonState.Enabled);

        Button_Confirm.enabled = (!grey);
    }

    public void Set_Button_Confirm_Enable(bool enabled)
    {
        Button_Confirm.gameObject.SetActive(enabled);
    }

    public void Set_Donate_Time_Enable(bool enabled)
    {
        Need_Time_Obj.SetActive(enabled);
    }

    public void Set_Donate_Time(string DTime)
    {
        Need_Time.text = DTime;
    }

    ///設定配置心願物件設定細節(心願日期)用到選擇物件可能要有Index及傳入的fun
    public void Set_Unit_List_Detail(int index, bool greyState, int iconID, GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager UM = UI_Manager.getInstance();

        // Unlike the config lists, only the normal icon sprite is set here; NoIcon keeps whatever
        // sprite it had.
        UI_Alliance_Donate_Sub US = UnitListSub[index];

        US.Have.SetActive(!greyState);
        US.NoHave.SetActive(greyState);

        US.Icon.spriteName = UM.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, iconID, UI_Type_SuffixType.Little);

        UI_Manager.SetButtonFunction(US.Button, fun_target, fun_name, fun_par);
    }

    /// 打開/關閉UnitCount的Label,true == open
    public void Set_Unit_List_Pop_Enable(int index, bool enabled)
    {
        // Switches the label component rather than its GameObject, so the label keeps its text
        // while hidden.
        UnitListSub[index].Label.enabled = enabled;
    }

    /// 打開/關閉 該ItemSlot, true == open
    public void Set_Unit_List_Item_Enable(int index, bool enabled)
    {
        UnitListSub[index].Self.SetActive(enabled);
    }

    /// 設定UnitListSub的Label內容
    public void Set_Unit_List_Pop(int index, int pop)
    {
        UnitListSub[index].Label.text = pop.ToString();
    }

    /// 打開/關閉心願物件哪邊顯示單位數量的文字,true == open
    public void Set_Unit_List_Count_Enable(int index, bool enabled)
    {
        UnitListSub[index].Count.enabled = enabled;
    }

    /// 設定心願單位的數量
    public void Set_Unit_List_Count(int index, int count)
    {
        UILabel US = UnitListSub[index].Count;
        // Shows "x" plus the count, in red when the count is zero or below and in white otherwise;
        // a count of 0 gives a red "x0".
        US.text = "x" + count;
        US.color = (count > 0) ? Color.white : Color.red;
    }

    /// <summary>
    /// 配置心願列表開啟
    /// </summary>
    /// <param name="index">可配置心願列表UI顯示的Idx編號</param>
    /// <param name="enabled">true:開啟, false:關閉</param>
    public void Set_Config_Unit_List_Item_Enable(int index, bool enabled)
    {
        ConfigList_Need[index].Self.SetActive(enabled);
    }

    public void Set_Config_List_Unit_Details(int index, bool greyState, int icon, GameObject target, string function, object para)
    {
        UI_Manager UM = UI_Manager.getInstance();

        // Shows either Have or NoHave, sets both the normal and the locked icon, then wires this
        // slot's own button to the given callback.
        UI_Alliance_Donate_Sub US = ConfigList_Need[index];

        US.Have.SetActive(!greyState);
        US.NoHave.SetActive(greyState);

        US.Icon.spriteName = UM.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, icon, UI_Type_SuffixType.Little);
        US.NoIcon.spriteName = UM.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, icon, UI_Type_SuffixType.Lock);

        UI_Manager.SetButtonFunction(US.Button, target, function, para);
    }

    /// <summary>
    /// 設定等級的系統號碼
    /// </summary>
    public void Set_Config_List_Unit_Lv(int index, byte lv)
    {
        ConfigList_Need[index].Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + lv.ToString();
    }

    /// 設定等級是否開啟
    public void Set_Config_List_Unit_Lv_Enable(int index, bool enabled)
    {
        ConfigList_Need[index].Label.enabled = enabled;
    }

    public int Get_Config_List_Length()
    {
        // Callers can use this to bound the index they pass to the ConfigList_Need setters.
        return ConfigList_Need.Length;
    }

    /// 設定發送物件列表設定細節。
    public void Set_SendPage_Unit_List_Detail(int index, bool greyState, int iconID)
    {
        UI_Manager UM = UI_Manager.getInstance();

        UI_Alliance_Donate_Sub US = UnitListSub2[index];

        // Grey slots dim the icon, turn the background white and grey the label. Normal slots
        // restore the icon and use fixed RGB tints for the background and the label.
        if (greyState)
        {
            UI_Manager.SetSpriteColorState(US.Icon, UI_Type_SpriteColorState.Disabled);

            US.Bak.color = Color.white;
            US.Label.color = new Color(0.5f, 0.5f, 0.5f);
        }
        else
        {
            UI_Manager.SetSpriteColorState(US.Icon, UI_Type_SpriteColorState.Default);

            US.Bak.color = new Color(0.57f, 0.39f, 0.25f);
            US.Label.color = new Color(0.61f, 0.45f, 0.29f);
        }

        US.Icon.spriteName = UM.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, iconID, UI_Type_SuffixType.Little);
    }

    /// 設定發送物件列表開啟狀態。
    public void Set_SendPage_Unit_List_Item_Enable(int index, bool enabled)
    {
        // Here enabled chooses between Have and NoHave instead of hiding the slot object itself.
        UnitListSub2[index].Have.SetActive(enabled);
        UnitListSub2[index].NoHave.SetActive(!enabled);
    }

    /// 設定發送物件列表等級。
    public void Set_SendPage_Unit_List_Level(int index, int Level)
    {
        UnitListSub2[index].Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + Level.ToString();
    }

    /// 打開/關閉 該ItemSlot的數量文字, true == open
    public void Set_SendPage_Unit_List_Count_Enable(int index, bool enabled)
    {
        UnitListSub2[index].Count.enabled = enabled;
    }

    /// 設定發送單位的數量
    public void Set_SendPage_Unit_List_Count(int index, int count)
    {
        UILabel US = UnitListSub2[index].Count;
        US.text = "x" + count;
        // Positive counts use the same tint as the label in Set_SendPage_Unit_List_Detail's normal
        // state; zero or below uses a separate tint.
        US.color = (count > 0) ? new Color(0.61f, 0.45f, 0.29f) : new Color(0.95f, 0.3f, 0.02f);
    }

    /// 可配置發送物件列表開啟
    public void Set_SendPage_Config_Unit_List_Item_Enable(int index, bool enabled)
    {
        ConfigList_Send[index].Self.SetActive(enabled);
    }

    /// 設定可配置發送物件列表之細節。
    public void Set_SendPage_Config_List_Unit_Details(int index, bool greyState, int icon, GameObject target, string function, object para)
    {
        UI_Manager UM = UI_Manager.getInstance();

        UI_Alliance_Donate_Sub US = ConfigList_Send[index];

        // Same pattern as Set_Config_List_Unit_Details, but applied to ConfigList_Send.
        US.Have.SetActive(!greyState);
        US.NoHave.SetActive(greyState);

        US.Icon.spriteName = UM.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, icon, UI_Type_SuffixType.Little);
        US.NoIcon.spriteName = UM.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, icon, UI_Type_SuffixType.Lock);

        UI_Manager.SetButtonFunction(US.Button, target, function, para);
    }

    /// 設定等級的系統號碼
    public void Set_SendPage_Config_List_Unit_Lv(int index, byte lv)
    {
        ConfigList_Send[index].Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + lv.ToString();
    }

    /// 設定等級是否開啟
    public void Set_SendPage_Config_List_Unit_Lv_Enable(int index, bool enabled)
    {
        ConfigList_Send[index].Label.enabled = enabled;
    }

    public void Set_SendPage_Config_List_Unit_Mask_Enable(int index, bool enabled)
    {
        // true shows the mask over this slot, false hides it.
        ConfigList_Send[index].Mask.SetActive(enabled);
    }

    public int Get_SendPage_Config_List_Length()
    {
        // Callers can use this to bound the index they pass to the ConfigList_Send setters.
        return ConfigList_Send.Length;
    }

}
