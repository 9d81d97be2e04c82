/*
 * Arena shop panel that pages through every ArenaShopInfo row and buys items with arena points.
 * Initialize loads the table into mSellList and counts pages, Parameter supplies the point
 * balance, and ShowImp opens page 0. Buttons are wired by method-name strings, so ChangePage,
 * ShowBuyGoodsUI, HintResIsOverFlow and BuyArenaGoods must keep their names. A purchase runs
 * ShowBuyGoodsUI, which opens the quantity window kept in uiData, then HintResIsOverFlow, which
 * may ask for confirmation, then BuyArenaGoods, which sends the request. OnBuyArenaItemSuccess
 * applies a completed purchase using mBuyItemParam and uiData.
 */
using UnityEngine;
using System.Collections;
using inch.dramevo;

public class UI_ArenaMatch_Store_Data : UI_Base_Data {

	/// <summary>
	/// Number of pooled item slots created in Awake, also used by SetUpPageInfo as the page stride.
	/// mPageCount is computed from MAX_PAGE_SIZE, so the two values must stay equal.
	/// </summary>
	private const int mMaxItemCountOnePage = 8;

	public Camera Camera_Main;						//主镜头
	//标题
	public UILabel		Title;											//标题名
	public UIButtonMessage_Plus	Button_Help;					//按钮 ---->ShowHelp
	//按钮-关闭
	public UIButtonMessage_Plus	Button_Close;

	//当前资源
	public UILabel Label_Resources;
	
	//页码
	public UILabel Label_Page;
	public UIButtonMessage_Plus Button_Back;
	public UIButtonMessage_Plus Button_Next;
	public GameObject GameObject_Back;
	public GameObject GameObject_Next;

	//物品预制
	public GameObject	GameObject_Item;

	//物品容器
	public UIGrid Grid_Item;
	
	public BetterList<UI_ArenaMatch_Store_Sub> ItemSubList = new BetterList<UI_ArenaMatch_Store_Sub>();
	//////////////////////////////////////
	//真实数据
	private uint mArenaPoint;
	/// <summary>
	/// Pages needed for mSellList, set once in Initialize.
	/// </summary>
	private int mPageCount;
	private int mNowPageIndex;
	private const int MAX_PAGE_SIZE = 8;
	private BetterList<ArenaShopInfo> mSellList;

	/// <summary>
	/// Parameter of the last purchase that reached HintResIsOverFlow, kept for
	/// OnBuyArenaItemSuccess, which takes no arguments.
	/// </summary>
	private BuyItemParam mBuyItemParam = new BuyItemParam();

	/// <summary>
	/// Quantity window opened by ShowBuyGoodsUI. Later steps read the chosen quantity from it with
	/// GetSellCount, so the window must be opened first.
	/// </summary>
	private UI_ConfirmWnd_Data uiData;

	void Awake() {
		// Slots are built once here and reused for every page. Names use two digits, so i = 7
		// gives Item_07.
		for (int i = 0; i < mMaxItemCountOnePage; i++) {
			//创建物品子物体
			GameObject tmp_Obj = UI_Manager.CreateObject(GameObject_Item, 
			                                             "Item_" +((i/10)%10).ToString()+(i%10).ToString(), Grid_Item.transform);
			tmp_Obj.SetActive(false);
			ItemSubList.Add(tmp_Obj.GetComponent<UI_ArenaMatch_Store_Sub>());
		}
		//排列物品
		Grid_Item.repositionNow = true;

		UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelp_List", 0);
	}

	private void ShowHelp_List() {
		GameObject help = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(help);
		UI_Help_Manager.LoadHelp(help, UI_Type_Help.ArenaMatchS);
		UI_Help_Manager.SetCam(help, 0);
	}
	
	//设置当前资源
	public void SetLabelResources(int count) {
		Label_Resources.text = count.ToString();
	}

	//设置页码
	public void SetLabelPage(int curPage, int maxPage) {
		// curPage is 1-based, so the second of three pages shows 2/3.
		Label_Page.text = curPage.ToString() + "/" + maxPage.ToString();
	}

