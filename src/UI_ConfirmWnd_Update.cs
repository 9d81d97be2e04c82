/*
 * Drives a set of popup panels that share one host object: cost confirmations in diamonds or
 * another resource, yes/no and OK messages, a sell/buy quantity picker, a melt confirmation,
 * single and multi reward displays, a stamina purchase panel and a sweep result panel. Callers
 * fill a panel's text and icons, bind its buttons to a target object, method name and parameter,
 * then call its Show method, which activates the panel together with one of two shared objects,
 * Stretch1 or Stretch2. CloseAllWnd hides every panel, both shared objects and every pooled reward
 * slot. The quantity picker keeps its count in a float shared by tap handlers and long-press
 * coroutines. The multi reward panel draws from a fixed pool of slots built in Awake.
 */
using UnityEngine;
using System.Collections;
using ICSharpCode.SharpZipLib.Zip;
using inch.dramevo;
using System.Collections.Generic;

public class UI_ConfirmWnd_Update : MonoBehaviour
{
	/// <summary>
	/// Size of the reward slot pool built in Awake; SetTenItemWndInfo indexes into it, so callers
	/// can fill at most 40 rewards, at indices 0 to 39.
	/// </summary>
	const int MaxTenItemUnitLen = 40;

	#region [Variable]
	// MainCamera
	public Camera MainCamera;

	// CostDiamondWnd Object
	public  GameObject		CostDiamondWnd;
	public  UIButtonMessage_Plus	CDWndCloseBtn;
	public  UIButtonMessage_Plus	CDWndYesBtn;
	public  UILabel			CDWndTitle;
	public  UILabel			CDWndContent;
	public	UILabel			CDWndCostLabel;
	
	
	// CostOtherWnd Object
	public  GameObject		CostOtherWnd;
	public  UIButtonMessage_Plus	COWndCancelBtn;
	public  UIButtonMessage_Plus	COWndYesBtn;
	public  UILabel			COWndTitle;
	public  UILabel			COWndContent;
	public  UISprite		COWndIcon;
	public	UILabel			COWndCostLabel;
	
	// YesNoWnd Object
	public  GameObject		YesNoWnd;
	public  UIButtonMessage_Plus	YNWndYesBtn;
	public  UIButtonMessage_Plus	YNWndNoBtn;
	public  UILabel			YNWndTitle;
	public  UILabel			YNWndContent;

	
	// OKWnd Object
	public  GameObject OKWnd;
	public  UIButtonMessage_Plus OKWndOkBtn;
	public  UILabel OKWndTitle;
	public  UILabel OKWndContent;
	
	// SellWnd Object
	public	GameObject	SellWnd;
	public 	UISprite	SellWndBack;
	public 	UISprite	SellWndIcon;
	public	UILabel		SellWndName;
	public	UILabel		SellWndNum;
	public  UILabel		SellWndCount;
	public  UILabel		SellWndPrice;
	public  UISprite	SellWndResIcon;
	public  UILabel		SellWndTitle;
 	public	UILabel		SellWndBtnLabel;
	/// <summary>
	/// Price of one unit; each price label shows this times the current count.
	/// </summary>
	private int			mSellPrice;
	/// <summary>
	/// Upper bound for the count, enforced by the add handler and the add coroutine.
	/// </summary>
	private int			mSellMaxCount;
	public  UIButtonMessage_Plus	SellWndAddBtnPlus;
	public  UIButtonMessage_Plus	SellWndReduceBtnPlus;
	public  UIButtonMessage	SellWndAddBtn;
	public  UIButtonMessage	SellWndReduceBtn;
	public  UIButtonMessage_Plus	SellWndSellBtn;
	public  UIButtonMessage_Plus	SellWndCancelBtn;
	/// <summary>
	/// Kept as a float so the long-press coroutines can add fractional per-frame steps; every
	/// display and GetSellCount truncate it to an int.
	/// </summary>
	private float		mCurSellCount;
	
	
	// MeltWnd Object
	public	GameObject			MeltWnd;
	public	UILabel				MeltName;
	public	UISprite			MeltIcon;
	public	UISprite			MeltBack;
	public	UIButtonMessage_Plus	MeltYesBtn;
	public	UIButtonMessage_Plus	MeltCancelBtn;
	
	// GetOneItemWnd Object
	public	GameObject			GetOneItemWnd;
	public	UIButtonMessage_Plus	OneItemWndOkBtn;
	public 	UISprite	OneItemWndIcon;
	public 	UISprite	OneItemWndBack;
	public	UILabel		OneItemWndName;
	public 	UITween_Scale	OneItemWndTwSc;
	public	UIButtonMessage_Plus	OneItemWndItemBtn;
	
	public  GameObject	Stretch1;
	public  GameObject	Stretch2;
	
	// GetTenItemWnd Object
	public	GameObject		GetTenWnd;
	public	UIGrid			TenItemGrid;
	public	GameObject		TenItemUnit;
	public	UIButtonMessage_Plus	TenItemWndOkBtn;
	public	GameObject		ScrollView;
	
