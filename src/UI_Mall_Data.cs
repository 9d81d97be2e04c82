/*
 * Runs the shop screen. It fills the resource bar and the goods list through two forwarding views,
 * Update_Resources and Update_List. It builds the main page cards and then each tab (lottery,
 * spring sale, shield, diamond, month card) from config readers, the user's mall state in
 * GameManager.UserInfoMgr and the current activity lists. ShowImp opens the view and calls
 * ShowMallUI, which draws the main page and may jump straight to the tab given through Parameter.
 * Buttons are bound as a target object plus a handler-name string, so clicks land in the private
 * handlers below. Purchases leave as network messages or SDK payments, and the acknowledgement
 * handlers apply the results locally and redraw the tab held in mNowSelectPageId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using inch.mobile.utils;
using inch.dramevo;
using JokerConfig;
using Message;
using FenreBex;
using UnityEngine;

using Debug = UnityEngine.Debug; 

/// <summary>
/// Shop view data component: holds the current tab, region and pending activity state, and passes
/// every widget change through to the two child views.
/// </summary>
public class UI_Mall_Data : UI_Base_Data
{
    /// <summary>
    /// Receives the resource counters; the Set* resource methods below assume it is assigned and
    /// would throw on a null reference otherwise.
    /// </summary>
    public UI_Mall_Update_Resources Update_Resources;
    /// <summary>
    /// Receives every list, card, button and info-panel change; nearly every public method of this
    /// class only forwards to it.
    /// </summary>
    public UI_Mall_Update_List Update_List;
    /// <summary>
    /// Only touched by SetCameraDepth.
    /// </summary>
    public Camera Cam;

    /// <summary>
    /// Page config reader, indexed by the integer value of a UI_Type_Mall; supplies icon, name and
    /// description ids for the main page cards.
    /// </summary>
    private MallPageInfoC_Reader mMallInfoReader = DataReaderClassEx<MallPageInfoC, MallPageInfoC_Reader>.getInstance();
    /// <summary>
    /// Goods config reader keyed by mall id; supplies prices (first-time and normal), sell counts,
    /// icons, names and descriptions.
    /// </summary>
    private MallGoodInfoC_Reader mGoodsInfoReader = DataReaderClassEx<MallGoodInfoC, MallGoodInfoC_Reader>.getInstance();

    /// <summary>
    /// Tab requested by the caller through Parameter; ShowImp passes it to ShowMallUI, where None
    /// means stay on the main page.
    /// </summary>
    private int mPageId;
    /// <summary>
    /// Currently shown tab as an int, or -1 when only the main page is shown; set by
    /// SwitchToMallTab and reset by HideImp and OnClickBackBtn.
    /// </summary>
    private int mNowSelectPageId = -1;
    /// <summary>
    /// Created lazily by GetRewarHeroUI and then reused.
    /// </summary>
    private GameObject mRewardHeroUI;

    /// <summary>
    /// Payload for the info buttons: the tab plus the icon, name and description ids that
    /// ShowGoodsInfo hands to ShowGoods_Info.
    /// </summary>
    private struct GoodsInfoPara
    {
        public UI_Type_Mall mallTab;
        public int iconId;
        public int nameId;
        public int descId;
        public GoodsInfoPara(UI_Type_Mall tab, int icon, int name, int desc)
        {
            mallTab = tab;
            iconId = icon;
            nameId = name;
            descId = desc;
        }
    }

    /// <summary>
    /// Payload carried by draw and sale buttons into DrawLotterys, ShowBuySaleGoodsWnd and
    /// JoinSaleActivity; a copy is kept in mCurActivityPara until OnJoinActivitySuccess consumes
    /// it.
    /// </summary>
    private struct ActivityPara
    {
        public int activityId;
        public ActivityType activityType;
        public int customId;
        public int costDiamond;
        public int costTicket;
        public List<SyntheItem> outputs;
        public string goodName;

        /// <summary>
        /// Argument order differs from field order: the first is the diamond cost and the second
        /// the ticket cost, so lottery callers pass 0 first and sale callers pass 0 second.
        /// </summary>
        public ActivityPara(int cost, int ticketCost, int activityID, int customID, List<SyntheItem> itemList, ActivityType type, string name)
        {
            activityId = activityID;
            activityType = type;
            costDiamond = cost;
            outputs = itemList;
            customId = customID;
            costTicket = ticketCost;
            goodName = name;
        }
    }
    /// <summary>
    /// The activity most recently sent to JoinActivity. OnJoinActivitySuccess reads its type and
    /// then overwrites the type with AT_ACTCOUNT, so the sales branch runs at most once per join.
    /// </summary>
    private ActivityPara mCurActivityPara = new ActivityPara();
    /// <summary>
    /// Filled by UpdateMallAfterBought from the purchase reply, walked item by item, then cleared
    /// at the end of that method.
    /// </summary>
    public List<CommodityItemInfo> mReturnItemList = new List<CommodityItemInfo>();

    /// <summary>
    /// Replaced wholesale from ActivityControl each time the lottery or sale tab is drawn.
    /// </summary>
    private LinkedList<JokerConfig.ActivityObject> lotteryList = new LinkedList<ActivityObject>();
    private LinkedList<JokerConfig.ActivityObject> saleList = new LinkedList<ActivityObject>();

    /// <summary>
    /// Stays NONE until Initialize reads the package region. NONE enables the ad button, and CN
    /// hides the diamond card and blocks the jumps to the diamond tab.
    /// </summary>
    private PkgRegionType mRegionType = PkgRegionType.NONE;

    public UI_Mall_Data()
    {

    }

    /*****Update_Resources*****/
    public void SetCameraDepth(int Depth)
    {
        // Writes the depth straight onto Cam. The four setters that follow pass the counts to
        // Update_Resources unchanged.
        Cam.depth = Depth;
    }
    public void SetGold(int count)
    {
        // Called with the user's diamond total by ShowMallUI, OnResourceUpdate and
        // UpdateMallAfterBought.
        Update_Resources.SetGold(count);
    }
    public void SetCrystal(int count)
    {
        Update_Resources.SetCrystal(count);
    }
    public void SetDiamond(int count)
    {
        Update_Resources.SetDiamond(count);
    }
    public void SetSkillPiont(int count)
    {
        Update_Resources.SetSkillPiont(count);
    }

    /*****Update_List Function*****/
    public void SetBotton_Esc(GameObject fun_target, string fun_name, int fun_par)//按下Esc按鈕，行為。
    {
        // The fun_target / fun_name / fun_par triples used from here on bind a button to a method
        // name on a GameObject. Renaming a private handler in this class therefore needs the
        // matching string literal changed too, because nothing else ties them together.
        Update_List.SetBotton_Esc(fun_target, fun_name, fun_par);
    }
    public void SetBotton_Back(GameObject fun_target, string fun_name, int fun_par)//設定返回按鈕。
    {
        Update_List.SetBotton_Back(fun_target, fun_name, fun_par);
    }
    public void SetBotton_Back_Visible(bool Visible)
    {
        Update_List.SetBotton_Back_Visible(Visible);
    }
    public void Change_To_GoodsList(UI_Type_Mall type)//商城商品列表。
    {
        Update_List.Change_To_GoodsList(type);
    }
    /// <summary>
    /// index is the card slot on the main page; ShowMallUI uses the position in its fixed tab
    /// array, not a count of cards shown.
    /// </summary>
    public void SetMainListCard_Botton(int index, int IconID, string title, string Info, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_List.SetMainListCard_Botton(index, IconID, title, Info, fun_target, fun_name, fun_par);
    }
    public void SetAdvertisingActive(bool isShow)
    {
        Update_List.SetAdvertisingActive(isShow);
    }
    public void SetAdvertisingDesc(string str)
    {
        Update_List.SetAdvertisingDesc(str);
    }
    public void SetAdvertisingButtonText(string str)
    {
        Update_List.SetAdvertisingButtonText(str);
    }
    /// <summary>
    /// Takes an object parameter, so value-type payloads can be bound as well as ints.
    /// </summary>
    public void SetAdvertisingButton(GameObject funTarget, string funName, object funPar)
    {
        Update_List.SetAdvertisingButton(funTarget, funName, funPar);
    }
    // 根据类型设置界面格
    public void SetMenuSizeByType(int index, PkgRegionType type)
    {
        // Called once per main page card, with the package region deciding the layout.
        Update_List.SetMenuSizeByType(index, type); 
    }

    //防禦罩選單設定函式
    public void Set_GoodsList_Shield_Button(int Index, int GoodsIconID, int GoodsNameID, GameObject fun_target, string fun_name, int fun_par)
    {//設定防禦罩列表購買按鈕。
        Update_List.Set_GoodsList_Shield_Button(Index, GoodsIconID, GoodsNameID, fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_Shield_Cost(int Index, int Cost_Number, bool Enough)
    {//設定防禦罩列表商品價格。
        Update_List.Set_GoodsList_Shield_Cost(Index, Cost_Number, Enough);
    }
    public void Set_GoodsList_Shield_RefreshTime(int Index, bool CanBuy, string RefreshTime)
    {//設定防禦罩列表商品更新時間。
        Update_List.Set_GoodsList_Shield_RefreshTime(Index, CanBuy, RefreshTime);
    }
    public void Set_GoodsList_Shield_InfoButton(int Index, GameObject fun_target, string fun_name, int fun_par)
    {//設定防禦罩列表商品訊息按鈕。
        Update_List.Set_GoodsList_Shield_InfoButton(Index, fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// Overloads without an Index drive a single shield panel; SwitchToMallTab uses these, while
    /// the indexed ones above are unused in this class.
    /// </summary>
    public void Set_GoodsList_Shield_Button(bool Canbuy, GameObject fun_target, string fun_name, int fun_par)
    {//設定防禦罩商品按鈕。
        Update_List.Set_GoodsList_Shield_Button(Canbuy, fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_Shield_Cost(int Cost, bool Enough)
    {//設定防禦罩商品價格。
        Update_List.Set_GoodsList_Shield_Cost(Cost, Enough);
    }
    public void Set_GoodsList_Shield_Pic(int PicID)
    {//設定防禦罩商品圖示。
        Update_List.Set_GoodsList_Shield_Pic(PicID);
    }
    public void Set_GoodsList_Shield_Desc(int descID)
    {//設定防禦罩商品敘述。
        Update_List.Set_GoodsList_Shield_Desc(descID);
    }
    public void Set_GoodsList_Shield_Refresh(bool Refresh)
    {//設定防禦罩商品更新顯示狀態。
        Update_List.Set_GoodsList_Shield_Refresh(Refresh);
    }
    public void Set_GoodsList_Shield_RefreshTime(string RefreshTime)
    {//設定防禦罩商品更新時間。
        Update_List.Set_GoodsList_Shield_RefreshTime(RefreshTime);
    }


    //鑽石購買選單設定函式
    public void Set_GoodsList_Diamond_Button(int Index, int GoodsIconID, int Diamond_Number, int Diamond_BonusNumber, GameObject fun_target, string fun_name, int fun_par)
    {//設定鑽石列表商品按鈕。
        Update_List.Set_GoodsList_Diamond_Button(Index, GoodsIconID, Diamond_Number, Diamond_BonusNumber, fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_Diamond_Cost(int Index, int Cost_Number, bool Enough)
    {//設定鑽石列表商品價格。
        Update_List.Set_GoodsList_Diamond_Cost(Index, Cost_Number, Enough);
    }
    public void Set_GoodsList_Diamond_InfoButton(int Index, GameObject fun_target, string fun_name, object fun_par)
    {//設定鑽石列表商品訊息按鈕。
        Update_List.Set_GoodsList_Diamond_InfoButton(Index, fun_target, fun_name, fun_par);
    }


    //春季特賣選單設定函式
    public void Set_GoodsList_SpringSale_Button(int Index, int GoodsIconID, int NameID, bool refresh, GameObject fun_target, string fun_name, object fun_par)
    {//設定春季特賣列表購買按鈕。
        Update_List.Set_GoodsList_SpringSale_Button(Index, GoodsIconID, NameID, refresh, fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// Hides every sale row from index onward, so only the rows written in the current pass stay
    /// visible.
    /// </summary>
    public void Set_ReaminList_Disactive(int index)
    {
        Update_List.Set_ReaminList_Disactive(index);
    }

    public void Set_GoodsList_SpringSale_Cost(int Index, int Cost_Number, bool Enough)
    {//設定春季特賣列表商品價格。
        Update_List.Set_GoodsList_SpringSale_Cost(Index, Cost_Number, Enough);
    }
    public void Set_GoodsList_SpringSale_TimeLimit(int Index, int LimitTimes, int MaxTime)
    {//設定春季特賣列表商品次數限制。
        Update_List.Set_GoodsList_SpringSale_TimeLimit(Index, LimitTimes, MaxTime);
    }
    public void Set_GoodsList_SpringSale_InfoButton(int Index, GameObject fun_target, string fun_name, object fun_par)
    {//設定春季特賣列表商品訊息按鈕。
        Update_List.Set_GoodsList_SpringSale_InfoButton(Index, fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_SpringSale_RemainTime_IsShow(int Index, bool Show)
    {//設定春季特賣列表商品剩餘時間顯示開啟或關閉。
        Update_List.Set_GoodsList_SpringSale_RemainTime_IsShow(Index, Show);
    }
    public void Set_GoodsList_SpringSale_RemainTime_Color(int Index, bool Red)
    {//設定春季特賣列表商品剩餘時間顯示紅色或橘色。
        Update_List.Set_GoodsList_SpringSale_RemainTime_Color(Index, Red);
    }
    public void Set_GoodsList_SpringSale_RemainTime_Count(int Index, string Count_Time)
    {//設定春季特賣列表商品剩餘時間顯示倒數時間。
        Update_List.Set_GoodsList_SpringSale_RemainTime_Count(Index, Count_Time);
    }


    //月卡選單設定函式
    public void Set_GoodsList_MoonCard_State(bool Active, bool Purchased, bool Geted)
    {//設定月卡列表月卡狀態。
        Update_List.Set_GoodsList_MoonCard_State(Active, Purchased, Geted);
    }
    public void Set_GoodsList_MoonCard_Pictrue(int PicID)
    {//設定月卡列表月卡圖片。
        Update_List.Set_GoodsList_MoonCard_Pictrue(PicID);
    }
    public void Set_GoodsList_MoonCard_Button(GameObject fun_target, string fun_name, int fun_par)
    {//設定月卡列表月卡按鈕。
        Update_List.Set_GoodsList_MoonCard_Button(fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_MoonCard_Cost(int Cost, bool Enough)
    {//設定月卡列表月卡價格。
        Update_List.Set_GoodsList_MoonCard_Cost(Cost, Enough);
    }

    //每日抽獎選單設定函式
    public void Set_GoodsList_RandomPack_Pictrue(int PictrueID)
    {//設定每日抽獎圖片。
        Update_List.Set_GoodsList_RandomPack_Pictrue(PictrueID);
    }
    public void Set_GoodsList_RandomPack_ButtonAddTicket(GameObject fun_target, string fun_name, int fun_par)
    {//設定每日抽獎增加門票按鈕。
        Update_List.Set_GoodsList_RandomPack_ButtonAddTicket(fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_RandomPack_TicketNumber(int Number)
    {//設定每日抽獎門票數量。
        Update_List.Set_GoodsList_RandomPack_TicketNumber(Number);
    }
    public void Set_GoodsList_RandomPack_Button_Draw(GameObject fun_target, string fun_name, object fun_par)
    {//設定每日抽獎抽獎按鈕。
        Update_List.Set_GoodsList_RandomPack_Button_Draw(fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_RandomPack_Button_TenTimeDraw(GameObject fun_target, string fun_name, object fun_par)
    {//設定每日抽獎十連抽按鈕。
        Update_List.Set_GoodsList_RandomPack_Button_TenTimeDraw(fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_RandomPack_BuyTicketActive(bool Active)
    {//設定每日抽獎Buy Ticket顯示
        Update_List.Set_GoodsList_RandomPack_BuyTicketActive(Active);
    }
    public void Set_GoodsList_RandomPack_BuyTicketActive_ButtonEsc(GameObject fun_target, string fun_name, int fun_par)
    {//設定每日抽獎Buy Ticket ESC按鈕
        Update_List.Set_GoodsList_RandomPack_BuyTicketActive_ButtonEsc(fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOne(GameObject fun_target, string fun_name, int fun_par)
    {//設定每日抽獎Buy Ticket Buy One按鈕
        Update_List.Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOne(fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTen(GameObject fun_target, string fun_name, int fun_par)
    {//設定每日抽獎Buy Ticket Buy Ten按鈕
        Update_List.Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTen(fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOneCost(int Cost, bool Enough)
    {//設定每日抽獎Buy Ticket One Cost顯示與價格
        Update_List.Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOneCost(Cost, Enough);
    }
    public void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTenCost(int Cost, bool Enough)
    {//設定每日抽獎Buy Ticket Ten Cost顯示與價格
        Update_List.Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTenCost(Cost, Enough);
    }

    /// <summary>
    /// Opens the shared info popup; ShowGoodsInfo unpacks a GoodsInfoPara into these four values.
    /// </summary>
    public void ShowGoods_Info(UI_Type_Mall type, int IconID, int NameID, int DescID)
    {
        Update_List.ShowGoods_Info(type, IconID, NameID, DescID);
    }

    public void Close_Info()
    {
        Update_List.Close_Info();
    }

    public void Show_ItemGet_Table(UI_Struct_ComplexItem ItmeStruct)
    {
        Update_List.Show_ItemGet_Table(ItmeStruct);
    }

    /// <summary>
    /// Returns the card object for a main page slot, with the same indexing as
    /// SetMainListCard_Botton.
    /// </summary>
    public GameObject GetShopMainListCard_Obj(int index)
    {
        return Update_List.GetShopMainListCard_Obj(index);
    }

    #region 获取UI对象函数
    public Camera GetMainCam()
    {
        return Update_List.GetMainCam();
    }
    public Camera GetTopMainCam()
    {
        return Update_List.GetTopMainCam();
    }
    public GameObject GetButtonEsc()
    {
        return Update_List.GetButtonEsc();
    }
    public GameObject GetButtonRandomPack_Obj()
    {
        return Update_List.GetButtonRandomPack_Obj();
    }
    public GameObject GetButtonRandomPackTen_Obj()
    {
        return Update_List.GetButtonRandomPackTen_Obj();
    }
    public GameObject GetButtonBuyTicket_Obj()
    {
        return Update_List.GetButtonBuyTicket_Obj();
    }
    public GameObject GetButtonBuyTicketTen_Obj()
    {
        return Update_List.GetButtonBuyTicketTen_Obj();
    }
    #endregion

    /// <summary>
    /// Must run before ShowImp, since ShowMallUI and ShowAdvertisingBtnByArea branch on
    /// mRegionType.
    /// </summary>
    public override void Initialize()
    {
        // Esc sends the CloseSelf message to this object, whatever tab is open.
        SetBotton_Esc(gameObject, "CloseSelf", 0);

        // Read once here and cached; GoIntoDiamondUI and TicketUIToDiamondUI query the region
        // again instead of using this cache.
        mRegionType = FCUtils.Instance.GetPackageRegion();
    }

    /// <summary>
    /// Display and Open behave the same: play the open sound and activate the object.
    /// </summary>
    public void Display()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
        gameObject.SetActive(true);
    }
    public void Disappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
        gameObject.SetActive(false);
    }
    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
        gameObject.SetActive(true);
    }
    /// <summary>
    /// Unlike Disappear, which only deactivates, this destroys the whole GameObject, so the
    /// instance cannot be shown again.
    /// </summary>
    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Creates the hero reward UI on first use and returns the cached object afterwards.
    /// </summary>
    GameObject GetRewarHeroUI()
    {
        if (null == mRewardHeroUI)
        {
            mRewardHeroUI = UI_Manager.getInstance().Create_GetHero();
        }
        return mRewardHeroUI;
    }

    /// <summary>
    /// Write-only; the value must be a boxed int (a UI_Type_Mall value), because the unboxing cast
    /// throws for any other type.
    /// </summary>
    public override object Parameter
    {
        set
        {
            mPageId = (int)value;
        }
    }

    /// <summary>
    /// Opens the view before drawing it, then clears touch tips while a quest guide action is
    /// queued, and announces that the shop button UI is shown.
    /// </summary>
    protected override void ShowImp()
    {
        Open();
        ShowMallUI(mPageId);
        if (GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        // Paired with the false event sent in HideImp.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_BUTTON_SHOP, true);
    }

    /// <summary>
    /// Draws the main page (diamond count, back button, one card per tab in mainPageMallType, ad
    /// button) and then opens the tab in pageId unless it is None.
    /// </summary>
    private void ShowMallUI(int pageId)
    {
        UserInfoManager _Data = GameManager.UserInfoMgr;
        // pageId is read as a UI_Type_Mall, so the Parameter value must match that enum.
        UI_Type_Mall GoToTab = (UI_Type_Mall)pageId;

        SetDiamond((int)_Data.MyResources.Diamond);
        SetBotton_Back(gameObject, "OnClickBackBtn", 0);

        // The main page layout is always set first, even when a tab is opened straight after.
        Change_To_GoodsList(UI_Type_Mall.MainPage);
        //loop to show mall's function btn
        UI_Type_Mall[] mainPageMallType = { UI_Type_Mall.RandomPack, UI_Type_Mall.SpringSale, UI_Type_Mall.Diamond };

        String_Info_Manager infoMgr = String_Info_Manager.getInstance();
        // index is the array position, so card slots stay fixed: in the CN region slot 2 (Diamond)
        // is skipped and left as it was, not filled by a later entry.
        for (int index = 0; index < mainPageMallType.Length; index++)
        {
            UI_Type_Mall mallType = mainPageMallType[index];
            // Lets the array hold None or MainPage without turning them into cards.
            if (mallType == UI_Type_Mall.None || mallType == UI_Type_Mall.MainPage)
                continue;
            // CN packages get no diamond card.
            if (mRegionType == PkgRegionType.CN && mallType == UI_Type_Mall.Diamond)
            {
                continue;
            }

            MallPageInfoC pageInfo = mMallInfoReader.getInfo((int)mallType);
            int iconID = (int)pageInfo.PageIcon.GetValue();
            string title = infoMgr.getContent(StringReader_Type_Enum.Mall_Text, (int)pageInfo.PageName.GetValue());
            string info = infoMgr.getContent(StringReader_Type_Enum.Mall_Text, (int)pageInfo.PageDesc.GetValue());
            // The card button calls SwitchToMallTab with the tab's enum value as its int argument.
            SetMainListCard_Botton(index, iconID, title, info, gameObject, "SwitchToMallTab", (int)mallType);

            // Applied per card with the cached region.
            SetMenuSizeByType(index, mRegionType); 
        }

        // 更新跳轉廣告按鈕
        ShowAdvertisingBtnByArea();

        // Skipped for None so that a plain open stays on the main page.
        if (GoToTab != UI_Type_Mall.None)
        {
            SwitchToMallTab(GoToTab);
        }
    }

    /// <summary>
    /// Shows the ad button only for the NONE region and only when the SDK reports a non-zero reward
    /// amount for the placement; otherwise hides it.
    /// </summary>
    private void ShowAdvertisingBtnByArea()
    {
        // The returned reward amount doubles as the on/off test and as the number shown on the
        // button.
        int loopCount = FCSDK.Instance.GetAdRewardAmount("Adcolony_v4vc");
        if (mRegionType == PkgRegionType.NONE && loopCount != 0)
        {
            SetAdvertisingActive(true);
            SetUpAdBtnUI(loopCount);
        }
        else
        {
            SetAdvertisingActive(false);
        }
    }

    /// <summary>
    /// Binds the ad button to AdvertisingFun and sets its description and label.
    /// </summary>
    private void SetUpAdBtnUI(int amount)
    {
        String_Info_Manager info = String_Info_Manager.getInstance();

        SetAdvertisingButton(gameObject, "AdvertisingFun", 0);

        SetAdvertisingDesc(FCSDK.Advertise_Description);
        string textStr = info.getContent(StringReader_Type_Enum.UserInterface, 1428);
        // The UI string is used as a format with {0} taking the amount, then the reward name is
        // appended after a space; for example, with amount 5 the label is the formatted string, a
        // space, and the SDK reward name.
        textStr = string.Format(textStr, amount) + " " + FCSDK.Instance.GetAdRewardName("Adcolony_v4vc");
        SetAdvertisingButtonText(textStr);
    }

    /// <summary>
    /// Resets the tab so the next ShowImp starts from the main page, hides the object, then turns
    /// off the shop, list card and draw UI events.
    /// </summary>
    protected override void HideImp()
    {
        mNowSelectPageId = -1;
        Disappear();

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_BUTTON_SHOP, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_SHOP_MAIN_LIST_CARD, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ONE_CONSECUTIVE_DRAW, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_TEN_CONSECUTIVE_DRAW, false);
    }

    /// <summary>
    /// Plays an ad for the same placement key used by ShowAdvertisingBtnByArea.
    /// </summary>
    void AdvertisingFun()
    {
        FCSDK.Instance.ShowAd("Adcolony_v4vc");
    }

    /// <summary>
    /// Back button from a tab: returns to the main page layout and re-evaluates the ad button.
    /// </summary>
    void OnClickBackBtn()
    {
        // Stops the shield countdown; this string form of StopCoroutine only matches coroutines
        // started by name, as SwitchToMallTab does.
        StopCoroutine("UpdateReaminTime");
        mNowSelectPageId = -1;
        Change_To_GoodsList(UI_Type_Mall.MainPage);
        ShowAdvertisingBtnByArea();
    }

    /// <summary>
    /// Central tab renderer. It is reached from main page cards and also called again after
    /// purchases, joins and resource changes to redraw the open tab.
    /// </summary>
    void SwitchToMallTab(UI_Type_Mall mallTab)
    {
        // When the SDK reports no product list, choosing Diamond starts a payment with empty
        // product data straight away and returns, so mNowSelectPageId and the layout stay
        // unchanged.
        if (mallTab == UI_Type_Mall.Diamond && !FCSDK.Instance.NeedShowProductList())
        {
            string orderNo = FCSDK.Instance.GenerateOrderNO(string.Empty);
            Debug.Log(orderNo);
            FCSDK.Instance.Pay(orderNo, string.Empty, string.Empty, string.Empty, 0.0, 0, 0,null);
            return;
        }
        UserInfoManager _Data = GameManager.UserInfoMgr;

        // MainPage is never a tab here; the main page is drawn by ShowMallUI and OnClickBackBtn.
        if (mallTab == UI_Type_Mall.MainPage)
            return;

        // The layout switch runs only on a real tab change; a redraw of the same tab rewrites the
        // values in the existing layout.
        if (mNowSelectPageId != (int)mallTab)
        {
            mNowSelectPageId = (int)mallTab;
            Change_To_GoodsList(mallTab); 
            // The ad button belongs to the main page, so it is hidden when entering a tab in the
            // only region that shows it.
            if (mRegionType == PkgRegionType.NONE)
            {
                SetAdvertisingActive(false);
            }
        }

        switch (mallTab)
        {
            #region 转盘抽奖
            case UI_Type_Mall.RandomPack:
                {
                    // Each lottery activity is drawn in turn, and its item costs decide which draw
                    // button it takes.
                    lotteryList = ActivityControl.GetInstance().GetActivity(ActivityType.AT_LOTTERY_LUA);
                    int index = 0;
                    foreach (var activity in lotteryList)
                    {
                        ActivityLuaLotteryObject lotteryActivity = activity as ActivityLuaLotteryObject;
                        ActivityInfo activityInfo = lotteryActivity.GetActivityInfo();
                        ActivityParameter.Lottery para = (ActivityParameter.Lottery)lotteryActivity. GetParameter();
                        List<ActivityParameter.LotteryItem> itemList = para.Items; 

                        // Set to the same values on every pass, so it does not matter how many
                        // lottery activities exist.
                        Set_GoodsList_RandomPack_ButtonAddTicket(gameObject, "ShowBuyTicketWnd", 0);
                        int ticketCount = (int)_Data.getUserItemCount((uint)ItemID.Ticket);
                        Set_GoodsList_RandomPack_TicketNumber(ticketCount);
                        // The first lottery item's first input gives the ticket cost, and the
                        // second item's outputs become the reward list, so at least two items are
                        // expected.
                        List<SyntheItem> inputItemList = itemList[0].inputs;
                        int costCount = (int)inputItemList[0].body.item.count.GetValue(); 

                        // Diamond cost 0 and ticket cost costCount, with customId taken from the
                        // first lottery item's id.
                        ActivityPara para2 = new ActivityPara(0, costCount, (int)activityInfo.id.GetValue(), itemList[0].id, itemList[1].outputs,
                            ActivityType.AT_LOTTERY_LUA, string.Empty);
                        // A cost of 1 binds the single draw button and 10 the ten-draw button; any
                        // other cost binds neither, and a later activity with the same cost
                        // rebinds that button.
                        if (costCount == 1)
                        {
                            Set_GoodsList_RandomPack_Button_Draw(gameObject, "DrawLotterys", para2);
                        }
                        else if(costCount == 10)
                        {
                            Set_GoodsList_RandomPack_Button_TenTimeDraw(gameObject, "DrawLotterys", para2);
                        }
                        index++;
                    }

                    if (GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
                        UITouchTipsManager.getInstance().Clear_All_Tips();
                    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_SHOP_MAIN_LIST_CARD, true);
                }
                break;
            #endregion

            #region 春季特卖
            case UI_Type_Mall.SpringSale:
                {
                    // Rebuilt from ActivityControl on every visit; inactive sales are skipped and
                    // do not use up a row.
                    saleList = ActivityControl.GetInstance().GetActivity(ActivityType.AT_SALES);
                    Debug.Log("saleList count------->" + saleList.Count);
                    int index = 0;
                    foreach (var activity in saleList)
                    {
                        ActivitySalesObject salesActivity = (ActivitySalesObject)activity;

                        if (!salesActivity.IsActive())
                        {
                            continue;
                        }

                        ActivityParameter.Sales goods = (ActivityParameter.Sales)salesActivity.GetParameter();
                        List<SyntheItem> inputList = goods.Item.inputs;
                        // The price is the diamond count of the first input of the sale item.
                        int costDiamond = (int)inputList[0].body.diamond.count.GetValue();
                        ActivityInfo activityInfo = salesActivity.GetActivityInfo();
                        // The image path id serves as the row's icon id, for both the button and
                        // the info popup.
                        int activityID = (int)activityInfo.ImgpathID.GetValue();
                        int NameID = (int)activityInfo.nameID.GetValue();
                        bool Enough = _Data.HaveMoney(costDiamond);
                        int avaJoinCount = salesActivity.GetAvailableJointCount();
                        bool refreshByDay = false;
                        // With no joins left, the row's button only shows the sell-limit warning
                        // instead of opening the buy window.
                        if (avaJoinCount == 0)
                        {
                            refreshByDay = true;
                        }

                        // 周期性
                        bool isPeriodic = false;
                        if (activityInfo.isPeriod.GetValue() == 1)
                        {
                            isPeriodic = true;
                        }

                        // isPeriodic is passed as the button's refresh flag, and below it also
                        // hides the remaining-time display.
                        if (refreshByDay)
                        {
                            Set_GoodsList_SpringSale_Button(index, activityID, NameID, isPeriodic, gameObject, "ShowWarningInfo", HomelandMsgEnum.GoodInSellLimit);
                        }
                        else
                        {
                            string goodName = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text, (int)activityInfo.nameID.GetValue());
                            // Diamond cost first and ticket cost 0; goodName is later formatted
                            // into the confirm text by ShowBuySaleGoodsWnd.
                            ActivityPara para = new ActivityPara(costDiamond, 0, (int)activityInfo.id.GetValue(), 0, goods.Item.outputs,
                            ActivityType.AT_SALES, goodName);
                            Set_GoodsList_SpringSale_Button(index, activityID, NameID, isPeriodic, gameObject, "ShowBuySaleGoodsWnd", para);
                        }

                        // 活动时间为 99999 天 不显示剩余时间
                        if (activityInfo.lastTime.GetValue() / 86400L == 99999)
                        {
                            // Reached when lastTime, whole-day count taken with integer division
                            // by 86400, equals 99999; for example 99999 * 86400 = 8639913600
                            // seconds. Such sales show no remaining time.
                            Set_GoodsList_SpringSale_RemainTime_IsShow(index, false);
                        }
                        else
                        {
                            // 活动截止时间
                            long beginTime = TimeFormatter.get_time_t(activityInfo.beginTime.GetValue());
                            // Taken from endTime unless endTime is the string "0", in which case
                            // it is beginTime plus lastTime seconds.
                            long endTime;
                            if (activityInfo.endTime.GetValue() == "0")
                            {
                                endTime = beginTime + (long)activityInfo.lastTime.GetValue();
                            }
                            else
                            {
                                endTime = TimeFormatter.get_time_t(activityInfo.endTime.GetValue());
                            }


                            // DateTime ticks are 100 ns, so multiplying seconds by 10,000,000
                            // turns endTime into ticks counted from 1 January of year 1.
                            DateTime dueTime = new DateTime((long)endTime * 10000000);
                            // The label shows the end date in local time formatted as M/d/yyyy,
                            // not a countdown.
                            string endTimeStr = dueTime.ToLocalTime().ToString("M/d/yyyy");

                            Set_GoodsList_SpringSale_RemainTime_IsShow(index, true);

                            // True once the current time is past endTime; the flag chooses the red
                            // colour for the remaining-time text.
                            bool RemainSale = GameManager.TimeMgr.GetNowTimeWithTimeZoneStartAtZERO() > endTime;
                            Set_GoodsList_SpringSale_RemainTime_Color(index, RemainSale);
                            Set_GoodsList_SpringSale_RemainTime_Count(index, endTimeStr);
                        }

                        // Runs after the time block, so periodic sales end with the remaining time
                        // hidden whatever was set above.
                        if (isPeriodic)
                        {
                            Set_GoodsList_SpringSale_RemainTime_IsShow(index, false);
                        }

                        // Enough comes from HaveMoney with the diamond price; it only affects the
                        // cost display, since the buy window checks funds again.
                        Set_GoodsList_SpringSale_Cost(index, costDiamond, Enough);

                        int maxJoinCount = salesActivity.GetMaxJointCount();

                        // Shows joins left against the maximum joins.
                        Set_GoodsList_SpringSale_TimeLimit(index, avaJoinCount, maxJoinCount);

                        // The info button gets the same icon id used on the row, plus the
                        // activity's name and description ids.
                        UI_Mall_Data.GoodsInfoPara goodinfo = new UI_Mall_Data.GoodsInfoPara(UI_Type_Mall.SpringSale, activityID, (int)activityInfo.nameID.GetValue(), (int)activityInfo.desc.GetValue());
                        Set_GoodsList_SpringSale_InfoButton(index, gameObject, "ShowGoodsInfo", goodinfo);
                        index++;
                    }
                    // Row count after this loop equals the number of active sales.
                    Set_ReaminList_Disactive(index);// 把后面的item都设置为隐藏
                    break;
                }
            #endregion

            #region 防御罩
            case UI_Type_Mall.Shield:
                {
                    // Goods for the Shield page come from the user's mall state for that page id.
                    Dictionary<int, MallInfoSite> siteDic = _Data.MyMallInfoList[mNowSelectPageId];
                    foreach(KeyValuePair<int, MallInfoSite> kv in siteDic)
                    {
                        MallGoodInfoC shieldInfo = mGoodsInfoReader.getInfo(kv.Key);
                        MallInfoSite siteData = kv.Value;
                        int costNumber = 0;
                        // PurchaseTime of zero or less uses the first-time price;
                        // UpdateMallAfterBought raises the count after each buy, which moves later
                        // purchases to the normal price.
                        if (siteData.PurchaseTime <= 0)
                        {
                            costNumber = (int)shieldInfo.FirstNeedMoneyNum.GetValue();
                        }
                        else
                        {
                            costNumber = (int)shieldInfo.NormalNeedMoneyNum.GetValue();
                        }
                        bool Enough = _Data.HaveMoney(costNumber);
                        // Seconds until the next shield refresh, from the user's stored refresh
                        // time and the server clock.
                        int timeRemain = _Data.GetShieldNextRefreshTime() - GameManager.TimeMgr.GetNowTimeBaseOnServer();
                        // Cooldown is tested before affordability. Cooldown gives a disabled
                        // button with the cooldown warning, enough diamonds opens the spend window
                        // for this good's id, and otherwise the button shows the not-enough
                        // warning.
                        if (siteData.IsInGoodCD)
                        {
                            Set_GoodsList_Shield_Button(false, gameObject, "ShowWarningInfo", (int)HomelandMsgEnum.GoodInCoolTime);
                        }
                        else if (Enough)
                        {
                            Set_GoodsList_Shield_Button(true, gameObject, "ShowSpdMoneyWnd", (int)shieldInfo.id.GetValue());
                        }
                        else
                        {
                            Set_GoodsList_Shield_Button(true, gameObject, "ShowWarningInfo", (int)HomelandMsgEnum.NotEnoughRes);
                        }
                        Set_GoodsList_Shield_Cost(costNumber, Enough);
                        Set_GoodsList_Shield_Pic((int)shieldInfo.GoodIconId.GetValue());
                        // While a refresh is pending, shows the time and starts the per-frame
                        // countdown by name, so OnClickBackBtn can stop it by the same name.
                        if (timeRemain > 0)
                        {
                            Set_GoodsList_Shield_Refresh(true);
                            Set_GoodsList_Shield_RefreshTime(BuildingInfoSpot.GetTimeString(timeRemain));
                            StartCoroutine("UpdateReaminTime", siteData);
                        }
                        else
                        {
                            Set_GoodsList_Shield_Refresh(false);
                        }
                        Set_GoodsList_Shield_Desc((int)shieldInfo.GoodDesc.GetValue());
                        // Leaves after the first entry, so only one shield good is ever shown.
                        break;
                    }
                    break;
                }
            #endregion

            #region 钻石购买
            case UI_Type_Mall.Diamond:
                {
                    int index = 0;
                    // Each diamond package in the user's mall state for the Diamond page takes the
                    // next row.
                    Dictionary<int, MallInfoSite> siteDic = _Data.MyMallInfoList[mNowSelectPageId];
                    foreach (KeyValuePair<int, MallInfoSite> kv in siteDic)
                    {
                        MallInfoSite siteData = kv.Value;
                        MallGoodInfoC mallInfo = mGoodsInfoReader.getInfo(kv.Key);
                        int GoodIconID = (int)mallInfo.GoodIconId.GetValue();
                        // Always 0 here, so no bonus amount is passed to the row.
                        int GoodDoubleID = 0;

                        Set_GoodsList_Diamond_Button(index, GoodIconID, (int)mallInfo.NormalSellNum.GetValue(), GoodDoubleID, gameObject, "TryCharge", kv.Key);
                        // Cost comes from the site's NumUserSpend and is always shown as
                        // affordable, since the buy goes through TryCharge's SDK payment.
                        Set_GoodsList_Diamond_Cost(index, siteData.NumUserSpend, true);

                        UI_Mall_Data.GoodsInfoPara goodinfo = new UI_Mall_Data.GoodsInfoPara(UI_Type_Mall.Diamond, GoodIconID, (int)mallInfo.GoodName.GetValue(), (int)mallInfo.GoodDesc.GetValue());
                        Set_GoodsList_Diamond_InfoButton(index, gameObject, "ShowGoodsInfo", goodinfo);
                        index++;
                    }
                }
                break;
            #endregion

            case UI_Type_Mall.Moon:
                {
                    // Only sends the two queries; the month card panel is filled later, when
                    // OnLoadMonthCardInfoAck runs with the loaded cards.
                    Message_Activity.QueryTodayRechargeInfo();
                    Message_Activity.LoadMonthCard();

                    break;
                }
                
            default:
                break;
        }
    }

    /// <summary>
    /// Resets the month card panel to the not-bought state from config. Every config entry writes
    /// the same single panel, so the last entry read is the one shown.
    /// </summary>
    private void InitMonthCardData()
    {
        // Walks the whole month card config table through a non-generic dictionary enumerator.
        System.Collections.IDictionaryEnumerator itMoonCardConfig = DataReaderClassEx<MonthCardInfo, MonthCardInfo_Reader>.getInstance().getData().GetEnumerator();
        UserInfoManager userData = GameManager.UserInfoMgr;

        while (itMoonCardConfig.MoveNext())
        {
            MonthCardInfo cardInfo = itMoonCardConfig.Value as MonthCardInfo;
            int picID = (int)cardInfo.icon.GetValue();
            int cost = (int)cardInfo.price.GetValue();
            // Affordability compares the price with the diamond total directly rather than calling
            // HaveMoney.
            bool enough = cost <= userData.MyResources.Diamond;

            Set_GoodsList_MoonCard_Pictrue(picID);
            Set_GoodsList_MoonCard_Cost(cost, enough);

            // The card is purchasable only when today's recharge total reaches the card's charge
            // condition; otherwise the button gets an empty handler name.
            bool isMonthChargeEnough = userData.GetTodayRechargetTotal() >= cardInfo.chargeCondition.GetValue();
            //是否购买，是否领取，领取状态如何
            Set_GoodsList_MoonCard_State(isMonthChargeEnough, false, false);
            // The card id is the handler argument, which ShowBuyMoonCardConfirmWnd uses to look
            // the card up again.
            Set_GoodsList_MoonCard_Button(gameObject, isMonthChargeEnough ? "ShowBuyMoonCardConfirmWnd" : string.Empty, (int)cardInfo.id.GetValue());
        }

    }

    /// <summary>
    /// Opens a diamond cost confirm window whose yes button calls BuyMoonCard with the same card
    /// id.
    /// </summary>
    private void ShowBuyMoonCardConfirmWnd(int cardID)
    {
        MonthCardInfo cardInfo = DataReaderClassEx<MonthCardInfo, MonthCardInfo_Reader>.getInstance().getInfo(cardID);
        int costDamond = (int)cardInfo.price.GetValue();
        bool enough = GameManager.UserInfoMgr.HaveMoney(costDamond);

        // The two numbers are the title and content string ids in the Hints table.
        UI_ConfirmWnd_Data cdWndData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None, 3059, 3060, StringReader_Type_Enum.Hints);
        cdWndData.SetDiamondCost(costDamond, enough);
        cdWndData.SetCDWndYesBtn(gameObject, "BuyMoonCard", cardID);
    }

    /// <summary>
    /// Sends the buy request and closes the confirm window; the panel updates later, when
    /// OnBuyMoonCardAck triggers a reload.
    /// </summary>
    private void BuyMoonCard(int cardID)
    {
        Message_Activity.BuyMonthCard((byte)cardID);
        // Pops one window, the confirm window opened by ShowBuyMoonCardConfirmWnd.
        CloseSpdMoneyWnd();
    }

    /// <summary>
    /// Only reloads the card list, so drawing stays in OnLoadMonthCardInfoAck.
    /// </summary>
    private void OnBuyMoonCardAck()
    {
        Message_Activity.LoadMonthCard();
    }

    /// <summary>
    /// Resets the panel from config first, then marks each owned card as bought. With an empty list
    /// the not-bought state from InitMonthCardData remains.
    /// </summary>
    private void OnLoadMonthCardInfoAck(List<MonthCard> monthCardInfos)
    {
        InitMonthCardData();
        if (monthCardInfos.Count > 0)
        {
            foreach (MonthCard card in monthCardInfos)
            {
                long lasAwardTime = card.lastAwardTime.GetValue();

                // Counts as claimed when the last award time is at or after the start of today by
                // TimeMgr.TimeToday.
                bool isTakenTodayReward = GameManager.TimeMgr.TimeToday() <= lasAwardTime;
                Set_GoodsList_MoonCard_Button(gameObject,
                        isTakenTodayReward ? string.Empty : "ClickMoonCard",
                        isTakenTodayReward ? 0 : card.id.GetValue());
                // A claimed card gets an empty handler name and argument 0; an unclaimed one binds
                // ClickMoonCard with the card id.
                Set_GoodsList_MoonCard_State(true, true, isTakenTodayReward);
            }
        }
    }

    /// <summary>
    /// The card id is narrowed to a byte for the request.
    /// </summary>
    private void ClickMoonCard(int monthCardID)
    {
        Message_Activity.TakeMonthCardReward((byte)monthCardID);
    }

    /// <summary>
    /// Builds the reward list from the card's award table, grants it locally, shows the get-item
    /// window, then reloads so the claimed state is redrawn.
    /// </summary>
    private void OnTakeMoonCardRewardAck(MonthCard cardInfo)
    {
        List<UI_Struct_ComplexItem> itemList = new List<UI_Struct_ComplexItem>();

        byte cardID = cardInfo.id.GetValue();
        MonthCardInfo monthCardInfo = DataReaderClassEx<MonthCardInfo, MonthCardInfo_Reader>.getInstance().getInfo(cardID);
        int rewardID = (int)monthCardInfo.awardTable.GetValue();
        RewardUtils.GetRewardList(itemList, rewardID);

        RewardUtils.GainRes(itemList);
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_GetItem, itemList, UIOpenOption.None);

        Message_Activity.LoadMonthCard();
    }

    /// <summary>
    /// Confirm window for a sale. If the user has enough diamonds, yes joins the activity;
    /// otherwise yes jumps to the diamond tab.
    /// </summary>
    private void ShowBuySaleGoodsWnd(ActivityPara para)
    {
        // Hint text 3036 is used as a format string, with {0} replaced by the sale's goodName.
        string content = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(3036).content.GetValue();
        bool Enough = GameManager.UserInfoMgr.HaveMoney(para.costDiamond);
        UI_ConfirmWnd_Data cdWndData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None, 3035, 3036, StringReader_Type_Enum.Hints);
        //string.format 替换商品名
        cdWndData.SetCDWndContent(string.Format(content, para.goodName));
        if (Enough)
        {
            cdWndData.SetCDWndYesBtn(gameObject, "JoinSaleActivity", para);
        }
        else
        {
            cdWndData.SetCDWndYesBtn(gameObject, "GoIntoDiamondUI", 0);
        }
        cdWndData.SetDiamondCost(para.costDiamond, Enough);
    }

    /// <summary>
    /// In the CN region this returns without closing the confirm window; elsewhere it opens the
    /// diamond tab and then pops the window.
    /// </summary>
    private void GoIntoDiamondUI()
    {
        if (FCUtils.Instance.GetPackageRegion() == PkgRegionType.CN)
            return;
        
        SwitchToMallTab(UI_Type_Mall.Diamond);

        CloseSpdMoneyWnd();
    }

    /// <summary>
    /// Same region guard as GoIntoDiamondUI, but closes the ticket panel before switching tabs.
    /// </summary>
    private void TicketUIToDiamondUI()
    {
        if (FCUtils.Instance.GetPackageRegion() == PkgRegionType.CN)
            return;
        
        CloseBuyTicketWnd();
        SwitchToMallTab(UI_Type_Mall.Diamond);
    }

    /// <summary>
    /// Pops the top window; every confirm flow in this class uses it to close its own dialog.
    /// </summary>
    private void CloseSpdMoneyWnd()
    {
        HomelandUIMnger.Pop(1);
    }

    /// <summary>
    /// Redraws only while the sale tab is open, so a refresh from elsewhere does not change tabs.
    /// </summary>
    private void RefreshSaleUI()
    {
        if (mNowSelectPageId == (int)UI_Type_Mall.SpringSale)
        {
            SwitchToMallTab(UI_Type_Mall.SpringSale);
        }
    }

    /// <summary>
    /// Pays for a diamond package through the SDK; nothing happens if the mall id is not in the
    /// current page's mall data.
    /// </summary>
    private void TryCharge(int mallId)
    {

        // Guards the two dictionary lookups below, which would throw for a missing key.
        if (MallInfoListMnger.HaveThisElement(mallId, this.mNowSelectPageId))
        {
            int produceId = BuildingInfoSpot.GetMallProduceId(mallId);
            string productname = String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Mall_Text, produceId);
            MallInfoSite siteData = GameManager.UserInfoMgr.MyMallInfoList[mNowSelectPageId][mallId];
            MallGoodInfoC mallInfo = mGoodsInfoReader.getInfo(mallId);
            int numBuy = (int)mallInfo.NormalSellNum.GetValue();
            // The config price is divided by 100.0 for the SDK amount; for example 499 becomes
            // 4.99.
            double totalCash = mallInfo.NormalNeedMoneyNum.GetValue() / 100.0;
            string produceCategory = String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Mall_Text, siteData.GoodId);

            // The order number is generated from the product name, and the product name, category
            // and price are passed to Pay.
            string orderNo = FCSDK.Instance.GenerateOrderNO(productname);
            FCSDK.Instance.Pay(orderNo, productname, produceCategory, produceCategory, totalCash, numBuy, 0, null);
        }
    }

    /// <summary>
    /// Shows the buy-ticket panel using the first two entries of the current page's mall data, in
    /// dictionary order: the first drives the buy-one button and the second the buy-ten button.
    /// </summary>
    private void ShowBuyTicketWnd()
    {
        UserInfoManager userData = GameManager.UserInfoMgr;
        Set_GoodsList_RandomPack_BuyTicketActive(true);
        Set_GoodsList_RandomPack_BuyTicketActive_ButtonEsc(gameObject, "CloseBuyTicketWnd", 0);

        // Reads from the currently selected page, so this is only valid while the lottery tab is
        // open.
        Dictionary<int, MallInfoSite> siteDic = userData.MyMallInfoList[mNowSelectPageId];
        int index = 0;
        foreach (KeyValuePair<int, MallInfoSite> kv in siteDic)
        {
            MallGoodInfoC mallInfo = mGoodsInfoReader.getInfo(kv.Key);
            MallInfoSite siteData = kv.Value;
            int costNumber = 0;
            // Same first-time versus normal price rule as the shield tab.
            if (siteData.PurchaseTime <= 0)
            {
                costNumber = (int)mallInfo.FirstNeedMoneyNum.GetValue();
            }
            else
            {
                costNumber = (int)mallInfo.NormalNeedMoneyNum.GetValue();
            }
            bool Enough = userData.HaveMoney(costNumber);
            // If affordable, buy-one opens a confirm for goods id 3006; if not, it routes to the
            // diamond tab through TicketUIToDiamondUI.
            if (index == 0)
            {
                Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOneCost(costNumber, Enough);
                if (Enough)
                {
                    Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOne(gameObject, "ShowBuyTicketsConfirmWnd", 3006);
                }
                else
                {
                    Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOne(gameObject, "TicketUIToDiamondUI", 0);
                }
            }
            // Buy-ten follows the same pattern with goods id 3007; the loop then ends, so entries
            // after the second are ignored.
            if (index == 1)
            {
                Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTenCost(costNumber, Enough);
                if (Enough)
                {
                    Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTen(gameObject, "ShowBuyTicketsConfirmWnd", 3007);
                }
                else
                {
                    Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTen(gameObject, "TicketUIToDiamondUI", 0);
                }
                break;
            }
            index++;
        }
    }

    private void CloseBuyTicketWnd()
    {
        Set_GoodsList_RandomPack_BuyTicketActive(false);
    }

    /// <summary>
    /// Confirm window for a ticket purchase. Yes calls BuyTickets with the goods id.
    /// </summary>
    private void ShowBuyTicketsConfirmWnd(int goodsId)
    {
        MallGoodInfoC mallInfo = mGoodsInfoReader.getInfo(goodsId);
        // Always uses the normal price, even when ShowBuyTicketWnd showed a first-time price.
        int costNumber = (int)mallInfo.NormalNeedMoneyNum.GetValue();
        bool Enough = GameManager.UserInfoMgr.HaveMoney(costNumber);
        UI_ConfirmWnd_Data cdWndData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None, 3057, 3058, StringReader_Type_Enum.Hints);
        cdWndData.SetDiamondCost(costNumber, Enough);
        cdWndData.SetCDWndYesBtn(gameObject, "BuyTickets", goodsId);
    }

    /// <summary>
    /// Sends the commodity buy request for the goods id and closes the confirm window; no local
    /// change is made here.
    /// </summary>
    private void BuyTickets(int goodsId)
    {
        P_CZ_BuyCommodityItem_Req req = new P_CZ_BuyCommodityItem_Req();

        req.commodityItemID.SetValue((uint)goodsId);

        GameManager.NetMgr.SendNetMessage(req, false, false);

        CloseSpdMoneyWnd();
    }

    /// <summary>
    /// Starts a lottery draw: a draw already pending is ignored, and too few tickets opens the
    /// buy-ticket panel.
    /// </summary>
    void DrawLotterys(ActivityPara para)
    {
        // A value other than -1 marks a draw already in flight, so repeated clicks send no second
        // join.
        if (Message_Activity.DrawLotterysActivityId != -1)
        {
            return;
        }

        UserInfoManager _Data = GameManager.UserInfoMgr;
        int ticketCount = (int)_Data.getUserItemCount((uint)ItemID.Ticket);
        // Example: a ten-draw costs 10 tickets, so 9 tickets opens the buy panel.
        if (ticketCount < para.costTicket)
        {
            ShowBuyTicketWnd();
        }
        else
        {
            // Stored before joining so OnJoinActivitySuccess can tell this lottery join from a
            // sale join.
            mCurActivityPara = para;
            // Set before JoinActivity; this is the value the guard above checks.
            Message_Activity.DrawLotterysActivityId = para.activityId;
            Message_Activity.JoinActivity((ushort)para.activityId, 0);
            if (GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
            {
                UITouchTipsManager.getInstance().Clear_All_Tips();
            }

            JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_TEN_CONSECUTIVE_DRAW, true);
            JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ONE_CONSECUTIVE_DRAW, true);
        }
    }

    /// <summary>
    /// Joins a sale right away unless a reward could exceed a resource cap, in which case the user
    /// must confirm first.
    /// </summary>
    void JoinSaleActivity(ActivityPara para)
    {

        #region  活动物品有可能资源超出上限而丢失的提示
        // Yes goes to ConfirmJoinSaleActivity with the same payload; No goes to
        // CancelJoinActivity.
        if (CheckIsResourceFull(para))
        {
            UI_Confirm_YesOrNoWnd.Par confirmData = new UI_Confirm_YesOrNoWnd.Par();
            confirmData.titleID = 3007;
            confirmData.contentID = 3008;
            confirmData.msgRecv = gameObject;
            confirmData.yesMsgHandler = "ConfirmJoinSaleActivity";
            confirmData.yesMsgParam = para;
            confirmData.noMsgHandler = "CancelJoinActivity";
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Confirm_YesOrNoWnd, confirmData, UIOpenOption.HideParent);
        }
        else
        {
            ConfirmJoinSaleActivity(para);
        }
        #endregion
    }

    /// <summary>
    /// Closes the window on top when the overflow warning is declined.
    /// </summary>
    void CancelJoinActivity()
    {
        CloseSpdMoneyWnd();
    }

    /// <summary>
    /// Records the activity for OnJoinActivitySuccess, sends the join, then closes the window on
    /// top.
    /// </summary>
    void ConfirmJoinSaleActivity(ActivityPara para)
    {
        mCurActivityPara = para;
        Message_Activity.JoinActivity((ushort) para.activityId, 0);
        CloseSpdMoneyWnd();
    }

    #region 限制功能用私有函数
    /// <summary>
    /// Returns true as soon as any gold or crystal reward, direct or inside a reward table, would
    /// overflow its resource cap; other reward types are not checked.
    /// </summary>
    private bool CheckIsResourceFull(ActivityPara para)
    {
        UserInfoManager userData = GameManager.UserInfoMgr;

        RewardCompoundInfo_Reader rewardCompoundInfoReader =
            DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>.getInstance();
        RewardDetailInfo_Reader rewardDetailInfoReader =
            DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance();


        // Checked in output order, stopping at the first overflow.
        foreach (SyntheItem item in para.outputs)
        {
            SynthesizationItemType type = (SynthesizationItemType) item.type.GetValue();
            switch (type)
            {
                    #region 金钱
                case SynthesizationItemType.SIT_GOLD:
                {
                    int count = (int)item.body.gold.count.GetValue();
                    if (userData.CheckResIsFull(ResourceType_Enum.ResourceType_Res1, count))
                    {
                        return true;
                    }
                }
                    break;
                #endregion

                #region 晶石
                // Crystal maps to Res2, while gold above maps to Res1.
                case SynthesizationItemType.SIT_CRYSTAL:
                {
                    int count = (int)item.body.crystal.count.GetValue();
                    if (userData.CheckResIsFull(ResourceType_Enum.ResourceType_Res2, count))
                    {
                        return true;
                    }
                }
                    break;
                #endregion

                #region 礼包
                // A reward table is opened in two steps: the compound entry's id selects the
                // detail entry, whose reward lines are checked one by one.
                case SynthesizationItemType.SIT_REWARD_TABLE:
                {
                    uint rewardId = item.body.reward.rewardID.GetValue();

                    RewardCompoundInfo compoundInfo = rewardCompoundInfoReader.getInfo((int)rewardId);
                    RewardDetailInfo detailInfo =
                        rewardDetailInfoReader.getInfo((int)compoundInfo.id.GetValue());

                    foreach (RewardContentInfo info in detailInfo.rewardDetails)
                    {
                        RewardContentType rewardType = (RewardContentType)info.rewardType.GetValue();
                        switch (rewardType)
                        {
                            case RewardContentType.RCT_GOLD:
                                {
                                    int rewardCount = (int)info.body.gold.count.GetValue();
                                    if (userData.CheckResIsFull(ResourceType_Enum.ResourceType_Res1, rewardCount))
                                    {
                                        return true;
                                    }
                                }
                                break;
                            case RewardContentType.RCT_CRYSTAL:
                                {
                                    int rewardCount = (int)info.body.crystal.count.GetValue();
                                    if (userData.CheckResIsFull(ResourceType_Enum.ResourceType_Res2, rewardCount))
                                    {
                                        return true;
                                    }
                                }
                                break;
                        }
                    }
                }
                    break;
                #endregion
            }
        }

        return false;
    }

    #endregion

    /// <summary>
    /// Coroutine that shows lottery rewards: it opens a chest window, waits, animates the chest,
    /// then shows one item or a list.
    /// </summary>
    private IEnumerator ShowDrawResult(List<RewardContentInfo> rewardList)
    {
        List<UI_Struct_ComplexItem> itemList = new List<UI_Struct_ComplexItem>();

        int heroIndex = -1;

        foreach (var info in rewardList)
        {
            UI_Struct_ComplexItem item = RewardUtils.Parse(info);
            itemList.Add(item);
            // If several heroes appear, only the last one's type is kept for the ownership check.
            if (info.rewardType.GetValue() == (byte)RewardContentType.RCT_HERO)
            {
                heroIndex = info.body.hero.heroType.GetValue();
            }
        }

        bool hasHero = false;

        // Checks whether the user already owns any unit in that hero's evolve group; the result is
        // passed as hasHero to the get-item window.
        if (heroIndex != -1)
        {
            HeroEvolveChangeInfo_Reader.HeroIDGrp idGrp = DataReaderClassEx<HeroEvolveChangeInfo, HeroEvolveChangeInfo_Reader>.getInstance().GetHeroIDGrpByAnyID((ushort)heroIndex);
            foreach (ushort index in idGrp.idList)
            {
                HeroAllInfo allinfo;
                hasHero = GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(index, out allinfo, false);
                if (hasHero)
                {
                    break;
                }
            }
        }

        // Chest type 1 for more than one item, otherwise 0.
        int chestType = 0;
        if (itemList.Count > 1)
        {
            chestType = 1;
        }
        UI_OpenChest_Data openChestData =
            (UI_OpenChest_Data)
                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_OpenChest, chestType, UIOpenOption.None);
        // The waits total 2.4 seconds before the result window: 1.8 s before opening the chest and
        // 0.6 s after.
        yield return new WaitForSeconds(1.8f);
        openChestData.OpenChest();
        yield return new WaitForSeconds(0.6f);
        // param only reaches the multi-item window; a single item goes to the one-item confirm
        // window instead.
        UI_GetItem_Data.GetItemParam param = new UI_GetItem_Data.GetItemParam(hasHero, itemList);
        if (itemList.Count == 1)
        {
            UI_ConfirmWnd_Data uidata = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.GetOneItemWnd, UIOpenOption.PopParent, 0, 0, StringReader_Type_Enum.Hints);
            uidata.SetOneItemInfo(itemList[0]);
        }
        else if (itemList.Count > 1)
        {
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_GetItem, param, UIOpenOption.PopParent);
        }
    }

    /// <summary>
    /// Applies a successful join. For sales it spends diamonds, grants outputs and shows them; for
    /// any activity it then redraws the open tab.
    /// </summary>
    private void OnJoinActivitySuccess(ushort activityId)
    {
        UserInfoManager userData = GameManager.UserInfoMgr;
        // Lottery joins skip this block, so only sales are granted here.
        if (mCurActivityPara.activityType == ActivityType.AT_SALES)
        {
            // Diamonds are spent locally, without a check, once the join has succeeded.
            userData.DiamondSpendNoCheck(mCurActivityPara.costDiamond, true);

            // 弹窗提示购买物品
            List<UI_Struct_ComplexItem> itemList = new List<UI_Struct_ComplexItem>();

            foreach (SyntheItem item in mCurActivityPara.outputs)
            {
                // GainSyntheItem adds each output and adds its display entries to itemList.
                userData.GainSyntheItem(item, itemList);
            }
            // One item uses the one-item window; more use the ten-item window with one slot per
            // item, then AdjustItemsPos.
            if(itemList.Count == 1)
            {
                UI_ConfirmWnd_Data uidata = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.GetOneItemWnd, UIOpenOption.None, 0, 0, StringReader_Type_Enum.Hints);
                uidata.SetOneItemInfo(itemList[0]);
            }
            else if (itemList.Count > 1)
            {
                UI_ConfirmWnd_Data uidata = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.GetTenItemWnd, UIOpenOption.None, 0, 0, StringReader_Type_Enum.Hints);
                int index = 0;
                foreach (UI_Struct_ComplexItem item in itemList)
                {
                    uidata.SetTenItemWndInfo(index, item);
                    index++;
                }
                uidata.AdjustItemsPos();
            }
        }
        // Clears the type so a repeated acknowledgement does not grant the sale again.
        mCurActivityPara.activityType = ActivityType.AT_ACTCOUNT;
        // Skips the -1 "main page" value so the redraw only happens inside a tab.
        if (mNowSelectPageId > 0)
        {
            SwitchToMallTab((UI_Type_Mall)mNowSelectPageId);
        }
    }

    /// <summary>
    /// Keeps the diamond counter in step with the user's resources.
    /// </summary>
    private void OnResourceUpdate()
    {
        SetDiamond((int)GameManager.UserInfoMgr.MyResources.Diamond);
    }

    /// <summary>
    /// Per-frame countdown for the shield refresh text; it ends once the refresh time is reached.
    /// </summary>
    IEnumerator UpdateReaminTime(MallInfoSite site)
    {
        while (true)
        {
            // Updates only while the shield tab is open.
            if (mNowSelectPageId == (int)UI_Type_Mall.Shield)
            {
                int nowTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
                int nextTime = GameManager.UserInfoMgr.GetShieldNextRefreshTime();
                int timeRemain = nextTime - nowTime;
                // A remaining time of zero or less ends the coroutine.
                if (timeRemain <= 0)
                {
                    break;
                }

                string timeStr = BuildingInfoSpot.GetTimeStringForUiInfo(timeRemain);
                Set_GoodsList_Shield_RefreshTime(timeStr);
                yield return null;
            }
        }
    }

    /// <summary>
    /// Opens the spend window for a diamond-priced good if it is affordable, or shows the
    /// not-enough warning; other payment types do nothing.
    /// </summary>
    private void PayMoneyInMall(int mallId)
    {
        UserInfoManager userData = GameManager.UserInfoMgr;

        MallBaseStatus baseInfo = new MallBaseStatus(mallId);

        if (MallInfoListMnger.HaveThisElement(mallId, this.mNowSelectPageId))
        {
            MallInfoSite siteData = userData.MyMallInfoList[mNowSelectPageId][mallId];
            int payType = siteData.ResTypeUserSpend;
            int costCount = siteData.NumUserSpend;
            // Only diamond prices are handled here.
            if (payType == (int)MoneyType.Money_Diamond)
            {
                if (userData.HaveMoney(costCount))
                {
                    ShowSpdMoneyWnd(mallId);
                }
                else
                {
                    ShowWarningInfo(HomelandMsgEnum.NotEnoughRes);
                }
            }
        }
    }

    //new info functions
    private void ShowGoodsInfo(GoodsInfoPara info)
    {
        ShowGoods_Info(info.mallTab, info.iconId, info.nameId, info.descId);
    }

    /// <summary>
    /// Shows a building warning message for 2 seconds.
    /// </summary>
    private void ShowWarningInfo(HomelandMsgEnum msg)
    {
        GameManager._GMgr.ShowBuildingWarningInfo(msg, 2f);
    }

    /// <summary>
    /// Diamond confirm window for a mall good; yes calls SendBuyGoodsReq with the mall id.
    /// </summary>
    private void ShowSpdMoneyWnd(int mallId)
    {
        // Reads the current page's data, so mNowSelectPageId must be the page that contains this
        // mall id.
        MallInfoSite siteData = GameManager.UserInfoMgr.MyMallInfoList[mNowSelectPageId][mallId];
        int costMoney = siteData.NumUserSpend;
        string content = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(3036).content.GetValue();
        string name = String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Mall_Text, BuildingInfoSpot.GetMallStringId(mallId));
        string realName = string.Format(content, name);
        UI_ConfirmWnd_Data cdWndData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostDiamondWnd, UIOpenOption.None, 3035, 3036, StringReader_Type_Enum.Hints);

        cdWndData.SetCDWndContent(realName);
        cdWndData.SetCDWndYesBtn(gameObject, "SendBuyGoodsReq", mallId);
        // The cost is always shown as affordable; affordability is checked before this window
        // opens.
        cdWndData.SetDiamondCost(costMoney, true);
    }

    /// <summary>
    /// Sends the purchase and closes the confirm window. Local diamonds are only changed later, in
    /// UpdateMallAfterBought.
    /// </summary>
    void SendBuyGoodsReq(int mallId)
    {
		//Do buying
		P_CZ_BuyCommodityItem_Req protoReq = new P_CZ_BuyCommodityItem_Req();
		// The mall id is sent as the commodity item id.
		protoReq.commodityItemID.SetValue((uint)mallId);
		GameManager.NetMgr.SendNetMessage(protoReq, false, false);
        //Close SpdMoneyWnd
        CloseSpdMoneyWnd();
    }

    private void CloseBuySuccessWnd()
    {
        HomelandUIMnger.Pop(1);
    }

    /// <summary>
    /// Success window: hint 3040 is formatted with the good's name, and 3039 and 3040 are its title
    /// and content ids.
    /// </summary>
    private void ShowBuySuccessfulWnd(int mallId)
    {
        string content = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(3040).content.GetValue();
        string name = String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Mall_Text, BuildingInfoSpot.GetMallStringId(mallId));
        string realName = string.Format(content, name);
        UI_ConfirmWnd_Data Data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None, 3039, 3040, StringReader_Type_Enum.Hints);
        Data.SetOkWndContent(realName);
    }


    private void ShowBuyFailWnd()
    {

    }



    private void OnSuccessBuyGoods(Item item)
    {

    }

    /// <summary>
    /// Looks up the bought hero by instance id and passes its unit index to ShowRewardHeroDlg.
    /// </summary>
    private void OnSuccessBuyHero(Hero heroInfo)
    {
        HeroAllInfo actualInfo = new HeroAllInfo();
        // Fills actualInfo through the out parameter; the unit index is read from its server hero
        // info.
        GameManager.UserInfoMgr.getHeroAllInfoByInstanceID(heroInfo.heroInstanceId.GetValue(), out actualInfo);
        int heroUnitId = actualInfo.serverHeroInfo.unitIndex.GetValue();
        ShowRewardHeroDlg(heroUnitId);

    }

    private void ShowRewardHeroDlg(int unitId)
    {        
    }

    /// <summary>
    /// Uses the lazily created hero UI, so calling this first also creates it.
    /// </summary>
    private void CloseRewardHeroUI()
    {
        UI_GetHero_Manager.getInstance().Disappear(GetRewarHeroUI());
    }

    /// <summary>
    /// Payload for UpdateMallAfterBought: the bought mall id and the items returned with it.
    /// </summary>
    public struct BuyCommodityItemParam
    {
        public int goodID;
        public List<CommodityItemInfo> comodityItemList;
    }

    /// <summary>
    /// Applies a purchase reply: spends the price locally, raises the purchase count, handles each
    /// returned item, then refreshes the diamond counter.
    /// </summary>
    private void UpdateMallAfterBought(BuyCommodityItemParam param)
    {
        mReturnItemList = param.comodityItemList;
        int mallId = param.goodID;

        // The page comes from the mall id, not from the open tab, so replies for other pages still
        // update the right data.
        int mallIndex = MallBaseStatus.GetPageByMallId(mallId);
        // Returns before touching anything, leaving mReturnItemList filled, when the page data has
        // no such good.
        if (!MallInfoListMnger.HaveThisElement(mallId, mallIndex))
        {
            return;
        }

        UserInfoManager userData = GameManager.UserInfoMgr;

        MallInfoSite siteData = userData.MyMallInfoList[mallIndex][mallId];
        int costMoney = siteData.NumUserSpend;
        int paymentType = siteData.ResTypeUserSpend;
        int PurchaseTime = siteData.PurchaseTime;
        // Only diamond-priced goods are charged locally, and only the Shield page shows the
        // success window.
        if (paymentType == (int)MoneyType.Money_Diamond)
        {
            userData.DiamondSpendNoCheck(costMoney,true);

            if (mallIndex == (int)UI_Type_Mall.Shield)
            {
                ShowBuySuccessfulWnd(mallId);
            }
        }
        // The purchase count goes up by one; for example 0 becomes 1, which later moves the shield
        // and ticket prices from the first-time to the normal price.
        MallInfoListMnger.UpdateMallInfoDataClient(new MallUpdateInfo { 
            id = mallId, 
            pageId = mallIndex, 
            purchaseTime = (PurchaseTime + 1)
        });
        //update message
        for (int i = 0; i < mReturnItemList.Count; i++)
        {
            // Each returned item may update the ticket count or the shield time.
            BoughtSucceedAfterReply(mReturnItemList[i]);
        }
        SetDiamond((int)userData.MyResources.Diamond);

        // Cleared after handling so the list is empty for the next reply.
        mReturnItemList.Clear();
    }

    /// <summary>
    /// Applies one returned item: items refresh the ticket count on the lottery tab; shield time
    /// extends the shield and resets the refresh time.
    /// </summary>
    private void BoughtSucceedAfterReply(CommodityItemInfo ItemInfo)
    {
        UserInfoManager userData = GameManager.UserInfoMgr;
        RewardContentType rewardType = (RewardContentType)ItemInfo.commodityType.GetValue();
        int rewardCount = (int)ItemInfo.commodityNum.GetValue();

        switch (rewardType)
        {
            case RewardContentType.RCT_ITEM:
                {
                    // Only the ticket count is redrawn, and only when the lottery tab is open.
                    if (mNowSelectPageId == (int)UI_Type_Mall.RandomPack)
                    {
                        Set_GoodsList_RandomPack_TicketNumber((int)userData.getUserItemCount((uint)ItemID.Ticket));
                    }
                }
                break;
            // Shield time is added locally and the homeland screen's shield label is updated; that
            // screen must be open, since its data is cast without a null check.
            case RewardContentType.RCT_SHIELD_TIME:
                userData.MyResources.shieldTime += rewardCount;
                UI_HomeLand_Data HomeLandData = (UI_HomeLand_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_HomeLand);
                HomeLandData.SetShield_Time(userData.MyResources.shieldTime.ToString());
                //adjust time of seconds
                Dictionary<int, MallInfoSite> siteDic = userData.MyMallInfoList[(int)UI_Type_Mall.Shield];
                // Each shield good sets the next refresh time to now plus its remaining seconds,
                // so with several goods the last one read wins.
                foreach (KeyValuePair<int, MallInfoSite> kv in siteDic)
                {
                    int offset = kv.Value.GetTimeRemain;
                    int nowTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
                    GameManager.UserInfoMgr.SetShieldNextRefreshTime(offset + nowTime);
                }
                // Redraws the open tab, so a shield tab picks up the new countdown.
                SwitchToMallTab((UI_Type_Mall)mNowSelectPageId);
                break;
            default:
                break;
        }
    }
}
