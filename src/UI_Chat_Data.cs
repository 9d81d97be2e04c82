/*
 * Drives a chat and mail panel with three pages: global chat, clan chat and a mail list. Nearly
 * every helper forwards to the `chatUpdate` view, so this class only decides which rows to fill
 * and what each row's buttons invoke. On each page entry, pending removals counted in the static
 * `HaveRemoved…` counters are applied first. Then every list entry past the current row count is
 * appended. Live broadcasts (`OnReceiveGlobalChat`, `OnReceiveClanChat`, `OnGetNewMail`) add one
 * row at the current length. Sends, deletions, quest progress for Facebook shares and replay
 * playback go out as network requests or other UI pushes.
 */
using UnityEngine;
using inch.dramevo;
using inch.mobile.utils;
using System.Collections.Generic;
using Facebook.MiniJSON;
using System;
using System.Text;
using Facebook;

public class UI_Chat_Data : UI_Base_Data
{
	public const int MaxChatCount = 64;
	public const int MaxMailCount = 50;
	/// <summary>
	/// View component behind every forwarding method below; it must be assigned before `Initialize`
	/// or `ShowImp` runs, because each of those calls dereferences it straight away.
	/// </summary>
	public UI_Chat_Update chatUpdate;
	/// <summary>
	/// Selected page: 1 is global chat, 2 is clan chat, 3 is mail. `SendPlayerMessage` reads it to
	/// choose the request type, so each `GoIntoPage` method sets it before switching the view.
	/// </summary>
	private int mCurPage = 1;
	
	
	public Camera GetUICamera() 
	{
		return chatUpdate.GetUICamera();
	}
	
	/// <summary>
	/// Button setters take a target object, a method name string and one argument. The handler is
	/// identified only by that string, so the names passed in `Initialize` and `ShowImp` must match
	/// the method names in this class exactly.
	/// </summary>
	void SetButtonClose(GameObject funcTarget,string funcName,object funcPara)
	{
		chatUpdate.SetButtonClose(funcTarget,funcName,funcPara); 
	}

	void SetButtonPage1(GameObject funcTarget,string funcName,object funcPara)
	{ 
		chatUpdate.SetButtonPage1(funcTarget,funcName,funcPara); 
	}
	void SetButtonPage2(GameObject funcTarget,string funcName,object funcPara)
	{ 
		chatUpdate.SetButtonPage2(funcTarget,funcName,funcPara); 
	}
	void SetButtonPage2State(UI_Type_ButtonState state)
	{
		chatUpdate.SetButtonPage2State(state);
	}
	void SetButtonPage3(GameObject funcTarget,string funcName,object funcPara)
	{ 
		chatUpdate.SetButtonPage3(funcTarget,funcName,funcPara); 
	}
	void SetButtonSend(GameObject funcTarget,string funcName,object funcPara) 
	{ 
		chatUpdate.SetButtonSend(funcTarget,funcName,funcPara); 
	}
	
	void SetButtonFangpage(GameObject funcTarget, string funcName, object funcPara) 
	{
		chatUpdate.SetButtonFangpage(funcTarget, funcName, funcPara);
	}
	
	void SetButtonForum(GameObject funcTarget, string funcName, object funcPara) 
	{
		chatUpdate.SetButtonForum(funcTarget, funcName, funcPara);
	}
	
	void SetButtonShare(GameObject funcTarget, string funcName, object funcPara) 
	{
		chatUpdate.SetButtonShare(funcTarget, funcName, funcPara);
	}
	
	public GameObject GetFaceBookShare_Obj()
	{
		return chatUpdate.GetFaceBookShare_Obj();
	}
	
	public void SetMailBubbleActive(bool isShow)
	{
		chatUpdate.SetMailBubbleActive(isShow);
	}

	void SwitchToPage1()
	{
		chatUpdate.SwitchToPage1();
	}
	
	void SwitchToPage2()
	{
		chatUpdate.SwitchToPage2();
	}
	
	void SwitchToPage3()
	{
		chatUpdate.SwitchToPage3();
	}
	
	void Set_Global_ChatInfo(int index,string playerName,ChatDataItemType chatType,string chatText,string timeText,int heroTypeId=-1,int equipTypeId=-1,string battleText=null)
	{
		chatUpdate.Set_Global_ChatInfo(index,playerName,chatType,chatText,timeText,heroTypeId,equipTypeId,battleText);
	}

	void Set_Global_Hero_Quality(int index,ItemQualityEnum quality)
	{
		chatUpdate.Set_Global_Hero_Quality(index,quality);
	}
	
	void SetGlobalEquipButton(int index,GameObject funcTarget,string funcName,object funcPara)
	{
		chatUpdate.SetGlobalEquipButton(index,funcTarget,funcName,funcPara);
	}
	
	void SetGlobalHeroButton(int index,GameObject funcTarget,string funcName,object funcPara)
	{
		chatUpdate.SetGlobalHeroButton(index,funcTarget,funcName,funcPara);
	}
	