	// RecoverWnd
	public GameObject	SpWnd;
	public UILabel 		StaminaPurchaseLimit;
	public UILabel		NextRecoverTime;
	public UILabel		TotalRecoverTime;
	public UILabel 		RecoverInterval;
	public UILabel 		StaminaPurchaseTips;
	public UILabel 		StaminaCost;
	public GameObject	SpWnd_OK;
	public UIButtonMessage_Plus Btn_Msg_SpWnd_Cancel;
	private UIButtonMessage_Plus Btn_Msg_SpWnd_OK;
	private UIButton			 Btn_SpWnd_OK;
	
	// Sweep Result
	public GameObject 			 SweepWnd;
	public UI_SweepResult_Data   SweepWndBody;
	
	// member data
	private int mChangeRate=20;
	/// <summary>
	/// Set by the add coroutine once its 0.5 s hold delay has passed, so the release handler can
	/// tell a tap from a long press; reset on every release.
	/// </summary>
	private bool mAddBtnLongPress=false;
	/// <summary>
	/// Same role as mAddBtnLongPress, for the reduce button.
	/// </summary>
	private bool mReduceBtnLongPress=false;
	/// <summary>
	/// Pool of reward slots, filled in Awake; CloseAllWnd and AdjustItemsPos walk every entry and
	/// assume none is null.
	/// </summary>
	private UI_TenItem_Unit_Sub[] mSubArray = new UI_TenItem_Unit_Sub[MaxTenItemUnitLen];
	
	#endregion
	
	#region protected functions
	void Awake ()
	{
		// Press events start the hold coroutines and the _Plus release events run the tap step and
		// stop them; these four method names must match the private handlers below.
		UI_Manager.SetButtonFunction(SellWndAddBtn, gameObject, "OnAddBtnPress");
		UI_Manager.SetButtonFunction(SellWndReduceBtn, gameObject, "OnReduceBtnPress");
		UI_Manager.SetButtonFunction(SellWndAddBtnPlus, gameObject, "OnAddBtnRelease", 0);
		UI_Manager.SetButtonFunction(SellWndReduceBtnPlus, gameObject, "OnReduceBtnRelease", 0);
		
		// Builds all 40 slots up front under the grid and hides them; SetTenItemWndInfo only shows
		// and fills a slot, it never creates one.
		for (int i = 0;i < MaxTenItemUnitLen;i++){
			GameObject tempUnit = UI_Manager.CreateObject(TenItemUnit, "Unit_" + i.ToString(), TenItemGrid.transform);
			tempUnit.SetActive(false);
			mSubArray[i] =  tempUnit.GetComponent<UI_TenItem_Unit_Sub>();
		}
	}
	#endregion
	
	#region public functions
	public void CloseAllWnd()
	{
		if (CostDiamondWnd.activeSelf)
		{
			CostDiamondWnd.SetActive(false);
		}
		if (CostOtherWnd.activeSelf)
		{
			CostOtherWnd.SetActive(false);
		}
		if (YesNoWnd.activeSelf)
		{
			YesNoWnd.SetActive(false);
		}
		if (OKWnd.activeSelf)
		{
			OKWnd.SetActive(false);
		}
		if (SellWnd.activeSelf)
		{
			SellWnd.SetActive(false);
		}
		if (MeltWnd.activeSelf)
		{
			MeltWnd.SetActive(false);
		}
		if (GetOneItemWnd.activeSelf)
		{
			GetOneItemWnd.SetActive(false);
		}
		
		if (GetTenWnd.activeSelf)
			GetTenWnd.SetActive(false);
		if (Stretch1.activeSelf)
			Stretch1.SetActive(false);
		if (SpWnd.activeSelf)
			SpWnd.SetActive(false);
        if (Stretch2.activeSelf)
            Stretch2.SetActive(false);
		
		if (SweepWnd.activeSelf)
			SweepWnd.SetActive(false);
		
		// Hides every pooled slot, so rewards from an earlier display do not appear in the next
		// multi reward list.
		for (int i = 0; i < MaxTenItemUnitLen;i++){
			if (mSubArray[i].gameObject.activeSelf){
				mSubArray[i].gameObject.SetActive(false);
			}
		}	
	}
	
	/// <summary>
	/// Both strings are looked up from the same text table. The sell panel puts the content string
	/// on its button label rather than in a body text. The melt and both reward panels ignore the
	/// strings.
	/// </summary>
	public void SetTitleAndContent(EConfirmWndType wndType, int titleId, int contentId, StringReader_Type_Enum textType)
	{
		UI_Manager the_ui_mgr = UI_Manager.getInstance();
		
		string title = the_ui_mgr.Get_String(textType, titleId);
		string content = the_ui_mgr.Get_String(textType, contentId);
		
		switch (wndType)
		{
		case EConfirmWndType.CostDiamondWnd:
			CDWndTitle.text = title;
			CDWndContent.text = content;
			break;
		case EConfirmWndType.CostOtherWnd:
			COWndTitle.text = title;
			COWndContent.text = content;
			break;
		case EConfirmWndType.YesNoWnd:
			YNWndTitle.text = title;
			YNWndContent.text = content;
			break;
		case EConfirmWndType.OkWnd:
			OKWndTitle.text = title;
			OKWndContent.text = content;
			break;
		case EConfirmWndType.SellWnd:
			SellWndTitle.text = title;
			SellWndBtnLabel.text = content;
			break;
		case EConfirmWndType.MeltWnd:
			break;
		case EConfirmWndType.GetOneItemWnd:
			break;
		case EConfirmWndType.GetTenItemWnd:
			break;
		}
	}
	#endregion
	
