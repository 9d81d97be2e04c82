/*
 * Runs a paged shop window in which the player browses items, picks a quantity and sends a buy
 * request. Initialize reads every shop row from the data tables into mItemList, and ShowImp then
 * computes the page count and fills eight reusable slot objects that Awake cloned once. Clicking a
 * slot checks the player's resources, opens a shared confirm window and, when the player confirms,
 * sends P_CZ_BuyGoods_Req. mBuyItem blocks a second request until OnBuyGoodsSuccess or
 * OnBuyGoodsFailed clears it. On success the handler shows the reward, deducts the cost locally
 * and recolours the prices on the current page.
 */
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

public class UI_Alliance_Store_Data : UI_Base_Data
{

    //一页的数量
    const int ItemArrLength = 8;

    /// <summary>
    /// Bound used by the slot loops and the paging arithmetic. For example, page 2 starts at list
    /// index 2*8-8 = 8.
    /// </summary>
    const ushort Max_Item_Count = 8;
    public UnityEngine.Camera Cam;


    #region UI
    public UIButtonMessage_Plus Button_Close;

    public UIButtonMessage_Plus Button_Help;

    public UIButtonMessage_Plus Button_PageNext;

    public UIButtonMessage_Plus Button_PageBack;

    //购买物品对话框
    public GameObject BuyItemTable;

    public UISprite BuyItemResSprite;

    public UILabel BuyItemCount;

    //确认购买按钮
    public UIButtonMessage_Plus BuyItem_Yes;

    public UIButtonMessage_Plus BuyItem_No;

    public UILabel Lable_Title;

    public UILabel Page_Info;

    //物品列表
    public GameObject ItemGrid_Obj;

    //布局器
    public UIGrid ItemGridList;

    //物品OBjectArr
    GameObject[] ItemArr_Obj = new GameObject[ItemArrLength];

    /// <summary>
    /// Controller components of the cloned slots, in the same order as ItemArr_Obj. Paging writes
    /// list entries into these slots by a 0-based slot index, not by list index.
    /// </summary>
    UI_Alliance_Store_Item_Sub[] ItemArr_Sub = new UI_Alliance_Store_Item_Sub[ItemArrLength];

    public GameObject RewardItemObj;

    public GameObject ReewardItemTableObj;

    //获得物品提示
    List<UI_Alliance_Store_Item_Table_Sub> RewardItemSub = new List<UI_Alliance_Store_Item_Table_Sub>();

    public GameObject Buy_Wnd;

    //确认购买按钮
    public UIButtonMessage_Plus Buy_Yes_Btn;

    //取消按钮
    public UIButtonMessage_Plus Buy_Cancel_Btn;

    //添加数量按钮
    public UIButtonMessage Buy_Add_Btn;

    //减少数量按钮
    public UIButtonMessage Buy_Reduce_Btn;

    /// <summary>
    /// Release handlers are bound to these _Plus buttons and press handlers to the plain
    /// UIButtonMessage buttons above. One add or reduce gesture therefore involves two components.
    /// </summary>
    public UIButtonMessage_Plus Buy_Add_Btn_Plus;

    public UIButtonMessage_Plus Buy_Reduce_Btn_Plus;

    //玩家所有的资源的类型图片
    public UISprite Buy_Res_Icon;

    //商品图片
    public UISprite Buy_Item_Icon;

    //商品背景图（随品质发生变化）
    public UISprite Item_Icon_Back;

    //商品名称
    public UILabel Buy_Item_Name;

    //添加数量
    public UILabel Count_Label;

    //单价
    public UILabel Price_Label;

    /// <summary>
    /// Shows the cost resource inside BuyItemTable. SetResIcon fills it from ShowBuyItemTable.
    /// </summary>
    public UISprite ConfirmResIcon;

    //下一页按钮
    public UIButton NextBtn;

    //上一页按钮
    public UIButton BackBtn;

    //下一页按钮碰撞器
    public Collider NextBtnCollider;

    //上一页按钮碰撞器
    public Collider BackBtnCollider;

    #endregion

    #region ButtonState
    #endregion

    #region InnerData
    //当前购买数量
    float mCurBuyCount = 1;
    //当前最大卖出数量
    int mMaxSellCount;
    //当前价格
    int mPrice;

    //加减按钮数量改变速度
    int mChangeRate = 20;

    //是否是长按
    bool mAddBtnLongPress = false;

    //是否是减少长按
    bool mReduceBtnLongPress = false;

    //购买物品
    SellItemInfo mBuyItem = null;

    //当前页码
    ushort mNowPage = 0;

    //最大页码
    ushort mMaxPage = 0;

    //物品列表,从表中获取
    List<SellItemInfo> mItemList;
    #endregion