    //清空物品信息列表
    public void ClearItemInfoList()
    {
		for (int i = 0; i < mMaxItemCountOnePage; i++) {
			ItemSubList[i].gameObject.SetActive(false);
		}
    }

    //设置物品信息列表
	public void SetItemInfoList(int index, UI_Struct_ComplexItem item, int price, bool isEnough, GameObject funTarget, string funName, object funPar)
    {
		// index must be below mMaxItemCountOnePage, since only that many slots exist.
		UI_ArenaMatch_Store_Sub itemSub = ItemSubList[index];
		itemSub.gameObject.SetActive(true);
		itemSub.SetItemInfo(item);
		itemSub.SetSellItemPrice(price, isEnough);
		itemSub.SetButtonSelf(funTarget, funName, funPar);
    }

    //设置back按钮显示
	public void SetButtonBackActive(bool isShow) {
		GameObject_Back.SetActive(isShow);
	}

	//设置next按钮显示
	public void SetButtonNextActive(bool isShow) {
		GameObject_Next.SetActive(isShow);
	}
	
	//设置按钮功能：------->上一页
	public void SetButton_Back(GameObject funTarget, string funName, object funPar){
		UI_Manager.SetButtonFunction(Button_Back, funTarget, funName, funPar);
	}

	//设置按钮功能：------->下一页
	public void SetButton_Next(GameObject funTarget, string funName, object funPar){
		UI_Manager.SetButtonFunction(Button_Next, funTarget, funName, funPar);
	}

	//设置按钮功能：------->文本确认		UI_Manager.SetButtonFunction(按钮, 目标物体, 对应得方法名)
	public void SetButton_Close(GameObject funTarget, string funName, object funPar){
		UI_Manager.SetButtonFunction(Button_Close, funTarget, funName, funPar);
	}

	//设置按钮功能：------->帮助按钮
	public void SetButton_Help(GameObject funTarget, string funName, object funPar){
		UI_Manager.SetButtonFunction(Button_Help, funTarget, funName, funPar);
	}