	void SetGlobalReplayButton(int index,GameObject funcTarget,string funcName,object funcPara)
	{
		chatUpdate.SetGlobalReplayButton(index,funcTarget,funcName,funcPara);
	}

	int GetCurGlobalListLength()
	{
		return chatUpdate.GetCurGlobalListLength();
	}
	
	void RepositionNow()
	{
		chatUpdate.RepositionNow();
	}
	
	/// <summary>
	/// Number of rows waiting to be removed from the displayed global list. `GoIntoPage1` applies
	/// it and resets it to zero; `OnReceiveGlobalChat` also resets it to zero, though it removes
	/// only one row.
	/// </summary>
	public static int HaveRemovedGlobalCount=0;
	void RemoveGlobalChatMsg(int removeCount)
	{
		chatUpdate.RemoveGlobalChatMsg(removeCount);
	}

	/// <summary>
	/// Clan counterpart of `HaveRemovedGlobalCount`, consumed and zeroed by `GoIntoPage2` and
	/// `OnReceiveClanChat` in the same way.
	/// </summary>
	public static int HaveRemovedClanCount=0;
	void RemoveClanChatMsg(int removeCount)
	{
		chatUpdate.RemoveClanChatMsg(removeCount);
	}
	
	void AdjustGlobalCameraPos()
	{
		chatUpdate.AdjustGlobalCameraPos();
	}

	void Set_Clan_Hero_Quality(int index,ItemQualityEnum quality)
	{
		chatUpdate.Set_Clan_Hero_Quality(index,quality);
	}
	
	void Set_Clan_ChatInfo(int index,ChatDataItemType chatType,string playerName,string chatText,string timeTxt,int heroTypeId=-1,int equipTypeId=-1,string battleText=null)
	{
		chatUpdate.Set_Clan_ChatInfo(index,chatType,playerName,chatText,timeTxt,heroTypeId,equipTypeId,battleText);
	}