	#region functions for GetDiawmond
	public void ShowCostDiamondWnd()
	{
		// Stretch1 is shown together with most panels; the multi reward and sweep panels use
		// Stretch2 instead.
		Stretch1.SetActive(true);
		CostDiamondWnd.SetActive(true);
	}
	
	public void SetCDWndCloseBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(CDWndCloseBtn, funcTarget, funcName, funcPara);
	}
	
	public void SetCDWndYesBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(CDWndYesBtn, funcTarget, funcName, funcPara);
	}
	
	/// <summary>
	/// Shows the cost as, for example, "x30", in white when enough is true and in red when it is
	/// false.
	/// </summary>
	public void SetDiamondCost(int cost,bool enough)
	{
		CDWndCostLabel.text = "x"+cost.ToString();
		if (enough){
			CDWndCostLabel.color = new Color(1.0f,1.0f,1.0f);
		}else{
			CDWndCostLabel.color = new Color(1.0f,0.0f,0.0f);
		}
	}
	
	public void SetCDWndContent(string str)
	{
		CDWndContent.text = str;
	}
	#endregion
	
	#region functions for GetOtherResource
	public void ShowCostOtherWnd()
	{
		Stretch1.SetActive(true);
		CostOtherWnd.SetActive(true);
	}
	
	public void SetCOWndCancelBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(COWndCancelBtn, funcTarget, funcName, funcPara);
	}
	
	public void SetCOWndYesBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(COWndYesBtn, funcTarget, funcName, funcPara);
	}
	
	public GameObject GetWndYesBtnObj()
	{
		return COWndYesBtn.gameObject;
	}
	
	public Camera GetMainCam()
	{
		return MainCamera;
	}
	
	/// <summary>
	/// Switches the icon to the resource atlas first, so the sprite name chosen by
	/// Get_ResourcesInfo_SpriteName is looked up in that atlas.
	/// </summary>
	public void SetCOWndCost(UI_Type_Resources resType,int cost,bool enough,uint itemid)
	{
		UI_Manager the_ui_mgr = UI_Manager.getInstance();
		COWndCostLabel.text = "x"+cost.ToString();
		COWndIcon.atlas = the_ui_mgr.GetAtlas(UI_Manager.UIAtlas_Type.UT_Resource);
		the_ui_mgr.Get_ResourcesInfo_SpriteName(COWndIcon, resType, itemid);
	}
	#endregion
	
	#region functions for YesNoMessageBox
	public void ShowYesNoWnd()
	{
		Stretch1.SetActive(true);
		YesNoWnd.SetActive(true);
	}

	public void SetYNWndNoBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(YNWndNoBtn, funcTarget, funcName, funcPara);
	}

	public void SetYNWndYesBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(YNWndYesBtn, funcTarget, funcName, funcPara);
	}

	/// <summary>
	/// Binds YNWndNoBtn, the same button SetYNWndNoBtn binds, so whichever of the two is called
	/// last sets the handler.
	/// </summary>
	public void SetYNWndCancelBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(this.YNWndNoBtn, funcTarget, funcName, funcPara);
	}
	#endregion
	
	#region functions for OKWnd
	public void ShowOKWnd()
	{
		Stretch1.SetActive(true);
		OKWnd.SetActive(true);
	}
	
	public void SetOKWndOkBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(OKWndOkBtn, funcTarget, funcName, funcPara);
	}
	
	public void SetOkWndContent(string str)
	{
		OKWndContent.text = str;
	}
	#endregion
	
	#region functions for SellIteWnd
	public void ShowSellWnd()
	{
		Stretch1.SetActive(true);
		SellWnd.SetActive(true);
	}
	
	/// <summary>
	/// Looks up quality in the equipment table when the item's category is equipment and in the
	/// item table otherwise. The count starts at maxCount, so a price of 50 with maxCount 3 shows a
	/// count of 3 and "x150". The per-stack count label is hidden.
	/// </summary>
	public void SetSellWndItemInfo(UI_Struct_ComplexItem item,int price, int maxCount,  UI_Type_Resources resType, uint itemID = 0)
	{
		ItemQualityEnum quality = ItemQualityEnum.IQT_COUNT;
		inch.dramevo.ItemInfo ii = DataReaderClassEx<inch.dramevo.ItemInfo, ItemInfo_Reader>.getInstance().getInfo(item.m_ID);
		if(ii.category==(byte)ItemCategory.IC_EQUIPMENT)
		{
			EquipmentInfo ei=DataReaderClassEx<inch.dramevo.EquipmentInfo, EquipmentInfo_Reader>.getInstance().getInfo(item.m_ID);
			quality=(ItemQualityEnum)ei.quality.GetValue();
		}
		else
		{
			quality=(ItemQualityEnum)ii.quality.GetValue();
		}
		UI_Manager the_ui_mgr = UI_Manager.getInstance();
		SellWndBack.spriteName = the_ui_mgr.Get_EquipmentInfo_SpriteName_Background(quality);
		SellWndIcon.spriteName = the_ui_mgr.Get_SpriteName(UI_Type_UIReader.Icon, item.m_Icon_ID);
		the_ui_mgr.SetItemNameColorByQuality(quality,SellWndName);
		SellWndName.text = the_ui_mgr.Get_String(StringReader_Type_Enum.Item_Text, item.m_Name_ID);
		the_ui_mgr.Get_ResourcesInfo_SpriteName(SellWndResIcon, resType, itemID);
		
		SellWndNum.gameObject.SetActive(false);
		mSellPrice=price;
		mSellMaxCount=maxCount;
		mCurSellCount=maxCount;
		SellWndCount.text = maxCount.ToString();
		SellWndPrice.text = "x"+(price*maxCount).ToString();
	}
	
	/// <summary>
	/// Only reward type RCT_ITEM gets a quality from the data tables; every other type is drawn
	/// with white quality. The count starts at minCount, and the stack label is shown only when
	/// m_Count is above 1, for example "x5" for a stack of five. The reduce handlers clamp the
	/// count at 1, not at minCount.
	/// </summary>
	public void SetSellWndItemInfo(UI_Struct_ComplexItem item,int price, int minCount, int maxCount, UI_Type_Resources resType,uint itemID = 0)
	{
		ItemQualityEnum quality = ItemQualityEnum.IQT_COUNT;
		if(item.m_Type == RewardContentType.RCT_ITEM)
		{
			inch.dramevo.ItemInfo ii = DataReaderClassEx<inch.dramevo.ItemInfo, ItemInfo_Reader>.getInstance().getInfo(item.m_ID);
			if(ii.category==(byte)ItemCategory.IC_EQUIPMENT)
			{
				inch.dramevo.EquipmentInfo ei=DataReaderClassEx<inch.dramevo.EquipmentInfo, EquipmentInfo_Reader>.getInstance().getInfo(item.m_ID);
				quality=(ItemQualityEnum)ei.quality.GetValue();
			}
			else
			{
				quality=(ItemQualityEnum)ii.quality.GetValue();
			}
		}
		else
		{
			quality = ItemQualityEnum.IQT_WHITE;
		}
		UI_Manager the_ui_mgr = UI_Manager.getInstance();
		SellWndBack.spriteName = the_ui_mgr.Get_EquipmentInfo_SpriteName_Background(quality);
		UI_Type_Resources type = GetItemType(item.m_Type);
		UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(SellWndIcon, type, (uint)item.m_ID);
		the_ui_mgr.SetItemNameColorByQuality(quality,SellWndName);
		SellWndName.text = GetItemNameByType(item);
		the_ui_mgr.Get_ResourcesInfo_SpriteName(SellWndResIcon, resType, itemID);
		
		SellWndNum.gameObject.SetActive((item.m_Count > 1));
		SellWndNum.text = string.Format("{0}{1}","x",item.m_Count.ToString());

		mSellPrice=price;
		mSellMaxCount=maxCount;
		mCurSellCount=minCount;
		SellWndCount.text = minCount.ToString();
		SellWndPrice.text = "x"+(price*minCount).ToString();
	}
	
	/// <summary>
	/// Maps a reward type to the resource type used for icon lookup; any type not listed, for
	/// example a hero, gives None.
	/// </summary>
	UI_Type_Resources GetItemType(RewardContentType type)
	{
		UI_Type_Resources resType = UI_Type_Resources.None;
		switch (type)
		{
			case RewardContentType.RCT_CRYSTAL : resType = UI_Type_Resources.Crystal;break;
			case RewardContentType.RCT_GOLD : resType = UI_Type_Resources.Gold;break;
			case RewardContentType.RCT_DIAMOND : resType = UI_Type_Resources.Diamond;break;
			case RewardContentType.RCT_WINERES : resType = UI_Type_Resources.Wine;break;
			case RewardContentType.RCT_ITEM : resType = UI_Type_Resources.Item;break;
		}
		return resType;
	}
	
	/// <summary>
	/// Currencies take their name from the Other_Text table and items from Item_Text; every other
	/// type, including wine, gives an empty name.
	/// </summary>
	string GetItemNameByType(UI_Struct_ComplexItem item)
	{
		string name = string.Empty;
		switch (item.m_Type)
		{
			case RewardContentType.RCT_DIAMOND : 
			case RewardContentType.RCT_CRYSTAL : 
			case RewardContentType.RCT_GOLD : name = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, item.m_Name_ID);break;
			case RewardContentType.RCT_ITEM : name = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, item.m_Name_ID);break;
			default:break;
		}
		return name;
	}
	/// <summary>
	/// Reuses the sell panel's title and button label with UserInterface strings, so the same panel
	/// can serve as a purchase dialog.
	/// </summary>
	public void SetBuyWndText(int titleId, int btnLabelId)
	{
		UI_Manager the_ui_mgr = UI_Manager.getInstance();
		string title = the_ui_mgr.Get_String(StringReader_Type_Enum.UserInterface, titleId);
		string btnLabel = the_ui_mgr.Get_String(StringReader_Type_Enum.UserInterface, btnLabelId);
		
		SellWndTitle.text = title ;
		SellWndBtnLabel.text = btnLabel ;
	}
	
	public void SetSellWndCancelBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(SellWndCancelBtn, funcTarget, funcName, funcPara);
	}
	
	public void SetSellWndSellBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(SellWndSellBtn, funcTarget, funcName, funcPara);
	}
	
	/// <summary>
	/// The coroutine is started by name because Unity's StopCoroutine with a string only stops
	/// coroutines that were started with that same string.
	/// </summary>
	private void OnAddBtnPress()
	{
		StartCoroutine("AddSellCount");
	}
	
	/// <summary>
	/// A release before the 0.5 s delay counts as a tap and adds exactly one. Example: with a count
	/// of 3 and a max of 3, the sum 4 is over the max, so the count and labels are clamped back to
	/// 3.
	/// </summary>
	private void OnAddBtnRelease()
	{
		StopCoroutine("AddSellCount");
		if (!mAddBtnLongPress)
		{
			mCurSellCount += 1.0f;
			int n = (int)mCurSellCount;
			if (n <= mSellMaxCount)
			{
				SellWndCount.text = n.ToString();
				SellWndPrice.text = "x" + ( n* mSellPrice).ToString();	
			}
			else
			{
				mCurSellCount = mSellMaxCount;
				SellWndCount.text = mSellMaxCount.ToString();
				SellWndPrice.text = ("x" + (mSellMaxCount * mSellPrice).ToString());	
			}
		}
		
		mAddBtnLongPress = false;
	}
	
	/// <summary>
	/// Waits 0.5 s, then adds mChangeRate times the frame time each frame. Holding for 1.5 s gives
	/// about one second of growth, about 20 units, until the max is reached; at that point the loop
	/// clamps and ends itself.
	/// </summary>
	private IEnumerator AddSellCount()
	{
		yield return new WaitForSeconds(0.5f);
		mAddBtnLongPress = true;
		while(true)
		{
			mCurSellCount += (Time.deltaTime * mChangeRate);
			int n = (int)mCurSellCount;
			if (n <= mSellMaxCount)
			{
				SellWndCount.text = n.ToString();
				SellWndPrice.text = ("x" + (n * mSellPrice).ToString());	
			}
			else
			{
				mCurSellCount = mSellMaxCount;
				SellWndCount.text = mSellMaxCount.ToString();
				SellWndPrice.text = ("x" + (mSellMaxCount * mSellPrice).ToString());	
				break;
			}
			yield return null;	
		}
	}
	
	/// <summary>
	/// Started by name for the same reason as OnAddBtnPress, so that OnReduceBtnRelease can stop
	/// it.
	/// </summary>
	private void OnReduceBtnPress()
	{
		StartCoroutine("ReduceSellCount");
	}
	
	/// <summary>
	/// A tap subtracts one, with 1 as the floor. For example, a count of 1.0 drops to 0, fails the
	/// check and is reset to 1.
	/// </summary>
	private void OnReduceBtnRelease()
	{
		StopCoroutine("ReduceSellCount");
		if (!mReduceBtnLongPress)
		{
			mCurSellCount -= 1.0f;
			int n = (int)mCurSellCount;
			if(n >= 1)
			{
				SellWndCount.text = n.ToString();
				SellWndPrice.text = "x" + (n * mSellPrice).ToString();	
			}
			else
			{
				mCurSellCount = 1f;
				SellWndCount.text = "1";
				SellWndPrice.text = "x" + (1 * mSellPrice).ToString();	
			}
		}
		
		mReduceBtnLongPress = false;
	}
	
	/// <summary>
	/// Mirrors AddSellCount in reverse. Once the truncated count falls below 1, it is reset to 1
	/// and the coroutine ends.
	/// </summary>
	private IEnumerator ReduceSellCount()
	{
		yield return new WaitForSeconds(0.5f);
		mReduceBtnLongPress = true;
		while(true)
		{
			mCurSellCount -= (Time.deltaTime * mChangeRate);
			int n = (int)mCurSellCount;
			if(n >= 1)
			{
				SellWndCount.text = n.ToString();
				SellWndPrice.text = "x" + (n * mSellPrice).ToString();	
			}
			else
			{
				mCurSellCount = 1f;
				SellWndCount.text = "1";
				SellWndPrice.text = "x" + (1 * mSellPrice).ToString();	
				break;
			}
			
			yield return null;
		}
	}
	
	/// <summary>
	/// Truncates the float count. A hold that stopped at 7.8 returns 7, which matches what the
	/// count label showed.
	/// </summary>
	public int GetSellCount()
	{
		return (int)mCurSellCount;
	}
	#endregion
	
	#region functions for MeltWnd
	public void ShowMeltWnd()
	{
		Stretch1.SetActive(true);
		MeltWnd.SetActive(true);
	}
	
	public void SetMeltInfo(UI_Struct_EquipSimple item)
	{
		UI_Manager the_ui_mgr = UI_Manager.getInstance();
		MeltBack.spriteName = the_ui_mgr.Get_EquipmentInfo_SpriteName_Background(item.quality);
		MeltIcon.spriteName = the_ui_mgr.Get_SpriteName(UI_Type_UIReader.Icon, item.equipIcon_ID);
		the_ui_mgr.SetItemNameColorByQuality(item.quality,MeltName);
		MeltName.text = the_ui_mgr.Get_String(StringReader_Type_Enum.Item_Text, item.equipName_ID);
	}
	
	public void SetMeltCancelBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(MeltCancelBtn, funcTarget, funcName, funcPara);
	}
	
	public void SetMeltYesBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(MeltYesBtn, funcTarget, funcName, funcPara);
	}
	#endregion
	
	#region functions for GetOneItemWnd
	public void ShowGetOneItemWnd()
	{
		Stretch1.SetActive(true);
		GetOneItemWnd.SetActive(true);
	}
	
	public void SetOneItemWndOkBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(OneItemWndOkBtn, funcTarget, funcName, funcPara);
	}
	
	/// <summary>
	/// Restarts the scale tween on each call. The icon atlas is chosen from the reward type before
	/// a sprite name is set, so the name resolves in that atlas. Only the item types set the
	/// quality background. A hero reward pops this confirm object and shows the hero effect instead
	/// of filling the panel.
	/// </summary>
	public void SetOneItemInfo(UI_Struct_ComplexItem item)
	{
		UI_Manager the_ui_mgr = UI_Manager.getInstance();
		OneItemWndTwSc.Play (true);

		OneItemWndIcon.atlas = the_ui_mgr.Get_UIAtlas_Reward(item.m_Type);
		switch (item.m_Type)
		{
				case RewardContentType.RCT_DIAMOND:
				case RewardContentType.RCT_CRYSTAL:
				case RewardContentType.RCT_GOLD:
						OneItemWndIcon.spriteName = the_ui_mgr.Get_SpriteName(UI_Type_UIReader.Icon, item.m_Icon_ID);
						OneItemWndName.text = the_ui_mgr.Get_String(StringReader_Type_Enum.Other_Text, item.m_Name_ID)  + " x" + item.m_Count.ToString();
						break;
				case RewardContentType.RCT_ITEM:
				case RewardContentType.RCT_CONFRATERNITY_SECRETRUINS:
						ItemQualityEnum quality = ItemQualityEnum.IQT_COUNT;
						inch.dramevo.ItemInfo ii = DataReaderClassEx<inch.dramevo.ItemInfo, ItemInfo_Reader>.getInstance().getInfo(item.m_ID);
						if(ii.category==(byte)ItemCategory.IC_EQUIPMENT)
						{
							EquipmentInfo ei=DataReaderClassEx<inch.dramevo.EquipmentInfo, EquipmentInfo_Reader>.getInstance().getInfo(item.m_ID);
							quality=(ItemQualityEnum)ei.quality.GetValue();
						}
						else
						{
							quality=(ItemQualityEnum)ii.quality.GetValue();
						}
						OneItemWndBack.spriteName = the_ui_mgr.Get_EquipmentInfo_SpriteName_Background(quality);
						OneItemWndIcon.spriteName = the_ui_mgr.Get_SpriteName(UI_Type_UIReader.Icon, item.m_Icon_ID);
						OneItemWndName.text = the_ui_mgr.Get_String(StringReader_Type_Enum.Item_Text, item.m_Name_ID)  + " x" + item.m_Count.ToString();
						break;
				case RewardContentType.RCT_HERO:
						HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
						the_ui_mgr.ShowGetHeroEfx(item.m_ID, false);
						break;
				default:
						break;
		}
	}

	public void SetOneItemWndItemButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(OneItemWndItemBtn, funcTarget, funcName, funcPara);
	}
	#endregion
	
	#region functions for GetTenItemWnd
	
	public void ShowGetTenItemWnd()
	{
		Stretch2.SetActive(true);
		GetTenWnd.SetActive(true);
	}
	
	/// <summary>
	/// Fills pooled slot number index, so index must be 0 to 39. Disabling the scroll view's
	/// SpringPanel first stops any spring movement in progress. Currency slots get a white
	/// background, items get their table quality, and each filled slot's button calls ShowItemInfo
	/// with its item. The grid is repositioned after each slot is shown. A hero reward leaves its
	/// slot hidden and opens a separate hero window whose close button calls CloseRewardHeroUI.
	/// </summary>
	public void SetTenItemWndInfo(int index, UI_Struct_ComplexItem item)
	{
		SpringPanel sp = ScrollView.GetComponent<SpringPanel>() ;
		if (sp != null)
		{
			sp.enabled = false ;
		}
		UI_Manager the_ui_mgr = UI_Manager.getInstance();
		mSubArray[index].Icon.atlas = the_ui_mgr.Get_UIAtlas_Reward(item.m_Type);
		
		switch (item.m_Type)
		{
				case RewardContentType.RCT_DIAMOND:
				case RewardContentType.RCT_CRYSTAL:
				case RewardContentType.RCT_GOLD:
						mSubArray[index].Icon.spriteName = the_ui_mgr.Get_SpriteName(UI_Type_UIReader.Icon, item.m_Icon_ID);
						mSubArray[index].IconBack.spriteName = the_ui_mgr.Get_EquipmentInfo_SpriteName_Background(ItemQualityEnum.IQT_WHITE);
						mSubArray[index].Label.text = the_ui_mgr.Get_String(StringReader_Type_Enum.Other_Text, item.m_Name_ID)  + " x" + item.m_Count.ToString();
						UI_Manager.SetButtonFunction(mSubArray[index].Button, gameObject, "ShowItemInfo", item);
						mSubArray[index].gameObject.SetActive(true);
						TenItemGrid.Reposition();
						break;
				case RewardContentType.RCT_ITEM:
				case RewardContentType.RCT_CONFRATERNITY_SECRETRUINS:
						ItemQualityEnum quality = ItemQualityEnum.IQT_COUNT;
						inch.dramevo.ItemInfo ii = DataReaderClassEx<inch.dramevo.ItemInfo, ItemInfo_Reader>.getInstance().getInfo(item.m_ID);
						if(ii.category==(byte)ItemCategory.IC_EQUIPMENT)
						{
							EquipmentInfo ei=DataReaderClassEx<inch.dramevo.EquipmentInfo, EquipmentInfo_Reader>.getInstance().getInfo(item.m_ID);
							quality=(ItemQualityEnum)ei.quality.GetValue();
						}
						else
						{
							quality=(ItemQualityEnum)ii.quality.GetValue();
						}
						mSubArray[index].IconBack.spriteName = the_ui_mgr.Get_EquipmentInfo_SpriteName_Background(quality);
						mSubArray[index].Icon.spriteName = the_ui_mgr.Get_SpriteName(UI_Type_UIReader.Icon, item.m_Icon_ID);
						mSubArray[index].Label.text = the_ui_mgr.Get_String(StringReader_Type_Enum.Item_Text, item.m_Name_ID)  + " x" + item.m_Count.ToString();
						UI_Manager.SetButtonFunction(mSubArray[index].Button, gameObject, "ShowItemInfo", item);
						mSubArray[index].gameObject.SetActive(true);
						TenItemGrid.Reposition();
						break;
				case RewardContentType.RCT_HERO:
						int heroId= item.m_ID;
						GameObject hero_wnd = UI_Manager.getInstance().Create_GetHero();
						UI_GetHero_Manager.getInstance().SetHero_Data(hero_wnd, heroId);
						UI_GetHero_Manager.getInstance().SetButton_Close(hero_wnd, hero_wnd, "CloseRewardHeroUI", 0);
						UI_GetHero_Manager.getInstance().Display(hero_wnd);
						break;
				default:
						break;
		}
	}
	
	
	
	/// <summary>
	/// Shifts the grid by how many slots are active: 1 gives y 0, 2 gives y 40, and 3 or more give
	/// y 80. With no active slot the position is left unchanged. It reads activeSelf, so call it
	/// after the slots are filled.
	/// </summary>
	public void AdjustItemsPos()
	{
		int activeCount = 0;
		foreach( UI_TenItem_Unit_Sub sub in mSubArray)
		{
			if (sub.gameObject.activeSelf){
				activeCount++;
			}
		}
		if (activeCount == 1){
			TenItemGrid.transform.localPosition = new Vector3(0,0,0);
		}
		else if (activeCount == 2){
			TenItemGrid.transform.localPosition = new Vector3(0,40,0);
		}
		else if(activeCount >= 3){
			TenItemGrid.transform.localPosition = new Vector3(0,80,0);
		}
	}

	public void SetTenItemWndOkBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(TenItemWndOkBtn, funcTarget, funcName, funcPara);
	}
	
	/// <summary>
	/// Pushes an item info page first and then fills it. For equipment, it searches the player's
	/// equipment packet for the first item whose type ID matches and shows that item's equipment
	/// page; if none matches, the page is left unfilled. Every other reward is shown from the data
	/// built by Get_ComplexInfo.
	/// </summary>
	public void ShowItemInfo(UI_Struct_ComplexItem item)
	{
		UI_Iteminfo_Data UI =  (UI_Iteminfo_Data) HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo, UIOpenOption.None);
		
		if (item.m_Type == RewardContentType.RCT_ITEM)
		{
			inch.dramevo.ItemInfo ii = DataReaderClassEx<inch.dramevo.ItemInfo, ItemInfo_Reader>.getInstance().getInfo(item.m_ID);
			if(ii.category==(byte)ItemCategory.IC_EQUIPMENT)
			{
				EquipmentInfo equip_item_info = DataReaderClassEx<inch.dramevo.EquipmentInfo, EquipmentInfo_Reader>.getInstance().getInfo(item.m_ID);
				
				ItemPacket packet = GameManager.UserInfoMgr.getUserItemPacket();
				inch.dramevo.Item[] item_list = packet.getItems(ItemCategory.IC_EQUIPMENT);
				
				foreach(inch.dramevo.Item it in item_list)
				{
					if(it.typeID.GetValue() == item.m_ID)
					{
						UI.Set_NormalEq_info_Page(UI_Struct_EquipInfo.GetFrom(it, ItemPacketType.IPT_CHARACTER, 0));
						break;
					}
				}
			}
			else
			{
				UI.Set_item_Info( Get_ComplexInfo(item));
			}
		}
		else
		{
			UI.Set_item_Info(Get_ComplexInfo(item));
		}
	}
	
	/// <summary>
	/// Copies the identity fields from the reward and adds a description ID from RewardUtils, cast
	/// to int.
	/// </summary>
	private UI_Struct_ComplexInfo Get_ComplexInfo(UI_Struct_ComplexItem item)
	{
		UI_Struct_ComplexInfo CI = new UI_Struct_ComplexInfo();
		CI.m_Type = item.m_Type ;
		CI.m_ID = item.m_ID ;
		CI.m_Name_ID = item.m_Name_ID ;
		CI.m_Icon_ID = item.m_Icon_ID ;
		CI.m_Desc = (int)RewardUtils.GetRewardDesc(item.m_ID,item.m_Type);
		return CI;
	}
	
	#endregion
	
	#region functions for recover sp wnd
	public void ShowRecoverStaminaWnd()
	{
		Stretch1.SetActive(true);
		SpWnd.SetActive(true);
	}
	
	/// <summary>
	/// Color restored once purchases remain, after a count of zero turned the label red.
	/// </summary>
	private Color PurchaseLimitOriginColor = Color.white;
	public void SetStaminaPurchaseLimit(int cur,int max)
	{
		// Zero remaining purchases shows, for example, "0/5" in red; any other count uses the
		// original color.
		StaminaPurchaseLimit.color = cur == 0 ? Color.red : PurchaseLimitOriginColor;
		StaminaPurchaseLimit.text = string.Format("{0}/{1}" ,cur, max);
	}

	public void SetNextRecoverTime(string time)
	{
		 NextRecoverTime.text = time;
	}

	public void SetTotalRecoverTime(string time)
	{
		 TotalRecoverTime.text = time;
	}
	
	public void SetRecoverInterval(string interval)
	{
		RecoverInterval.text = interval;
	}

	/// <summary>
	/// Uses the label's current text as the format string and overwrites it with the result. After
	/// the first call the {0} placeholder is gone, so later calls leave the text as it is unless
	/// the label is reset.
	/// </summary>
	public void SetStaminaPurchaseTipsCount(int count)
	{
		string tips = StaminaPurchaseTips.text;
		tips = string.Format(tips,count);
		StaminaPurchaseTips.text = tips;
	}

	public void SetStaminaCost(int cost)
	{
		StaminaCost.text = cost.ToString();
	}

	/// <summary>
	/// Takes the function name first, unlike the other binders. The button component is read from
	/// SpWnd_OK on the first call and reused after that.
	/// </summary>
	public void SetSpWndOKFunction(string function, GameObject target, object parameter)
	{
		if (Btn_Msg_SpWnd_OK == null)
		{  	
			Btn_Msg_SpWnd_OK = SpWnd_OK.GetComponent<UIButtonMessage_Plus>() ;
		}
		UI_Manager.SetButtonFunction(Btn_Msg_SpWnd_OK,target,function, parameter);
	}
	
	public void SetSpWndCancelFunction(string function, GameObject target, object parameter)
	{
		UI_Manager.SetButtonFunction(Btn_Msg_SpWnd_Cancel,target,function, parameter);
	}
	
	#endregion 
	
	#region functions for sweep
	public void ShowSweepResultWnd()
	{
		Stretch2.SetActive(true);
		SweepWnd.SetActive(true);
	}
	
	/// <summary>
	/// Hands the sweep count and reward list straight to the sweep result body, which does the
	/// layout.
	/// </summary>
	public void SetSweepResult(int times, List<RewardContentInfo> rewardItems)
	{
		SweepWndBody.SetSweepResult(times, rewardItems);
	}
	
	public void SetExtraSweepResult(List<RewardContentInfo> rewardItems)
	{
		SweepWndBody.SetSweepExtraReward(rewardItems);
	}
	
	/// <summary>
	/// Runs the sweep body's animation; call it after the results are set so that it plays over
	/// filled content.
	/// </summary>
	public void PlaySweepAnimation()
	{
		SweepWndBody.PlayAnimation();
	}
	
	/// <summary>
	/// Button binding is delegated to the sweep body instead of UI_Manager.SetButtonFunction.
	/// </summary>
	public void SetSweepButtonOK(GameObject target, string function, object parameter)
	{
		SweepWndBody.SetButtonOK(target, function, parameter);
	}
	#endregion
}