	//界面打开与关闭
	public void Open()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);
		gameObject.SetActive(true);
	}

	public void Close()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close);
		Destroy(gameObject);
	}

	#region UI_Base_Data 成员

	public override object Parameter {
		set {
			// Unboxing requires a boxed uint; a boxed int or any other type throws
			// InvalidCastException.
			mArenaPoint = (uint)value;
		}
	}

	public override void Initialize() {
		mSellList = new BetterList<ArenaShopInfo>();
		SetButton_Close(gameObject, "CloseSelf", 0);
		InitSellList();
		int total = mSellList.size;
		// Ceiling division: 17 items give 17/8 = 2 full pages plus 1 for the remainder, so 3
		// pages.
		mPageCount = total / MAX_PAGE_SIZE + (total % MAX_PAGE_SIZE == 0 ? 0 : 1);
	}

	protected override void ShowImp() {
		Open();
		OpenArenaStoreUI();
		
		//清除惊叹号
		if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0) {
			UITouchTipsManager.getInstance().Clear_All_Tips();
		}
		
		//通知Joker
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_STORE_BUTTON, true);
	}

	protected override void HideImp() {
		Close();
		//通知Joker
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_STORE_BUTTON, false);
	}

	#endregion

	private void InitSellList() {
		ArenaShopInfo_Reader reader = DataReaderClassEx<ArenaShopInfo, ArenaShopInfo_Reader>.getInstance();
		IDictionaryEnumerator iter = reader.getData().GetEnumerator();
		while(iter.MoveNext()) {
			ArenaShopInfo info = iter.Value as ArenaShopInfo;
			mSellList.Add(info);
		}
	}

	//////////////////////////////////////////////////////////////////////////////
	private void OpenArenaStoreUI() {
		// Every show starts on the first page and displays the balance passed through Parameter.
		mNowPageIndex = 0;
		SetUpPageInfo(mNowPageIndex);
		SetLabelResources((int)mArenaPoint);
	}

	private void SetUpPageInfo(int pageIndex) {
		int startIndex = pageIndex * mMaxItemCountOnePage;
		int endIndex = startIndex + mMaxItemCountOnePage;
		// The last page stops at the list end. With 17 items and 3 pages, page index 2 starts at
		// 16 and ends before 17, so it shows one item.
		if(pageIndex+1 == mPageCount) {
			endIndex = mSellList.size;
		}
		bool showNext = pageIndex < mPageCount-1;
		bool showBack = pageIndex != 0;
		mNowPageIndex = pageIndex;
		SetLabelPage(mNowPageIndex+1, mPageCount);
		SetButtonNextActive(showNext);
		if(showNext) {
			// The target page is bound as the button parameter, so ChangePage receives it
			// directly.
			SetButton_Next(gameObject, "ChangePage", mNowPageIndex + 1);
		}
		SetButtonBackActive(showBack);
		if(showBack) {
			SetButton_Back(gameObject, "ChangePage", mNowPageIndex - 1);
		}
		
		// Slots fill from 0 on every page, so slot n shows item startIndex + n.
		int currIndex = 0;
		UI_Struct_ComplexItem item = new UI_Struct_ComplexItem();
		BuyItemParam param = new BuyItemParam();
		for (int i = startIndex; i < endIndex; i++) {
			ArenaShopInfo sellInfo = mSellList[i];
			uint price = sellInfo.sellPrice.GetValue();
			bool isEnough = (mArenaPoint >= price);

			// Only the first gain detail of a shop row decides its type, icon id and count.
			GainContentType type = (GainContentType)sellInfo.gain.gainDetails[0].gainType.GetValue();
			RewardContentType rewardType = GetRewardTypeByGainCotentType(type);
			item.m_ID = (int)GetItemIconId(rewardType, sellInfo);
			item.m_Type = rewardType;
			item.m_Icon_ID = (int)RewardUtils.GetRewardIcon(item.m_ID, item.m_Type);
			item.m_Name_ID = (int)RewardUtils.GetRewardName(item.m_ID, item.m_Type);
			item.m_Count = GetItemCountByType(item.m_Type, sellInfo);

			param.item = item;
			param.id = sellInfo.id.GetValue();
			param.sellPrice = price;
			param.isEnough = isEnough;
			SetItemInfoList(currIndex, item, (int)price, isEnough,
			                gameObject, "ShowBuyGoodsUI", param);
			currIndex++;
		}
	}

	/// <summary>
	/// Currency types take the icon id from a fixed CurrencyInfo row. Heroes and items use the type
	/// id from the first gain detail, and unmatched types give 0.
	/// </summary>
	private uint GetItemIconId(RewardContentType type, ArenaShopInfo info) {
		CurrencyInfo_Reader reader = DataReaderClassEx<CurrencyInfo, CurrencyInfo_Reader>.getInstance();
		CurrencyInfo currInfo = null;
		uint result = 0;
		switch(type) {
		case RewardContentType.RCT_GOLD:
			currInfo = reader.getInfo(1);
			result = currInfo.iconID.GetValue();
			break;
		case RewardContentType.RCT_CRYSTAL:
			currInfo = reader.getInfo(2);
			result = currInfo.iconID.GetValue();
			break;
		case RewardContentType.RCT_DIAMOND:
			currInfo = reader.getInfo(0);
			result = currInfo.iconID.GetValue();
			break;
		case RewardContentType.RCT_HERO:
			result = info.gain.gainDetails[0].body.hero.heroType.GetValue();
			break;
		case RewardContentType.RCT_ITEM:
			result = info.gain.gainDetails[0].body.item.itemType.GetValue();
			break;
		case RewardContentType.RCT_WINERES:
			currInfo = reader.getInfo(3);
			result = currInfo.iconID.GetValue();	
			break;
		}
		return result;
	}

	/// <summary>
	/// One-to-one mapping from gain types to reward types; any type not listed becomes RCT_NONE.
	/// </summary>
	private RewardContentType GetRewardTypeByGainCotentType(GainContentType type) {
		RewardContentType rewardType = RewardContentType.RCT_NONE;
		switch (type) {
		case GainContentType.GCT_GOLD:
			rewardType = RewardContentType.RCT_GOLD;
			break;
		case GainContentType.GCT_CRYSTAL:
			rewardType = RewardContentType.RCT_CRYSTAL;
			break;
		case GainContentType.GCT_DIAMOND:
			rewardType = RewardContentType.RCT_DIAMOND;
			break;
		case GainContentType.GCT_HERO:
			rewardType = RewardContentType.RCT_HERO;
			break;
		case GainContentType.GCT_ITEM:
			rewardType = RewardContentType.RCT_ITEM;
			break;
		case GainContentType.GCT_WINE:
			rewardType = RewardContentType.RCT_WINERES;
			break;
		}
		return rewardType;
	}

	private void ChangePage(int page) {
		ClearItemInfoList();
		SetUpPageInfo(page);
	}

	private void ShowBuyGoodsUI(BuyItemParam param) {
		// An unaffordable item shows a 2-second warning instead of the quantity window.
		if(!param.isEnough) {
			ShowNotEnoughResWarning();
			return;
		}
		// Maximum quantity the balance allows, by integer division: 250 points at price 60 allow
		// 4.
		int currCanBuyCount = (int)(mArenaPoint / param.sellPrice);
		uiData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.SellWnd, UIOpenOption.None, 1619, 90);
		uiData.SetSellWndItemInfo(param.item, (int)param.sellPrice, 1, currCanBuyCount, UI_Type_Resources.ArenaRes, (uint)param.item.m_ID);
		uiData.SetSellWndSellBtn(gameObject, "HintResIsOverFlow", param);
	}

	///判定资源是否会溢出，比如：
	//1.玩家身上黄金值+宝箱黄金值 >= 黄金值上限
	//2.玩家身上水晶值+宝箱水晶值 >= 水晶值上限
	private bool CheckResIsOverFlow(BuyItemParam param) {
		UserInfoManager ins = GameManager.UserInfoMgr;
		// Total amount for the chosen quantity, so 500 gold per unit times 3 units checks 1500
		// against the cap. Types other than gold and crystal never count as overflow.
		int currCount = param.item.m_Count * uiData.GetSellCount();
		switch(param.item.m_Type) {
		case RewardContentType.RCT_GOLD:
			return ins.IsGainRes1OverFlow(currCount);
		case RewardContentType.RCT_CRYSTAL:
			return ins.IsGainRes2OverFlow(currCount);
		default:
			return false;
		}
	}

	private void HintResIsOverFlow(BuyItemParam param) {
		mBuyItemParam = param;
		if(!CheckResIsOverFlow(param)) {
			BuyArenaGoods(param);
			return;
		}
		UI_Confirm_YesOrNoWnd.Par par = new UI_Confirm_YesOrNoWnd.Par{
			titleID = 3007,	//”资源溢出“
			contentID = 3008,	//”当前拥有资源将超过拥有上限，是否仍要购买“
			yesMsgParam = param,
			msgRecv = gameObject,
			yesMsgHandler = "BuyArenaGoods"
		};
		// The confirm window's yes handler calls BuyArenaGoods on this object with the same param.
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Confirm_YesOrNoWnd, par, UIOpenOption.HideParent);
	}

	////////////////////////////////////////////////
	//真实数据处理
	private void BuyArenaGoods(BuyItemParam param) {
		ushort id = param.id;
		// The quantity comes from the quantity window and is narrowed to ushort for the request.
		ushort currCanBuyCount = (ushort)uiData.GetSellCount();
		if( id == 0) //配置表没有 0 这个奖品
			return;
		Message.Message_Arena.BuyArenaGoods(id, currCanBuyCount);
	}
	
	private void ShowNotEnoughResWarning() {
		GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2.0f);
	}

	private void OnBuyArenaItemSuccess() {
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		UI_Struct_ComplexItem gain_item = mBuyItemParam.item;
		// Shop counts are per unit, so they are scaled by the bought quantity before being
		// granted.
		gain_item.m_Count *= uiData.GetSellCount();
		GainResources(gain_item);
		// The local balance drops by price times quantity, so 60 × 3 takes 180 points.
		mArenaPoint -= mBuyItemParam.sellPrice * (uint)uiData.GetSellCount();
		SetLabelResources((int)mArenaPoint);
		HomelandUIMnger.Pop();
		// Heroes get a hero effect instead of a reward bar. isuc becomes true when
		// getHeroAllInfoByUnitIndex succeeds for any id in the group returned for the bought id;
		// ids are checked in order until the first success.
		if(mBuyItemParam.item.m_Type == RewardContentType.RCT_HERO) {
			int itemIconId = mBuyItemParam.item.m_ID;
			bool isuc = false;
			if(itemIconId != 0) {
				HeroEvolveChangeInfo_Reader.HeroIDGrp group = DataReaderClassEx<HeroEvolveChangeInfo, HeroEvolveChangeInfo_Reader>.getInstance().GetHeroIDGrpByAnyID((ushort)itemIconId);
				foreach(ushort huid in group.idList) {
					HeroAllInfo info;
					isuc = userInfoMgr.getHeroAllInfoByUnitIndex(huid, out info, false);
					if(isuc)
						break;
				}
			}
			UI_Manager.getInstance().ShowGetHeroEfx(itemIconId, isuc);
		}
		else {
			UI_Struct_ComplexItem temp_item = mBuyItemParam.item;
			temp_item.m_Count *= uiData.GetSellCount();
			HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.Reward, temp_item);
		}
	}
	
	private int GetItemCountByType(RewardContentType type, ArenaShopInfo info) {
		// -1 marks types that have no count in the shop data.
		int result = -1;
		switch(type) {
		case RewardContentType.RCT_CRYSTAL:
			result = (int)info.gain.gainDetails[0].body.crystal.count.GetValue();
			break;
		case RewardContentType.RCT_DIAMOND:
			result = (int)info.gain.gainDetails[0].body.diamond.count.GetValue();
			break;
		case RewardContentType.RCT_GOLD:
			result = (int)info.gain.gainDetails[0].body.gold.count.GetValue();
			break;
		case RewardContentType.RCT_WINERES:
			result = (int)info.gain.gainDetails[0].body.wine.count.GetValue();
			break;
		case RewardContentType.RCT_ITEM:
			result = info.gain.gainDetails[0].body.item.count.GetValue(); //道具的count在body里面
			break;
		case RewardContentType.RCT_HERO:
			result = 1;	//武将不显示数，则返回一个1
			break;
		case RewardContentType.RCT_NONE:
		case RewardContentType.RCT_EXPERIENCE:
		case RewardContentType.RCT_SHIELD_TIME:
		case RewardContentType.RCT_RANDPACK:
		case RewardContentType.RCT_PVPSTAMINA:
		default:
			break;
		}
		return result;
	}
	
	/// <summary>
	/// Only currencies are granted locally; items and heroes fall to default and are not added
	/// here.
	/// </summary>
	private void GainResources(UI_Struct_ComplexItem item) {
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		switch(item.m_Type) {
		case RewardContentType.RCT_DIAMOND:
			userInfoMgr.GainDiamond(item.m_Count);
			break;
		case RewardContentType.RCT_CRYSTAL:
			userInfoMgr.GainCrystal((uint)item.m_Count);
			break;
		case RewardContentType.RCT_GOLD:
			userInfoMgr.GainGold((uint)item.m_Count);
			break;
		case RewardContentType.RCT_WINERES:
			userInfoMgr.GainWine((uint)item.m_Count);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Maps reward types to resource display types; any other type gives None.
	/// </summary>
	private UI_Type_Resources GetItemType(RewardContentType type) {
		UI_Type_Resources result = UI_Type_Resources.None;
		switch(type) {
		case RewardContentType.RCT_CRYSTAL:
			result = UI_Type_Resources.Crystal;
			break;
		case RewardContentType.RCT_GOLD:
			result = UI_Type_Resources.Gold;
			break;
		case RewardContentType.RCT_DIAMOND:
			result = UI_Type_Resources.Diamond;
			break;
		case RewardContentType.RCT_WINERES:
			result = UI_Type_Resources.Wine;
			break;
		case RewardContentType.RCT_ITEM:
			result = UI_Type_Resources.Item;
			break;
		}
		return result;
	}

	/// <summary>
	/// Per-slot purchase data, bound to each item button and handed along the purchase chain.
	/// </summary>
	struct BuyItemParam {
		public UI_Struct_ComplexItem item;
		public ushort id;
		public uint sellPrice;
		public bool isEnough;
	}
}
