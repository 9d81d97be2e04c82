/*
 * Drives a three-tab chat and mail panel: page 1 shows global chat rows, page 2 clan chat rows and
 * page 3 mail rows, each in its own grid seen through one draggable camera. Callers fill rows by
 * index through the setter methods. These grow per-tab lists by cloning a template object for each
 * message type, and the caller then binds row buttons, trims old rows and scrolls the camera so
 * the newest rows are in view. Chat rows are destroyed when trimmed, while mail rows are only
 * hidden and later refilled. Every camera placement uses the same view size: the camera's
 * orthographic size times the screen height, divided by the stretch transform's Y scale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;

public class UI_Chat_Update : MonoBehaviour
{

	public Camera Cam;
	public UIButtonMessage_Plus CloseButton;

	public UITween_Position OpenMove1;
	public UITween_Position OpenMove2;
	public UITween_Position OpenMove3;

	//页签按钮
	public UIButtonMessage_Plus Page1Button;
	public UIButtonMessage_Plus Page2Button;
	public UIButtonMessage_Plus Page3Button;

	/// <summary>
	/// Driven together with Page2ButtonCollider by SetButtonPage2State.
	/// </summary>
	public UIButton Page2UiButton;
	public BoxCollider Page2ButtonCollider;
	public GameObject MailBubbleObj;
	//分享按钮
	public UIButtonMessage_Plus FangpageButton;
	public UIButtonMessage_Plus ForumButton;
	public UIButtonMessage_Plus ShareButton;

	/// <summary>
	/// Tab highlight sprites; each SwitchToPage method shows one of the three and hides the other
	/// two.
	/// </summary>
	public GameObject Sprite1Obj;
    public GameObject Sprite2Obj;
    public GameObject Sprite3Obj;

	//输入框
	public UIButtonMessage_Plus SendButton;

	//全服聊天页
    public GameObject GlobalGridObj;
    public GameObject ClanGridObj;
    public GameObject SystemGridObj;

    /// <summary>
    /// Templates for global rows; the message type passed to Set_Global_ChatInfo picks which one is
    /// cloned.
    /// </summary>
    public GameObject GlobalChatNormalObj;
    public GameObject GlobalChatBattleObj;
    public GameObject GlobalChatEquipObj;
    public GameObject GlobalChatHeroObj;

    /// <summary>
    /// Templates for clan rows, picked by message type in Set_Global_ChatInfo's clan counterpart.
    /// </summary>
    public GameObject ClanChatNormalObj;
    public GameObject ClanChatAddHeroObj;
    public GameObject ClanChatAddEquipObj;
    public GameObject ClanChatAddBattleObj;
    public GameObject MailObj;
    public GameObject MailUIObj;
    public UIButtonMessage_Plus MailUICloseBtn;

    public UIInput PlayerInput;
    public GameObject InputObject;

    public GameObject SendBtnObject;
    /// <summary>
    /// Scrolls over the rows; a local Y of minus v shows content v units further down.
    /// </summary>
    public UIDraggableCamera DragCamera;
    public Transform GlobalTableTrans;

    /// <summary>
    /// Its Y scale converts the camera's view height into the grids' local units in every placement
    /// below.
    /// </summary>
    public Transform StretchTrans;

    /// <summary>
    /// Set once the matching grid has been placed at the top of the view; pages 1 and 2 place their
    /// grid only while this is false, while page 3 places its grid on every switch.
    /// </summary>
    private bool mInitGlobalPos = false;
    private bool mInitClanPos = false;
    private bool mInitSystemPos = false;

    /// <summary>
    /// Rows in creation order; a row's list position is the index callers pass to the setters, and
    /// trimming from the front shifts every later index down.
    /// </summary>
    private List<UI_Chat_Update_Sub> mGlobalSubList = new List<UI_Chat_Update_Sub>();
    private List<UI_Chat_Update_Sub> mClanSubList = new List<UI_Chat_Update_Sub>();
    /// <summary>
    /// Mail rows are hidden rather than removed on delete, so their indexes stay fixed and rows are
    /// refilled in place.
    /// </summary>
    private List<UI_Mail_Sub> mMailSubList = new List<UI_Mail_Sub>();


    #region 页签接口

    //UICamera
    public Camera GetUICamera()
    {
        return Cam;
    }

    /// <summary>
    /// Binds the close button to a target object, method name and argument; every SetButton method
    /// here does the same through UI_Manager.SetButtonFunction.
    /// </summary>
    public void SetButtonClose(GameObject funcTarget, string funcName , object funcPara)
    {
        UI_Manager.SetButtonFunction(CloseButton, funcTarget, funcName, funcPara);
    }

    public void SetButtonPage1(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(Page1Button, funcTarget, funcName, funcPara);
    }

    public void SetButtonPage2(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(Page2Button, funcTarget, funcName, funcPara);
    }

    /// <summary>
    /// Any state other than Enabled also disables the collider, so the clan tab ignores clicks
    /// instead of only looking greyed out.
    /// </summary>
    public void SetButtonPage2State(UI_Type_ButtonState state)
    {
        UI_Manager.SetButtonColorState(Page2UiButton, state);
        if (state == UI_Type_ButtonState.Enabled)
        {
            Page2ButtonCollider.enabled = true;
        }
        else
        {
            Page2ButtonCollider.enabled = false;
        }
    }

    public void SetButtonPage3(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(Page3Button, funcTarget, funcName, funcPara);
    }

	public void SetButtonSend(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(SendButton, funcTarget, funcName, funcPara);
	}

	//分享
	public void SetButtonFangpage(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(FangpageButton, funcTarget, funcName, funcPara);
	}
	
	public void SetButtonForum(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(ForumButton, funcTarget, funcName, funcPara);
	}
	
	public void SetButtonShare(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(ShareButton, funcTarget, funcName, funcPara);
	}

	public GameObject GetFaceBookShare_Obj()
	{
		return ShareButton.gameObject;
	}

	public void SetMailBubbleActive(bool isShow)
	{
		MailBubbleObj.SetActive(isShow);
	}

	/// <summary>
	/// Shows only the global tab sprite and grid plus the input box; the grid's first placement
	/// happens one frame later in InitGlobalPos.
	/// </summary>
	public void SwitchToPage1()
	{
		Sprite1Obj.SetActive(true);
		Sprite2Obj.SetActive(false);
		Sprite3Obj.SetActive(false);

		GlobalGridObj.SetActive(true);
		ClanGridObj.SetActive(false);
		SystemGridObj.SetActive(false);

		SetInputBoxActive(true);

		// If the tab is switched twice before the coroutine has run, it is started twice, and both
		// runs write the same position.
		if (mInitGlobalPos == false)
			StartCoroutine("InitGlobalPos");
	}

    /// <summary>
    /// Waits one frame, then puts the grid's local Y at half the view size. Example: orthographic
    /// size 1, screen height 640 and stretch Y scale 2 give a view size of 320, so Y becomes 160.
    /// </summary>
    IEnumerator InitGlobalPos()
    {
        yield return null;
        float viewheight = DragCamera.camera.orthographicSize * Screen.height;
        float size = viewheight / StretchTrans.localScale.y;
        Vector3 pos = GlobalGridObj.transform.localPosition;
        pos.y = size * 0.5f;
        GlobalGridObj.transform.localPosition = pos;

        mInitGlobalPos = true;
    }


	public void SwitchToPage2()
	{
		Sprite1Obj.SetActive(false);
		Sprite2Obj.SetActive(true);
		Sprite3Obj.SetActive(false);

		GlobalGridObj.SetActive(false);
		ClanGridObj.SetActive(true);
		SystemGridObj.SetActive(false);

		SetInputBoxActive(true);

		if (mInitClanPos == false)
			StartCoroutine("InitClanPos");
	}

    /// <summary>
    /// Same one-frame-delayed placement as InitGlobalPos, for the clan grid.
    /// </summary>
    IEnumerator InitClanPos()
    {
        yield return null;
        float viewheight = DragCamera.camera.orthographicSize * Screen.height;
        float size = viewheight / StretchTrans.localScale.y;
        Vector3 pos = ClanGridObj.transform.localPosition;
        pos.y = size * 0.5f;
        ClanGridObj.transform.localPosition = pos;

        mInitClanPos = true;
    }


	/// <summary>
	/// Unlike the chat tabs, places the mail grid on every switch and resets the camera to zero.
	/// The grid goes half a cell height below half the view size, and the input box is hidden on
	/// this tab.
	/// </summary>
	public void SwitchToPage3()
	{
		Sprite1Obj.SetActive(false);
		Sprite2Obj.SetActive(false);
		Sprite3Obj.SetActive(true);

		GlobalGridObj.SetActive(false);
		ClanGridObj.SetActive(false);
		SystemGridObj.SetActive(true);

		SetInputBoxActive(false);

		float viewheight = DragCamera.camera.orthographicSize * Screen.height;
		float size = viewheight / StretchTrans.localScale.y;
		SystemGridObj.transform.localPosition = new Vector3(0.0f, size * 0.5f - SystemGridObj.GetComponent<UIGrid>().cellHeight * 0.5f, 0.0f);

		DragCamera.transform.localPosition = new Vector3(0f, 0f, 0f);

	}

	#endregion

	#region 世界公告

	/// <summary>
	/// Fills row index of the global list, creating missing rows first; an existing row is updated
	/// in place and keeps the template it was cloned from. ChatType is stored so
	/// AdjustGlobalCameraPos can sum row heights by type.
	/// </summary>
	public void  Set_Global_ChatInfo(int index, string playerName, ChatDataItemType chatType, string chatText, string timeText, int heroTypeId, int itemId, string battleText)
	{
		GameObject tmp = null;
		// The template matters only for rows created by this call; every row created here,
		// including any gap rows before index, is cloned from it.
		switch(chatType)
		{
		case ChatDataItemType.CDIT_NORMAL:
			tmp = GlobalChatNormalObj;
			break;
		case ChatDataItemType.CDIT_ITEM:
			tmp = GlobalChatEquipObj;
			break;
		case ChatDataItemType.CDIT_HERO:
			tmp = GlobalChatHeroObj;
			break;
		case ChatDataItemType.CDIT_REPLAY:
			tmp = GlobalChatBattleObj;
			break;
		default:
			break;
		}
		// create a serial of gameobjects
		if (index >= mGlobalSubList.Count)
		{
			// The upper bound is taken once before Add grows the list, so the loop stops
			// once Count is index + 1. The name suffix holds only the two low decimal digits, so
			// rows 5 and 105 are both named "..._05".
			for (int i = 0, n = index - mGlobalSubList.Count; i <= n; ++i)
			{
				GameObject obj = UI_Manager.CreateObject(tmp, "GlobalChat_" + ((index + i) / 10 % 10) + ((index + i) % 10) ,GlobalGridObj.transform);
				obj.SetActive(true);
				mGlobalSubList.Add(obj.GetComponent<UI_Chat_Update_Sub>());
			}
		}
		// Sets the table's reposition flag so the new or changed row is laid out again.
		GlobalGridObj.GetComponent<UITable>().repositionNow = true;
		// set index of (personInfoArray) gameobjects
		mGlobalSubList[index].ChatType = chatType;
		mGlobalSubList[index].ChatLabel.text = chatText;
		mGlobalSubList[index].TimeLabel.text = timeText;
        mGlobalSubList[index].PlayerName.text = playerName;
        UI_Manager ui = UI_Manager.getInstance();
		switch(chatType)
		{
		case ChatDataItemType.CDIT_NORMAL:
			break;
		case ChatDataItemType.CDIT_HERO:
			// Hero rows read the unit record by heroTypeId and show its small head sprite and its
			// unit name.
			UnitBaseInfo hero = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(heroTypeId);
			int headIconId = (int)hero.headIcon.GetValue();
			UI_Chat_Update_Sub chatHero = mGlobalSubList[index];
			chatHero.HeroIcon.spriteName = ui.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, headIconId, UI_Type_SuffixType.Little);
			chatHero.HeroNameLabel.text = ui.Get_UnitInfo_UnitName(heroTypeId);
			break;
		case ChatDataItemType.CDIT_ITEM:
			// Item rows take their background from the item's quality, their icon from its icon id
			// and their name from the item text table keyed by itemId.
			ItemInfo equip = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(itemId);
            int itemIconId = (int)equip.iconID.GetValue();
			ItemQualityEnum itemQuality = (ItemQualityEnum)equip.quality.GetValue();
			UI_Chat_Update_Sub chatItem = mGlobalSubList[index];
			chatItem.Background.spriteName = ui.Get_EquipmentInfo_SpriteName_Background(itemQuality);
			chatItem.EquipIcon.spriteName = ui.Get_SpriteName(UI_Type_UIReader.Icon, itemIconId);
			chatItem.EquipNameLabel.text = ui.Get_String(StringReader_Type_Enum.Item_Text, itemId);
			break;
		case ChatDataItemType.CDIT_REPLAY:
			mGlobalSubList[index].BattleLabel.text = battleText;
			break;
		}

	}

	/// <summary>
	/// The row must already exist, so call this after Set_Global_ChatInfo for that index; a larger
	/// index makes the list indexer throw.
	/// </summary>
	public void Set_Global_Hero_Quality(int index, ItemQualityEnum quality)
	{
		mGlobalSubList[index].Background.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
	}

	public void SetGlobalEquipButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(mGlobalSubList[index].EquipButton, funcTarget, funcName, funcPara);
	}

	public void SetGlobalHeroButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(mGlobalSubList[index].HeroButton, funcTarget, funcName, funcPara);
	}

	public void SetGlobalReplayButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(mGlobalSubList[index].ReplayButton, funcTarget, funcName, funcPara);
	}

	/// <summary>
	/// Sums a fixed height per row by its stored type (101 normal, 205 hero, 245 item; other types
	/// add nothing) and scrolls so the end of that length meets the bottom of the view. Example: 3
	/// normal rows and 1 item row give 548; a view size of 400 moves the camera to Y -148, while
	/// 600 leaves it at 0.
	/// </summary>
	public void AdjustGlobalCameraPos()
	{
		int length = 0;
		foreach (UI_Chat_Update_Sub pi in mGlobalSubList)
		{
            if (pi.ChatType == ChatDataItemType.CDIT_NORMAL)
                length += 101;
            else if (pi.ChatType == ChatDataItemType.CDIT_HERO)
                length += 205;
            else if (pi.ChatType == ChatDataItemType.CDIT_ITEM)
                length += 245; 
		}

		// Disabled so a running spring does not keep moving the camera after the position set
		// below.
		SpringPosition sp = DragCamera.GetComponent<SpringPosition>();
		if (sp != null)
			sp.enabled = false;

		float viewheight = DragCamera.camera.orthographicSize * Screen.height;
		float viewsize = viewheight / StretchTrans.localScale.y;

		float v = length - viewsize;

		if (v > 0)
		{
			DragCamera.transform.localPosition = new Vector3(0f, -v, 0f);
		}
		else
		{
			DragCamera.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Also the next free index, since rows are numbered 0 to Count - 1.
	/// </summary>
	public int GetCurGlobalListLength()
	{
		return mGlobalSubList.Count;
	}

    public void RepositionNow()
    {
        GlobalGridObj.GetComponent<UITable>().repositionNow = true;
    }

    /// <summary>
    /// Destroys the oldest rows from the front, with removeCount clamped to Count. Later rows shift
    /// down: removing 3 of 10 makes old row 3 index 0, and the next new message goes to index 7. A
    /// negative count makes RemoveRange throw.
    /// </summary>
    public void RemoveGlobalChatMsg(int removeCount)
    {
        if (mGlobalSubList == null)
            return;

        if (removeCount > mGlobalSubList.Count)
            removeCount = mGlobalSubList.Count;

        for (int i = 0; i < removeCount; ++i)
            Destroy(mGlobalSubList[i].gameObject);
        mGlobalSubList.RemoveRange(0, removeCount);

        GlobalGridObj.GetComponent<UITable>().repositionNow = true;
    }

    /// <summary>
    /// Same trimming as the global list, but it lays out the clan table at once with Reposition
    /// instead of setting the flag.
    /// </summary>
    public void RemoveClanChatMsg(int removeCount)
    {
        if (mClanSubList == null)
            return;

        if (removeCount > mClanSubList.Count)
            removeCount = mClanSubList.Count;

        for (int i = 0; i < removeCount; ++i)
            Destroy(mClanSubList[i].gameObject);
        mClanSubList.RemoveRange(0, removeCount);

        ClanGridObj.GetComponent<UITable>().Reposition();
    }

	#endregion

	#region 帮派公告

    /// <summary>
    /// Clan counterpart of Set_Global_ChatInfo with the same row creation and fill rules; note that
    /// chatType comes before playerName in this parameter list.
    /// </summary>
    public void Set_Clan_ChatInfo(int index, ChatDataItemType chatType, string playerName, string chatText, string timeTxt, int heroTypeId, int itemId, string battleText)
	{
		//在自己的名字后面添加的内容（英雄或者装备）
		GameObject tmp = null;
		if (chatType == ChatDataItemType.CDIT_NORMAL)
		{
			tmp = ClanChatNormalObj;
		}
		else if (chatType == ChatDataItemType.CDIT_HERO)
		{
			tmp = ClanChatAddHeroObj;
		}
		else if (chatType == ChatDataItemType.CDIT_ITEM)
		{
			tmp = ClanChatAddEquipObj;
		}
        else if (chatType == ChatDataItemType.CDIT_REPLAY)
        {
            tmp = ClanChatAddBattleObj;
        }
		// create a serial of gameobjects
		if (index >= mClanSubList.Count)
		{
			// Creates rows up to index from the chosen template, leaving Count at index + 1; a
			// type outside the four checked above leaves the template null.
			for (int i = 0, n = index - mClanSubList.Count; i <= n; ++i)
			{
				GameObject obj = UI_Manager.CreateObject(tmp, "ClanChat_" + ((index + i) / 10 % 10) + ((index + i) % 10) ,ClanGridObj.transform);
				obj.SetActive(true);
				mClanSubList.Add(obj.GetComponent<UI_Chat_Update_Sub>());
			}
		}
		ClanGridObj.GetComponent<UITable>().repositionNow = true;
		// set index of (personInfoArray) gameobjects
		mClanSubList[index].ChatLabel.text = chatText;
		mClanSubList[index].TimeLabel.text = timeTxt;
        mClanSubList[index].PlayerName.text = playerName;
		UI_Manager ui = UI_Manager.getInstance();
		mClanSubList[index].ChatType = chatType;
		
		// Normal rows need nothing beyond name, time and text.
		if (chatType == ChatDataItemType.CDIT_NORMAL)
		{
			return;
		}
		else if (chatType == ChatDataItemType.CDIT_HERO)
		{
			UnitBaseInfo hero = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(heroTypeId);
			int headIconId = (int)hero.headIcon.GetValue();
			mClanSubList[index].HeroIcon.spriteName = ui.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, headIconId, UI_Type_SuffixType.Little);
			mClanSubList[index].HeroNameLabel.text = ui.Get_UnitInfo_UnitName(heroTypeId);
		}
		else if (chatType == ChatDataItemType.CDIT_ITEM)
		{
			ItemInfo equip = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(itemId);
            int itemIconId = (int)equip.iconID.GetValue();
			ItemQualityEnum itemQuality = (ItemQualityEnum)equip.quality.GetValue();
			
			mClanSubList[index].Background.spriteName = ui.Get_EquipmentInfo_SpriteName_Background(itemQuality);
			mClanSubList[index].EquipIcon.spriteName = ui.Get_SpriteName(UI_Type_UIReader.Icon, itemIconId);
			mClanSubList[index].EquipNameLabel.text = ui.Get_String(StringReader_Type_Enum.Item_Text, itemId);
		}
        else if (chatType == ChatDataItemType.CDIT_REPLAY)
        {
            mClanSubList[index].BattleLabel.text = battleText;
        }
	}

	/// <summary>
	/// Same scroll as AdjustGlobalCameraPos, with its own heights: 81 per normal row and 205 per
	/// hero row, while rows of other types add nothing. Example: 5 normal rows give 405, so a view
	/// size of 300 puts the camera at Y -105.
	/// </summary>
	public void AdjustClanCamPos()
	{
		int length = 0;
		foreach (UI_Chat_Update_Sub pi in mClanSubList)
		{
            if (pi.ChatType == ChatDataItemType.CDIT_NORMAL)
                length += 81;
            if (pi.ChatType == ChatDataItemType.CDIT_HERO)
                length += 205;
		}

		SpringPosition sp = DragCamera.GetComponent<SpringPosition>();
		if (sp != null)
			sp.enabled = false;

		float viewheight = DragCamera.camera.orthographicSize * Screen.height;
		float viewsize = viewheight / StretchTrans.localScale.y;

		float v = length - viewsize;

		if (v > 0)
		{
			DragCamera.transform.localPosition = new Vector3(0f, -v, 0f);
		}
		else
		{
			DragCamera.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
	}

	public void Set_Clan_Hero_Quality(int index, ItemQualityEnum quality)
	{
		mClanSubList[index].Background.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
	}

	public int GetCurClanListLength()
	{
		return mClanSubList.Count;
	}

	public void SetClanHeroButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(mClanSubList[index].HeroButton, funcTarget, funcName, funcPara);
	}

	public void SetClanEquipButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(mClanSubList[index].EquipButton, funcTarget, funcName, funcPara);
	}

    public void SetClanReplayButton(int index, GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(mClanSubList[index].ReplayButton, funcTarget, funcName, funcPara);
    }

	#endregion

	#region 邮件
	/// <summary>
	/// Fills mail row index, creating rows up to it under the mail grid, and shows the row again
	/// because deletes only hide rows. Opened and unopened mails get different icons and name
	/// colors; MailId is stored so deletes and lookups can find the row by id.
	/// </summary>
	public void SetMailInfo(int index, string mailName, string mailTime, bool isOpen, bool haveGift, bool isGetGift, ulong mailId)
	{
		if (index >= mMailSubList.Count)
		{
            for (int i = 0, n = index - mMailSubList.Count; i <= n; ++i)
			{
				GameObject obj = UI_Manager.CreateObject(MailObj, "Mail_" + ((index + i) / 10 % 10) + ((index + i) % 10), SystemGridObj.transform);
				obj.SetActive(true);
                mMailSubList.Add(obj.GetComponent<UI_Mail_Sub>());
			}
		}

        mMailSubList[index].gameObject.SetActive(true);
		mMailSubList[index].MailName.text = mailName;
		mMailSubList[index].MailIconOpenObj.SetActive(isOpen);
		mMailSubList[index].MailIconNotOpenObj.SetActive(!isOpen);
		if (isOpen)
		{
			mMailSubList[index].MailName.color = new Color((float)0x5C / 255, (float)0x8B / 255, (float)0xC0 / 255);
		}
		else
		{
			mMailSubList[index].MailName.color = new Color((float)0xFC / 255, (float)0xBF / 255, (float)0x04 / 255);
		}
		mMailSubList[index].TimeLabel.text = mailTime;
		mMailSubList[index].MailId = mailId;

		// With no gift, both the gift icon and the received marker are hidden. With a gift, a
		// taken gift greys the icon and shows the marker, and an untaken one shows the normal icon
		// alone.
		if (!haveGift)
		{
			mMailSubList[index].GiftIcon.gameObject.SetActive(false);
			mMailSubList[index].ReceiveObj.SetActive(false);
		}
		else
		{
			mMailSubList[index].GiftIcon.gameObject.SetActive(true);
			if (isGetGift)
			{
				UI_Manager.SetSpriteColorState(mMailSubList[index].GiftIcon, UI_Type_SpriteColorState.Disabled);
			}
			else
			{
				UI_Manager.SetSpriteColorState(mMailSubList[index].GiftIcon, UI_Type_SpriteColorState.Default);
			}
			mMailSubList[index].ReceiveObj.SetActive(isGetGift);
		}
		
        SystemGridObj.GetComponent<UIGrid>().Reposition();
	}

	public void RemoveMail(int removeCount)
	{
		if (mMailSubList == null)
			return;

		if (removeCount > mMailSubList.Count)
			removeCount = mMailSubList.Count;

		for (int i = 0; i < mMailSubList.Count; ++i)
		{
			if (mMailSubList[i].gameObject.activeSelf)
			{
				mMailSubList[i].gameObject.SetActive(false);
				break;
			}
		}
		
		SystemGridObj.GetComponent<UIGrid>().Reposition();
	}

	/// <summary>
	/// The first method and argument bind to the mail button, the second pair to the delete button.
	/// </summary>
	public void SetMailButton(int index, GameObject funcTarget, string funcName1, object funcPara1, string funcName2, object funcPara2)
	{
		UI_Manager.SetButtonFunction(mMailSubList[index].ButtonMail, funcTarget, funcName1, funcPara1);
		UI_Manager.SetButtonFunction(mMailSubList[index].ButtonDel, funcTarget, funcName2, funcPara2);
	}

	/// <summary>
	/// Hides the first row whose MailId matches instead of destroying it, so every other row keeps
	/// its index and SetMailInfo can refill it later. An unknown id hides nothing, but the grid is
	/// still laid out again.
	/// </summary>
	public void SetMailDelete(ulong delMailId)
	{
		foreach (UI_Mail_Sub ms in mMailSubList)
		{
			if (ms.MailId == delMailId)
			{
				ms.gameObject.SetActive(false);
				break;
			}
		}
		
		SystemGridObj.GetComponent<UIGrid>().Reposition();
	}

	/// <summary>
	/// Hides every row from index to the end, and an index at or past Count hides nothing; hidden
	/// rows stay in the list.
	/// </summary>
	public void SetRemainMailDisactive(int index)
	{
        for (; index < mMailSubList.Count; ++index)
		{
			mMailSubList[index].gameObject.SetActive(false);
		}
		
		SystemGridObj.GetComponent<UIGrid>().Reposition();
	}

	/// <summary>
	/// Returns the list position of the first row holding the mail's id, counting hidden rows; with
	/// no match it returns Count, the same value as GetNewMailIndex.
	/// </summary>
	public int GetLastReadeMailIndex(ClientMailData mail)
	{
		int index = 0;
		foreach(UI_Mail_Sub ft in mMailSubList)
		{
			if (ft.MailId == mail.MailID)
			{
				break;
			}
			index++;
		}
		return index;
	}

    public int GetNewMailIndex()
    {
        return mMailSubList.Count;
    }

	/// <summary>
	/// Counts only active mail rows, at the grid's cell height, and scrolls so the last one sits at
	/// the bottom of the view. Example: 6 active rows of height 100 give 600; a view size of 450
	/// puts the camera at Y -150, while 700 leaves it at 0.
	/// </summary>
	public void CameraToBottom()
	{
		float length = 0;
		float height = SystemGridObj.GetComponent<UIGrid>().cellHeight;
		foreach (UI_Mail_Sub pi in mMailSubList)
		{
			if (pi.gameObject.activeSelf)
				length += height;
		}
		
		SpringPosition sp = DragCamera.GetComponent<SpringPosition>();
		if (sp != null)
			sp.enabled = false;
		
		float viewheight = DragCamera.camera.orthographicSize * Screen.height;
		float viewsize = viewheight / StretchTrans.localScale.y;
		
		float v = length - viewsize;
		
		if (v > 0)
		{
			DragCamera.transform.localPosition = new Vector3(0f, -v, 0f);
		}
		else
		{
			DragCamera.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Only clamps the current scroll instead of jumping to the bottom: the camera is pulled back
	/// when it has gone past the bottom limit, and reset to zero when the rows are shorter than the
	/// view.
	/// </summary>
	public void AdjustMailCamera()
	{
		float length = 0;
		float height = SystemGridObj.GetComponent<UIGrid>().cellHeight;
		foreach (UI_Mail_Sub pi in mMailSubList)
		{
			if (pi.gameObject.activeSelf)
				length += height;
		}


		SpringPosition sp = DragCamera.GetComponent<SpringPosition>();
		if (sp != null)
			sp.enabled = false;
		
		float viewheight = DragCamera.camera.orthographicSize * Screen.height;
		float viewsize = viewheight / StretchTrans.localScale.y;

		float posy = Mathf.Abs(DragCamera.transform.localPosition.y);
		float eplise = length - viewsize;

		// Example: rows 500 and view 400 give a limit of 100, so a camera at Y -250 moves to -100
		// and one at -60 stays put. When rows are shorter than the view, this branch sets a
		// positive Y that the next check resets to zero, so the two checks must stay in this
		// order.
		if (posy > eplise)
		{
			DragCamera.transform.localPosition = new Vector3(0f, -eplise, 0f);
		}
		if (eplise < 0)
		{
			DragCamera.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
	}

	#endregion

	/// <summary>
	/// Returns the typed text and empties the input, so each call takes the current entry.
	/// </summary>
	public string GetPlayerChatText()
	{
		string txt = PlayerInput.value;
		PlayerInput.value = null;
		return txt;
	}

	/// <summary>
	/// Switches the input and the send button together, only when the input's state differs; the
	/// send button is never checked on its own and follows the input.
	/// </summary>
	private void SetInputBoxActive(bool isActive)
	{
		bool isThisActive = InputObject.activeSelf;
		if (isActive != isThisActive)
		{
			InputObject.SetActive(isActive);
			SendBtnObject.SetActive(isActive);
		}
	}

	public void openPage()
	{
		OpenMove1.Play(true, true);
		OpenMove2.Play(true, true);
		OpenMove3.Play(true, true);
	}

	public void SetFaceBookActive(bool isShow)
	{
		Transform trans = OpenMove3.transform;
		for (int i = 0, imax = trans.childCount; i < imax; ++i)
		{
			Transform tf = trans.GetChild(i);
			if (tf.name.StartsWith("Btn_") == true)
			{
				tf.gameObject.SetActive(false);		// Facebook功能未开启时隐藏Facebook图标
			}
		}
	}
}
