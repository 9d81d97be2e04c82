/*
 * Runs a storage screen: it lists the player's equipment, scrolls and other items on five pages,
 * shows details for the selected row, and sells items through a confirm window and a network
 * request. Nearly every public method only hands its arguments to the Update component, which owns
 * the widgets. Button setters take this GameObject, the name of a method declared here and the
 * argument that method takes. ShowImp rebuilds the page lists from the user manager's packets and
 * draws the remembered page. A sale then runs through the sell window, the chosen count stored in
 * mSellItem, a storage-overflow check and SendSellItemToSrv. Initialize must run before the first
 * ShowImp, because the list fields are only created there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
using inch.mobile.utils;

/// <summary>
/// Overrides the Initialize, ShowImp and HideImp hooks of UI_Base_Data; the remaining members are
/// widget forwarding and the screen's list and sell logic.
/// </summary>
public class UI_Build_Store_Data : UI_Base_Data
{
    /// <summary>
    /// Widget owner. Every Set/Get/Hide helper below calls straight into it, so it has to be
    /// assigned before Initialize or any of those helpers runs.
    /// </summary>
    public UI_Build_Store_Update Update;
    /// <summary>
    /// Only SetCameraDepth uses this field; GetCam returns Update's camera instead.
    /// </summary>
    public UnityEngine.Camera Cam;

    /// <summary>
    /// Click parameter for scroll rows and non-equipment rows: row index, the bag Item, its stack
    /// count and an ItemInfo. Only the non-equipment rows fill in itemInfo, and OnClickNormalItem
    /// dereferences it.
    /// </summary>
    private struct ItemPara
    {
        public int index;
        public Item item;
        public int count;
        public ItemInfo itemInfo;
        public ItemPara(int _index, Item _item, int _count, ItemInfo _itemInfo = null)
        {
            item = _item;
            itemInfo = _itemInfo;
            index = _index;
            count = _count;
        }
    }

    /// <summary>
    /// A pending sale: how many to sell, the Item whose pos identifies it to the server, and a row
    /// index. The sell windows build it with count 0, and the chosen count is set later in
    /// mSellItem.
    /// </summary>
    private struct SellItemPara
    {
        public Item item;
        public int count;
        public int index;
        public SellItemPara(int _count, Item _item, int _index)
        {
            count = _count;
            item = _item;
            index = _index;
        }
    }

    private struct SendItemParam
    {
        public int count;
        public SellItemPara reqPara;
    }

    /// <summary>
    /// Carries the item from the use button to UseExpItem.
    /// </summary>
    private struct UseItemParam
    {
        public Item item;
    }

    /// <summary>
    /// One entry in the page lists. Despite its name it also wraps scrolls and normal items; for
    /// those, isEquip is false and iconId, index and heroID stay at -1.
    /// </summary>
    private class EquipItem
    {
        public Item item;
        /// <summary>
        /// True only for equipment read from a hero's packet. ClickEquip uses it to choose IPT_HERO
        /// over IPT_CHARACTER, and ShowSellEquipWnd refuses the sale when it is set.
        /// </summary>
        public bool isEquip;
        /// <summary>
        /// Head icon of the hero wearing the item, -1 for bag items. SetEquipInfo receives it as
        /// the hero icon.
        /// </summary>
        public int iconId;
        /// <summary>
        /// Row position, filled only in the EquipItem built as a row's click parameter. Entries
        /// stored in the lists keep -1.
        /// </summary>
        public int index;
        /// <summary>
        /// Hero instance id, set only for worn equipment in InitPaginationLists. ClickEquip casts
        /// it to ushort, so the default -1 arrives at GetFrom as 65535.
        /// </summary>
        public int heroID;
        public EquipItem(Item _item, bool _isEquip, int _icon = -1, int _index = -1, int _heroID = -1)
        {
            item = _item;
            isEquip = _isEquip;
            iconId = _icon;
            index = _index;
            heroID = _heroID;
        }
    }

    /// <summary>
    /// Page numbers. They double as pagination button indices and as the int argument of
    /// ShowPaginationItemList; ShowImp uses Pagination_None as the loop bound, and
    /// ChooseListByPageIndex maps it to null.
    /// </summary>
    private enum PaginationEnum
    {
        Pagination_All = 0,
        Pagination_HeroStone = 1,
        Pagination_Equip = 2,
        Pagination_Material = 3,
        Pagination_Other = 4,
        Pagination_None = 5,    // 标定页面数量
    }
    /// <summary>
    /// The sale being processed. SellItem, SellScroll and SellEquip set it once a nonzero count is
    /// chosen; SendSellItemToSrv reads its count, and RefreshHouseWareUI reads its item and count.
    /// </summary>
    private SellItemPara mSellItem;
    /// <summary>
    /// Page shown last. It starts at 0 (All) and survives closing, so the next ShowImp reopens the
    /// same page.
    /// </summary>
    private int mPageIndex;

    /// <summary>
    /// Holds every entry in build order: worn equipment, bag equipment, scrolls, then normal items.
    /// Each of these gets its own EquipItem object, separate from the one placed in mEquipList or
    /// mNormalList.
    /// </summary>
    private List<EquipItem> mAllItemList;
    private List<EquipItem> mHeroStoneList;
    private List<EquipItem> mEquipList;
    private List<EquipItem> mMeterialList;
    private List<EquipItem> mOtherList;
    /// <summary>
    /// Not a page of its own. InitPaginationLists splits its entries into the hero stone, material
    /// and other lists, which share the same EquipItem objects.
    /// </summary>
    private List<EquipItem> mNormalList;

    /// <summary>
    /// Sell window currently open. Each sell handler reads the count from it, pops the window and
    /// then sets this field back to null.
    /// </summary>
    private UI_ConfirmWnd_Data mSellWnd;

    /// <summary>
    /// Category of the last sale handed to CheckRes; it stays IC_COUNT until the first sale.
    /// </summary>
    private ItemCategory mWaitRefreshUI = ItemCategory.IC_COUNT;

    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }


    #region  取得

    /// <summary>
    /// This method and every setter, hider and getter down to GetEquipCam forwards its arguments
    /// unchanged to Update. In the button setters, fun_name names a method of this class and
    /// fun_par is the argument that method takes, as the pagination binding in ShowImp shows with
    /// ShowPaginationItemList and an int.
    /// </summary>
    public void SetStoreButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetStoreButton_Close(fun_target, fun_name, fun_par);
    }

    public void SetStoreButton_Sort(GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetStoreButton_Sort(fun_target, fun_name, fun_par);
    }

    // 数值
    public void SetGold(int count)
    {
        Update.SetGold(count);
    }

    public void SetStone(int count)
    {
        Update.SetStone(count);
    }

    public void SetGoldMax(int count)
    {
        Update.SetGoldMax(count);
    }

    public void SetStoneMax(int count)
    {
        Update.SetStoneMax(count);
    }

    public void SetGem(int count)
    {
        Update.SetGem(count);
    }

    public void SetAddGem_display(bool display)
    {
        Update.SetAddGem_display(display);
    }

    // 按钮
    public void Set_Button_AddGem(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.Set_Button_AddGem(fun_target, fun_name, fun_par);
    }


    // List分页按钮
    public void Set_Button_List1(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.Set_Button_List1(fun_target, fun_name, fun_par);
    }

    public void Set_Button_List2(GameObject fun_target, string fun_name, object fun_par)
    {
        Update.Set_Button_List2(fun_target, fun_name, fun_par);
    }

    public void Set_Button_List3(GameObject fun_target, string fun_name, object fun_par)
    {
        Update.Set_Button_List3(fun_target, fun_name, fun_par);
    }

    public void Set_Button_List1_CanCheck(bool Check)
    {
        Update.Set_Button_List1_CanCheck(Check);
    }

    public void Set_Button_List2_CanCheck(bool Check)
    {
        Update.Set_Button_List2_CanCheck(Check);
    }

    public void Set_Button_List3_CanCheck(bool Check)
    {
        Update.Set_Button_List3_CanCheck(Check);
    }

    // 设置滑动列表的状态为材料
    public void Set_BuildingList_ToList1()
    {
        Update.Set_BuildingList_ToList1();
    }

    // 设置滑动列表的状态为掉落
    public void Set_BuildingList_ToList2()
    {
        Update.Set_BuildingList_ToList2();
    }

    // 设置滑动列表的状态为点击放置
    public void Set_BuildingList_ToList3()
    {
        Update.Set_BuildingList_ToList3();
    }

    // 物品中的数据显示
    // 图标ID,名称ID,描述ID,物品价值ID
    public void SetItemInfo(int IconId, int NameID, int DescID, ItemQualityEnum quality)
    {
        Update.SetItemInfo(IconId, NameID, DescID, quality);
    }

    public void SetItemInfo_SellButton(GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetItemInfo_SellButton(fun_target, fun_name, fun_par);
    }

    public void SetItem_SellBtn_Active(bool isActive)
    {
        Update.SetItem_SellBtn_Active(isActive);
    }

    void SetItemNewIconActive(int index, bool isActive)
    {
        Update.SetItemNewIconActive(index, isActive);
    }

    public void SetItemInfo_SellValue(UI_Type_Resources Type, int Value)
    {
        Update.SetItemInfo_SellValue(Type, Value);
    }

    // 列表数据显示
    public void SetScrollList(int Index, int IconId, ItemQualityEnum quality, int Count, bool NewScroll, GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetScrollList(Index, IconId, quality, Count, NewScroll, fun_target, fun_name, fun_par);
    }

    public void SetRemainDisactive(int index)
    {
        Update.SetRemainDisactive(index);
    }

    public void SetScrollNewIconDisappear(int idx)
    {
        Update.SetScrollNewIconDisappear(idx);
    }

    // 详细信息

    // 消耗道具中的详细信息
    public void SetScrollInfo(int IconId, int NameID, int DescID)
    {
        Update.SetScrollInfo(IconId, NameID, DescID);
    }

    public void SetScrollInfo_SellButton(GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetScrollInfo_SellButton(fun_target, fun_name, fun_par);
    }

    public void SetScrollInfo_SellValue(UI_Type_Resources Type, int Value)
    {
        Update.SetScrollInfo_SellValue(Type, Value);
    }

    public void SetEquipNewIconDisappear(int idx)
    {
        Update.SetEquipNewIconDisappear(idx);
    }

    // 全背包列表装备函数
    public void SetAllItemEquipNewDisappear(int index)
    {
        Update.SetAllItemEquipNewDisappear(index);
    }

    // 装备按钮
    // 图标ID,装备品质,装备状态(已装备,未装备),
    public void SetEquipList(int Index, int IconId, ItemQualityEnum Quality, bool NewEquip, bool Equiping, GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetEquipList(Index, IconId, Quality, NewEquip, Equiping, fun_target, fun_name, fun_par);
    }


    public void Set_RemainList_Disactive(int idx)
    {
        Update.Set_RemainList_Disactive(idx);
    }

    // 详细信息
    //图标ID,名称ID,更新后HPValue, hpIcon, 更新后AtkValue, atkIcon, 更新后DefValue, defIcon, 更新后SpeedValue, speedIcon, 零件1,零件2,零件3,零件4,额外属性1变化值,额外属性1变化Icon，额外属性2变化值，额外属性2变化Icon
    public void SetEquipInfo(UI_Struct_EquipInfo Info, bool Equiping, int HeroIcon)
    {
        Update.SetEquipInfo(Info, Equiping, HeroIcon);
    }

    public void SetEquipInfo_SellButton(GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetEquipInfo_SellButton(fun_target, fun_name, fun_par);
    }

    public void HideInfos()
    {
        Update.HideInfos();
    }

    public void SetEquipInfo_SellValue(UI_Type_Resources Type, int Value)
    {
        Update.SetEquipInfo_SellValue(Type, Value);
    }


    public void SetEquipInfo_ShareButton(GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetEquipInfo_ShareButton(fun_target, fun_name, fun_par);
    }

    // 全背包
    public void SetAllItemListByType(int Index, int type, int IconId, ItemQualityEnum quality, int Count, bool isNew, bool isEquip, GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetAllItemListByType(Index, type, IconId, quality, Count, isNew, isEquip, fun_target, fun_name, fun_par);
    }

    // 设置1道具为Check
    public void SetItemBeCheck(int index)
    {
        Update.SetItemBeCheck(index);
    }

    // 设置1道具变回UnCheck，index<0为无操作
    public void SetNoramlItem_InCheck(int Index)
    {
        Update.SetNoramlItem_InCheck(Index);
    }

    public void SetSpItem_InCheck(int Index)
    {
        Update.SetSpItem_InCheck(Index);
    }

    public void SetScroll_InCheck(int Index)
    {
        Update.SetScroll_InCheck(Index);
    }

    public void SetEquipList_InCheck(int Index)
    {
        Update.SetEquipList_InCheck(Index);
    }


    // 物品获得表格效果
    // 清空物品获得表格
    void ClearGetTable()
    {
        Update.ClearGetTable();
    }

    // 装备物品获得数据
    public void Show_ItemGet_Table(UI_Struct_ComplexItem ItmeStruct)
    {
        Update.Show_ItemGet_Table(ItmeStruct);
    }

    // 当装备被穿戴时(获得物品表格)消失
    public void Hide_Item_get()
    {
        Update.Hide_Item_get();
    }

    #endregion


    // 按钮相关, 设置竖向分页按钮
    public void SetButtonPagination(int index, GameObject funTarget, string funName, object funPara)
    {
        Update.SetButtonPagination(index, funTarget, funName, funPara);
    }

    // 设置使用丹药等使用和出售的按钮
    public void SetButtonUseOrSell(bool isUse, GameObject funTarget, string funName, object funPar)
    {
        Update.SetButtonUseOrSell(isUse, funTarget, funName, funPar);
    }

    // 隐藏使用和出售按钮
    public void HideButtonUseAndSell()
    {
        Update.HideButtonUseAndSell();
    }

    //设置背包道具格限制
    public void SetBagGridCount(int curNum, int maxNum)
    {
        Update.SetBagGridCount(curNum, maxNum);
    }
    
    //隐藏背包道具格限制
    public void HideBagGridCount()
    {
        Update.HideBagGridCount();
    }


    public void ClearEquipInfo()
    {
        Update.ClearEquipInfo();
    }

    //=================
    // 分页相关
    //=================
    /// <summary>
    /// 设置分页按钮被点击后的效果
    /// </summary>
    public void SetPaginationBeClicked(int index)
    {
        Update.SetPaginationBeClicked(index);
    }

    /// <summary>
    /// 隐藏分页按钮。
    /// </summary>
    /// <remarks>在调用打开界面函数时，必须先调用此函数后再调用 初始化分页函数。</remarks>
    public void HidePagination()
    {
        Update.HidePagination();
    }

    //==============================
    //循环滚动列表函数
    //==============================
    /// <summary>
    /// 重置装备列表。清空已显示数据，隐藏所有物品格子，再调用 SetItemXXX 设置即将显示的物品数据
    /// </summary>
    public void ResetItemList()
    {
        Update.ResetItemList();
    }

    #region 出售功能

    public void Set_Sell_Info(int iconId, int nameId, ItemQualityEnum quality)
    {
        Update.Set_Sell_Info(iconId, nameId, quality);
    }

    // 设置YesButton功能
    public void Set_Sell_YesBtn(GameObject func_target, string func_name, object func_para)
    {
        Update.Set_Sell_YesBtn(func_target, func_name, func_para);
    }

    // 设置CancelButton功能
    public void Set_Sell_CancelBtn(GameObject func_target, string func_name, object func_para)
    {
        Update.Set_Sell_CancelBtn(func_target, func_name, func_para);
    }

    public void Hide_Sell_Wnd()
    {
        Update.Hide_Sell_Wnd();
    }
    #endregion

    #region 出售数量(界面右下角)
    public void SetSellMaxCount(int count, int price, UI_Type_Resources resType)
    {
        Update.SetSellMaxCount(count, price, resType);
    }

    public void Set_Slider_Count(int maxCount)
    {
        Update.Set_Slider_Count(maxCount);
    }

    #endregion

    #region 引导使用


    public int Get_SellItem_Count()
    {
        return Update.Get_SellItem_Count();
    }

    public GameObject GetEquipButton_Obj()
    {
        return Update.GetEquipButton_Obj();
    }
    
    public UnityEngine.Camera GetCam()
    {
        return Update.GetCam();
    }
    public GameObject GetEquip_Obj(int index)
    {
        return Update.GetEquip_Obj(index);
    }

    public GameObject GetEquipSell_Obj()
    {
        return Update.GetEquipSell_Obj();
    }

    public UnityEngine.Camera GetEquipCam()
    {
        return Update.GetEquipCam();
    }

    #endregion

    // 显隐
    public void Display()
    {
        // Display and Open run the same two steps, as do Disappear and Close: play the open or
        // close sound, then toggle this GameObject.
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);

        this.gameObject.SetActive(true);
    }

    public void Disappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close);

        this.gameObject.SetActive(false);
    }

    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);

        this.gameObject.SetActive(true);
    }

    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close);

        this.gameObject.SetActive(false);
    }

    // 初始化
    public override void Initialize()
    {
        // 初始化按键行为
        SetStoreButton_Close(this.gameObject, "CloseSelf", 0);
        // Creates the six lists that InitPaginationLists appends to without null checks. The close
        // button is bound to CloseSelf with argument 0 just before this.
        mAllItemList = new List<EquipItem>();
        mHeroStoneList = new List<EquipItem>();
        mEquipList = new List<EquipItem>();
        mMeterialList = new List<EquipItem>();
        mOtherList = new List<EquipItem>();
        mNormalList = new List<EquipItem>();
    }

    #region  逻辑实现
    protected override void ShowImp()
    {
        UserInfoManager _UMgr = GameManager.UserInfoMgr;
        this.Display();
        // Currency
        SetGold((int)_UMgr.MyResources.Res1);
        // Amounts come from MyResources, cast to int, while the caps come from castle data.
        // RefreshHouseWareUI later reads the amounts from castle data instead.
        SetGoldMax(_UMgr.GetCastleData(CastleData.StorageRes1Limit));
        SetStone((int)_UMgr.MyResources.Res2);
        SetStoneMax(_UMgr.GetCastleData(CastleData.StorageRes2Limit));
        SetGem((int)_UMgr.MyResources.Diamond);

        // The add-gem button is shown, and bound to OnClickAddDiamondBtn, for every package region
        // except CN.
        bool isShowAdd = FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN;
        SetAddGem_display(isShowAdd);
        Set_Button_AddGem(this.gameObject, "OnClickAddDiamondBtn", 0);


        HideButtonUseAndSell();
        // Every opening rebuilds all pages from the current packets, so items gained or sold while
        // the screen was hidden appear correctly.
        ClearLists();
        InitPaginationLists();

        #region Pagination
        // Hidden before the five pagination buttons are bound. The loop then binds button i to
        // ShowPaginationItemList with argument i, so pressing button 2 shows mEquipList.
        HidePagination();

        for (int i = 0; i < (int)PaginationEnum.Pagination_None; ++i)
        {
            SetButtonPagination(i, this.gameObject, "ShowPaginationItemList", i);
        }

        // Drawing the page also opens the detail panel on its first row, because
        // ShowPaginationItemList calls that row's click handler.
        ShowPaginationItemList(mPageIndex);
        HideBagGridCount();

		//商城引导中，key=2
		if (FenreBex.QuestGuider.getInstance().GetAcionQueue() > 0)
        {
            // While the quest guider has queued actions, any open touch tips are cleared before
            // the show-UI event below is sent.
            UITouchTipsManager.getInstance().Clear_All_Tips();
		}
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_STORE_BUILDING, true);

    #endregion
    }

    protected override void HideImp()
    {
        // The get table is cleared and the new-item status is saved to the server on every close,
        // before the three show-UI flags are lowered and the object is deactivated.
        ClearGetTable();

        // 关闭界面时保存new状态
        NewStatusMgr.GetInstance().SaveNewDataToSrv(CustomDataTypeEnum.CDTE_ITEM_NEW);
        // All three flags this screen may raise (building, equipment, sell) are reset, whichever
        // of them were actually raised.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_STORE_BUILDING, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_STORE_EQUIPMENT, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_SELL, false);
        this.Close();
    }


    void InitPaginationLists()
    {
        // The three bag arrays are read up front, but the order of appending below decides the row
        // order of the All page: worn equipment first.
        UserInfoManager _UMgr = GameManager.UserInfoMgr;
        Item[] userItems = _UMgr.getUserItemPacket().getItems(ItemCategory.IC_NORMAL);
        Item[] scrollItems = _UMgr.getUserItemPacket().getItems(ItemCategory.IC_SCROLL);
        Item[] allEquips = _UMgr.getUserItemPacket().getItems(ItemCategory.IC_EQUIPMENT);

        int heroCount = GameManager.UserInfoMgr.getHeroCount();
        // Heroes are looked up by position 0 to heroCount-1. Any position for which
        // getHeroAllInfoByPos returns false adds nothing.
        for (int i = 0; i < heroCount; i++)
        {

            HeroAllInfo allInfo;
            if ( _UMgr.getHeroAllInfoByPos( i, out allInfo ) )
            {
                uint id = allInfo.serverHeroInfo.heroInstanceId.GetValue();
                int icon = (int)allInfo.baseInfoC.headIcon.GetValue();
                Item[] equips = _UMgr.getHeroItemPacket(id).getItems(ItemCategory.IC_EQUIPMENT);
                // A hero with no equipment packet is skipped with continue, so heroes at later
                // positions are still listed.
                if (equips == null || equips.Length == 0)
                    continue;
                // Starts at 1, so element 0 of each hero's equipment array is not listed. Every
                // listed item is added twice as separate objects: one for the Equip page and one
                // for All.
                for (int n = 1; n < equips.Length; ++n)
                {
                    mEquipList.Add(new EquipItem(equips[n], true, icon, -1, (int)id));
                    mAllItemList.Add(new EquipItem(equips[n], true, icon, -1, (int)id));
                }

            }
        }

        // Bag equipment comes after all worn equipment, with isEquip false and no hero icon or id.
        if (allEquips != null && allEquips.Length > 0)
        {
            foreach (Item item in allEquips)
            {
                mEquipList.Add(new EquipItem(item, false));
                mAllItemList.Add(new EquipItem(item, false));
            }
        }

        // Scrolls are added only to All; no category page lists them.
        if (scrollItems != null && scrollItems.Length > 0)
        {
            foreach (Item item in scrollItems)
            {
                mAllItemList.Add(new EquipItem(item, false));
            }
        }

        if (userItems != null && userItems.Length > 0)
        {
            foreach (Item item in userItems)
            {
                mNormalList.Add(new EquipItem(item, false));
                mAllItemList.Add(new EquipItem(item, false));
            }
        }

        MaterialTypeInfo_Reader matReader = MaterialTypeInfo_Reader.getInstance();
        CellarTabInfo_Reader cellarReader = CellarTabInfo_Reader.getInstance();

        // Tests run in this order. An item that is a material type, or passes CheckIsCellarItem
        // with 1 or 2, goes to Material even if it is also a hero stone. Only the rest are checked
        // for hero stone, and everything else goes to Other.
        foreach (EquipItem item in mNormalList)
        {
            uint itemTypeId = item.item.typeID.GetValue();

            if (matReader.IsMatType((int)itemTypeId) || cellarReader.CheckIsCellarItem(1, (int)itemTypeId) || cellarReader.CheckIsCellarItem(2, (int)itemTypeId))
            {
                mMeterialList.Add(item);
            }
            else if (cellarReader.IsHeroStoneType((int)itemTypeId))
            {
                mHeroStoneList.Add(item);
            }
            else
            {
                mOtherList.Add(item);
            }
        }

        // Only the Equip page is sorted, by SortEquipFunc. The other pages keep build order.
        mEquipList.Sort(SortEquipFunc);
    }

    void ShowPaginationItemList(int PageIndex)
    {
        // 重置显示
        HideInfos();
        // Stored before the list is chosen, so a later ShowImp or OnSellItemSuccess redraws this
        // same page.
        mPageIndex = PageIndex;
        // 设置分页按钮状态
        SetPaginationBeClicked(PageIndex);
        // 清空物品数据
        ResetItemList();

        // 刷新显示
        List<EquipItem> items = this.ChooseListByPageIndex(PageIndex);
        // An empty page stops here after the reset, leaving no row checked and the detail panels
        // hidden. So does an index of 5 or more, for which ChooseListByPageIndex returns null.
        if (items == null || items.Count == 0) return;
        ItemInfo_Reader iReader = ItemInfo_Reader.getInstance();
        EquipmentInfo_Reader eqReader = EquipmentInfo_Reader.getInstance();

        CellarTabInfo_Reader cellarReader = CellarTabInfo_Reader.getInstance();
        int index = 0;
        // Never set to true in this method, so rows drawn here get no new marker.
        bool isNew = false;
        // Only the first row, whatever its kind, is passed to its click handler, so the detail
        // panel opens on it.
        bool hasSetFirst = false;

        foreach (EquipItem value in items)
        {
            int itemTypeId = (int)value.item.typeID.GetValue();
            // The branch is chosen by the category in the item's own data, not by the list it came
            // from.
            byte category = value.item.data.category.GetValue();
            bool isEquip = value.isEquip;

            ItemInfo itemInfo = iReader.getInfo(itemTypeId);

            // The row icon comes from ItemInfo for every kind. For equipment, value.iconId is the
            // hero's head icon and is passed on to ClickEquip, not drawn in the row.
            int iconId = (int)itemInfo.iconID.GetValue();
            uint place = value.item.pos.GetValue();

            if (category == (byte)ItemCategory.IC_EQUIPMENT)
            {
                Item item = value.item;
                int icon = value.iconId;
                EquipmentInfo equipInfo = eqReader.getInfo(itemTypeId);
                ItemQualityEnum quality = (ItemQualityEnum)equipInfo.quality.GetValue();
                // Equipment rows show count 0. The click parameter is a new EquipItem carrying
                // this row index, so ClickEquip can check the row, and the hero id, so the detail
                // panel can find the hero's packet.
                SetAllItemListByType(index, (int)UI_Build_Store_Update.UI_NoramlList_Type.NoramlList_Type_Equip, iconId, quality, 0, isNew, isEquip, this.gameObject, "ClickEquip", new EquipItem(item, isEquip, icon, index, value.heroID));
                if (!hasSetFirst)
                {
                    ClickEquip(new EquipItem(item, isEquip, icon, index, value.heroID));
                    hasSetFirst = true;
                }
            }

            else if (category == (byte)ItemCategory.IC_SCROLL)
            {
                // The quality shown is that of the equipment the scroll's recipe produces (see
                // GetScrollQuality), not the scroll's own ItemInfo quality.
                ItemQualityEnum quality = GetScrollQuality((uint)itemTypeId);
                Item item = value.item;
                int count = item.count.GetValue();
                SetAllItemListByType(index, (int)UI_Build_Store_Update.UI_NoramlList_Type.NoramlList_Type_Scroll, iconId, quality, count, isNew, false, this.gameObject, "OnClickScroll", new ItemPara(index, item, count));
                if (!hasSetFirst)
                {
                    OnClickScroll(new ItemPara(index, item, count));
                    hasSetFirst = true;
                }
            }
            else
            { //其他道具
                ItemQualityEnum quality = (ItemQualityEnum)itemInfo.quality.GetValue();
                Item item = value.item;
                int count = item.count.GetValue();

                // Hero stones get the SpItem row type and everything else the normal row type.
                // Both kinds call OnClickNormalItem, and these are the only rows whose parameter
                // carries itemInfo.
                if (cellarReader.IsHeroStoneType(itemTypeId))
                {
                    SetAllItemListByType(index, (int)UI_Build_Store_Update.UI_NoramlList_Type.NoramlList_Type_SpItem, iconId, quality, count, isNew, false, this.gameObject, "OnClickNormalItem", new ItemPara(index, item, count, itemInfo));
                }
                else
                {
                    SetAllItemListByType(index, (int)UI_Build_Store_Update.UI_NoramlList_Type.NoramlList_Type_NoramlItem, iconId, quality, count, isNew, false, this.gameObject, "OnClickNormalItem", new ItemPara(index, item, count, itemInfo));
                }
                if (!hasSetFirst)
                {
                    OnClickNormalItem(new ItemPara(index, item, count, itemInfo));
                    hasSetFirst = true;
                }
            }
            ++index;
        }
    }

    void ClearLists()
    {
        // Each list is null-checked, so this does nothing for lists Initialize has not created.
        // Clearing keeps the list objects themselves.
        if (mAllItemList != null && mAllItemList.Count > 0)
        {
            mAllItemList.Clear();
        }
        if (mHeroStoneList != null && mHeroStoneList.Count > 0)
        {
            mHeroStoneList.Clear();
        }
        if (mEquipList != null && mEquipList.Count > 0)
        {
            mEquipList.Clear();
        }
        if (mMeterialList != null && mMeterialList.Count > 0)
        {
            mMeterialList.Clear();
        }
        if (mOtherList != null && mOtherList.Count > 0)
        {
            mOtherList.Clear();
        }
        if (mNormalList != null && mNormalList.Count > 0)
        {
            mNormalList.Clear();
        }
    }

    /// <summary>
    /// The cases cover page numbers 0 to 4. Any other value, including Pagination_None, returns
    /// null, which ShowPaginationItemList treats as an empty page.
    /// </summary>
    List<EquipItem> ChooseListByPageIndex(int PageIndex)
    {
        switch ((PaginationEnum)PageIndex)
        {
            case PaginationEnum.Pagination_All:
                return mAllItemList;
            case PaginationEnum.Pagination_HeroStone:
                return mHeroStoneList;
            case PaginationEnum.Pagination_Equip:
                return mEquipList;
            case PaginationEnum.Pagination_Material:
                return mMeterialList;
            case PaginationEnum.Pagination_Other:
                return mOtherList;
            default:
                return null;
        }
    }

    void ClickEquip(EquipItem para)
    {
        // 物品标定为选择
        SetItemBeCheck(para.index);
        // The sell value comes from ItemInfo. The detail panel comes from UI_Struct_EquipInfo,
        // built from the item, the packet type and the hero id.
        ItemInfo info = ItemInfo_Reader.getInstance().getInfo((int)para.item.typeID.GetValue());
        SetEquipInfo_SellValue((UI_Type_Resources)info.sellPrice.resType.GetValue(), (int)info.sellPrice.count.GetValue());
        // Worn equipment is read through the hero packet and bag equipment through the character
        // packet; isEquip alone decides which.
        ItemPacketType type = para.isEquip ? ItemPacketType.IPT_HERO : ItemPacketType.IPT_CHARACTER;
        UI_Struct_EquipInfo equipInfo = UI_Struct_EquipInfo.GetFrom(para.item, type, (ushort)para.heroID);
        SetEquipInfo(equipInfo, para.isEquip, para.iconId);
        // The sell and share buttons receive the same EquipItem. That lets ShowSellEquipWnd refuse
        // worn equipment and lets ShareEquip send the item itself.
        SetEquipInfo_SellButton(this.gameObject, "ShowSellEquipWnd", para);
        SetEquipInfo_ShareButton(this.gameObject, "ShowConfirmWnd", para);
        SetAllItemEquipNewDisappear(para.index);

        if (FenreBex.QuestGuider.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_STORE_EQUIP, true);
    }

    /// <summary>
    /// Runs the same ClearLists, InitPaginationLists and ShowPaginationItemList sequence as
    /// ShowImp, redrawing the page last shown. A page index of -1 skips the refresh.
    /// </summary>
    void OnSellItemSuccess()
    {
        if (mPageIndex == -1) return;
        ClearLists();
        InitPaginationLists();
        ShowPaginationItemList(mPageIndex);
    }

    /// <summary>
    /// Builds the Equip list in the opposite order to InitPaginationLists: bag equipment first,
    /// then each hero's. Its entries have no row index or hero id, and mEquipList is left unsorted.
    /// </summary>
    void InitEquipList()
    {
        if (mEquipList.Count > 0)
        {
            mEquipList.Clear();
        }
        UserInfoManager _UMgr = GameManager.UserInfoMgr;
        Item[] allEquips = _UMgr.getUserItemPacket().getItems(ItemCategory.IC_EQUIPMENT);
        if (allEquips != null && allEquips.Length > 0)
        {
            foreach (Item item in allEquips)
            {
                mEquipList.Add(new EquipItem(item, false));
                mAllItemList.Add(new EquipItem(item, false));
            }
        }

        for (int i = 0; i <= _UMgr.getHeroCount(); i++)
        {
            HeroAllInfo allInfo;
            if (_UMgr.getHeroAllInfoByPos(i, out allInfo))
            {
                uint id = allInfo.serverHeroInfo.heroInstanceId.GetValue();
                Item[] equips = _UMgr.getHeroItemPacket(id).getItems(ItemCategory.IC_EQUIPMENT);
                for (int n = 1; n < equips.Length; ++n)
                {
                    mEquipList.Add(new EquipItem(equips[n], true, (int)allInfo.baseInfoC.headIcon.GetValue()));
                    mAllItemList.Add(new EquipItem(equips[n], true, (int)allInfo.baseInfoC.headIcon.GetValue()));
                }
            }
        }
    }

    void RemoveItem(SellItemPara sellItem)
    {
        // Matches by Item reference and removes the first matching EquipItem object from both
        // lists. The break is required because a List<T> enumerator throws once the list has been
        // changed during the foreach.
        foreach (EquipItem value in mEquipList)
        {
            if (value.item == sellItem.item)
            {
                mEquipList.Remove(value);
                mAllItemList.Remove(value);
                break;
            }
        }
    }

    void OnClickAddDiamondBtn()
    {
        // Opens the mall on its diamond tab without hiding this screen.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.None);
    }

    void OnClickNormalItem(ItemPara para)
    {
        ExpUseInfo_Reader expReader = ExpUseInfo_Reader.getInstance();

        // 是否为丹药
        uint itemId = para.itemInfo.id.GetValue();
        int Count = para.count;
        // Decides whether the shared use/sell button is set up as Use, with UseExpItem as its
        // callback.
        bool isExp = expReader.IsExpUse((int)itemId);

        ItemInfo info = para.itemInfo;

        // 物品标定为选择
        SetItemBeCheck(para.index);
        SetItemInfo((int)info.iconID.GetValue(), (int)info.name.GetValue(), (int)info.desc.GetValue(), (ItemQualityEnum)info.quality.GetValue());

        // Whether the sell button shows depends on the bag holding an item of this type id. The
        // button is given the Item that getItemByTypeId returns for the type, not para.item.
        Item item = GameManager.UserInfoMgr.getUserItemPacket().getItemByTypeId(info.id.GetValue());
        if (item == null)
        {
            this.SetItem_SellBtn_Active(false);
        }
        else
        {
            this.SetItem_SellBtn_Active(true);
            SetItemInfo_SellValue((UI_Type_Resources)info.sellPrice.resType.GetValue(), (int)info.sellPrice.count.GetValue());
            SetItemInfo_SellButton(this.gameObject, "ShowSellItemWnd", item);
        }

        // 调整使用按钮
        // Determine use button
        UseItemParam useItemPara;
        useItemPara = new UseItemParam();
        useItemPara.item = para.item;
        // The Use callback receives para.item, which is the row's own Item.
        SetButtonUseOrSell(isExp, this.gameObject, "UseExpItem", useItemPara);

        // Clears the new icon on the clicked row only.
        SetItemNewIconActive(para.index, false);
    }

    void UseExpItem(UseItemParam par)
    {
        // Opens the hero screen with showType 2, heroIndex 0 and the item as customPar, hiding
        // this screen as its parent.
        UI_Hero_Data.UI_Tavern_Param tp = new UI_Hero_Data.UI_Tavern_Param();

        tp.showType = 2;
        tp.heroIndex = 0;
        tp.customPar = par.item;

        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Hero, tp, UIOpenOption.HideParent);
    }

    void ShowSellItemWnd(Item item)
    {
        ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo((int)item.typeID.GetValue());
        // The window shows the item's own stack count and the unit price and resource type from
        // ItemInfo. Its sell button calls SellItem with the same Item.
        mSellWnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.SellWnd, UIOpenOption.None, 2408, 2402, StringReader_Type_Enum.UserInterface);
        UI_Struct_ComplexItem ComItem = new UI_Struct_ComplexItem(RewardContentType.RCT_ITEM, (int)itemInfo.id.GetValue(), (int)itemInfo.name.GetValue(), (int)itemInfo.iconID.GetValue());
        mSellWnd.SetSellWndItemInfo(ComItem, (int)itemInfo.sellPrice.count.GetValue(), (int)item.count.GetValue(), (UI_Type_Resources)itemInfo.sellPrice.resType.GetValue());
        mSellWnd.SetSellWndSellBtn(this.gameObject, "SellItem", item);
    }

    void SellItem(Item item)
    {
        // Read before the window is popped and the field is cleared, which is the only moment this
        // handler has the window.
        int count = mSellWnd.GetSellCount();
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
        mSellWnd = null;
        // A count of 0 cancels the sale: nothing is sent and mSellItem keeps its previous value.
        if (count == 0) return;
        mSellItem = new SellItemPara(count, item, -1);
        mWaitRefreshUI = ItemCategory.IC_NORMAL;

        UserInfoManager _UMgr = GameManager.UserInfoMgr;
        int itemTypeId = (int)mSellItem.item.typeID.GetValue();
        ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo(itemTypeId);
        // The total gain is price times count; for example, price 30 and count 4 give 120.
        // CheckResIsFull decides from that total whether to ask before overflowing storage.
        int addResCount = (int)itemInfo.sellPrice.count.GetValue() * (int)mSellItem.count;
        // Unlike SellScroll and SellEquip, this passes mSellItem itself, so the item position sent
        // comes from the same struct as the count.
        CheckRes(_UMgr.CheckResIsFull((ResourceType_Enum)itemInfo.sellPrice.resType.GetValue(), addResCount), mSellItem);
    }

    void OnClickScroll(ItemPara para)
    {
        // 物品标定为选择
        SetItemBeCheck(para.index);
        ItemInfo info = ItemInfo_Reader.getInstance().getInfo((int)para.item.typeID.GetValue());

        SetScrollInfo_SellValue((UI_Type_Resources)info.sellPrice.resType.GetValue(), (int)info.sellPrice.count.GetValue());

        SetScrollInfo((int)info.iconID.GetValue(), (int)info.name.GetValue(), (int)info.desc.GetValue());

        // The sell button carries the ItemPara, so ShowSellScrollWnd keeps the row index.
        SetScrollInfo_SellButton(this.gameObject, "ShowSellScrollWnd", para);
    }


    void ShowSellScrollWnd(ItemPara para)
    {
        ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo((int)para.item.typeID.GetValue());
        // The amount offered is the user manager's count for this type id, read fresh, not the
        // count stored on the row.
        int count = (int)GameManager.UserInfoMgr.getUserItemCount(para.item.typeID.GetValue());
        // reqPara keeps count 0; SellScroll later reads the chosen count from the window and
        // stores it in mSellItem.
        SellItemPara reqPara = new SellItemPara(0, para.item, para.index);
        mSellWnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.SellWnd, UIOpenOption.None, 2408, 2402, StringReader_Type_Enum.UserInterface);
        UI_Struct_ComplexItem ComItem = new UI_Struct_ComplexItem(RewardContentType.RCT_ITEM, (int)itemInfo.id.GetValue(), (int)itemInfo.name.GetValue(), (int)itemInfo.iconID.GetValue());
        mSellWnd.SetSellWndItemInfo(ComItem, (int)itemInfo.sellPrice.count.GetValue(), count, (UI_Type_Resources)itemInfo.sellPrice.resType.GetValue());
        mSellWnd.SetSellWndSellBtn(this.gameObject, "SellScroll", reqPara);
    }


    void SellScroll(SellItemPara reqPara)
    {
        int count = mSellWnd.GetSellCount();
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
        mSellWnd = null;
        if (count == 0) return;

        // Keeps the row index from reqPara, whereas SellItem and SellEquip store -1.
        mSellItem = new SellItemPara(count, reqPara.item, reqPara.index);
        mWaitRefreshUI = ItemCategory.IC_SCROLL;

        UserInfoManager _UMgr = GameManager.UserInfoMgr;
        int itemTypeId = (int)mSellItem.item.typeID.GetValue();
        ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo(itemTypeId);
        int addResCount = (int)itemInfo.sellPrice.count.GetValue() * (int)mSellItem.count;
        // reqPara still holds count 0 at this point. Downstream, only its item position is read;
        // the count comes from mSellItem.
        CheckRes(_UMgr.CheckResIsFull((ResourceType_Enum)itemInfo.sellPrice.resType.GetValue(), addResCount), reqPara);

    }

    /// <summary>
    /// Follows a chain of lookups: scroll info gives the synthesis id, the synthesis info's first
    /// output gives an item type id, and that id's EquipmentInfo gives the quality.
    /// </summary>
    ItemQualityEnum GetScrollQuality(uint itemId)
    {
        ScrollInfo_Reader scrollReader = ScrollInfo_Reader.getInstance();
        ScrollInfo scrollInfo = scrollReader.getInfo((int)itemId);

        ushort syntheId = scrollInfo.syntheID.GetValue();
        SynthesizationInfo_Reader synthReader = SynthesizationInfo_Reader.getInstance();
        SynthesizationInfo synthInfo = synthReader.getInfo(syntheId);

        SyntheItem item = synthInfo.outputs[0];

        int itemTypeId = SynthesizationInfo_Reader.GetSyntheItemID(item);
        EquipmentInfo_Reader equipReader = EquipmentInfo_Reader.getInstance();
        byte quality = equipReader.getInfo(itemTypeId).quality.GetValue();
        return (ItemQualityEnum)quality;
    }

    /// <summary>
    /// Ordering rules: items flagged new come first, then lower outputType, then enhancement, then
    /// higher quality, then lower bag position. It returns 0 only when all of these tie. For
    /// example, two non-new scrolls with the same outputType and qualities 3 and 2 put the
    /// quality-3 scroll first.
    /// </summary>
    private static int SortScrollFunc(Item item1, Item item2)
    {
        ScrollInfo_Reader scrollReader = ScrollInfo_Reader.getInstance();
        uint id1 = item1.typeID.GetValue();
        uint id2 = item2.typeID.GetValue();
        ScrollInfo scroll1 = scrollReader.getInfo((int)id1);
        ScrollInfo scroll2 = scrollReader.getInfo((int)id2);

        ItemInfo_Reader itemReader = ItemInfo_Reader.getInstance();
        ItemInfo itemInfo1 = itemReader.getInfo((int)item1.typeID.GetValue());
        ItemInfo itemInfo2 = itemReader.getInfo((int)item2.typeID.GetValue());

        byte quality1 = itemInfo1.quality.GetValue();
        byte quality2 = itemInfo2.quality.GetValue();

        ushort synthId1 = scroll1.syntheID.GetValue();
        ushort synthId2 = scroll2.syntheID.GetValue();

        SynthesizationInfo_Reader synthReader = SynthesizationInfo_Reader.getInstance();
        SynthesizationInfo synth1 = synthReader.getInfo(synthId1);
        SynthesizationInfo synth2 = synthReader.getInfo(synthId2);

        SyntheItem item1_input = synth1.outputs[0];
        SyntheItem item2_input = synth2.outputs[0];

        int itemTypeId1 = SynthesizationInfo_Reader.GetSyntheItemID(item1_input);
        int itemTypeId2 = SynthesizationInfo_Reader.GetSyntheItemID(item2_input);
        EquipmentInfo_Reader equipReader = EquipmentInfo_Reader.getInstance();

        // Both values stay 0, so the enhancement step always ties and falls through to quality.
        int enhancement1 = 0;
        int enhancement2 = 0;

        NewStatusMgr nsMgr = NewStatusMgr.GetInstance();
        bool isNew1 = nsMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, item1.pos.GetValue());
        bool isNew2 = nsMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, item2.pos.GetValue());

        if (isNew1 && (!isNew2))
        {
            return -1;
        }
        else if ((!isNew1) && isNew2)
        {
            return 1;
        }

        if (scroll1.outputType.GetValue() < scroll2.outputType.GetValue())
        {
            return -1;
        }
        else if (scroll1.outputType.GetValue() > scroll2.outputType.GetValue())
        {
            return 1;
        }

        if (enhancement1 < enhancement2)
        {
            return -1;
        }
        else if (enhancement1 > enhancement2)
        {
            return 1;
        }

        if (quality1 > quality2)
        {
            return -1;
        }
        else if (quality1 < quality2)
        {
            return 1;
        }

        ushort place1 = item1.pos.GetValue();
        ushort place2 = item2.pos.GetValue();

        if (place1 < place2)
        {
            return -1;
        }
        else if (place1 > place2)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Same ordering as the Item overload, applied to EquipItem entries by taking their wrapped
    /// Item.
    /// </summary>
    private static int SortScrollFunc(EquipItem eItem1, EquipItem eItem2)
    {
        Item item1 = eItem1.item;
        Item item2 = eItem2.item;

        ScrollInfo_Reader scrollReader = ScrollInfo_Reader.getInstance();
        uint id1 = item1.typeID.GetValue();
        uint id2 = item2.typeID.GetValue();
        ScrollInfo scroll1 = scrollReader.getInfo((int)id1);
        ScrollInfo scroll2 = scrollReader.getInfo((int)id2);

        ItemInfo_Reader itemReader = ItemInfo_Reader.getInstance();
        ItemInfo itemInfo1 = itemReader.getInfo((int)item1.typeID.GetValue());
        ItemInfo itemInfo2 = itemReader.getInfo((int)item2.typeID.GetValue());

        byte quality1 = itemInfo1.quality.GetValue();
        byte quality2 = itemInfo2.quality.GetValue();

        ushort synthId1 = scroll1.syntheID.GetValue();
        ushort synthId2 = scroll2.syntheID.GetValue();

        SynthesizationInfo_Reader synthReader = SynthesizationInfo_Reader.getInstance();
        SynthesizationInfo synth1 = synthReader.getInfo(synthId1);
        SynthesizationInfo synth2 = synthReader.getInfo(synthId2);

        SyntheItem item1_input = synth1.outputs[0];
        SyntheItem item2_input = synth2.outputs[0];

        int itemTypeId1 = SynthesizationInfo_Reader.GetSyntheItemID(item1_input);
        int itemTypeId2 = SynthesizationInfo_Reader.GetSyntheItemID(item2_input);
        EquipmentInfo_Reader equipReader = EquipmentInfo_Reader.getInstance();

        int enhancement1 = 0;
        int enhancement2 = 0;

        NewStatusMgr nsMgr = NewStatusMgr.GetInstance();
        bool isNew1 = nsMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, item1.pos.GetValue());
        bool isNew2 = nsMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, item2.pos.GetValue());

        if (isNew1 && (!isNew2))
        {
            return -1;
        }
        else if ((!isNew1) && isNew2)
        {
            return 1;
        }

        if (scroll1.outputType.GetValue() < scroll2.outputType.GetValue())
        {
            return -1;
        }
        else if (scroll1.outputType.GetValue() > scroll2.outputType.GetValue())
        {
            return 1;
        }

        if (enhancement1 < enhancement2)
        {
            return -1;
        }
        else if (enhancement1 > enhancement2)
        {
            return 1;
        }

        if (quality1 > quality2)
        {
            return -1;
        }
        else if (quality1 < quality2)
        {
            return 1;
        }

        ushort place1 = item1.pos.GetValue();
        ushort place2 = item2.pos.GetValue();

        if (place1 < place2)
        {
            return -1;
        }
        else if (place1 > place2)
        {
            return 1;
        }

        return 0;
    }

    void OnClickList3Btn()
    {
        this.Set_BuildingList_ToList3();
        // With no equipment, it returns after switching the list mode, so no detail panel, sort
        // button or event is set up.
        if (mEquipList == null || mEquipList.Count == 0) return;

        // Sorted again before drawing, so the row order matches SortEquipFunc even if the list was
        // changed since InitPaginationLists.
        mEquipList.Sort(SortEquipFunc);

        NewStatusMgr nsMgr = NewStatusMgr.GetInstance();
        int index = 0;
        EquipItem firstItem = null;
        bool hasNewEquip = false; bool isNew;
        foreach (EquipItem value in mEquipList)
        {
            ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo((int)value.item.typeID.GetValue());
            EquipmentInfo equipInfo = EquipmentInfo_Reader.getInstance().getInfo((int)value.item.typeID.GetValue());
            isNew = false;

            // Only bag equipment is checked for new status; worn items are never drawn as new.
            if (!value.isEquip)
            {
                isNew = nsMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, value.item.pos.GetValue());
            }
            // The row's click parameter carries the row index but no hero id, so a ClickEquip from
            // these rows passes hero id -1.
            SetEquipList(index, (int)itemInfo.iconID.GetValue(), (ItemQualityEnum)equipInfo.quality.GetValue(), isNew, value.isEquip,
                this.gameObject, "ClickEquip", new EquipItem(value.item, value.isEquip, value.iconId, index));
            if (index == 0)
            {
                firstItem = value;
            }
            ++index;
            if (isNew)
            {
                hasNewEquip = true;
            }
        }
        // After drawing, the new status of every bag equipment position is popped and then saved.
        // The markers shown in this pass therefore come from the status as it was before this
        // call.
        foreach (EquipItem value in mEquipList)
        {
            if (!value.isEquip)
            {
                nsMgr.PopNewStatus(CustomDataTypeEnum.CDTE_ITEM_NEW, value.item.pos.GetValue());
            }

        }
        nsMgr.SaveNewDataToSrv(CustomDataTypeEnum.CDTE_ITEM_NEW);

        // Rows beyond the last drawn index are hidden, so a shorter list leaves no stale rows.
        this.Set_RemainList_Disactive(index);
        // 设置弹出
        SetStoreButton_Sort(this.gameObject, "SettleEquip", hasNewEquip);

        // firstItem is never null here, because the early return excludes an empty list. Row 0 is
        // shown in the detail panel and checked.
        ItemInfo firstItemInfo = ItemInfo_Reader.getInstance().getInfo((int)firstItem.item.typeID.GetValue());
        SetEquipInfo_SellValue((UI_Type_Resources)firstItemInfo.sellPrice.resType.GetValue(), (int)firstItemInfo.sellPrice.count.GetValue());
        ItemPacketType type = firstItem.isEquip ? ItemPacketType.IPT_HERO : ItemPacketType.IPT_CHARACTER;
        UI_Struct_EquipInfo info = UI_Struct_EquipInfo.GetFrom(firstItem.item, type, (ushort)firstItem.heroID);
        SetEquipInfo(info, firstItem.isEquip, firstItem.iconId);

        SetEquipInfo_SellButton(this.gameObject, "ShowSellEquipWnd", firstItem);
        //设置被选中状态
        SetEquipList_InCheck(0);

        // Share and sell are bound to the same firstItem; the sort button was bound just above to
        // SettleEquip with hasNewEquip.
        SetEquipInfo_ShareButton(this.gameObject, "ShowConfirmWnd", firstItem);

		//商城引导中，key=2
		if (FenreBex.QuestGuider.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
		}
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_STORE_EQUIPMENT, true);
	}

    void ShowConfirmWnd(EquipItem para)
    {
        // 分享到聊天 
        UI_ConfirmWnd_Data data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None, 3067, 3068, StringReader_Type_Enum.Hints);
        data.SetYNWndYesBtn(this.gameObject, "ShareEquip", para);
    }


    void CloseConfirmWnd()
    {
        // Closes by calling Pop with an int, unlike the other handlers here, which pop
        // ResObject_Confirm_Wnd.
        HomelandUIMnger.Pop(1);
    }

    void ShareEquip(EquipItem para)
    {
        // The zone message and the confraternity message both carry the hint text and the same
        // ChatDataItem, which wraps the Item itself.
        ChatContent chatCt = new ChatContent();
        string strChat = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 9001);
        chatCt.text.SetValue(strChat);

        ChatDataItem chatItem = new ChatDataItem();
        chatItem.type.SetValue((byte)ChatDataItemType.CDIT_ITEM);

        ChatDataItem.BODY._Item body = new ChatDataItem.BODY._Item();
        body.itemData = para.item;
        chatItem.body.item = body;

        chatCt.dataItems.Add(chatItem);

        P_CZ_ZoneChat_Req reqZone = new P_CZ_ZoneChat_Req();
        reqZone.content = chatCt;
        // Two requests are sent, zone then confraternity, and afterwards the confirm window is
        // popped.
        GameManager.NetMgr.SendNetMessage(reqZone);

        P_CM_ConfraternityChat_Req reqConfra = new P_CM_ConfraternityChat_Req();
        reqConfra.content.text.SetValue(strChat);
        reqConfra.content.dataItems.Add(chatItem);

        GameManager.NetMgr.SendNetMessage(reqConfra);

        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
    }

    void ShowSellEquipWnd(EquipItem equipItem)
    {
        // Worn equipment cannot be sold. A warning shows for 2 seconds and no window opens.
        if (equipItem.isEquip)
        {
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.Equip_Is_Equipping, 2f);
            return;
        }

        ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo((int)equipItem.item.typeID.GetValue());
        SellItemPara reqPara = new SellItemPara(0, equipItem.item, equipItem.index);
        mSellWnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.SellWnd, UIOpenOption.None, 2408, 2402, StringReader_Type_Enum.UserInterface);
        // The window is bound before its item info is set. The amount is fixed at 1 because each
        // equipment entry is a single item.
        mSellWnd.SetSellWndSellBtn(this.gameObject, "SellEquip", reqPara);
        UI_Struct_ComplexItem ComItem = new UI_Struct_ComplexItem(RewardContentType.RCT_ITEM, (int)itemInfo.id.GetValue(), (int)itemInfo.name.GetValue(), (int)itemInfo.iconID.GetValue());
        mSellWnd.SetSellWndItemInfo(ComItem, (int)itemInfo.sellPrice.count.GetValue(), 1, (UI_Type_Resources)itemInfo.sellPrice.resType.GetValue());

		//商城二级页面引导中，key=3
		if (FenreBex.QuestGuider.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
		}
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_SELL, true);
    }


    void SellEquip(SellItemPara reqPara)
    {
        int count = mSellWnd.GetSellCount();
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
        mSellWnd = null;
        if (count == 0) return;
        // Stores -1 as the index even though reqPara carries the row index.
        mSellItem = new SellItemPara(count, reqPara.item, -1);
        mWaitRefreshUI = ItemCategory.IC_EQUIPMENT;

        UserInfoManager _UMgr = GameManager.UserInfoMgr;
        int itemTypeId = (int)mSellItem.item.typeID.GetValue();
        ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo(itemTypeId);
        int addResCount = (int)itemInfo.sellPrice.count.GetValue() * (int)mSellItem.count;
        CheckRes(_UMgr.CheckResIsFull((ResourceType_Enum)itemInfo.sellPrice.resType.GetValue(), addResCount), reqPara);
    }

    /// <summary>
    /// Ordering rules: new items first, where only bag equipment can be new; then lower equipment
    /// type, then enhancement (always 0 here), then higher quality, then lower bag position. For
    /// example, two non-new items of type 1 and type 2 put type 1 first whatever their quality.
    /// </summary>
    private static int SortEquipFunc(EquipItem item1, EquipItem item2)
    {
        EquipmentInfo_Reader equipInfoMgr = EquipmentInfo_Reader.getInstance();

        uint id1 = item1.item.typeID.GetValue();
        uint id2 = item2.item.typeID.GetValue();

        EquipmentInfo info1 = equipInfoMgr.getInfo((int)id1);
        EquipmentInfo info2 = equipInfoMgr.getInfo((int)id2);

        ushort enhancement1 = 0;
        ushort enhancement2 = 0;

        byte quality1 = info1.quality.GetValue();
        byte quality2 = info2.quality.GetValue();

        byte type1 = info1.type.GetValue();
        byte type2 = info2.type.GetValue();

        NewStatusMgr nsMgr = NewStatusMgr.GetInstance();
        bool isNew1 = false;
        bool isNew2 = false;

        if (!item1.isEquip)
        {
            isNew1 = nsMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, item1.item.pos.GetValue());
        }
        if (!item2.isEquip)
        {
            isNew2 = nsMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, item2.item.pos.GetValue());
        }
        if (isNew1 && (!isNew2))
        {
            return -1;
        }
        else if ((!isNew1) && isNew2)
        {
            return 1;
        }
        else
        {
            if (type1 < type2)
            {
                return -1;
            }
            else if (type1 > type2)
            {
                return 1;
            }
            if (enhancement1 < enhancement2)
            {
                return -1;
            }
            else if (enhancement1 > enhancement2)
            {
                return 1;
            }

            if (quality1 > quality2)
            {
                return -1;
            }
            else if (quality1 < quality2)
            {
                return 1;
            }

            ushort place1 = item1.item.pos.GetValue();
            ushort place2 = item2.item.pos.GetValue();

            if (place1 < place2)
            {
                return -1;
            }
            else if (place1 > place2)
            {
                return 1;
            }

            return 0;
        }



    }
    void SettleEquip(bool isSortAgain)
    {
        // Bound with false after any sort, so pressing the sort button again does nothing until
        // OnClickList3Btn rebinds it.
        if (isSortAgain == false)
        {
            return;
        }
        mEquipList.Sort(SortEquipFunc);
        int index = 0;
        foreach (EquipItem value in mEquipList)
        {
            ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo((int)value.item.typeID.GetValue());
            EquipmentInfo equipInfo = EquipmentInfo_Reader.getInstance().getInfo((int)value.item.typeID.GetValue());
            bool isNew = false;
            // Redraws every row with isNew false and a new click parameter for its new index.
            SetEquipList(index, (int)itemInfo.iconID.GetValue(), (ItemQualityEnum)equipInfo.quality.GetValue(), isNew, value.isEquip,
                this.gameObject, "ClickEquip", new EquipItem(value.item, value.isEquip, value.iconId, index));
            ++index;
        }
        this.Set_RemainList_Disactive(index);
        // 设置弹出
        SetStoreButton_Sort(this.gameObject, "SettleEquip", false);
    }

    private UI_Struct_ComplexItem GetComplexItem(ResourceType_Enum resType, int count)
    {
        UI_Struct_ComplexItem current;
        current = new UI_Struct_ComplexItem();
        current.m_Count = count;
        // Only Res1 (gold) and Res2 (crystal) are mapped; any other type returns an item with only
        // m_Count set.
        if (resType == ResourceType_Enum.ResourceType_Res1)
        {
            current.m_Name_ID = CurrencyUtils.GetNameID(1);
            current.m_Icon_ID = CurrencyUtils.GetIconID(1);
            current.m_Type = RewardContentType.RCT_GOLD;
        }
        if (resType == ResourceType_Enum.ResourceType_Res2)
        {
            current.m_Name_ID = CurrencyUtils.GetNameID(2);
            current.m_Icon_ID = CurrencyUtils.GetIconID(2);
            current.m_Type = RewardContentType.RCT_CRYSTAL;
        }
        return current;
    }

    void RefreshHouseWareUI()
    {
        UserInfoManager _UMgr = GameManager.UserInfoMgr;
        int itemTypeId = (int)mSellItem.item.typeID.GetValue();
        ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo(itemTypeId);
        int addResCount = (int)itemInfo.sellPrice.count.GetValue() * (int)mSellItem.count;
        // The gain is credited here. For example, price 20 and count 5 add 100, to Res1 when the
        // resource type is 1 and to Res2 otherwise. The reward bar and the currency display then
        // follow.
        if (itemInfo.sellPrice.resType.GetValue() == 1) _UMgr.GainRes1(addResCount);
        else _UMgr.GainRes2(addResCount);
        HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.Reward,
            GetComplexItem((ResourceType_Enum)itemInfo.sellPrice.resType.GetValue(), addResCount));

        SetGold(_UMgr.GetCastleData(CastleData.nowRes1));
        SetStone(_UMgr.GetCastleData(CastleData.nowRes2));
        // The display is read back from castle data after the gain rather than computed locally.
        SetGem(_UMgr.GetCastleData(CastleData.nowMoney));
    }


    // 检查资源
    void CheckRes(bool isFull, SellItemPara reqPara)
    {
        // true means the sale would overflow storage, so the player is asked first; otherwise the
        // request goes out immediately.
        if (isFull)
        {
            ShowForceTakeWnd(reqPara);
        }
        else
        {
            SendSellItemToSrv(reqPara);
        }
    }

    // 需要溢出时，先给提示窗口
    void ShowForceTakeWnd(SellItemPara reqPara)
    {
        SendItemParam reqSellPara;
        reqSellPara = new SendItemParam();
        // The Yes button calls OnClickYesBtn with the same reqPara, so the sale goes out only
        // after confirmation.
        UI_ConfirmWnd_Data data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None, 3007, 3008, StringReader_Type_Enum.Hints);
        data.SetYNWndYesBtn(this.gameObject, "OnClickYesBtn", reqPara);
    }

    // 向服务器发送出售消息
    void SendSellItemToSrv(SellItemPara reqPara)
    {
        P_CZ_SellItem_Req req = new P_CZ_SellItem_Req();
        // The count is taken from mSellItem, which every sell path sets before the request is
        // sent, since the sell window is already closed by then.
        int count = mSellItem.count;
        // The count is sent cast to ushort and the item is identified by its bag position. Nothing
        // in this method waits for the server's reply.
        req.count.SetValue((ushort)count);
        req.pos.SetValue(reqPara.item.pos.GetValue());
        GameManager.NetMgr.SendNetMessage(req);
    }

    void OnClickYesBtn(SellItemPara param)
    {
        // Sends first, then pops the confirm window.
        SendSellItemToSrv(param);
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
    }

    void OnClickNoBtn()
    {
        // Same int Pop call as CloseConfirmWnd.
        HomelandUIMnger.Pop(1);
    }


    #endregion

    #region

    /// <summary>
    /// 获取第一件未装备的装备下标
    /// </summary>
    /// <returns> 存在则为 >= 0 </returns>
    public int GetFirstUnWearEquipIndex()
    {
        // Returns -1 for a null or empty list before touching the widgets. Otherwise it switches
        // the list mode and returns the position of the first unworn entry in the current list
        // order. For example, [worn, worn, bag] gives 2.
        if (mEquipList == null || mEquipList.Count == 0) return -1;
        this.Set_BuildingList_ToList3();
        int index = 0;
        EquipItem firstItem = null;
        foreach (EquipItem value in mEquipList)
        {
            if (firstItem == null && (value.isEquip == false))
            {
                firstItem = value;
                return index;
            }
            ++index;
        }
        return -1;
    }

    #endregion
}