	void SetClanHeroButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		chatUpdate.SetClanHeroButton(index,funcTarget,funcName,funcPara);
	}
	
	void SetClanEquipButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		chatUpdate.SetClanEquipButton(index,funcTarget,funcName,funcPara);
	}
	
	void SetClanReplayButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		chatUpdate.SetClanReplayButton(index,funcTarget,funcName,funcPara);
	}
	
	int GetCurClanListLength()
	{
		return chatUpdate.GetCurClanListLength();
	}
	
	void AdjustClanCamPos()
	{
		chatUpdate.AdjustClanCamPos();
	}
	
	void SetMailInfo(int index, string mailName, string mailTime, bool isOpen, bool haveGift, bool isGetGift,ulong mailId)
	{
		chatUpdate.SetMailInfo(index,mailName,mailTime,isOpen,haveGift,isGetGift,mailId);
	}
	
	void SetMailButton(int index, GameObject funcTarget, string funcName1, object funcPara1, string funcName2, object funcPara2)
	{
		chatUpdate.SetMailButton(index,funcTarget,funcName1,funcPara1,funcName2,funcPara2);
	}
	
	void SetMailDelete(ulong delMailId)
	{
		chatUpdate.SetMailDelete(delMailId);
	}
	
	void SetRemainMailDisactive(int index)
	{
		chatUpdate.SetRemainMailDisactive(index);
	}
	
	int GetLastReadeMailIndex(ClientMailData mail)
	{
		return chatUpdate.GetLastReadeMailIndex(mail);
	}
	
	int GetNewMailIndex()
	{
		return chatUpdate.GetNewMailIndex();
	}
	
	void CameraToBottom()
	{
		chatUpdate.CameraToBottom();
	}
	
	void AdjustMailCamera()
	{
		chatUpdate.AdjustMailCamera();
	}
	
	void RemoveMail(int removeCount=1)
	{
		chatUpdate.RemoveMail(removeCount);
	}
	
	void SetFaceBookActive(bool isShow)
	{
		chatUpdate.SetFaceBookActive(isShow);
	}
	
	string GetPlayerChatText()
	{
		return chatUpdate.GetPlayerChatText();
	}
	
	/// <summary>
	/// Destroys the panel object outright, whereas `Close` only deactivates it so it can be shown
	/// again.
	/// </summary>
	void Disappear()
	{
		GameObject.Destroy(gameObject);
	}
	/// <summary>
	/// The object is activated before `openPage`, so the view's page setup runs on an active
	/// hierarchy.
	/// </summary>
	void Open()
	{
		gameObject.SetActive(true);
		chatUpdate.openPage();
	}
	
	void Close()
	{
		gameObject.SetActive(false);
	}
	
	public override void Initialize ()
	{
		// The close button invokes a method named `CloseSelf` on this object with argument 0. The
		// Facebook controls are hidden only when the package region is CN and shown for every
		// other region.
		SetButtonClose(gameObject,"CloseSelf",0);
		var pkgReg = FCUtils.Instance.GetPackageRegion();
		if (pkgReg == PkgRegionType.CN)
		{
			SetFaceBookActive(false);
		}
		else
		{
			SetFaceBookActive(true);
		}
	}
	
	protected override void ShowImp ()
	{
		// 隐藏homeland界面的聊天图标及气泡
		var homelandUI = HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_HomeLand) as UI_HomeLand_Data;
		// The homeland screen's chat icon and bubble are hidden while this panel is open.
		// `HideImp` restores them.
		homelandUI.SetChatActive(false);
		homelandUI.SetChatBubbleActive(false);

	
		Open();
		
		var userInfoMgr = GameManager.UserInfoMgr;

		// Page1
		SetButtonPage1(gameObject,"GoIntoPage1",0);
		
		// Page2 工会
		if (userInfoMgr.GetUserAllianceInfo().hasConfraternity)
		{
			// The clan page is usable only when the user belongs to an alliance. Otherwise its
			// button is disabled and never receives a handler.
			SetButtonPage2State(UI_Type_ButtonState.Enabled);
			SetButtonPage2(gameObject,"GoIntoPage2",0);
		}
		else
		{
			SetButtonPage2State(UI_Type_ButtonState.Disabled);
		}
		
		// Page3 Mail
		SetButtonPage3(gameObject,"GoIntoPage3",0);
		
		// Send button
		SetButtonSend(gameObject,"SendPlayerMessage",0);
		
		// Fangpage button
		SetButtonFangpage(gameObject, "OnClickFangpageBtn", 0);
		
		// Forum button
		SetButtonForum(gameObject, "OnClickForumBtn", 0);
		
		// Share button
		SetButtonShare(gameObject, "OnClickShareBtn", 0);
		
		// If have Mail maybe show the Bubble
		SetMailBubbleActive(MailCtrl.GetInstance().IsShowMailBubble());
		
		// The panel always opens on the global page, which also sets `mCurPage` to 1.
		GoIntoPage1();
		
		// 新手引导点击聊天按钮
		if (FenreBex.QuestGuider.getInstance().GetAcionQueue() > 0)
		{
			// While the beginner guide has queued actions, opening chat clears every touch tip on
			// screen.
			UITouchTipsManager.getInstance().Clear_All_Tips();
		}
		// Reports the chat panel as shown; `HideImp` sends the matching false.
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_CHAT_BUTTON,true); // ChooseChatButton 
	}
	
	protected override void HideImp ()
	{
		var homelandUI = HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_HomeLand) as UI_HomeLand_Data;
		homelandUI.SetChatActive(true);
		// The homeland bubble reappears only if the mail controller still wants it shown.
		homelandUI.SetChatBubbleActive(MailCtrl.GetInstance().IsShowMailBubble());
		
		Close();
		
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_CHAT_BUTTON,false); // ChooseChatButton 
		// The Facebook button event is cleared here as well, because `OnClickShareBtn` sets it to
		// true.
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_FACEBOOK_BUTTON, false); // ChooseFacebookButton
	}

	// 展商网页
	void OnClickFangpageBtn()
	{
		SelrivikSDK.OpenWebUrl(SelrivikSDK.FBUrl);
	}
	
	// 官方论坛
	void OnClickForumBtn()
	{
		SelrivikSDK.OpenWebUrl(SelrivikSDK.ForumUrl);
	}

	void ShareCallback(FBResult result) 
	{
		// Progress is counted only when the share has no error and the parsed JSON lacks a
		// `cancelled` key.
		if(String.IsNullOrEmpty(result.Error)) 
		{
			var data = Json.Deserialize(result.Text) as Dictionary<string, object>;
			if (!data.ContainsKey("cancelled"))
			{
				// Quest 254 is looked up in the extend quest list, and only its first entry is
				// used. It must exist, or the dictionary index throws.
				ushort questID = 254;
				P_CZ_UpdateQuest_Req req = new P_CZ_UpdateQuest_Req();
				var facebookShareQuestDic = QuestController.GetInstance().GetQuestList(inch.dramevo.QuestType.QT_EXTEND);
				var questList = facebookShareQuestDic[questID].GetData();
				// The progress is deep-cloned so the request carries the new count without
				// changing the locally held quest data.
				req.data = questList[0].progress.DeepClone();
				var currentProgress = req.data.body.facebookShare.times.GetValue() + 1;
				req.data.body.facebookShare.times.SetValue(currentProgress);
				// The quest counts as finished only when the new count equals the goal exactly.
				// With a goal of 3 and a count of 2, the new count is 3 and `finished` is 1; if
				// the count were already 3, the new count 4 would give 0.
				req.finished.SetValue((byte)((questList[0].goals.body.facebookShare.times.GetValue() == currentProgress) ? 1 : 0));
				req.objectIndex.SetValue(0);
				req.questID.SetValue(questID);
				GameManager.NetMgr.SendNetMessage(req, false);
			}
		}
	}

	// 新版FacebookSDK
	void ProtalShareCallback(bool success)
	{
		if (success)
		{
			// Same quest update as `ShareCallback`, but driven by a plain success flag instead of
			// a parsed result.
			ushort questID = 254;
			P_CZ_UpdateQuest_Req req = new P_CZ_UpdateQuest_Req();
			var facebookShareQuestDic = QuestController.GetInstance().GetQuestList(inch.dramevo.QuestType.QT_EXTEND);
			var questList = facebookShareQuestDic[questID].GetData();
			req.data = questList[0].progress.DeepClone();
			var currentProgress = req.data.body.facebookShare.times.GetValue() + 1;
			req.data.body.facebookShare.times.SetValue(currentProgress);
			req.finished.SetValue((byte)((questList[0].goals.body.facebookShare.times.GetValue() == currentProgress) ? 1 : 0));
			req.objectIndex.SetValue(0);
			req.questID.SetValue(questID);
			GameManager.NetMgr.SendNetMessage(req, false);
		}
	}

	void OnClickShareBtn()
	{
		// facebook分享
		var reader = String_Hits_Reader.getInstance();
		// The share text comes from hint strings 8001 and 8002 plus the app store link;
		// `ProtalShareCallback` receives the outcome.
		FCSDK.Instance.Share(reader.getInfo(8001).content.GetValue(), reader.getInfo(8002).content.GetValue(), SelrivikSDK.AppStoreAppUrl, new FCSDK.SDKEvent(ProtalShareCallback));

		// 将分享按钮设置成灰色
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_FACEBOOK_BUTTON, true); // ChooseFacebookButton
	}

	
	void GoIntoPage1()
	{
		mCurPage = 1;
		SwitchToPage1();
		
		// The chat controller's list is assumed to line up with the displayed rows, so row i shows
		// list entry i.
		var allGlobalChatList = ChatCtrl.GetInstance().GetGlobalChatList();
		
		
		// Remove Chat Msg Process
		
		// 1-Remove Msg from History
		
		if (HaveRemovedGlobalCount>0)
		{
			// Stale rows are removed before reading the row count, so the append loop below starts
			// from the corrected length.
			RemoveGlobalChatMsg(HaveRemovedGlobalCount);
			HaveRemovedGlobalCount = 0;
		}
		
		// 2-Add thoes Msg not show
		int numTobeAdd = GetCurGlobalListLength();
		// Only entries past the rows already shown are added. With 10 rows shown and 13 entries in
		// the list, indices 10, 11 and 12 are filled, while equal counts add nothing.
		for (int i =numTobeAdd, len=allGlobalChatList.Count; i< len; ++i)
		{
			ChatContent chatContent = allGlobalChatList[i].msg.content;
			// Only the first data item decides how a row is drawn, so every message needs at least
			// one item. A type matching no case leaves that row unset.
			inch.dramevo.ChatDataItemType chatType = (inch.dramevo.ChatDataItemType)chatContent.dataItems[0].type.GetValue();
			string text = chatContent.text.GetValue();

			// `chatTime` is in seconds and is scaled to ticks; only the hour and minute are shown.
			// For example, 3661 seconds becomes 01:01.
			DateTime chatTime = new DateTime(allGlobalChatList[i].chatTime * TimeSpan.TicksPerSecond);
			string timeStamp = chatTime.ToString("HH:mm");
			string playerName = allGlobalChatList[i].msg.briefData.nickname.GetValue();
			switch (chatType)
			{
			case inch.dramevo.ChatDataItemType.CDIT_NORMAL:
				Set_Global_ChatInfo(i,playerName,chatType,text,timeStamp);
				
				break;
			case inch.dramevo.ChatDataItemType.CDIT_HERO:
				var heroInfo = GetHeroInfo(chatContent.dataItems[0].body.hero);
				int heroTypeId = heroInfo.unitIndex.GetValue();
				Set_Global_ChatInfo(i,playerName,chatType,text,timeStamp,heroTypeId);
				
				// The hero's quality comes from its type index alone, not from the hero data sent
				// with the message.
				var heroQuality = UI_Manager.getInstance().GetHeroQualityByHeroIndex(heroTypeId);
				Set_Global_Hero_Quality(i,heroQuality);
				
				HeroAllInfo allInfo = new HeroAllInfo();
				GameManager.UserInfoMgr.UpdateHeroAllInfo(ref allInfo, heroInfo,true);
				UI_Heroinfo_Data.HeroInfoParam param = new UI_Heroinfo_Data.HeroInfoParam();
				param.allInfo = allInfo;
				param.isOwnerHero = false;
				param.equipList = chatContent.dataItems[0].body.hero.heroItems;
				SetGlobalHeroButton(i,gameObject,"HeroDetailInfoOpen",param);
				break;
			case inch.dramevo.ChatDataItemType.CDIT_ITEM:
				var equip = chatContent.dataItems[0].body.item.itemData;
				int equipType = (int)equip.typeID.GetValue();
				Set_Global_ChatInfo(i,playerName,chatType,text,timeStamp,-1,equipType);
				
				SetGlobalEquipButton(i,gameObject,"ShowEquipInfo",equip);
				break;
			case inch.dramevo.ChatDataItemType.CDIT_REPLAY:
				var battleInfo = chatContent.dataItems[0].body.replay.replayData;
				
				var byteList = new List<byte>();
				// Nicknames arrive as lists of wrapped bytes. They are collected and decoded as
				// UTF-8, and the list is cleared and reused for the defender, producing text such
				// as "A vs B".
				battleInfo.attackerNickName.ForEach((inch.dramevo.BYTE b)=>byteList.Add(b.GetValue()));	
				string attackerNickname = System.Text.UTF8Encoding.UTF8.GetString(byteList.ToArray());
				byteList.Clear();
				
				battleInfo.defenderNickName.ForEach((inch.dramevo.BYTE b)=>byteList.Add(b.GetValue()));
				string defenderNickname = System.Text.UTF8Encoding.UTF8.GetString(byteList.ToArray());
				
				string battleText = attackerNickname + " vs " + defenderNickname;
				Set_Global_ChatInfo(i,playerName,chatType,text,timeStamp,-1,-1,battleText);
				SetGlobalReplayButton(i,gameObject,"PlayReplay",battleInfo);
				break;
			}
		}
		
		// Camera adjustment runs once after all rows are added, not once per row.
		AdjustGlobalCameraPos();
	}
	
	
	void HeroDetailInfoOpen(UI_Heroinfo_Data.HeroInfoParam param)
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_HeroInfo, param);
	}
	
	
	void OnReceiveGlobalChat(inch.dramevo.P_ZC_ZoneChat_Brd msg)
	{
		if (HaveRemovedGlobalCount>0)
		{
			// When any removal is pending, exactly one row is removed and the counter is cleared.
			RemoveGlobalChatMsg(1);
			HaveRemovedGlobalCount=0;
		}
		
		ChatContent chatContent = msg.content;
		// The new row goes at the current displayed length, appended after the last row.
		int index = GetCurGlobalListLength();
		inch.dramevo.ChatDataItemType chatType = (inch.dramevo.ChatDataItemType)chatContent.dataItems[0].type.GetValue();
		string text = chatContent.text.GetValue();
		
		// The timestamp is the local receive time from the time manager, converted from seconds as
		// in `GoIntoPage1`, not a time carried in the message.
		DateTime now = new DateTime(GameManager.TimeMgr.GetNowTimeWithTimeZoneStartAtZERO() * TimeSpan.TicksPerSecond);
		string timeStamp = now.ToString("HH:mm");
		
		string playerName = msg.briefData.nickname.GetValue();
		switch (chatType)
		{
		case inch.dramevo.ChatDataItemType.CDIT_NORMAL:
			Set_Global_ChatInfo(index,playerName,chatType,text,timeStamp);
			
			break;
		case inch.dramevo.ChatDataItemType.CDIT_HERO:
			var heroInfo = GetHeroInfo(chatContent.dataItems[0].body.hero);
			int heroTypeId = heroInfo.unitIndex.GetValue();
			Set_Global_ChatInfo(index,playerName,chatType,text,timeStamp,heroTypeId);
			
			HeroAllInfo allInfo = new HeroAllInfo();
			GameManager.UserInfoMgr.UpdateHeroAllInfo(ref allInfo, heroInfo,true);
			UI_Heroinfo_Data.HeroInfoParam param = new UI_Heroinfo_Data.HeroInfoParam();
			param.allInfo = allInfo;
			param.isOwnerHero = false;
			param.equipList = chatContent.dataItems[0].body.hero.heroItems;
			SetGlobalHeroButton(index,gameObject,"HeroDetailInfoOpen",param);
			break;
		case inch.dramevo.ChatDataItemType.CDIT_ITEM:
			var equip = chatContent.dataItems[0].body.item.itemData;
			int equipType = (int)equip.typeID.GetValue();
			Set_Global_ChatInfo(index,playerName,chatType,text,timeStamp,-1,equipType);
			
			SetGlobalEquipButton(index,gameObject,"ShowEquipInfo",equip);
			break;
		case inch.dramevo.ChatDataItemType.CDIT_REPLAY:
			var battleInfo = chatContent.dataItems[0].body.replay.replayData;
			
			var byteList = new List<byte>();
			battleInfo.attackerNickName.ForEach((inch.dramevo.BYTE b)=>byteList.Add(b.GetValue()));	
			string attackerNickname = System.Text.UTF8Encoding.UTF8.GetString(byteList.ToArray());
			byteList.Clear();
			
			battleInfo.defenderNickName.ForEach((inch.dramevo.BYTE b)=>byteList.Add(b.GetValue()));
			string defenderNickname = System.Text.UTF8Encoding.UTF8.GetString(byteList.ToArray());
			
			string battleText = attackerNickname + " vs " + defenderNickname;
			Set_Global_ChatInfo(index,playerName,chatType,text,timeStamp,-1,-1,battleText);
			SetGlobalReplayButton(index,gameObject,"PlayReplay",battleInfo);
			break;
		}

		// The list is repositioned before the camera adjustment so the adjustment sees the new
		// row.
		RepositionNow();
		AdjustGlobalCameraPos();
	}
	
	void GoIntoPage2()
	{
		mCurPage = 2;
		SwitchToPage2();
		
		var allClanChatList = ChatCtrl.GetInstance().GetClanChatList();
		
		// Remove Chat Msg Process
		
		// 1-Remove Msg from History
		
		if (HaveRemovedClanCount>0)
		{
			RemoveClanChatMsg(HaveRemovedClanCount);
			HaveRemovedClanCount=0;
		}
		
		// 2-Add thoes Msg not show
		int numTobeAdd = GetCurClanListLength();
		// Same append rule as the global page: rows from the current clan row count up to the clan
		// list's `Count`.
		for (int i =numTobeAdd, len=allClanChatList.Count; i< len; ++i)
		{
			ChatContent chatContent = allClanChatList[i].msg.content;
			inch.dramevo.ChatDataItemType chatType = (inch.dramevo.ChatDataItemType)chatContent.dataItems[0].type.GetValue();
			string text = chatContent.text.GetValue();

			DateTime chatTime = new DateTime(allClanChatList[i].chatTime * TimeSpan.TicksPerSecond);
			string timeStamp = chatTime.ToString("HH:mm");
			string playerName = allClanChatList[i].msg.briefData.nickname.GetValue();
			switch (chatType)
			{
			case inch.dramevo.ChatDataItemType.CDIT_NORMAL:
				Set_Clan_ChatInfo(i,chatType,playerName,text,timeStamp);
				break;
			case inch.dramevo.ChatDataItemType.CDIT_HERO:
				var heroInfo = GetHeroInfo(chatContent.dataItems[0].body.hero);
				int heroTypeId = heroInfo.unitIndex.GetValue();
				Set_Clan_ChatInfo(i,chatType,playerName,text,timeStamp,heroTypeId);

				var heroQuality = UI_Manager.getInstance().GetHeroQualityByHeroIndex(heroTypeId);
				Set_Clan_Hero_Quality(i,heroQuality);
				
				HeroAllInfo allInfo = new HeroAllInfo();
				GameManager.UserInfoMgr.UpdateHeroAllInfo(ref allInfo, heroInfo,true);
				UI_Heroinfo_Data.HeroInfoParam param = new UI_Heroinfo_Data.HeroInfoParam();
				param.allInfo = allInfo;
				param.isOwnerHero = false;
				param.equipList = chatContent.dataItems[0].body.hero.heroItems;
				SetClanHeroButton(i,gameObject,"HeroDetailInfoOpen",param);
				break;
			case inch.dramevo.ChatDataItemType.CDIT_ITEM:
				var equip = chatContent.dataItems[0].body.item.itemData;
				int equipType = (int)equip.typeID.GetValue();
				Set_Clan_ChatInfo(i,chatType,playerName,text,timeStamp,-1,equipType);
				SetClanEquipButton(i,gameObject,"ShowEquipInfo",equip);
				break;
			case inch.dramevo.ChatDataItemType.CDIT_REPLAY:
				var battleInfo = chatContent.dataItems[0].body.replay.replayData;
				
				var byteList = new List<byte>();
				battleInfo.attackerNickName.ForEach((inch.dramevo.BYTE b)=>byteList.Add(b.GetValue()));	
				string attackerNickname = System.Text.UTF8Encoding.UTF8.GetString(byteList.ToArray());
				byteList.Clear();
				
				battleInfo.defenderNickName.ForEach((inch.dramevo.BYTE b)=>byteList.Add(b.GetValue()));
				string defenderNickname = System.Text.UTF8Encoding.UTF8.GetString(byteList.ToArray());
				
				string battleText = attackerNickname + " vs " + defenderNickname;
				
				Set_Clan_ChatInfo(i,chatType,playerName,text,timeStamp,-1,-1,battleText);
				SetClanReplayButton(i,gameObject,"PlayReplay",battleInfo);
				break;
			}
		}
		// Camera adjustment runs once after all clan rows are added.
		AdjustClanCamPos();
				
	}
	
	void ShowEquipInfo(inch.dramevo.Item item)
	{
		GameObject target = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_ItemInfo);
		// Item details are built as a character-packet item with index 0, then filled into and
		// displayed on the item info window.
		UI_Struct_EquipInfo info = UI_Struct_EquipInfo.GetFrom(item, inch.dramevo.ItemPacketType.IPT_CHARACTER, 0);
		UI_Iteminfo_Manager.Set_NormalEq_info_Page(target, info);
		UI_Iteminfo_Manager.Display(target);
	}
	
	void ReplayBattle()
	{
		Debug.Log ("replay the battle");
	}
	
	void OnReceiveClanChat(inch.dramevo.P_MC_ConfraternityChat_Ntf msg)
	{
		if (HaveRemovedClanCount>0)
		{
			// When any clan removal is pending, one row is removed and the counter is zeroed,
			// matching `OnReceiveGlobalChat`.
			RemoveClanChatMsg(1);
			HaveRemovedClanCount=0;
		}
		
		ChatContent chatContent = msg.content;
		int index = GetCurClanListLength();
		inch.dramevo.ChatDataItemType chatType = (inch.dramevo.ChatDataItemType)chatContent.dataItems[0].type.GetValue();
		string text = chatContent.text.GetValue();
		
		DateTime now = new DateTime(GameManager.TimeMgr.GetNowTimeWithTimeZoneStartAtZERO() * TimeSpan.TicksPerSecond);
		string timeStamp = now.ToString("HH:mm");
		
		string playerName = msg.briefData.nickname.GetValue();
		switch (chatType)
		{
		case inch.dramevo.ChatDataItemType.CDIT_NORMAL:
			Set_Clan_ChatInfo(index,chatType,playerName,text,timeStamp);
			
			break;
		case inch.dramevo.ChatDataItemType.CDIT_HERO:
			var heroInfo = GetHeroInfo(chatContent.dataItems[0].body.hero);
			int heroTypeId = heroInfo.unitIndex.GetValue();
			Set_Clan_ChatInfo(index,chatType,playerName,text,timeStamp,heroTypeId);
			
			HeroAllInfo allInfo = new HeroAllInfo();
			GameManager.UserInfoMgr.UpdateHeroAllInfo(ref allInfo, heroInfo,true);
			UI_Heroinfo_Data.HeroInfoParam param = new UI_Heroinfo_Data.HeroInfoParam();
			param.allInfo = allInfo;
			param.isOwnerHero = false;
			param.equipList = chatContent.dataItems[0].body.hero.heroItems;
			SetClanHeroButton(index,gameObject,"HeroDetailInfoOpen",param);
			break;
		case inch.dramevo.ChatDataItemType.CDIT_ITEM:
			var equip = chatContent.dataItems[0].body.item.itemData;
			int equipType = (int)equip.typeID.GetValue();
			Set_Clan_ChatInfo(index,chatType,playerName,text,timeStamp,-1,equipType);
			SetClanEquipButton(index,gameObject,"ShowEquipInfo",equip);
			break;
		case inch.dramevo.ChatDataItemType.CDIT_REPLAY:
			var battleInfo = chatContent.dataItems[0].body.replay.replayData;
			
			var byteList = new List<byte>();
			battleInfo.attackerNickName.ForEach((inch.dramevo.BYTE b)=>byteList.Add(b.GetValue()));	
			string attackerNickname = System.Text.UTF8Encoding.UTF8.GetString(byteList.ToArray());
			byteList.Clear();
			
			battleInfo.defenderNickName.ForEach((inch.dramevo.BYTE b)=>byteList.Add(b.GetValue()));
			string defenderNickname = System.Text.UTF8Encoding.UTF8.GetString(byteList.ToArray());
			
			string battleText = attackerNickname + " vs " + defenderNickname;
			Set_Clan_ChatInfo(index,chatType,playerName,text,timeStamp,-1,-1,battleText);
			SetClanReplayButton(index,gameObject,"PlayReplay",battleInfo);
			break;
		}
		

		AdjustClanCamPos();
	}
	
	void PlayReplay(ReplayData replayData)
	{
		// Replay data already attached to the chat row is handed to the replay handler as if it
		// were a query reply, so no new query is sent.
		Message.Message_Replay.OnQueryReplayDataAck(replayData);
	}
	
	void GoIntoPage3()
	{
		mCurPage = 3;
		SwitchToPage3();
		var mailList = MailCtrl.GetInstance().GetMailList();
		int index = 0;
		// Rows are filled in list order from index 0, and each row gets open (`GotoMailUI`) and
		// delete (`DeleteMail`) handlers bound to that mail.
		foreach (ClientMailData mail in mailList)
		{
			SetMailInfo(index, mail.MailName, mail.SendTime, mail.IsOpened, mail.HavePresent, mail.IsToken, mail.MailID);
			SetMailButton(index, gameObject,"GotoMailUI", mail, "DeleteMail", mail);
			index++;
		}
		
		// Rows from the mail count onward are deactivated, so an empty list hides every row.
		SetRemainMailDisactive(index);
	}
	
	public static int HaveRemovedMailCount=0;
	void OnGetNewMail(ClientMailData mail)
	{
		if (HaveRemovedMailCount>0)
		{
			// `RemoveMail` is called with its default count of 1, whatever the pending counter
			// holds.
			RemoveMail();
			HaveRemovedMailCount=0;
		}
		
		// The view supplies the row index for the new mail; after filling it, the camera scrolls
		// to the bottom.
		int index = GetNewMailIndex();
		SetMailInfo(index, mail.MailName, mail.SendTime, mail.IsOpened, mail.HavePresent, mail.IsToken, mail.MailID);
		SetMailButton(index, gameObject,"GotoMailUI", mail, "DeleteMail", mail);
		CameraToBottom();
	}
	
	void DeleteMail(ClientMailData mail)
	{
		// Confirmation is asked for when the mail is unopened, or when it has a gift that has not
		// been taken. Otherwise deletion proceeds at once.
		if (!mail.IsOpened || (mail.HavePresent && !mail.IsToken) )
		{
			UI_ConfirmWnd_Data uiWnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd,UIOpenOption.None,2045,2046,StringReader_Type_Enum.Hints);
			uiWnd.SetYNWndYesBtn(gameObject,"YesToDeleteMail",mail.MailID);
		}
		else
		{
			// The direct path shares `YesToDeleteMail`, so it also pops the confirm window.
			YesToDeleteMail(mail.MailID);
		}
	}
	
	
	void YesToDeleteMail(ulong mailId)
	{
		P_CM_DeleteMail_Req req = new P_CM_DeleteMail_Req();
		req.id.SetValue(mailId);
		GameManager.NetMgr.SendNetMessage(req,false);
		// Only the request is sent here; the row is removed later in `OnDeleteMailSucess`, after
		// the server confirms.
		HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
	}
	
	void GotoMailUI(ClientMailData mailData)
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mail, mailData);
	}
	
	
	
	void OnDeleteMailSucess(ulong delMailId)
	{
		// The row is located by mail id, and the camera is adjusted once it is gone.
		SetMailDelete(delMailId);
		AdjustMailCamera();
	}
	
	public void ChangeMailState(ClientMailData mail)
	{
		// The view finds the row for this mail; its text and both buttons are rewritten to reflect
		// the changed read or gift state.
		int index = GetLastReadeMailIndex(mail);
		SetMailInfo(index, mail.MailName, mail.SendTime, mail.IsOpened, mail.HavePresent, mail.IsToken, mail.MailID);
		SetMailButton(index, gameObject, "GotoMailUI", mail, "DeleteMail", mail);
	}

	void SendPlayerMessage()
	{
		string text = GetPlayerChatText();
		// Null or empty input sends nothing and shows no warning.
		if (text == null || text == string.Empty)
			return;
		int byteCount = UTF8Encoding.UTF8.GetByteCount(text);
		// The limit counts UTF-8 bytes, not characters: 100 three-byte characters make 300 and
		// pass, while 101 make 303 and are rejected.
		if (byteCount > 300)
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.ChatMsgTooLong);
			return;
		}

		ChatContent chatContent = new ChatContent();
		chatContent.text.SetValue(text);
		ChatDataItem chatDataItem = new ChatDataItem();
		// Outgoing messages carry text plus a single data item of type 0, with no attached hero,
		// item or replay.
		chatDataItem.type.SetValue(0);
		chatContent.dataItems.Add(chatDataItem);
		// Page 1 sends a zone request and page 2 a confraternity request; on page 3 nothing is
		// sent.
		if (mCurPage == 1)
		{
			P_CZ_ZoneChat_Req req = new P_CZ_ZoneChat_Req();
			req.content = chatContent;
			GameManager.NetMgr.SendNetMessage(req,false);
		}
		
		if (mCurPage == 2)
		{
			P_CM_ConfraternityChat_Req req = new P_CM_ConfraternityChat_Req();
			req.content = chatContent;
			GameManager.NetMgr.SendNetMessage(req,false);
		}
 	}
	
	
     
	/// <summary>
	/// Builds a `Hero` from a chat item's hero body so the shared hero info code can use it.
	/// </summary>
	public static Hero GetHeroInfo(ChatDataItem.BODY._Hero bodyHero)
	{
		Hero targetHero = new Hero();
		// Wrapped scalar fields are copied value by value through `GetValue` and `SetValue`.
		// Attribute and skill collections are assigned directly to the new hero.
		targetHero.battleAttribute = bodyHero.battleAttribute;
		targetHero.enhancePt.SetValue(bodyHero.enhancePt.GetValue());
		targetHero.enhanceTime.SetValue(bodyHero.enhanceTime.GetValue());
		targetHero.experience.SetValue(bodyHero.experience.GetValue());
		targetHero.giftPt.SetValue(bodyHero.giftPt.GetValue());
		targetHero.giftVec = bodyHero.giftVec;
		targetHero.heroInstanceId.SetValue(bodyHero.heroInstanceId.GetValue());
		targetHero.heroState.SetValue(bodyHero.heroState.GetValue());
		targetHero.leadershipSkillVec = bodyHero.leadershipSkillVec;
		targetHero.skillVec = bodyHero.skillVec;
		targetHero.unitIndex.SetValue(bodyHero.unitIndex.GetValue());
		targetHero.unitLevel.SetValue(bodyHero.unitLevel.GetValue());
		targetHero.starLevel.SetValue(bodyHero.starLevel.GetValue());
		targetHero.hasBattleAttribute.SetValue(bodyHero.hasBattleAttribute.GetValue());
		targetHero.exEquipPassiveSkills = bodyHero.exEquipPassiveSkills;
		return targetHero;
	}
}
