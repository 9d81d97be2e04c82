/*
 * Handles an incoming clan chat message. A timestamped copy is stored in the shared clan chat
 * list, which is capped at 64 entries, and a second copy is broadcast to the homeland UI. The
 * homeland chat bubble is then shown unless the chat window is present and active.
 */
using System.Collections.Generic;
using inch.dramevo;

namespace ObraDor
{
	public class Process_P_MC_ConfraternityChat_Ntf:Process_Base
	{
		public Process_P_MC_ConfraternityChat_Ntf():base(243,false)
		{
			P_MC_ConfraternityChat_Ntf value = new P_MC_ConfraternityChat_Ntf();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (ProtocolBase NetMsg)
		{
			P_MC_ConfraternityChat_Ntf m = (P_MC_ConfraternityChat_Ntf) NetMsg;
			List<ClanChatData> clanChatList = ChatCtrl.GetInstance().GetClanChatList();
			clanChatList.Add(new ClanChatData(m.DeepClone(), GameManager.TimeMgr.GetNowTimeWithTimeZoneStartAtZERO()));
			// Only one entry is dropped per message, so the list holds at most 64. The static
			// removed counter records how many entries were dropped from the front.
			if(clanChatList.Count > 64)
			{
				clanChatList.RemoveAt(0);
				UI_Chat_Data.HaveRemovedClanCount++;
			}
	
			HomelandUIMnger.BroadCast("OnReceiveClanChat", m.DeepClone());
	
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