    /// <summary>
    /// The list exists from construction on, so InitList can Clear it before Awake or Initialize
    /// has run.
    /// </summary>
    public UI_Alliance_Store_Data()
    {
        mItemList = new List<SellItemInfo>();
    }
    /// <summary>
    /// Clones the slot template Max_Item_Count times under the grid and keeps both the objects and
    /// their components. The slots start hidden, and each page later switches on only the slots it
    /// fills. It then binds the quantity buttons and places the help button beside the title.
    /// </summary>
    void Awake()
    {
        ItemArr_Obj.Initialize();

        ItemArr_Sub.Initialize();

        UI_Manager tUImanager = UI_Manager.getInstance();

        GameObject TempObj = null;

        UI_Alliance_Store_Item_Sub tempSub = null;

        for (int i = 0; i < Max_Item_Count; ++i)
        {
            TempObj = UI_Manager.CreateObject(ItemGrid_Obj, "StoreItem" + i.ToString(), ItemGridList.transform);

            tempSub = TempObj.GetComponent<UI_Alliance_Store_Item_Sub>();

            ItemArr_Obj[i] = TempObj;

            ItemArr_Sub[i] = tempSub;

            TempObj.SetActive(false);
        }
        // Makes the grid lay out the new children on its next update.
        ItemGridList.repositionNow = true;
        ItemGridList.gameObject.SetActive(true);

       UI_Manager.SetButtonFunction(Buy_Add_Btn, gameObject, "OnAddBtnPress");

       UI_Manager.SetButtonFunction(Buy_Reduce_Btn, gameObject, "OnReduceBtnPress");

       // Add and reduce are split across two buttons: the press starts a coroutine and the release
       // stops it. A release without a long press counts as a single step.
       UI_Manager.SetButtonFunction(Buy_Add_Btn_Plus, gameObject, "OnAddBtnRelease", 0);
       UI_Manager.SetButtonFunction(Buy_Reduce_Btn_Plus, gameObject, "OnReduceBtnRelease", 0);

       // Puts the help button half the title's width and a quarter of its height away from the
       // title's position. For a title at (0,200) with width 240 and height 40, this gives
       // (120,210,z).
       Button_Help.transform.localPosition = new Vector3(
         Lable_Title.transform.localPosition.x + Lable_Title.width / 2, 
         Lable_Title.transform.localPosition.y + Lable_Title.height / 4, 
         Lable_Title.transform.localPosition.z);

       UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelpUI", 0);
    }

    /// <summary>
    /// Creates a help window from the UI manager and loads the alliance-shop help content into it.
    /// </summary>
    void ShowHelpUI()
    {
      GameObject newHelp  = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(newHelp);
        UI_Help_Manager.LoadHelp(newHelp, UI_Type_Help.AllianceShop);
    }
    //初始化，开始购买的时候，数量应该是从1开始算起
    void InitBuyItemCount()
    {
        // Only the count is reset. mPrice must already hold the unit price, which is why
        // SetBuyWndInfo assigns it before calling here.
        mCurBuyCount = 1;

        Count_Label.text = string.Format("{0}", mCurBuyCount);

        Price_Label.text = mPrice.ToString();
    }

    //重置物品列表位置，因为如果没这个方法，23号那张图是空白的
    public void RepositionItemGridList()
    {
        ItemGridList.repositionNow = true;
    }
    #region ButtonSet
    /// <summary>
    /// Binds the close button to the given target method. Initialize passes "CloseSelf" on this
    /// object.
    /// </summary>
    void SetButton_Close(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }

