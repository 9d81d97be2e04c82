/*
 * Builds and drives the storage screen's view. Awake prebuilds hidden cell pools, and outside
 * callers fill cells by index, bind their clicks through UI_Manager.SetButtonFunction, and switch
 * among three list tabs and up to five pages. Highlight state lives in C_List/C_Index for the tab
 * lists and in TempLastCheckIndex for the all-items grid, and each selection clears the last
 * recorded highlight before marking a new one. SetItemInfo, SetScrollInfo and the three-argument
 * SetEquipInfo start with HideInfos, so only one detail panel shows at a time. A sell dialog keeps
 * a float count that taps and held buttons move, and pop-up notices stay two seconds each.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;

public class UI_Build_Store_Update : MonoBehaviour
{
    /// <summary>
    /// Size of each pool that Awake prebuilds. SetAllItemListByType, SetItemBeCheck and
    /// SetItemNewIconActive index those pools directly, so they need an index from 0 to 199.
    /// </summary>
    private const int Max_Pocket_Count = 200;   //最大背包数
    /// <summary>
    /// HidePagination walks exactly this many entries, so the inspector-assigned pagination arrays
    /// need at least five elements. SetButtonPagination and SetPaginationBeClicked take indexes 0
    /// to 4.
    /// </summary>
    private const int Max_Pagination_Count = 5;   //最大页数
    /// <summary>
    /// Number of attribute rows built in Awake. SetEquipInfo writes row i for attribute i, so an
    /// attribute list must not be longer than EquipInfoList.
    /// </summary>
    public const int Max_EquipInfo_Count = 6;   //最大装备属性数

    /// <summary>
    /// The type argument of SetAllItemListByType: normal and special items share the normal cell
    /// pool, equipment and scrolls have pools of their own.
    /// </summary>
    public enum UI_NoramlList_Type
    {
        NoramlList_Type_NoramlItem = 0,
        NoramlList_Type_SpItem = 1,
        NoramlList_Type_Equip = 2,
        NoramlList_Type_Scroll = 3,
    }

    #region interface
    public Camera Cam;
    public UILabel Title;
    public UIButtonMessage_Plus Button_Esc;
    public UIButtonMessage_Plus Button_Help;
    public UILabel Res_Gold;
    public UILabel Res_Max_Gold;
    public UILabel Res_Stone;
    public UILabel Res_Max_Stone;
    public UILabel Res_Gem;
    public UIButtonMessage_Plus AddGem;  //储蓄按钮
    public UIButtonMessage_Plus Button_List1;
    public UILabel List1_Label;
    public UIButtonMessage_Plus Button_List2;
    public UILabel List2_Label;
    public UIButtonMessage_Plus Button_List3;
    public UILabel List3_Label;
    public UIButtonMessage_Plus Button_Material;
    public UILabel Label_Meterial;
    public UIButtonMessage_Plus Button_Other;
    public UILabel Label_Other;

    public GameObject Label_NoEquipInfo;
    public UILabel Label_Cap_Count;

    public GameObject GameObject_EquipInfo;
    public UIScrollView Grid_EquipInfo_ScrollView;
    public UIGrid Grid_EquipInfo;
    public UIButtonMessage_Plus[] Button_Pagination_Array = new UIButtonMessage_Plus[Max_Pagination_Count];
    public UILabel[] Label_Pagination_Array  = new UILabel[Max_Pagination_Count];
    public GameObject[] GameObject_Pagination_Array = new GameObject[Max_Pagination_Count];
    public bool[] PaginationCanCheck_Array = new bool[Max_Pagination_Count];
    /// <summary>
    /// Attribute rows cloned from GameObject_EquipInfo in Awake. Row i shows attribute i, and
    /// ClearEquipInfo hides all of them.
    /// </summary>
    public List<UI_Build_Store_EquipInfo_Sub> EquipInfoList = new List<UI_Build_Store_EquipInfo_Sub>();
    /// <summary>
    /// TempPaginationIndex is the highlighted page, so SetPaginationBeClicked can restore the old
    /// page's look. TempLastCheckIndex is the last marked all-items cell, so SetItemBeCheck can
    /// clear it. Both start at 0, so the first call un-highlights entry 0.
    /// </summary>
    private int TempPaginationIndex = 0, TempLastCheckIndex = 0;

    public GameObject Button_Check1;  //List Choose 
    public GameObject Button_Check2;
    public GameObject Button_Check3;
    public GameObject GameObject_Material_Choosed;
    public GameObject GameObject_Other_Choosed;
    public UISprite Button_Bak1;
    public UISprite Button_Bak2;
    public UISprite Button_Bak3;
    /// <summary>
    /// Set by the Set_Button_ListN_CanCheck methods and read when a tab is selected. An unselected
    /// tab label is painted tan if its flag is true and grey if it is false.
    /// </summary>
    private bool List1CanC = true;
    private bool List2CanC = true;
    private bool List3CanC = true;
    public UIButtonMessage_Plus Button_Sort;  //排序按钮
    public GameObject Item_info;
    public UISprite Item_Icon;
    public UISprite Item_IconBak;
    public UILabel Item_Name;
    public UILabel Item_Desc;
    public UIButtonMessage_Plus Item_Button_Sell;
    public UIButtonMessage_Plus Button_Use;
    public UISprite Item_Sprite_Res;
    public UILabel Item_Label_Count;
    public GameObject Res_Object;

    public GameObject Scroll_info;
    public UISprite Scroll_Icon;
    public UILabel Scroll_Name;
    public UILabel Scroll_Desc;
    public UIButtonMessage_Plus Scroll_Button_Sell;
    public UISprite Scroll_Sprite_Res;
    public UILabel Scroll_Label_Count;

    public GameObject Equip_info;
    public UI_EquipmentInfo_Sub Equip_sub;
    public GameObject Equip_hero;
    public UISprite Equip_heroIcon;
    public UIButtonMessage_Plus Equip_Button_Sell;
    public UIButtonMessage_Plus Equip_Button_Share;
    public UISprite Equip_Sprite_Res;
    public UILabel Equip_Label_Count;
    /// <summary>
    /// ItmeList1 is filled once in Awake with Max_Pocket_Count hidden cells. ScrollList and
    /// EquipList start empty and grow on demand in SetScrollList and SetEquipList, and nothing here
    /// shrinks them.
    /// </summary>
    private List<UI_Build_Store_Update_Sub> ItmeList1 = new List<UI_Build_Store_Update_Sub>();
    private List<UI_Build_Store_Update_Sub> ItmeList2 = new List<UI_Build_Store_Update_Sub>();
    private List<UI_Build_Store_Update_Sub> ScrollList = new List<UI_Build_Store_Update_Sub>();
    private List<UI_Build_Store_Update_Sub> EquipList = new List<UI_Build_Store_Update_Sub>();
    /// <summary>
    /// The three all-items pools are filled in Awake and parented to Grid_All_Item. ResetItemList
    /// hides them, and SetAllItemListByType shows one cell per call.
    /// </summary>
    private List<UI_Build_Store_Update_Sub> AllItemEquipList = new List<UI_Build_Store_Update_Sub>();
    private List<UI_Build_Store_Update_Sub> AllItemScrollList = new List<UI_Build_Store_Update_Sub>();
    private List<UI_Build_Store_Update_Sub> AllItemNormalList = new List<UI_Build_Store_Update_Sub>();
    public UIGrid List_ItemGrid1;
    public UIGrid List_ItemGrid2;
    public UIGrid List_ScrollGrid;
    public UIGrid List_EquipGrid;

    public UIGrid Grid_All_Item;
    public GameObject GameObject_All_Equip_Item;
    public GameObject GameObject_All_Scroll_Item;
    public GameObject GameObject_All_Normal_Item;

    /// <summary>
    /// Templates cloned for the cells of ItmeList1, ScrollList and EquipList, respectively.
    /// </summary>
    public GameObject ItemObj;
    public GameObject ScrollObj;
    public GameObject EquipObj;

    /// <summary>
    /// Draggable list camera shared by all tabs. Tab switches and page clicks press it and then
    /// move it.
    /// </summary>
    public UIDraggableCamera_plus ListCam;
    public GameObject Cam_BL;

    /// <summary>
    /// Records the highlighted tab-list cell for Removecheck. C_List 0 means ItmeList1, 2 means
    /// ScrollList and 3 means EquipList. Both fields start at 0, which points at entry 0 of
    /// ItmeList1.
    /// </summary>
    private int C_List;
    private int C_Index;

    public GameObject Itemget;
    public GameObject ItemGet_Table;
    /// <summary>
    /// Notices on screen, oldest first. Show_ItemGet_Table appends to it, and Hide_ItemGet_Table,
    /// ClearGetTable and Hide_Item_get remove from it.
    /// </summary>
    private List<UI_Build_Store_Update_ItemGetListSub> ItemGetList = new List<UI_Build_Store_Update_ItemGetListSub>();

    public GameObject Sell_Wnd;
    public UIButtonMessage_Plus Sell_Yes_Btn;
    public UIButtonMessage_Plus Sell_Cancel_Btn;
    public UIButtonMessage Sell_Add_Btn;
    public UIButtonMessage Sell_Reduce_Btn;
    public UIButtonMessage_Plus Sell_Add_Btn_Plus;
    public UIButtonMessage_Plus Sell_Reduce_Btn_Plus;
    public UISprite Sell_Res_Icon;
    public UISprite Sell_Item_Icon;
    public UISprite Item_Icon_Back;
    public UILabel Sell_Item_Name;
    public UILabel Count_Label;  //出售的物品个数
    public UILabel Price_Label;   //出售的总钱数

    /// <summary>
    /// Kept as a float so the hold coroutines can add fractional steps each frame. Everything that
    /// displays or returns the count truncates it with an int cast.
    /// </summary>
    private float mCurSellCount = 0;
    private int mMaxSellCount = 0;
    private int mPrice = 0;
    /// <summary>
    /// Set once a press outlasts the 0.5 second delay. The release handler then knows the coroutine
    /// already changed the count and skips its single step.
    /// </summary>
    private bool mAddBtnLongPress = false;
    private bool mReduceBtnLongPress = false;
    /// <summary>
    /// Units per second while a sell button is held. At 60 frames per second each frame adds about
    /// 20/60 ≈ 0.33, so the shown count moves by one roughly every three frames.
    /// </summary>
    private int mChangeRate = 20;
    #endregion


    private void Awake()
    {
        int maxCount = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().GetResourctItemIdList().Count;
        maxCount = Max_Pocket_Count;

        // Builds the item pool. Names end in the last two digits of i+1: i = 0 gives "01" and i =
        // 11 gives "12".
        for (int i = 0; i < maxCount; i++)
        {
            GameObject tempItem = UI_Manager.CreateObject(ItemObj, "Item1_" + (((i + 1) / 10) % 10).ToString() + ((i + 1) % 10).ToString(), List_ItemGrid1.transform);
            tempItem.SetActive(false);
            ItmeList1.Add(tempItem.GetComponent<UI_Build_Store_Update_Sub>());
        }
        // The equipment, scroll and normal all-items pools are built the same way. All three share
        // Grid_All_Item as their parent, so one grid lays out cells from all of them.
        for (int i = 0; i < maxCount; i++)
        {
            GameObject tempItem = UI_Manager.CreateObject(GameObject_All_Equip_Item, "All_Item_Equip_" + (((i + 1) / 10) % 10).ToString() + ((i + 1) % 10).ToString(), Grid_All_Item.transform);
            tempItem.SetActive(false);
            AllItemEquipList.Add(tempItem.GetComponent<UI_Build_Store_Update_Sub>());
        }
        for (int i = 0; i < maxCount; i++)
        {
            GameObject tempItem = UI_Manager.CreateObject(GameObject_All_Scroll_Item, "All_Item__Scroll_" + (((i + 1) / 10) % 10).ToString() + ((i + 1) % 10).ToString(), Grid_All_Item.transform);
            tempItem.SetActive(false);
            AllItemScrollList.Add(tempItem.GetComponent<UI_Build_Store_Update_Sub>());
        }
        for (int i = 0; i < maxCount; i++)
        {
            GameObject tempItem = UI_Manager.CreateObject(GameObject_All_Normal_Item, "All_Item_Normall_" + (((i + 1) / 10) % 10).ToString() + ((i + 1) % 10).ToString(), Grid_All_Item.transform);
            tempItem.SetActive(false);
            AllItemNormalList.Add(tempItem.GetComponent<UI_Build_Store_Update_Sub>());
        }

        UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp", 0);
        // Offsets the help button from the title's local position by half the title's width and
        // height, using integer division. A title at (0, 300) that is 200 by 40 puts it at (100,
        // 320). A width of 201 still adds 100.
        Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + Title.height / 2, Title.transform.localPosition.z);

        for (int i = 0; i < Max_EquipInfo_Count; i++)
        {
            // Row names use i rather than i+1, so the rows run from Equip_00 to Equip_05.
            GameObject tempObj = UI_Manager.CreateObject(GameObject_EquipInfo, "Equip_" + (((i) / 10) % 10).ToString() + ((i) % 10).ToString(), Grid_EquipInfo.transform);
            tempObj.SetActive(false);

            EquipInfoList.Add(tempObj.GetComponent<UI_Build_Store_EquipInfo_Sub>());
        }
    }

    /// <summary>
    /// Target of the help button bound in Awake. It creates a help window through UI_Manager,
    /// displays it, and then loads the store's help content into that same object.
    /// </summary>
    private void ShowHelp()
    {
        GameObject helpObj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(helpObj);

        UI_Help_Manager.LoadHelp(helpObj, UI_Type_Help.Store);
    }

    /// <summary>
    /// The resource setters only write text. Gold and stone amounts go through
    /// UI_Manager.SetAmountFormat, while gems are written as plain integers.
    /// </summary>
    public void SetGold(int count)
    {
        Res_Gold.text = UI_Manager.SetAmountFormat(count);
    }
    public void SetStone(int count)
    {
        Res_Stone.text = UI_Manager.SetAmountFormat(count);
    }
    /// <summary>
    /// Both maxima use the same UserInterface format string, with count as its first format
    /// argument.
    /// </summary>
    public void SetGoldMax(int count)
    {
        Res_Max_Gold.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 505), count);
    }
    public void SetStoneMax(int count)
    {
        Res_Max_Stone.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 505), count);
    }
    public void SetGem(int count)
    {
        Res_Gem.text = count.ToString();
    }

    public void SetAddGem_display(bool display)
    {
        AddGem.gameObject.SetActive(display);
    }
    /// <summary>
    /// The Set_Button_* and Set*Button methods only bind a callback. The target, method name and
    /// parameter are handed unchanged to UI_Manager.SetButtonFunction for the named button.
    /// </summary>
    public void Set_Button_AddGem(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(AddGem, fun_target, fun_name, fun_par);
    }
    public void SetStoreButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Esc, fun_target, fun_name, fun_par);
    }
    public void Set_Button_List1(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_List1, fun_target, fun_name, fun_par);
    }
    public void Set_Button_List2(GameObject fun_target, string fun_name, System.Object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_List2, fun_target, fun_name, fun_par);
    }
    public void Set_Button_List3(GameObject fun_target, string fun_name, System.Object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_List3, fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// index must be within 0 to Max_Pagination_Count - 1.
    /// </summary>
    public void SetButtonPagination(int index, GameObject funTarget, string funName, System.Object funPara)
    {
        UI_Manager.SetButtonFunction(Button_Pagination_Array[index], funTarget, funName, funPara);
    }
    /// <summary>
    /// Sell is shown in both cases and Use only when isUse is true. Sell shifts left to sit beside
    /// Use. The callback is bound only to Use, so Sell keeps whatever SetItemInfo_SellButton bound.
    /// </summary>
    public void SetButtonUseOrSell(bool isUse, GameObject funTarget, string funName, System.Object funPar)
    {
        Button_Use.gameObject.SetActive(isUse);
        Item_Button_Sell.gameObject.SetActive(true);
        Item_Button_Sell.transform.localPosition = isUse ? new Vector3(-442, 65.8f, 0) : new Vector3(-347.9f, 65.8f, 0);
        UI_Manager.SetButtonFunction(Button_Use, funTarget, funName, funPar);
    }
    public void HideButtonUseAndSell()
    {
        Button_Use.gameObject.SetActive(false);
        Item_Button_Sell.gameObject.SetActive(false);
    }
    /// <summary>
    /// Builds the label as prefix + "cur/max", so 37 and 200 show the prefix followed by "37/200".
    /// It does not re-activate a label hidden by HideBagGridCount.
    /// </summary>
    public void SetBagGridCount(int curNum, int maxNum)
    {
        string temp = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 0);      //抬头中的“格子”
        Label_Cap_Count.text = temp + curNum + "/" + maxNum;
    }
    public void HideBagGridCount()
    {
        Label_Cap_Count.gameObject.SetActive(false);
    }
    public void SetEquipInfo(UI_Struct_EquipInfo info)
    {
        // Rows are hidden first, so attributes from a previous equipment never remain under a
        // shorter new list.
        ClearEquipInfo();

        // A null list shows the no-info label instead of rows. An empty array skips the loop and
        // leaves that label in whatever state it had.
        if (info.attributeList == null)
        {
            Label_NoEquipInfo.SetActive(true);
            return;
        }

        for (int i = 0; i < info.attributeList.Length; i++)
        {
            UI_Build_Store_EquipInfo_Sub script = EquipInfoList[i];
            UI_Struct_AttributeInfo[] temp = info.attributeList;
            // The title joins the attribute name, a UserInterface string and the level, all read
            // by id from UI_Manager.
            string title = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, temp[i].nameID) + " " + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + temp[i].Level;
            string strings = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, temp[i].descID);

            string equipInfo;
            string crap = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, temp[i].descID);
            // strings and crap come from the same lookup. One is tested for "{0}" and the other is
            // formatted. A text "Attack +{0}" with argument 15 becomes "Attack +15", and text
            // without "{0}" is used unchanged.
            if (strings.Contains("{0}"))
            {
                equipInfo = string.Format(crap, temp[i].argument.ToString());
            }
            else
            {
                equipInfo = crap;
            }

            // Hidden inside the loop, so the no-info label goes away only when at least one
            // attribute is shown.
            Label_NoEquipInfo.SetActive(false);
            script.SetSelfActive(true);
            script.SetEquipInfoTitle(title);
            script.SetEquipInfo(equipInfo);
        }

        // Returns the scroll view to its start and asks the grid to lay out the newly shown rows.
        Grid_EquipInfo_ScrollView.ResetPosition();
        Grid_EquipInfo.repositionNow = true;
    }
    /// <summary>
    /// Hides only the attribute rows. Label_NoEquipInfo is left as it is, and callers set it
    /// themselves.
    /// </summary>
    public void ClearEquipInfo()
    {
        for (int i = 0; i < EquipInfoList.Count; i++)
        {
            EquipInfoList[i].gameObject.SetActive(false);
        }
    }
    public void SetPaginationBeClicked(int index)
    {
        // Clears any tab-list highlight. Then the old page is un-highlighted before
        // TempPaginationIndex is overwritten. Reversing that order would leave the old page marked
        // and its label white.
        Removecheck();
        GameObject_Pagination_Array[TempPaginationIndex].SetActive(false);
        GameObject_Pagination_Array[index].SetActive(true);
        Label_Pagination_Array[TempPaginationIndex].color = new Color(0.721f, 0.611f, 0.478f);
        Label_Pagination_Array[index].color = Color.white;
        TempPaginationIndex = index;
        // The list camera is pressed before it is moved, just as in the Set_BuildingList_ToN
        // methods.
        ListCam.Press(true);

        //进入页面后默认回到顶端
        ListCam.gameObject.transform.localPosition = new Vector3(0, -300f, 0);
    }
    public void HidePagination()
    {
        // Hides only the selected-page markers, not the page buttons or labels.
        for (int i = 0; i < Max_Pagination_Count; i++)
        {
            GameObject_Pagination_Array[i].SetActive(false);
        }
    }
    
    //列表控制
    public void ResetItemList()
    {
        //清空过去的
        if (EquipList != null)
        {
            // Hides every cell of every pool but keeps the objects, so later Set* calls reuse
            // them. Cell contents, New markers and check marks are left as they were.
            for (int i = 0; i < EquipList.Count; i++)
            {
                EquipList[i].gameObject.SetActive(false);
            }
        }
        if (ItmeList1 != null)
        {
            for (int i = 0; i < ItmeList1.Count; i++)
            {
                ItmeList1[i].gameObject.SetActive(false);
            }
        }
        if (ScrollList != null)
        {
            for (int i = 0; i < ScrollList.Count; i++)
            {
                ScrollList[i].gameObject.SetActive(false);
            }
        }
        if (AllItemEquipList != null)
        {
            for (int i = 0; i < AllItemEquipList.Count; i++)
            {
                AllItemEquipList[i].gameObject.SetActive(false);
            }
        }
        if (AllItemNormalList != null)
        {
            for (int i = 0; i < AllItemNormalList.Count; i++)
            {
                AllItemNormalList[i].gameObject.SetActive(false);
            }
        }
        if (AllItemScrollList != null)
        {
            for (int i = 0; i < AllItemScrollList.Count; i++)
            {
                AllItemScrollList[i].gameObject.SetActive(false);
            }
        }
    }
    public void HideInfos()
    {
        // Called at the start of each detail method, so a new panel never appears beside an old
        // one. It also hides the attribute rows, both item action buttons and
        // GameObject_EquipInfo, the object Awake clones for the rows.
        Item_info.SetActive(false);
        Scroll_info.SetActive(false);
        Equip_info.SetActive(false);
        ClearEquipInfo();
        HideButtonUseAndSell();
        GameObject_EquipInfo.SetActive(false);
    }
    public void SetStoreButton_Sort(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Sort, fun_target, fun_name, fun_par);
    }

    //button控制
    public void Set_Button_List1_CanCheck(bool Check)
    {
        // Enabling restores the default sprite colour but not the label colour. The label is
        // recoloured on the next Set_BuildingList_ToN call, which reads the flag stored below.
        if (Check)
        {
            UI_Manager.SetSpriteColorState(Button_Bak1, UI_Type_SpriteColorState.Default);
        }
        else
        {
            List1_Label.color = new Color(0.6f, 0.6f, 0.6f);
            UI_Manager.SetSpriteColorState(Button_Bak1, UI_Type_SpriteColorState.Disabled);
        }

        List1CanC = Check;
    }
    public void Set_Button_List2_CanCheck(bool Check)
    {
        if (Check)
        {
            UI_Manager.SetSpriteColorState(Button_Bak2, UI_Type_SpriteColorState.Default);
        }
        else
        {
            List2_Label.color = new Color(0.6f, 0.6f, 0.6f);
            UI_Manager.SetSpriteColorState(Button_Bak2, UI_Type_SpriteColorState.Disabled);
        }

        List2CanC = Check;
    }
    public void Set_Button_List3_CanCheck(bool Check)
    {
        if (Check)
        {
            UI_Manager.SetSpriteColorState(Button_Bak3, UI_Type_SpriteColorState.Default);
        }
        else
        {
            List3_Label.color = new Color(0.6f, 0.6f, 0.6f);
            UI_Manager.SetSpriteColorState(Button_Bak3, UI_Type_SpriteColorState.Disabled);
        }

        List3CanC = Check;
    }
    public void Set_BuildingList_ToList1()
    {
        // Selects tab 1. Its label turns white and the others turn tan or grey according to their
        // flags. Only its check mark and the two item grids show, the item panel is shown, and
        // sorting is hidden.
        List1_Label.color = Color.white;
        if (List2CanC)
        {
            List2_Label.color = new Color(0.788f, 0.67f, 0.529f);
        }
        else
        {
            List2_Label.color = new Color(0.6f, 0.6f, 0.6f);
        }
        if (List3CanC)
        {
            List3_Label.color = new Color(0.788f, 0.67f, 0.529f);
        }
        else
        {
            List3_Label.color = new Color(0.6f, 0.6f, 0.6f);
        }
        Button_Check1.SetActive(true);
        Button_Check2.SetActive(false);
        Button_Check3.SetActive(false);
        List_ItemGrid1.gameObject.SetActive(true);
        List_ItemGrid2.gameObject.SetActive(true);
        List_ScrollGrid.gameObject.SetActive(false);
        List_EquipGrid.gameObject.SetActive(false);

        //使列表相机处于正确的位置
        Cam_BL.transform.localPosition = new Vector3(520f, -275f, 50f);
        // Tab 1 puts Cam_BL at y -275 and the list camera at y 0. Tabs 2 and 3 use -225 and 25.
        ListCam.Press(true);
        ListCam.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
        Item_info.SetActive(true);
        Scroll_info.SetActive(false);
        Equip_info.SetActive(false);
        //移动排序的位置
        Button_Sort.gameObject.SetActive(false);
    }
    public void Set_BuildingList_ToList2()
    {		
        // Same steps as Set_BuildingList_ToList1 for tab 2. Only the scroll grid and scroll panel
        // are shown, and the sort button is enabled.
        List2_Label.color = Color.white;
        if (List1CanC)
        {
            List1_Label.color = new Color(0.788f, 0.67f, 0.529f);
        }
        else
        {
            List1_Label.color = new Color(0.6f, 0.6f, 0.6f);
        }
        if (List3CanC)
        {
            List3_Label.color = new Color(0.788f, 0.67f, 0.529f);
        }
        else
        {
            List3_Label.color = new Color(0.6f, 0.6f, 0.6f);
        }
        Button_Check1.SetActive(false);
        Button_Check2.SetActive(true);
        Button_Check3.SetActive(false);
        List_ItemGrid1.gameObject.SetActive(false);
        List_ItemGrid2.gameObject.SetActive(false);
        List_ScrollGrid.gameObject.SetActive(true);
        List_EquipGrid.gameObject.SetActive(false);

        //使列表相机处于正确的位置
        Cam_BL.transform.localPosition = new Vector3(520f, -225f, 50f);
        ListCam.Press(true);
        ListCam.gameObject.transform.localPosition = new Vector3(0f, 25f, 0f);
        Item_info.SetActive(false);
        Scroll_info.SetActive(true);
        Equip_info.SetActive(false);
        //移动排序的位置
        Button_Sort.gameObject.SetActive(true);
    }
    public void Set_BuildingList_ToList3()
    {
        // Same steps for tab 3. Only the equipment grid and equipment panel are shown, and the
        // sort button is enabled.
        List3_Label.color = Color.white;
        if (List1CanC)
            List1_Label.color = new Color(0.788f, 0.67f, 0.529f);
        else
            List1_Label.color = new Color(0.6f, 0.6f, 0.6f);
        if (List2CanC)
            List2_Label.color = new Color(0.788f, 0.67f, 0.529f);
        else
            List2_Label.color = new Color(0.6f, 0.6f, 0.6f);
        Button_Check1.SetActive(false);
        Button_Check2.SetActive(false);
        Button_Check3.SetActive(true);
        List_ItemGrid1.gameObject.SetActive(false);
        List_ItemGrid2.gameObject.SetActive(false);
        List_ScrollGrid.gameObject.SetActive(false);
        List_EquipGrid.gameObject.SetActive(true);

        //使列表相机处于正确的位置
        Cam_BL.transform.localPosition = new Vector3(520f, -225f, 50f);
        ListCam.Press(true);
        ListCam.gameObject.transform.localPosition = new Vector3(0f, 25f, 0f);
        Item_info.SetActive(false);
        Scroll_info.SetActive(false);
        Equip_info.SetActive(true);
        //移动排序的位置
        Button_Sort.gameObject.SetActive(true);
    }
    //所有(已获得)
    public void SetAllItemListByType(int Index, int type, int IconId, ItemQualityEnum quality, int Count, bool isNew, bool isEquip, GameObject fun_target, string fun_name, System.Object fun_par)
    {
        // type follows UI_NoramlList_Type. 0 and 1 fill the same AllItemNormalList cell in
        // identical steps. 2 fills an equipment cell, which has no count and shows the equipped
        // marker from isEquip. 3 fills a scroll cell. Every branch forces the icon to 80 by 80 and
        // hides the New marker. Any other type only requests a grid layout.
        if (type == 0)
        {
            AllItemNormalList[Index].Sprite_Icon.width = 80;
            AllItemNormalList[Index].Sprite_Icon.height = 80;
            AllItemNormalList[Index].Sprite_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconId);
            AllItemNormalList[Index].Label_Count.text = Count.ToString();
            AllItemNormalList[Index].Sprite_BG.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
            UI_Manager.SetButtonFunction(AllItemNormalList[Index].Button, fun_target, fun_name, fun_par);
            AllItemNormalList[Index].gameObject.SetActive(true);
            AllItemNormalList[Index].New.SetActive(false);
        }
        else if (type == 1)
        {
            AllItemNormalList[Index].Sprite_Icon.width = 80;
            AllItemNormalList[Index].Sprite_Icon.height = 80;
            AllItemNormalList[Index].Sprite_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconId);
            AllItemNormalList[Index].Label_Count.text = Count.ToString();
            AllItemNormalList[Index].Sprite_BG.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
            UI_Manager.SetButtonFunction(AllItemNormalList[Index].Button, fun_target, fun_name, fun_par);
            AllItemNormalList[Index].gameObject.SetActive(true);
            AllItemNormalList[Index].New.SetActive(false);
        }
        else if (type == 2)
        {
            AllItemEquipList[Index].Sprite_Icon.width = 80;
            AllItemEquipList[Index].Sprite_Icon.height = 80;
            AllItemEquipList[Index].gameObject.SetActive(true);
            AllItemEquipList[Index].Sprite_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconId);
            AllItemEquipList[Index].Sprite_BG.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
            AllItemEquipList[Index].New.SetActive(false);
            AllItemEquipList[Index].Equip.SetActive(isEquip);
            UI_Manager.SetButtonFunction(AllItemEquipList[Index].Button, fun_target, fun_name, fun_par);
        }
        else if (type == 3)
        {
            AllItemScrollList[Index].Sprite_Icon.width = 80;
            AllItemScrollList[Index].Sprite_Icon.height = 80;
            AllItemScrollList[Index].Sprite_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconId);
            AllItemScrollList[Index].Sprite_BG.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
            AllItemScrollList[Index].Label_Count.text = Count.ToString();
            AllItemScrollList[Index].gameObject.SetActive(true);
            AllItemScrollList[Index].New.SetActive(false);
            UI_Manager.SetButtonFunction(AllItemScrollList[Index].Button, fun_target, fun_name, fun_par);
        }
        // Runs for every type, so the shared grid lays out cells from all three pools together.
        Grid_All_Item.repositionNow = true;
    }
    public void SetItemBeCheck(int index)
    {
        // The mark is cleared and set at the same index in all three pools, whichever pool shows a
        // cell there. A hidden cell keeps its mark and shows it if activated later.
        AllItemNormalList[TempLastCheckIndex].Check.SetActive(false);
        AllItemEquipList[TempLastCheckIndex].Check.SetActive(false);
        AllItemScrollList[TempLastCheckIndex].Check.SetActive(false);

        AllItemNormalList[index].Check.SetActive(true);
        AllItemEquipList[index].Check.SetActive(true);
        AllItemScrollList[index].Check.SetActive(true);

        TempLastCheckIndex = index;
    }

    //信息列表
    /*Item*/
    public void SetItemInfo(int IconId, int NameID, int DescID, ItemQualityEnum quality)
    {
        // Hides every panel, then shows the item panel with icon, name and description looked up
        // by id, and a background chosen by quality.
        HideInfos();
        Item_info.SetActive(true);
        Item_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconId);
        Item_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, NameID);
        Item_Desc.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, DescID);
        Item_IconBak.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
    }

    //设置item的出售按钮是否显示
    public void SetItem_SellBtn_Active(bool isActive)
    {
        GameObject sellBtn = Item_Button_Sell.gameObject;
        // Acts only when the button's own active state differs from the request, and Res_Object
        // follows it in that case only.
        if (isActive != sellBtn.activeSelf)
        {
            sellBtn.SetActive(isActive);
            Res_Object.SetActive(isActive);
        }
    }
    public void SetItemNewIconActive(int index, bool isActive)
    {
        // index is into ItmeList1, which holds Max_Pocket_Count cells from Awake.
        ItmeList1[index].New.SetActive(isActive);
    }
    public void SetItemInfo_SellButton(GameObject fun_target, string fun_name, System.Object fun_par)
    {
        UI_Manager.SetButtonFunction(Item_Button_Sell, fun_target, fun_name, fun_par);
    }
    public void SetItemInfo_SellValue(UI_Type_Resources Type, int Value)	//获得信息
    {
        // The resource icon is set for Type through UI_Manager, and Value is written as plain
        // text.
        UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(Item_Sprite_Res, Type, 0);		
        Item_Label_Count.text = Value.ToString();
    }

    /*Scroll*/
    public void SetScrollNewIconDisappear(int idx)
    {
        // idx must be below ScrollList.Count, because the null test on the entry happens after
        // indexing. A destroyed cell also fails the test, since Unity's == treats it as null.
        if (ScrollList != null && ScrollList[idx] != null)
        {
            ScrollList[idx].New.SetActive(false);
        }
    }
    public void SetScrollList(int Index, int IconId, ItemQualityEnum quality, int Count, bool NewScroll, GameObject fun_target, string fun_name, System.Object fun_par)
    {
        if (Index >= ScrollList.Count)
        {

            // Creates cells until Index exists. With 3 cells and Index 5, n = 2, and i runs 0, 1,
            // 2 to add cells 3, 4 and 5. Their names are built from Index + i, here Scroll_05 to
            // Scroll_07.
            for (int i = 0, n = Index - ScrollList.Count; i <= n; i++)
            {
                GameObject tempObj = UI_Manager.CreateObject(ScrollObj, "Scroll_" + (((Index + i) / 10) % 10).ToString() + ((Index + i) % 10).ToString(), List_ScrollGrid.transform);
                tempObj.SetActive(true);
                ScrollList.Add(tempObj.GetComponent<UI_Build_Store_Update_Sub>());
                List_ScrollGrid.repositionNow = true;
            }
        }
        // Reactivates the cell in case SetRemainDisactive hid it. Then it fills the icon, quality
        // background, count, New marker and click callback.
        ScrollList[Index].gameObject.SetActive(true);
        ScrollList[Index].Sprite_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconId);
        ScrollList[Index].Sprite_BG.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
        ScrollList[Index].Label_Count.text = Count.ToString();
        ScrollList[Index].New.SetActive(NewScroll);
        UI_Manager.SetButtonFunction(ScrollList[Index].Button, fun_target, fun_name, fun_par);
    }
    public void SetRemainDisactive(int index)
    {
        // Hides every scroll cell from index to the end and lays the grid out at once. After
        // filling cells 0 to 3, passing 4 hides the leftovers.
        for (; index < ScrollList.Count; ++index)
        {
            GameObject temp = ScrollList[index].gameObject;
            if (temp != null)
            {
                temp.SetActive(false);
            }
        }
        List_ScrollGrid.Reposition();
    }
    public void SetScrollInfo(int IconId, int NameID, int DescID)	//获得信息
    {
        // Hides every panel, then shows the scroll panel with icon, name and description by id. A
        // scroll has no quality background here.
        HideInfos();
        Scroll_info.SetActive(true);
        Scroll_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconId);
        Scroll_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, NameID);
        Scroll_Desc.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, DescID);
    }
    public void SetScrollInfo_SellButton(GameObject fun_target, string fun_name, System.Object fun_par)
    {
        UI_Manager.SetButtonFunction(Scroll_Button_Sell, fun_target, fun_name, fun_par);
    }
    public void SetScrollInfo_SellValue(UI_Type_Resources Type, int Value)	//获得信息
    {
        UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(Scroll_Sprite_Res, Type, 0);
        Scroll_Label_Count.text = Value.ToString();
    }

    /*Equip*/
    public void SetEquipNewIconDisappear(int idx)
    {
        // Same range rule as SetScrollNewIconDisappear, applied to EquipList.
        if ((null != EquipList) && (null != EquipList[idx]))
        {
            EquipList[idx].New.SetActive(false);
        }
    }
    public void SetAllItemEquipNewDisappear(int index)
    {
        // index is into the all-items equipment pool, which Awake fills with Max_Pocket_Count
        // cells.
        if (AllItemEquipList != null && AllItemEquipList[index] != null)
        {
            AllItemEquipList[index].New.SetActive(false);
        }
    }
    /// <summary>
    /// Grows the list in the same way as SetScrollList. As with scrolls, an existing cell is
    /// switched active again here, because Set_RemainList_Disactive may have hidden it earlier.
    /// </summary>
    public void SetEquipList(int Index, int IconId, ItemQualityEnum Quality, bool NewEquip, bool Equiping, GameObject fun_target, string fun_name, System.Object fun_par)
    {
        if (Index >= EquipList.Count)
        {
            // With EquipList empty and Index 0, n = 0 and one cell is created.
            for (int i = 0, n = Index - EquipList.Count; i <= n; ++i)
            {
                GameObject temObj = UI_Manager.CreateObject(EquipObj, "Equip_" + (((Index + i) / 10) % 10).ToString() + ((Index + i) % 10).ToString(), List_EquipGrid.transform);
                temObj.SetActive(true);
                List_EquipGrid.repositionNow = true;
                EquipList.Add(temObj.GetComponent<UI_Build_Store_Update_Sub>());
            }
        }
        EquipList[Index].gameObject.SetActive(true);
        EquipList[Index].Sprite_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconId);
        EquipList[Index].Sprite_BG.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(Quality);
        EquipList[Index].New.SetActive(NewEquip);
        EquipList[Index].Equip.SetActive(Equiping);
        UI_Manager.SetButtonFunction(EquipList[Index].Button, fun_target, fun_name, fun_par);
    }
    public void Set_RemainList_Disactive(int idx)
    {
        // Equipment-grid counterpart of SetRemainDisactive. Cells from idx on are hidden and the
        // grid lays out immediately.
        for (; idx < EquipList.Count; ++idx)
        {
            GameObject temp = EquipList[idx].gameObject;
            if (temp != null)
            {
                temp.SetActive(false);
            }
        }
        List_EquipGrid.Reposition();
    }
    public void SetEquipInfo(UI_Struct_EquipInfo Info, bool Equiping, int HeroIcon)
    {
        // HideInfos must come first, because it hides the attribute rows that the one-argument
        // SetEquipInfo then fills. The hero head icon is set even when Equiping is false, in which
        // case only its container is hidden.
        HideInfos();
        Equip_info.SetActive(true);
        Equip_sub.SetEqInfo(Info, true);
        SetEquipInfo(Info);
        Equip_hero.SetActive(Equiping);
        Equip_heroIcon.spriteName = UI_Manager.getInstance().Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, HeroIcon, UI_Type_SuffixType.Little);
    }
    public void SetEquipInfo_SellButton(GameObject fun_target, string fun_name, System.Object fun_par)
    {
        UI_Manager.SetButtonFunction(Equip_Button_Sell, fun_target, fun_name, fun_par);
    }
    public void SetEquipInfo_SellValue(UI_Type_Resources Type, int Value)	//获得信息
    {
        UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(Equip_Sprite_Res, Type, 0);
        Equip_Label_Count.text = Value.ToString();
    }
    public void SetEquipInfo_ShareButton(GameObject fun_target, string fun_name, System.Object fun_par)
    {
        UI_Manager.SetButtonFunction(Equip_Button_Share, fun_target, fun_name, fun_par);
    }

    public void SetNoramlItem_InCheck(int Index)
    {
        // Clears the previous highlight, then marks and records the new one. An out-of-range Index
        // clears without marking and keeps the old C_List/C_Index.
        Removecheck();

        if (Index < ItmeList1.Count)
        {
            ItmeList1[Index].Check.SetActive(true);
            C_List = 0;
            C_Index = Index;
        }
    }
    public void SetSpItem_InCheck(int Index)
    {

    }
    public void SetScroll_InCheck(int Index)
    {
        Removecheck();

        if (Index < ScrollList.Count)
        {
            ScrollList[Index].Check.SetActive(true);
            C_List = 2;
            C_Index = Index;
        }
    }
    public void SetEquipList_InCheck(int Index)
    {
        Removecheck();

        if (Index < EquipList.Count)
        {
            EquipList[Index].Check.SetActive(true);
            C_List = 3;
            C_Index = Index;
        }
    }
    private void Removecheck()
    {
        // Clears the highlight recorded by the last *_InCheck call. The stored index stays valid
        // because ItmeList1 is fixed and ScrollList and EquipList only grow. Case 1 has no list
        // here, so nothing is cleared for it.
        switch (C_List)
        {
            case 0:
                ItmeList1[C_Index].Check.SetActive(false);
                break;
            case 1:
                break;
            case 2:
                ScrollList[C_Index].Check.SetActive(false);
                break;
            case 3:
                EquipList[C_Index].Check.SetActive(false);
                break;
            default:
                break;
        }
    }

    public void Show_ItemGet_Table(UI_Struct_ComplexItem ItmeStruct)
    {
        // Moves each live notice up one slot. Destroyed entries compare equal to null and are
        // removed. The list is walked from the end so RemoveAt does not shift entries not yet
        // visited.
        for (int i = ItemGetList.Count - 1; i >= 0; --i)
        {
            if (ItemGetList[i] != null)
            {
                ItemGetList[i].moveup();
            }
            else
            {
                ItemGetList.RemoveAt(i);
            }
        }

        GameObject tempitemget = UnityEngine.Object.Instantiate(ItemGet_Table) as GameObject;
        // Setting transform.parent keeps world values, so the template's local position and scale
        // are copied afterwards to place the clone where the template sits.
        tempitemget.transform.parent = Itemget.transform;
        tempitemget.transform.localPosition = ItemGet_Table.transform.localPosition;
        tempitemget.transform.localScale = ItemGet_Table.transform.localScale;

        UI_Build_Store_Update_ItemGetListSub UBSU = tempitemget.GetComponent<UI_Build_Store_Update_ItemGetListSub>();
        UBSU.ItemGet_Table.SetActive(true);
        UBSU.Set_Show_Sprite(ItmeStruct);
        // Removal is scheduled before the entry is added. The coroutine waits two seconds before
        // calling Remove, so the entry is in the list by then.
        StartCoroutine(Hide_ItemGet_Table(tempitemget));

        this.ItemGetList.Add(UBSU);

    }
    /// <summary>
    /// If the notice is destroyed earlier, for example by ClearGetTable, nothing is left to remove.
    /// </summary>
    public IEnumerator Hide_ItemGet_Table(GameObject Item_G)
    {
        yield return new WaitForSeconds(2.0f);
        if (Item_G == null) yield break;
        ItemGetList.Remove(Item_G.GetComponent<UI_Build_Store_Update_ItemGetListSub>());
        GameObject.Destroy(Item_G);
    }
    public void ClearGetTable()
    {
        // Destroys each notice and empties the list. Pending Hide_ItemGet_Table coroutines then
        // find their object null and stop.
        foreach (UI_Build_Store_Update_ItemGetListSub child in ItemGetList)
        {
            if (child.gameObject != null)
            {
                GameObject.Destroy(child.gameObject);
            }
        }
        ItemGetList.Clear();
    }
    public void Hide_Item_get()
    {
        // Reaches the same end state as ClearGetTable: live notices are destroyed, and the list
        // ends empty.
        for (int i = ItemGetList.Count - 1; i >= 0; --i)
        {
            if (ItemGetList[i] != null)
            {
                GameObject.Destroy(ItemGetList[i].gameObject);
            }
            else
            {
                ItemGetList.RemoveAt(i);
            }
        }
        ItemGetList.Clear();
    }

    public void Set_Sell_Info(int iconId, int nameId, ItemQualityEnum quality)
    {
        // Opens the sell window and fills the icon, name and quality background. The count and
        // price come separately from SetSellMaxCount.
        Sell_Wnd.SetActive(true);
        Sell_Item_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconId);
        Sell_Item_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, nameId);
        Item_Icon_Back.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
    }
    private void Set_Sell_Add_Btn()
    {

    }
    public void Set_Sell_YesBtn(GameObject func_target, string func_name, System.Object func_para)
    {
        UI_Manager.SetButtonFunction(Sell_Yes_Btn, func_target, func_name, func_para);
    }
    public void Set_Sell_CancelBtn(GameObject func_target, string func_name, System.Object func_para)
    {
        UI_Manager.SetButtonFunction(Sell_Cancel_Btn, func_target, func_name, func_para);
    }
    public void Hide_Sell_Wnd()
    {
        Sell_Wnd.SetActive(false);
    }

    public void SetSellMaxCount(int count, int price, UI_Type_Resources resType)
    {
        // Starts the dialog at the maximum. A count of 12 at price 30 shows 12 and 360, and the
        // add and reduce handlers later multiply by the stored mPrice.
        mPrice = price;
        mMaxSellCount = count;
        mCurSellCount = count;
        Count_Label.text = mCurSellCount.ToString();
        Price_Label.text = (mCurSellCount * mPrice).ToString();
        UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(Sell_Res_Icon, resType, 0);
    }

    private void OnAddBtnPress()
    {
        // Starts the coroutine by name, so OnAddBtnRelease can stop it with the same name.
        StartCoroutine("AddSellCount");
    }
    private void OnAddBtnRelease()
    {
        // A release before 0.5 seconds stops the coroutine before it sets mAddBtnLongPress, so it
        // counts as a tap and steps by one, clamped to mMaxSellCount. With a maximum of 5 and a
        // count of 5, a tap makes 6, which goes back to 5. The flag is reset for the next press.
        StopCoroutine("AddSellCount");
        if (!mAddBtnLongPress)
        {
            mCurSellCount++;
            int tempCount = (int)mCurSellCount;
            if (tempCount <= mMaxSellCount)
            {
                Count_Label.text = tempCount.ToString();
                Price_Label.text = (tempCount * mPrice).ToString();
            }
            else
            {
                mCurSellCount = mMaxSellCount;
                Count_Label.text = mMaxSellCount.ToString();
                Price_Label.text = (mMaxSellCount * mPrice).ToString();
            }
        }
        mAddBtnLongPress = false;
    }
    private IEnumerator AddSellCount()
    {
        // After the delay, each frame adds deltaTime × mChangeRate and shows the truncated value.
        // Once that passes mMaxSellCount, the count is pinned to the maximum and the loop ends.
        yield return new WaitForSeconds(0.5f);
        mAddBtnLongPress = true;
        while (true)
        {
            mCurSellCount += (Time.deltaTime * mChangeRate);
            int tempCount = (int)mCurSellCount;
            if (tempCount <= mMaxSellCount)
            {
                Count_Label.text = tempCount.ToString();
                Price_Label.text = (tempCount * mPrice).ToString();
            }
            else
            {
                mCurSellCount = mMaxSellCount;
                Count_Label.text = mMaxSellCount.ToString();
                Price_Label.text = (mMaxSellCount * mPrice).ToString();
                break;
            }
            yield return null;
        }
    }

    private void OnReduceBtnPress()
    {
        StartCoroutine("ReduceSellCount");
    }

    private void OnReduceBtnRelease()
    {
        // The tap path mirrors OnAddBtnRelease with a floor of 1. Tapping at 1 gives 0, which is
        // reset to 1 and shows a single unit's price.
        StopCoroutine("ReduceSellCount");
        if (!mReduceBtnLongPress)
        {
            mCurSellCount--;
            int tempCount = (int)mCurSellCount;
            if (tempCount >= 1)
            {
                Count_Label.text = tempCount.ToString();
                Price_Label.text = (tempCount * mPrice).ToString();
            }
            else
            {
                mCurSellCount = 1f;
                Count_Label.text = 1.ToString();
                Price_Label.text = (1 * mPrice).ToString();
            }
        }
        mReduceBtnLongPress = false;
    }

    private IEnumerator ReduceSellCount()
    {
        // Lowers the count by deltaTime × mChangeRate per frame after the delay. The test uses the
        // truncated value, so a count such as 0.97 already counts as below 1 and is pinned to 1.
        yield return new WaitForSeconds(0.5f);
        mReduceBtnLongPress = true;
        while (true)
        {
            mCurSellCount -= (Time.deltaTime * mChangeRate);
            int tempCount = (int)mCurSellCount;
            if (tempCount >= 1)
            {
                Count_Label.text = tempCount.ToString();
                Price_Label.text = (tempCount * mPrice).ToString();
            }
            else
            {
                mCurSellCount = 1;
                Count_Label.text = 1.ToString();
                Price_Label.text = (1 * mPrice).ToString();
                break;
            }
            yield return null;
        }
    }
    public void Set_Slider_Count(int maxCount)
    {

    }
    private void Refresh_Clider_Count()
    {

    }
    public int Get_SellItem_Count()
    {
        // Truncates the float, so 7.8 returned after a hold gives 7.
        return (int)mCurSellCount;
    }
    /// <summary>
    /// These getters hand out the equipment tab button, the cameras, an equipment cell and the
    /// equipment sell button. GetEquip_Obj needs index below EquipList.Count, which grows only
    /// through SetEquipList.
    /// </summary>
    public GameObject GetEquipButton_Obj()
    {
        return Button_List3.gameObject;
    }
    public Camera GetCam()
    {
        return Cam;
    }
    public GameObject GetEquip_Obj(int index)
    {
        return EquipList[index].gameObject;
    }
    public GameObject GetEquipSell_Obj()
    {
        return Equip_Button_Sell.gameObject;
    }
    public Camera GetEquipCam()
    {
        return ListCam.camera;
    }
}
