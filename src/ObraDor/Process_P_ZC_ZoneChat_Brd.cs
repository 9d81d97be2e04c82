/*
 * Handles a zone-wide chat broadcast in the same way as clan chat. A timestamped copy goes into
 * the shared global list, capped at 64 entries, and another copy is broadcast to the UI. Replay
 * items are also kept in the newest replay list, and the homeland chat bubble is shown unless the
 * chat window is up.
 */
using System.Collections.Generic;
using inch.dramevo;

namespace ObraDor
{
	public class Process_P_ZC_ZoneChat_Brd:Process_Base
	{
		public Process_P_ZC_ZoneChat_Brd():base(240,false)
		{
			P_ZC_ZoneChat_Brd value = new P_ZC_ZoneChat_Brd();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (ProtocolBase NetMsg)
		{
			P_ZC_ZoneChat_Brd m = (P_ZC_ZoneChat_Brd) NetMsg;
			List<GlobalChatData> globalChatList = ChatCtrl.GetInstance().GetGlobalChatList();
			globalChatList.Add(new GlobalChatData(m.DeepClone(), GameManager.TimeMgr.GetNowTimeWithTimeZoneStartAtZERO()));
			// One entry is removed per message, so at most 64 remain. HaveRemovedGlobalCount
			// counts entries dropped from the front.
			if(globalChatList.Count > 64)
			{
				globalChatList.RemoveAt(0);
				UI_Chat_Data.HaveRemovedGlobalCount++;
			}
	
			// DeepClone is called separately for the stored entry and for the broadcast, so each
			// gets its own result.
			HomelandUIMnger.BroadCast("OnReceiveGlobalChat", m.DeepClone());

			List<ChatDataItem> chatDataItemList = m.content.dataItems;
			if(chatDataItemList != null && chatDataItemList.Count > 0){
				// Only the first data item's type is checked, so a replay is picked up only when
				// it leads the content.
				ChatDataItemType chatItemType = (ChatDataItemType)chatDataItemList[0].type.GetValue();
				if(chatItemType == ChatDataItemType.CDIT_REPLAY){
					LinkedList<ReplayData> nReplayList = GameManager.UserInfoMgr.GetNewestReplayList();
					nReplayList.AddFirst(chatDataItemList[0].body.replay.replayData);
					// The newest replay goes first, and the last is dropped when the count reaches
					// 10. For example, a list at 9 grows to 10 and is trimmed back to 9, so a list
					// that starts below 10 never holds more than 9 afterwards.
					if(nReplayList.Count == 10)
						nReplayList.RemoveLast();
				}
			}
			
			UI_Chat_Data chatData = (UI_Chat_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Chat);
			// The bubble turns on when the chat UI data is missing or its game object is inactive.
			// It turns off when chat is on screen.
			bool needChatBubbleActive = false;
			if(chatData == null)
			{
				needChatBubbleActive = true;
			}
			else if(!chatData.gameObject.activeSelf)
			{
				needChatBubbleActive = true;
			}
			UI_HomeLand_Data uiHomeland = (UI_HomeLand_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_HomeLand);
			uiHomeland.SetChatBubbleActive(needChatBubbleActive);
		}
	
		#endregion
	}

}