    public void SetButtonPage_Next_Visable(bool Visable)
    {
        Button_PageNext.gameObject.SetActive(Visable);
    }
    public void SetButtonPage_Back_Visable(bool Visable)
    {
        Button_PageBack.gameObject.SetActive(Visable);
    }
    //改成整数型
    public void SetButtonPage_Next(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_PageNext, fun_target, fun_name, fun_par);
    }

    public void SetButtonPage_Back(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_PageBack, fun_target, fun_name, fun_par);
    }

    #endregion
    
    /// <summary>
    /// Writes the page indicator as "current/max", for example "2/3".
    /// </summary>
    public void Set_Page_Label(int NowPage, int MaxPage)
    {
        Page_Info.text = NowPage.ToString() + "/" + MaxPage.ToString();
    }

    /// <summary>
    /// Opens the small cost table and sets its resource icon and cost text. The cost is passed in,
    /// not computed here.
    /// </summary>
    public void ShowBuyItemTable(CostContentType costType, int cost)
    {
        BuyItemTable.SetActive(true);

        SetResIcon(ConfirmResIcon,costType);

        BuyItemCount.text = cost.ToString();
    }

    public void SetBuyItemTable_Yes(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(BuyItem_Yes, fun_target, fun_name, fun_par);
    }

    public void SetBuyItemTable_No(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(BuyItem_No, fun_target, fun_name, fun_par);
    }

    public void HideBuyItemTable()
    {
    }

    /// <summary>
    /// Maps a cost type to the matching resource sprite. Types with no case, such as CCT_ITEM,
    /// leave the sprite as it was.
    /// </summary>
    void SetResIcon(UISprite sprite, CostContentType costType)
    {
        switch (costType)
        {
            case CostContentType.CCT_DIAMOND:
                UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(sprite, UI_Type_Resources.Diamond, 0);
                break;
            case CostContentType.CCT_CRYSTAL:
                UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(sprite, UI_Type_Resources.Crystal, 0);
                break;
            case CostContentType.CCT_GOLD:
                UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(sprite, UI_Type_Resources.Gold, 0);
                break;
            case CostContentType.CCT_CONTRIBUTE:
                UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(sprite, UI_Type_Resources.Contributeion, 0);
                break;
            default:
                break;
        }
    }

    //设置商品是否是可见的
    void SetItemVisible(int index, bool isVisible)
    {
      if (index >= Max_Item_Count)
			  return;

        ItemArr_Sub[index].gameObject.SetActive(isVisible);
    }

    /// <summary>
    /// Fills slot Index with one shop entry and resets every visual state to enabled. Slots are
    /// reused across pages, and SetItemList_SoldOut may have greyed one out, so each fill must undo
    /// that. The price turns red when isEnough is false. The quantity passed to the item display is
    /// 1.
    /// </summary>
    public void SetItemList_Data(int Index, SellItemInfo sellItem,bool isEnough)
    {

        if (Index >= Max_Item_Count)
            return;

        UI_Alliance_Store_Item_Sub tempItem_Sub = ItemArr_Sub[Index];

        //物品名称
        tempItem_Sub.SetItem(new UI_Struct_ComplexItem(sellItem.sellType, 
            (int)sellItem.iteminfo.id.GetValue(), 
            (int)sellItem.iteminfo.name.GetValue(),
            (int)sellItem.iteminfo.iconID.GetValue(), 1));

        //购买物品所需要的资源
        tempItem_Sub.Sprite_Res.gameObject.SetActive(true);

        SetResIcon(tempItem_Sub.Sprite_Res, sellItem.costType);

        //物品价格

        tempItem_Sub.Label_Count.gameObject.SetActive(true);

        tempItem_Sub.Label_Count.text = UI_Manager.SetAmountFormat(sellItem.price);

        //设置碰撞
        tempItem_Sub.Button_Item.collider.enabled = true;

        //设置按钮的颜色状态
        UI_Manager.SetButtonColorState(tempItem_Sub.Button_Sp, UI_Type_ButtonState.Enabled);

        //设置背景图的颜色
        UI_Manager.SetSpriteColorState(tempItem_Sub.Sprite_resBG, UI_Type_SpriteColorState.Default);

        UI_Manager.SetSpriteColorState(tempItem_Sub.Sprite_BG, UI_Type_SpriteColorState.Default);

        UI_Manager.SetSpriteColorState(tempItem_Sub.Sprite_Icon, UI_Type_SpriteColorState.Default);

        //设置资源不足的时候的颜色

        if(!isEnough)
        {
           tempItem_Sub.Label_Count.color = Color.red;
        }
        else
        {
          tempItem_Sub.Label_Count.color = Color.white;
        }
        tempItem_Sub.gameObject.SetActive(true);
    }

    //购买物品之后刷新物品的资源
    void RefreshResAfterBuyGoods(int Index,bool isEnough)
    {
        if (Index >= Max_Item_Count)
            return;

        UI_Alliance_Store_Item_Sub tempItem_Sub = ItemArr_Sub[Index];

        //设置资源不足的时候的颜色

        if (!isEnough)
        {
          tempItem_Sub.Label_Count.color = Color.red;
        }
        else
        {
          tempItem_Sub.Label_Count.color = Color.white;
        }
    }

    /// <summary>
    /// The colour state alone does not stop clicks, so the collider is switched too. Any state
    /// other than Enabled disables input.
    /// </summary>
    void SetNextButtonState(UI_Type_ButtonState state)
    {
        UI_Manager.SetButtonColorState(NextBtn, state);

        if (state == UI_Type_ButtonState.Enabled)
        {
            NextBtnCollider.enabled = true;
        }
        else
        {
            NextBtnCollider.enabled = false;
        }
    }

    void SetBackButtonState(UI_Type_ButtonState state)
    {
        UI_Manager.SetButtonColorState(BackBtn, state);

        if (state == UI_Type_ButtonState.Enabled)
        {
            BackBtnCollider.enabled = true;
        }
        else
        {
            BackBtnCollider.enabled = false;
        }
    }

    /// <summary>
    /// Colours slot index's name label by item quality.
    /// </summary>
    public void SetItem_Quality(int index, ItemQualityEnum quality)
    {
        if (index >= Max_Item_Count)
            return;

        UI_Manager.getInstance().SetItemNameColorByQuality(quality, ItemArr_Sub[index].Label_Name);
    }
    /// <summary>
    /// Binds two handlers to one slot: the slot body (buy) and its info button. Each handler gets
    /// its own target, method name and argument.
    /// </summary>
    public void SetItemList_Button(int index, GameObject fun_target, string fun_name, object fun_par, GameObject info_fun_target, string info_fun_name, object info_fun_par)
    {
        if (index >= Max_Item_Count)
            return;

        UI_Alliance_Store_Item_Sub tempitemSub = ItemArr_Sub[index];

        UI_Manager.SetButtonFunction(tempitemSub.Button_Item, fun_target, fun_name, fun_par);

        UI_Manager.SetButtonFunction(tempitemSub.Button_ItemInfo, info_fun_target, info_fun_name, info_fun_par);
    }


    /// <summary>
    /// Greys out a slot, hides its price and resource icon, and disables its collider so it cannot
    /// be clicked. Negative indexes are also rejected here.
    /// </summary>
    public void SetItemList_SoldOut(int index)
    {
        if (index >= Max_Item_Count || index < 0)
            return;

        UI_Alliance_Store_Item_Sub tempitemSub = ItemArr_Sub[index];

        tempitemSub.Button_Item.collider.enabled = false;

        tempitemSub.Label_Count.gameObject.SetActive(false);

        tempitemSub.Sprite_Res.gameObject.SetActive(false);

        // All three components are 255/255, so the name becomes plain white and any quality colour
        // is dropped.
        tempitemSub.Label_Name.color = new Color(255f / 255, 255f / 255, 255f / 255);

        UI_Manager.SetButtonColorState(tempitemSub.Button_Sp, UI_Type_ButtonState.Disabled);

        UI_Manager.SetSpriteColorState(tempitemSub.Sprite_resBG, UI_Type_SpriteColorState.Disabled);

        UI_Manager.SetSpriteColorState(tempitemSub.Sprite_BG, UI_Type_SpriteColorState.Disabled);

        UI_Manager.SetSpriteColorState(tempitemSub.Sprite_Icon, UI_Type_SpriteColorState.Disabled);
    }

    #region ItemShow

    /// <summary>
    /// Keeps a reward popup for two seconds and then removes it from the tracking list and destroys
    /// it. It runs on this behaviour, so deactivating the window stops it before it finishes.
    /// </summary>
    public IEnumerator HideItemTable(GameObject itemObj)
    {
        yield return new WaitForSeconds(2.0f);

        RewardItemSub.Remove(itemObj.GetComponent<UI_Alliance_Store_Item_Table_Sub>());

        Destroy(itemObj);
    }
    /// <summary>
    /// Pushes every visible reward popup up one step and then adds a new popup for complexItem,
    /// which hides itself after two seconds. The newest popup therefore always appears at the
    /// template's position.
    /// </summary>
    public void ShowRewardItemShady(UI_Struct_ComplexItem complexItem)
    {
        // The loop runs backwards so that RemoveAt does not skip the entry after a removed one.
        // Unity reports destroyed components as null, so expired popups are dropped here.
        for (int i = RewardItemSub.Count - 1; i >= 0; --i)
        {
            if (RewardItemSub[i] != null)
            {
                RewardItemSub[i].moveup();
            }
            else
            {
                RewardItemSub.RemoveAt(i);
            }
        }

        GameObject newObj = Instantiate(ReewardItemTableObj) as GameObject;


        // Assigning parent keeps the world transform. The template's local position and scale are
        // copied afterwards so that the clone lines up with it.
        newObj.transform.parent = RewardItemObj.transform;
        newObj.transform.localPosition = ReewardItemTableObj.transform.localPosition;
        newObj.transform.localScale = ReewardItemTableObj.transform.localScale;

        UI_Alliance_Store_Item_Table_Sub sub = newObj.GetComponent<UI_Alliance_Store_Item_Table_Sub>();

        sub.ItemGet_Table.SetActive(true);

        sub.Set_Show_Sprite(complexItem);

        StartCoroutine(HideItemTable(newObj));

        RewardItemSub.Add(sub);
    }

    /// <summary>
    /// Destroys every tracked popup and empties the list. HideImp calls it before deactivating the
    /// window, so no popup survives into the next opening.
    /// </summary>
    public void ClearItemTable()
    {
        foreach (var obj in RewardItemSub)
        {
            if (obj.gameObject != null)
            {
                Destroy(obj.gameObject);
            }
        }
        RewardItemSub.Clear();
    }
    #endregion


    #region 购买界面
    /// <summary>
    /// Opens the quantity window for one item. It stores the cap and unit price first, because
    /// InitBuyItemCount and the add and reduce handlers read them. The count restarts at 1.
    /// </summary>
    public void SetBuyWndInfo(int iconId, int nameId, ItemQualityEnum quality, int price, int maxSellCount, CostContentType costType)
    {
        Buy_Wnd.SetActive(true);

        mMaxSellCount = maxSellCount;

        mPrice = price;

        InitBuyItemCount();

        Buy_Item_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconId);

        Buy_Item_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, nameId);

        UI_Manager.getInstance().SetItemNameColorByQuality(quality, Buy_Item_Name);

        Item_Icon_Back.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);

        //设置确认购买按钮底部资源图片
        SetResIcon(Buy_Res_Icon, costType);
    }
    /// <summary>
    /// Starts the coroutine by name, because StopCoroutine(string) in the release handler can only
    /// stop coroutines that were started by name.
    /// </summary>
    void OnAddBtnPress()
    {
        StartCoroutine("AddBuyCount");
    }
    /// <summary>
    /// A tap adds exactly one, capped at mMaxSellCount. After a long press the coroutine has
    /// already changed the count, so the release only clears the flag. For example, with a cap of 5
    /// and a count of 5, a tap keeps it at 5 and the price at 5*mPrice.
    /// </summary>
    void OnAddBtnRelease()
    {
        StopCoroutine("AddBuyCount");

        if (!mAddBtnLongPress)
        {
            mCurBuyCount += 1;

            if (mCurBuyCount >= mMaxSellCount)
            {
                mCurBuyCount = mMaxSellCount;
            }

            int curCount = (int)mCurBuyCount;

            Count_Label.text = curCount.ToString();

            Price_Label.text = (curCount * mPrice).ToString();
        }
        mAddBtnLongPress = false;
    }
    /// <summary>
    /// Waits half a second so that a quick tap is not treated as a long press. It then adds
    /// deltaTime*mChangeRate every frame until the release handler stops it, clamping at
    /// mMaxSellCount. The price label always shows the truncated count times mPrice.
    /// </summary>
    IEnumerator AddBuyCount()
    {
        yield return new WaitForSeconds(0.5f);

        mAddBtnLongPress = true;

        while (true)
        {
            float addNumer = Time.deltaTime * mChangeRate;

            mCurBuyCount += addNumer;

            if (mCurBuyCount >= mMaxSellCount)
            {
                mCurBuyCount = mMaxSellCount;
            }

            int curCount = (int)mCurBuyCount;

            Count_Label.text = curCount.ToString();

            Price_Label.text = (curCount * mPrice).ToString();

            yield return null;
        }
    }

    void OnReduceBtnPress()
    {
        StartCoroutine("ReduceBuyCount");
    }
    /// <summary>
    /// A tap subtracts one and never goes below 1. For example, 1 - 1 = 0 truncates to 0, so the
    /// count is reset to 1.
    /// </summary>
    void OnReduceBtnRelease()
    {
        StopCoroutine("ReduceBuyCount");
        if (!mReduceBtnLongPress)
        {
            mCurBuyCount -= 1;

            int curCount = (int)mCurBuyCount;

            if (curCount >= 1)
            {
                Count_Label.text = curCount.ToString();
                Price_Label.text = (curCount * mPrice).ToString();
            }
            else
            {
                mCurBuyCount = 1;
                Count_Label.text = "1";
                Price_Label.text = (1 * mPrice).ToString();
            }
        }
        mReduceBtnLongPress = false;
    }
    /// <summary>
    /// Works like AddBuyCount but counts down. Once the truncated count drops below 1, it pins the
    /// count to 1 and ends, so the release handler has nothing left to stop.
    /// </summary>
    IEnumerator ReduceBuyCount()
    {
        yield return new WaitForSeconds(0.5f);

        mReduceBtnLongPress = true;
        while (true)
        {
            float subNumer = Time.deltaTime * mChangeRate;

            mCurBuyCount -= subNumer;

            int curCount = (int)mCurBuyCount;

            if (curCount >= 1)
            {
                Count_Label.text = curCount.ToString();

                Price_Label.text = (curCount * mPrice).ToString();
            }
            else
            {
                mCurBuyCount = 1;

                Count_Label.text = "1";

                Price_Label.text = (1 * mPrice).ToString();

                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Truncates the float count. This is the quantity used by the buy request, the reward display
    /// and DeductRes.
    /// </summary>
    public int GetBuyItemCount()
    {
        return (int)mCurBuyCount;
    }

    public void SetBuyWndYesBtn(GameObject fun_Target, string fun_name, object fun_para)
    {
        UI_Manager.SetButtonFunction(Buy_Yes_Btn, fun_Target, fun_name, fun_para);
    }

    public void SetBuyWndCancelBtn(GameObject fun_Target, string fun_name, object fun_para)
    {
        UI_Manager.SetButtonFunction(Buy_Cancel_Btn, fun_Target, fun_name, fun_para);
    }

    public void HideBuyWnd()
    {
        Buy_Wnd.SetActive(false);
    }
    #endregion

    #region 摄像机
    public void SetBuyMaxCount(int count, int price, UI_Type_Resources resType)
    {

    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public UnityEngine.Camera GetCam()
    {
        return Cam;
    }
    #endregion

    #region 初始化
    /// <summary>
    /// Binds the close and paging buttons by method name and loads the shop table once. ShowImp
    /// depends on mItemList having been filled here.
    /// </summary>
    public override void Initialize()
    {
        SetButton_Close(gameObject, "CloseSelf", 0);

        SetButtonPage_Back(gameObject, "GoToBackPage", 0);

        SetButtonPage_Next(gameObject, "GoToNextPage", 0);

        InitList();
    }
    /// <summary>
    /// Each showing resets to page 1 and rebuilds the visible slots from mItemList. Resources may
    /// have changed since the last showing, so affordability colours are recomputed too.
    /// </summary>
    protected override void ShowImp()
    {
        Open();

        InitData();

        ShowItemList();
    }

    /// <summary>
    /// Clears the reward popups before deactivating, so that none is left for the next showing.
    /// </summary>
    protected override void HideImp()
    {
        ClearItemTable();

        Close();
    }

    //此处应该读表
    void InitList()
    {
        mItemList.Clear();

        Hashtable tempTable = DataReaderClassEx<ShopBuildInfo, ShopBuildInfo_Reader>.getInstance().getData();

        IDictionaryEnumerator tempEnum = tempTable.GetEnumerator();

        ItemInfo_Reader tempItemReader = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance();

        while (tempEnum.MoveNext())
        {
            var tempShopBuildInfo = tempEnum.Value as ShopBuildInfo;

            var tempItemInfo = tempItemReader.getInfo((int)tempShopBuildInfo.sellID.GetValue());

            SellItemInfo newSellInfo = new SellItemInfo();

            newSellInfo.id = tempShopBuildInfo.id.GetValue();

            newSellInfo.costType = (CostContentType)tempShopBuildInfo.cost.costDetails[0].costType.GetValue();

            switch (newSellInfo.costType)
            {
                case CostContentType.CCT_CONTRIBUTE:
                    newSellInfo.price = (int)tempShopBuildInfo.cost.costDetails[0].body.contribute.count.GetValue();
                    break;

                case CostContentType.CCT_CRYSTAL:
                    newSellInfo.price = (int)tempShopBuildInfo.cost.costDetails[0].body.crystal.count.GetValue();
                    break;

                case CostContentType.CCT_DIAMOND:                 
                    newSellInfo.price = (int)tempShopBuildInfo.cost.costDetails[0].body.diamond.count.GetValue();
                    break;

                case CostContentType.CCT_GOLD:
                    newSellInfo.price = (int)tempShopBuildInfo.cost.costDetails[0].body.gold.count.GetValue();
                    break;

                case CostContentType.CCT_ITEM:
                    newSellInfo.price = (int)tempShopBuildInfo.cost.costDetails[0].body.item.count.GetValue();
                    break;
                default:
                    newSellInfo.price = 0;
                    break;
            }

            newSellInfo.sellType = RewardContentType.RCT_ITEM;

            newSellInfo.iteminfo = tempItemInfo;

            mItemList.Add(newSellInfo);
        }
    }

    /// <summary>
    /// Rounds the page count up. For example, 17 items give 17/8 = 2 with a remainder, so there are
    /// 3 pages, while 16 items give exactly 2.
    /// </summary>
    void InitData()
    {
        mNowPage = 1;

        int count = mItemList.Count;

        if (count % 8 == 0)
        {
            mMaxPage = (ushort)(count / Max_Item_Count);
        }
        else
        {
            mMaxPage = (ushort)(count / Max_Item_Count + 1);
        }

        HideBuyWnd();

        HideBuyItemTable();

        SetButtonState();
    }
    /// <summary>
    /// Hides all slots and then fills only those for the current page. Slots past the last entry
    /// stay hidden. The slot index restarts at 0 on each page.
    /// </summary>
    void ShowItemList()
    {
        Set_Page_Label(mNowPage, mMaxPage);

        UserInfoManager tUserInfomgr = GameManager.UserInfoMgr;

        for (int i = 0; i < Max_Item_Count; i++)
        {
            SetItemVisible(i, false);
        }

        // For example, with 19 items on page 3 of 3, the range runs from 16 to 18, filling slots 0
        // to 2.
        int todo_StartIndex = mNowPage * Max_Item_Count - Max_Item_Count;

        int todo_EndIndex = mNowPage == mMaxPage ?

            mItemList.Count - 1 : mNowPage * Max_Item_Count - 1;

        //保留 Index，设置物品名称
        int temp = todo_StartIndex;

        // 数据赋值与数组下标相关，需要重新计算数组下标
        int arrIndex = 0;
        while (temp <= todo_EndIndex)
        {
            SellItemInfo curSellInfo = mItemList[temp];

            bool resIsEnough = GetResIsEnough(curSellInfo.costType, curSellInfo.price);

            SetItemList_Data(arrIndex, curSellInfo, resIsEnough);

            // The slot body opens the quantity flow with the whole entry, and the info button gets
            // the item id as a uint, which matches ShowItemInfo's parameter.
            SetItemList_Button(arrIndex, gameObject, "ShowBuyCountFun", curSellInfo,
                gameObject, "ShowItemInfo", (uint)curSellInfo.iteminfo.id.GetValue());
            
            temp++;

            arrIndex++;
        }
    }

    /// <summary>
    /// Next is enabled only below the last page, and back only above page 1. On a single page both
    /// are disabled.
    /// </summary>
    void SetButtonState()
    {
        if (mNowPage < mMaxPage)
        {
            SetNextButtonState(UI_Type_ButtonState.Enabled);
        }
        else
        {
            SetNextButtonState(UI_Type_ButtonState.Disabled);
        }

        if (mNowPage > 1)
        {
            SetBackButtonState(UI_Type_ButtonState.Enabled);
        }
        else
        {
            SetBackButtonState(UI_Type_ButtonState.Disabled);
        }
    }

    /// <summary>
    /// The button state is refreshed even when nothing changed, so it always matches mNowPage.
    /// </summary>
    void GoToBackPage()
    {
        if (mNowPage > 1)
        {
            mNowPage--;

            ShowItemList();
        }

        SetButtonState();
    }

    void GoToNextPage()
    {
        if (mNowPage < mMaxPage)
        {
            mNowPage++;

            ShowItemList();
        }

        SetButtonState();
    }

    #endregion

    #region 具体的功能
    //检查按钮是否不能点击
    void ShowBuyCountFun(SellItemInfo item)
    {
        bool resIsEnough = GetResIsEnough(item.costType, item.price);

        if (!resIsEnough)
        {
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2);

            return;
        }
        int maxCount = GetMaxBuyCount(item);

        UI_ConfirmWnd_Data tempWndData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.SellWnd, UIOpenOption.None, 2107, 189, StringReader_Type_Enum.UserInterface);

        tempWndData.SetSellWndSellBtn(gameObject, "ShowBuyConfirmWnd", item);

        UI_Struct_ComplexItem newItem = new UI_Struct_ComplexItem(RewardContentType.RCT_ITEM, 
            (int)item.iteminfo.id.GetValue(), (int)item.iteminfo.name.GetValue(), 
            (int)item.iteminfo.iconID.GetValue(), 0);

        // CCT_ITEM and unknown types keep None, so the confirm window receives no resource type
        // for them.
        UI_Type_Resources tempType = UI_Type_Resources.None;

        switch (item.costType)
        {
            case CostContentType.CCT_CRYSTAL:
                tempType = UI_Type_Resources.Crystal;
                break;

            case CostContentType.CCT_GOLD:
                tempType = UI_Type_Resources.Gold;
                break;

            case CostContentType.CCT_DIAMOND:
                tempType = UI_Type_Resources.Diamond;
                break;
            case CostContentType.CCT_CONTRIBUTE:
                tempType = UI_Type_Resources.Contributeion;
                break;
            case CostContentType.CCT_ITEM:
                break;
            default:
                break;
        }

        tempWndData.SetSellWndItemInfo(newItem, item.price, 1, maxCount, tempType, 0);
    }

    /// <summary>
    /// Sends a buy request for the count held in mCurBuyCount, guarded by mBuyItem like
    /// ShowBuyConfirmWnd.
    /// </summary>
    void ReqBuyItems(SellItemInfo item)
    {
        //点击按钮的时候，确认框闪退

        //在玩家购买完物品之后，要根据玩家的金钱和贡献度，设置可购买按钮是否点击
        HideBuyItemTable();

        HideBuyWnd();        

        int buyCount = GetBuyItemCount();

        if (mBuyItem == null)
        {
            P_CZ_BuyGoods_Req req = new P_CZ_BuyGoods_Req();

            req.count.SetValue((uint)buyCount);

            req.id.SetValue(item.id);

            GameManager.NetMgr.SendNetMessage(req, false, false);

            mBuyItem = item;
        }
    }

    /// <summary>
    /// Clears the in-flight item so that the player can try again.
    /// </summary>
    void OnBuyGoodsFailed()
    {
        mBuyItem = null;
    }

    /// <summary>
    /// Uses mBuyItem and the stored count to show the reward and deduct resources locally. It then
    /// recolours each visible slot's price, because the purchase may have made other items
    /// unaffordable. mBuyItem must still be set when this runs.
    /// </summary>
    void OnBuyGoodsSuccess()
    {
        UI_Struct_ComplexItem newItem = new UI_Struct_ComplexItem(mBuyItem.sellType, (int)mBuyItem.iteminfo.id.GetValue(), 
            (int)mBuyItem.iteminfo.name.GetValue(), 
            (int)mBuyItem.iteminfo.iconID.GetValue(), GetBuyItemCount());

        HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.Reward, newItem);

        DeductRes(mBuyItem);

        // Same page range as ShowItemList, so arrIndex matches the slots that were filled.
        int todo_StartIndex = mNowPage * Max_Item_Count - Max_Item_Count;

        int todo_EndIndex = mNowPage == mMaxPage ?

            mItemList.Count - 1 : mNowPage * Max_Item_Count - 1;

        //保留 Index，设置物品名称
        int temp = todo_StartIndex;

        // 数据赋值与数组下标相关，需要重新计算数组下标
        int arrIndex = 0;
        
        while (temp <= todo_EndIndex)
        {
            SellItemInfo curSellInfo = mItemList[temp];

            bool resIsEnough = GetResIsEnough(curSellInfo.costType, curSellInfo.price);

            RefreshResAfterBuyGoods(arrIndex, resIsEnough);

            temp++;

            arrIndex++;
        }

        // 购买完成后，清空当前的物品信息，下一次购买重新赋值
        mBuyItem = null;
    }

    /// <summary>
    /// Handler for the confirm window's sell button. The count is read from that window, not from
    /// this one's quantity controls.
    /// </summary>
    void ShowBuyConfirmWnd(SellItemInfo item)
    {
        // The count chosen in the window is read before Pop closes it.
        int buyCount = ((UI_ConfirmWnd_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd)).GetSellCount();

        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);

        // Same in-flight guard as ReqBuyItems. The chosen count is kept as the buy count, so the
        // request, the reward and the deduction all carry the count the player confirmed.
        if (mBuyItem == null)
        {
             mCurBuyCount = buyCount;

             P_CZ_BuyGoods_Req req = new P_CZ_BuyGoods_Req();

             req.count.SetValue((uint)buyCount);

             req.id.SetValue(item.id);

             GameManager.NetMgr.SendNetMessage(req, false, false);

             mBuyItem = item;
        }
    }

    void CloseBuyCountTableFun()
    {
        HideBuyWnd();
    }

    /// <summary>
    /// Spends price times the bought count through the no-check spend calls. For example, a price
    /// of 50 and a count of 3 deduct 150.
    /// </summary>
    void DeductRes(SellItemInfo item)
    {
        UserInfoManager tUserInfomgr = GameManager.UserInfoMgr;

        int costCount = (int)(item.price * GetBuyItemCount());

        switch (item.costType)
        {
            //根据购买物品的类型，更改玩家的资源
            case CostContentType.CCT_GOLD:
                tUserInfomgr.Res1SpendNoCheck(costCount, true);
                break;
            case CostContentType.CCT_CRYSTAL:
                tUserInfomgr.Res2SpendNoCheck(costCount, true);
                break;
            case CostContentType.CCT_DIAMOND:
                tUserInfomgr.DiamondSpendNoCheck(costCount, true);
                break;
            case CostContentType.CCT_CONTRIBUTE:
                break;
            default:
                break;
        }
    }

    void CloseConfirmWnd()
    {
        HideBuyItemTable();
    }

    /// <summary>
    /// Opens the item-info window for one item id, marked as an item type.
    /// </summary>
    void ShowItemInfo(uint itemId){

        UI_Iteminfo_Data.ItemDetail detail = new UI_Iteminfo_Data.ItemDetail();
        detail.itemID = itemId;

        UI_Iteminfo_Data.ItemInfoParam itemInfoParam = new UI_Iteminfo_Data.ItemInfoParam();
        itemInfoParam.type = UI_Iteminfo_Data.ItemInfoTypeEnum.IITE_ITEM;
        itemInfoParam.detail = detail;
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo,
                             itemInfoParam, UIOpenOption.None);
    }

    //此处只判断资源，要在每个页面都刷新一次
    bool GetResIsEnough(CostContentType resType, int cost)
    {
        UserInfoManager tUserInfomgr = GameManager.UserInfoMgr;

        bool resIsEnough = false;

        switch (resType)
        {
            case CostContentType.CCT_GOLD:
                
                resIsEnough = tUserInfomgr.HaveRes1(cost);

                break;

            case CostContentType.CCT_CRYSTAL:

                resIsEnough = tUserInfomgr.HaveRes2(cost);

                break;

            case CostContentType.CCT_DIAMOND:

                resIsEnough = tUserInfomgr.HaveMoney(cost);

                break;

            case CostContentType.CCT_CONTRIBUTE:
                break;

            default:
                break;
        }

        return resIsEnough;
    }

    /// <summary>
    /// Integer division of the player's stock by the unit price. For example, 1050 gold at a price
    /// of 100 allows 10. Types without a case return 0.
    /// </summary>
    int GetMaxBuyCount(SellItemInfo item)
    {
        UserInfoManager tUserInfomgr = GameManager.UserInfoMgr;

        int maxCount = 0;

        //对于整数商品，此处对玩家资源的判断会失效
        switch (item.costType)
        {
            case CostContentType.CCT_GOLD:
              maxCount = (int)(tUserInfomgr.MyResources.Res1 / item.price);
                break;

            case CostContentType.CCT_CRYSTAL:
                maxCount = (int)(tUserInfomgr.MyResources.Res2 / item.price);
                break;

            case CostContentType.CCT_DIAMOND:
                maxCount = (int)(tUserInfomgr.MyResources.Diamond / item.price);
                break;

            case CostContentType.CCT_CONTRIBUTE:
                break;

            default:

                break;
        }
        return maxCount;
    }


    #endregion

    /// <summary>
    /// One shop entry. id is sent in the buy request, price is per unit in costType, and iteminfo
    /// supplies the id, name and icon for display.
    /// </summary>
    public class SellItemInfo
    {
        public uint id;

        public int price;
                
        public CostContentType costType;

        public RewardContentType sellType;

        public ItemInfo iteminfo;
    }
}

/// <summary>
/// Holds references to one shop slot's widgets. Item display is delegated to Sub, and
/// UI_Alliance_Store_Data sets state, colours and handlers on the other fields directly.
/// </summary>
public class UI_Alliance_Store_Item_Sub : MonoBehaviour
{
    public UIButtonMessage_Plus Button_Item;

    public UIButtonMessage_Plus Button_ItemInfo;

    public UIButton Button_Sp; //适用于整数商品

    public UI_ItemListN_sub Sub;

    public UISprite Sprite_Icon;

    public UISprite Sprite_Res;

    public UISprite Sprite_BG;

    public UISprite Sprite_resBG;

    public UILabel Label_Name;

    public UILabel Label_Count;

    public GameObject Can_Buy;

    public GameObject Lock;

    public UILabel Lock_Level;

    /// <summary>
    /// Forwards the item data to Sub, which draws the icon and name.
    /// </summary>
    public void SetItem(UI_Struct_ComplexItem ItmeStruct)
    {
        Sub.SetListItemL(ItmeStruct);
    }
}
