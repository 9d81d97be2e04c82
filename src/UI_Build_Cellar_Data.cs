/*
 * Runs the cellar shop screen, where goods priced in wine are listed, paged and bought. Initialize
 * must run before the screen is shown: it reads the sell table and splits it into two lists, using
 * the item ids of cellar tab row 0 to decide which list each entry joins. ShowImp selects the
 * first tab, and SetUpPageInfo fills up to eight pooled rows, created in Awake, from the current
 * list. Clicking a row opens a confirm window, whose sell button calls SelectTable to check the
 * wine and send the buy request. OnBuyItemSuccess then shows a reward bar, using complexItem and
 * buyCount as stored by ShowBuyItemTable and SelectTable.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;

public class UI_Build_Cellar_Data : UI_Base_Data
{
    /// <summary>
    /// Number of row widgets pooled in Awake. It must be at least MAX_PAGE_SIZE, because
    /// SetUpPageInfo writes to row indices 0 through MAX_PAGE_SIZE - 1.
    /// </summary>
    private const int Max_Cellar_List_Length = 8;

    private const int MAX_PAGE_SIZE = 8;

	public Camera		Camera_Main;
	
	public UILabel		Title;
	
	public UIButtonMessage_Plus	Button_Help;
	
	public UIButtonMessage_Plus	Button_Close;
	
	public UIButtonMessage_Plus	Button_Hero;
	
	public UILabel				Label_Hero;

	public UIButtonMessage_Plus	Button_Exp;
	
	public UILabel				Label_Exp;

	public UIButtonMessage_Plus	Button_Back;
	
	public UIButtonMessage_Plus	Button_Next;

	public UILabel				Label_Speed;
	
	public UISprite				Sprite_Wine;
	
	public UILabel				Label_Page;

	public UILabel				Label_Wine_Count;

	public GameObject			GameObject_Hero;

	public UIGrid				Grid_Hero;

	/// <summary>
	/// Filled once in Awake and reused for every page. ClearAllTable hides the rows and
	/// SetButtonTableInfo shows them again.
	/// </summary>
	private List<UI_Build_Cellar_Sub>	Cellar_List = new List<UI_Build_Cellar_Sub>();

	/// <summary>
	/// Passed as the button parameter to ChangePage. type 0 selects HeroGemList and type 1 selects
	/// ExpMedicineList; page is the zero-based target page.
	/// </summary>
	private struct PageParam
	{
		public int type;
		public int page;
	}
	
	/// <summary>
	/// Page count for the current tab, rounded up, so 0 when the list is empty.
	/// </summary>
	private int mPageCount;

	/// <summary>
	/// Zero-based current page, or -1 when the current list is empty.
	/// </summary>
	private int mNowPageIndex;

	/// <summary>
	/// Item ids from cellar tab row 0. GetIsHeroGem tests sell entries against this list.
	/// </summary>
	private List<uint> HeroGemTypeList;

	private List<WineSellInfo> SellList;

	private WineSellInfo[] sellList;

	private List<WineSellInfo> HeroGemList;

	private List<WineSellInfo> ExpMedicineList;

	/// <summary>
	/// Reassigned by SetUpPageInfo to reference the current tab's list, so the list created in
	/// Initialize is replaced on the first page set-up.
	/// </summary>
	private List<WineSellInfo> tempList;

	private UI_Struct_ComplexItem complexItem = new UI_Struct_ComplexItem();

	/// <summary>
	/// Total units from the last purchase (count times sellGoodNum), shown by OnBuyItemSuccess.
	/// </summary>
	private int buyCount;

	/// <summary>
	/// Static, so other classes can read the wine price of the last buy request sent.
	/// </summary>
	public static int SpendWine = 0;

	#region Unity｀

	void Awake()
	{
		// Offsets the help button from the title by half the title's width and a quarter of its
		// height; both use integer division because width and height are ints.
		Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2,
		                                                   Title.transform.localPosition.y + Title.height / 4,
		                                                   Title.transform.localPosition.z);

		for(int i = 0; i < Max_Cellar_List_Length; ++i)
		{
			// Names rows with a two-digit index, for example i = 3 gives "Cellar_03" and i = 12
			// gives "Cellar_12".
			GameObject obj = UI_Manager.CreateObject(GameObject_Hero, "Cellar_" + (i / 10 % 10).ToString() + (i % 10).ToString(), Grid_Hero.transform);
			// Rows stay hidden until a page assigns them an entry.
			obj.SetActive(false);
			Cellar_List.Add(obj.GetComponent<UI_Build_Cellar_Sub>());
		}

		UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp_List", 0);
	}

	void ShowHelp_List()
	{
		GameObject wnd = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(wnd);
		UI_Help_Manager.LoadHelp(wnd, UI_Type_Help.Cellar);
		UI_Help_Manager.SetCam(wnd, 0); 
	}
	#endregion

	#region 늴젟렚

	public void ShowButtonHero()
	{
		Label_Hero.color = Color.white;
		// Tint for the inactive tab label; ShowButtonExp swaps the two colours.
		Label_Exp.color = new Color(0.788f, 0.67f, 0.529f);
		Button_Hero.GetComponent<UICheckbox_Plus>().isChecked = true;
	}

	public void ShowButtonExp()
	{
		Label_Hero.color = new Color(0.788f, 0.67f, 0.529f);
		Label_Exp.color = Color.white;
		Button_Exp.GetComponent<UICheckbox_Plus>().isChecked = true;
	}

	public void SetLabelSpeed(float count)
	{
		// Scales the per-minute rate by 60 and truncates, for example 2.5 becomes 150.
		int num = (int)(count * 60f);

		string re = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2504) + " ";
		string mi = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2505);
		string hou = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 82);
		string Si = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 81);
		
		string content = num.ToString() + " " + mi + " " + "/" + " " + hou + " ";
		Label_Speed.text = re + content;
		// Moves the label left of Sprite_Wine by half the sprite's width plus half the label's
		// width, so its position depends on the text just set.
		Label_Speed.transform.localPosition = new Vector3(Sprite_Wine.transform.localPosition.x - Sprite_Wine.width * 0.5f - Label_Speed.width * 0.5f,
		                                                  Sprite_Wine.transform.localPosition.y, Sprite_Wine.transform.localPosition.z);
	}

	public void SetLabelPage(int curPage, int maxPage)
	{
		string cur = curPage.ToString();
		string max = maxPage.ToString();
		Label_Page.text = cur + "/" + max;
	}

	public void SetWineCount(int count)
	{
		Label_Wine_Count.text = count.ToString();
	}

	public void SetButtonTableInfo(int index, int type, string name, int id, int count, int wineCount, bool isEnough, 
	                               RewardContentType resType = RewardContentType.RCT_ITEM)
	{
		// index must be below Cellar_List.Count.
		UI_Build_Cellar_Sub sub = Cellar_List[index];
		sub.gameObject.SetActive(true);
		sub.SetLabelName(name);
		sub.SetItemSprite(id, type, count, resType);
		sub.SetLabelCount(wineCount, isEnough);
		// Asks the grid to lay out again now that a row has become active.
		Grid_Hero.repositionNow = true;
	}

	public void SetButtonTable(int index, GameObject funTarget, string funName, System.Object funPara)
	{
		UI_Build_Cellar_Sub sub = Cellar_List[index];
		sub.SetButtonSelf(funTarget, funName, funPara);
	}
	
	public void ClearAllTable()
	{
		for(int i = 0; i < Cellar_List.Count; ++i)
		{
			Cellar_List[i].gameObject.SetActive(false);
		}
	}

	public void SetButtonBackActive(bool isShow)
	{
		Button_Back.gameObject.SetActive(isShow);
	}

	public void SetButtonNextActive(bool isShow)
	{
		Button_Next.gameObject.SetActive(isShow);
	}
	#endregion

	#region Ź̻

	public void SetButton_Help(GameObject funTarget, string funName, System.Object funPara)
	{
		UI_Manager.SetButtonFunction(Button_Help, funTarget, funName, funPara);
	}

	public void SetButton_Close( GameObject funTarget, string funName, System.Object funPara )
	{
		UI_Manager.SetButtonFunction( Button_Close, funTarget, funName, funPara );
	}

	public void SetButtonHero(GameObject funTarget, string funName, System.Object funPara)
	{
		UI_Manager.SetButtonFunction(Button_Hero, funTarget, funName, funPara);
	}

	public void SetButtonExp(GameObject funTarget, string funName, System.Object funPara)
	{
		UI_Manager.SetButtonFunction(Button_Exp, funTarget, funName, funPara);
	}

	public void SetButtonBack(GameObject funTarget, string funName, System.Object funPara)
	{
		UI_Manager.SetButtonFunction(Button_Back, funTarget, funName, funPara);
	}

	public void SetButtonNext(GameObject funTarget, string funName, System.Object funPara)
	{
		UI_Manager.SetButtonFunction(Button_Next, funTarget, funName, funPara);
	}

	#endregion

	public void Open()
	{
		this.gameObject.SetActive( true );
	}
	
	public void Close()
	{
		this.gameObject.SetActive( false );
	}
	
    public override void Initialize ()
    {
        // The method names are passed as strings, so they must match methods of this class.
        SetButton_Close( gameObject, "CloseSelf", 0 );
		HeroGemTypeList = new List<uint>();
		SellList = new List<WineSellInfo>();
		HeroGemList = new List<WineSellInfo>();
		ExpMedicineList = new List<WineSellInfo>();
		tempList = new List<WineSellInfo>();

		// Order matters: InitTwoList reads both HeroGemTypeList and SellList.
		InitHeroGemTypeList();
		InitSellList();
		InitTwoList();
    }
	
    protected override void ShowImp ()
    {
		Open();
		ShowMainUI();
    }
    
    protected override void HideImp ()
    {
		Close();
    }

	private void ShowMainUI()
	{
		SetButtonHero(gameObject, "SelectHeroButton", 0);
		SetButtonExp(gameObject, "SelectMedicineButton", 0);
		SelectHeroButton();
		ShowWineProductionRate();
	}

	private void InitHeroGemTypeList()
	{
		CellarTabInfo info = DataReaderClassEx<CellarTabInfo, CellarTabInfo_Reader>.getInstance().getInfo(0);
		foreach(DWORD iid in info.itemList)
		{
			HeroGemTypeList.Add(iid.GetValue());
		}
	}

	private void InitSellList()
	{
		// Entries are added in the order the reader's dictionary enumerates them, which sets their
		// display order.
		System.Collections.IDictionaryEnumerator ptr = DataReaderClassEx< WineSellInfo, WineSellInfo_Reader>.getInstance().getData().GetEnumerator();
		while(ptr.MoveNext())
		{
			WineSellInfo info = ptr.Value as WineSellInfo;
			SellList.Add(info);
		}
	}

	private void InitTwoList()
	{
		// Each entry goes into exactly one of the two lists.
		foreach(WineSellInfo info in SellList)
		{
			uint id = info.sellGoodID.GetValue();
			if(GetIsHeroGem(id))
			{
				HeroGemList.Add(info);
			}
			else
			{
				ExpMedicineList.Add(info);
			}
		}
	}

	public bool GetIsHeroGem(uint id)
	{
		if(HeroGemTypeList.Contains(id))
		{
			return true;
		}

		return false;
	}
	
	public ItemInfo GetItemInfoByID(int id)
	{
		ItemInfo info = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(id);
		return info;
	}

	private void SelectHeroButton()
	{
		ShowButtonHero();
		ClearAllTable();
		ShowHeroGemList();
	}

	private void SelectMedicineButton()
	{
		ShowButtonExp();
		ClearAllTable();
		ShowExpMedicineList();
	}

	private void ShowWineProductionRate()
	{
		// Reads the level of building id 28; GetWineResCount looks up the same id 28 in the mine
		// build table.
		int level = GameManager.UserInfoMgr.GetBuildingLevel(28);
		float count = GetWineResCount(level);

		// WineSpeed is applied as a percentage: 5 per minute at speed 120 gives 5 × 120 × 0.01 =
		// 6.
		float curCount = count * GameManager.UserInfoMgr.WineSpeed * 0.01f;

		SetLabelSpeed(curCount);
	}

	private void ShowWineCount()
	{
		int cur = GameManager.UserInfoMgr.GetCastleData(CastleData.nowWine);
		SetWineCount(cur);
	}

	private void ShowHeroGemList()
	{
		int len = HeroGemList.Count;
		// Ceiling division: 17 entries give 2 + 1 = 3 pages, 16 give 2 and 0 give 0.
		mPageCount = len / MAX_PAGE_SIZE + ((len % MAX_PAGE_SIZE == 0) ? 0 : 1);
		
		mNowPageIndex = 0;
		SetUpPageInfo(0, mNowPageIndex);
	}

	private void ShowExpMedicineList()
	{
		int len = ExpMedicineList.Count;
		mPageCount = len / MAX_PAGE_SIZE + ((len % MAX_PAGE_SIZE == 0) ? 0 : 1);
		
		mNowPageIndex = 0;
		SetUpPageInfo(1, mNowPageIndex);
	}

	private void SetUpPageInfo(int type, int pageIndex)
	{
		int startIndex = pageIndex * MAX_PAGE_SIZE;
		int endIndex = startIndex + MAX_PAGE_SIZE;
		
		// Next is shown only before the last page; with zero pages it is hidden.
		bool isShowNextBtn = (pageIndex < (mPageCount - 1));
		bool isShowBackBtn = (pageIndex != 0);
		
		mNowPageIndex = pageIndex;


		int len = 0;
		if(type == 0)
		{
			len = HeroGemList.Count;
			tempList = HeroGemList;
		}
		else if(type == 1)
		{
			len = ExpMedicineList.Count;
			tempList = ExpMedicineList;
		}

		if(endIndex > len)
		{
			endIndex = len;
		}

		// With an empty list the page label reads "0/0", because mNowPageIndex + 1 is 0.
		if(len == 0)
		{
			mNowPageIndex = -1;
		}

		SetLabelPage(mNowPageIndex + 1, mPageCount);
		SetButtonNextActive(isShowNextBtn);
		PageParam param = new PageParam();
		param.type = type;
		// param is a struct, so it is boxed into a separate copy when passed as System.Object.
		// Changing page for the Back button therefore leaves the Next button's target unchanged.
		if(isShowNextBtn)
		{
			param.page = (pageIndex + 1);
			SetButtonNext(gameObject, "ChangePage", param);
		}
		
		SetButtonBackActive(isShowBackBtn);
		if(isShowBackBtn)
		{
			param.page = (pageIndex - 1);
			SetButtonBack(gameObject, "ChangePage", param);
		}
			
		int index = 0;
		// endIndex was clamped to the list length; for 17 entries, page 2 runs from 16 to 17 and
		// fills one row.
		for(int i = startIndex; i < endIndex; ++i)
		{
			WineSellInfo info = tempList[i];
			uint auid = info.id.GetValue();
			byte type2 = info.sellType.GetValue();
			uint sellid = info.sellGoodID.GetValue();
			ushort sellnum = info.sellGoodNum.GetValue();
			uint sellprice = info.sellMoney.GetValue();
			ItemInfo sellinfo = GetItemInfoByID((int)sellid);
			uint siid = sellinfo.iconID.GetValue();
			uint name = sellinfo.name.GetValue();
			string itemName = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, (int)name);
			int wineCount = GameManager.UserInfoMgr.GetCastleData(CastleData.nowWine);
			// The current wine is read again for every row and compared with that row's price.
			bool isEnough = wineCount > sellprice;
			RewardContentType resType = (RewardContentType)type2;
			SetButtonTableInfo(index, type, itemName, (int)siid, sellnum, (int)sellprice, isEnough, resType);
			// Each row passes its own WineSellInfo to ShowBuyItemTable when clicked.
			SetButtonTable(index, this.gameObject, "ShowBuyItemTable", info);
			++index;
		}
		
		// Refreshes the wine total each time a page is built.
		ShowWineCount();
	}
	
	private void ChangePage(PageParam Param)
	{
		ClearAllTable();
		SetUpPageInfo(Param.type, Param.page);
	}

	private void ShowBuyItemTable(WineSellInfo info)
	{
		UI_ConfirmWnd_Data data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.SellWnd, UIOpenOption.None, 2506, 189, StringReader_Type_Enum.UserInterface);
		
		ushort num = info.sellGoodNum.GetValue();
		uint price = info.sellMoney.GetValue();
		
		RewardContentType type = (RewardContentType)info.sellType.GetValue();
		UI_Type_Resources resType = GetItemType(type);
		UI_Struct_ComplexItem item = InitItem(info);
		// Stored for OnBuyItemSuccess, which only fills in the count later.
		complexItem = item;
		
		ItemInfo info2 = GetItemInfoByID((int)info.sellGoodID.GetValue());
		complexItem.m_Name_ID = (int)info2.name.GetValue();
		
		int curWine =  GameManager.UserInfoMgr.GetCastleData(CastleData.nowWine);
		// Largest affordable quantity, for example 250 wine at price 60 gives 4.
		int max = curWine / (int)price;
		// The quantity selector runs from 1 to max and is priced in wine.
		data.SetSellWndItemInfo(item, (int)price, 1, max, UI_Type_Resources.Wine, (uint)item.m_ID);
		data.SetSellWndSellBtn(this.gameObject, "SelectTable", info);
	}
	
	private void SelectTable(WineSellInfo info)
	{
		int id = (int)info.id.GetValue();
		// Repeats the ShowConfirmWnd call used in ShowBuyItemTable to get the window data and read
		// the chosen count.
		UI_ConfirmWnd_Data data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.SellWnd, UIOpenOption.None, 2506, 189, StringReader_Type_Enum.UserInterface);
		int count = data.GetSellCount();
		// For example, count 3 with sellGoodNum 5 gives buyCount 15, and price 60 gives a total of
		// 180.
		buyCount = count * info.sellGoodNum.GetValue();
		int price = count * (int)info.sellMoney.GetValue();

		bool isA = GameManager.UserInfoMgr.HaveWine(price);
		// When the player lacks wine, shows text 2073 for 2 seconds and returns before any request
		// is sent or the window is popped.
		if(!isA)
		{
			string err = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(2073).content.GetValue();
			GameManager._GMgr.ShowScreenErrorMessage(err, 2.0f);
			return;
		}
		
		// Set before sending, so SpendWine holds the price of this request.
		SpendWine = price;
		
		P_CZ_BuyWineGoods_Req req = new P_CZ_BuyWineGoods_Req();
		req.id.SetValue((uint)id);
		req.count.SetValue((ushort)count);
		GameManager.NetMgr.SendNetMessage(req, false, false);
		// The confirm window is removed straight after sending, without waiting for a reply.
		HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
	}
	
	private void OnBuyItemSuccess()
	{
		int cur = GameManager.UserInfoMgr.GetCastleData(CastleData.nowWine);
		SetWineCount(cur);

		// The reward bar shows the total units bought, not the number of bundles.
		complexItem.m_Count = buyCount;
		HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.Reward, complexItem);
	}

	/// <summary>
	/// Scans the level rows of entry 28 for an id equal to Level and returns its per-minute output,
	/// or 0 when no row matches, which shows a rate of 0.
	/// </summary>
	private ushort GetWineResCount(int Level)
	{
		MineBuildInfoC info = DataReaderClassEx<MineBuildInfoC, MineBuildInfoC_Reader>.getInstance().getInfo(28);
		foreach(MineBuildLvInfoC subInfo in info.MineBuildLvInfo)
		{
			byte level = subInfo.id.GetValue();
			if(level == Level)
			{
				return subInfo.ProducePerMin.GetValue();
			}	
		}
		
		return 0;
	}
	
	/// <summary>
	/// Builds the display item from the entry's sell type, good id, count and the item table's icon
	/// and name ids.
	/// </summary>
	private UI_Struct_ComplexItem InitItem(WineSellInfo info)
	{
		RewardContentType type = (RewardContentType)info.sellType.GetValue();
		uint id = info.sellGoodID.GetValue();
		ushort num = info.sellGoodNum.GetValue();
		
		ItemInfo info2 = GetItemInfoByID((int)id);
		uint iconid = info2.iconID.GetValue();
		uint name = info2.name.GetValue();
		
		UI_Struct_ComplexItem item = new UI_Struct_ComplexItem(type, (int)id, (int)name, (int)iconid, num);
		return item;
	}
	
	/// <summary>
	/// Maps reward types to resource types; any type not listed maps to None.
	/// </summary>
	private UI_Type_Resources GetItemType(RewardContentType type)
	{
		UI_Type_Resources buytype = UI_Type_Resources.None;
		switch(type)
		{
		case RewardContentType.RCT_CRYSTAL:
			buytype = UI_Type_Resources.Crystal;
			break;
		case RewardContentType.RCT_GOLD:
			buytype = UI_Type_Resources.Gold;
			break;
		case RewardContentType.RCT_DIAMOND:
			buytype = UI_Type_Resources.Diamond;
			break;
		case RewardContentType.RCT_WINERES:
			buytype = UI_Type_Resources.Wine;
			break;
		case RewardContentType.RCT_ITEM:
			buytype = UI_Type_Resources.Item;
			break;
		}
		
		return buytype;
	}
}
