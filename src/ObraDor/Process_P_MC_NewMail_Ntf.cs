/*
 * Processes a new-mail notice in two passes. The first pass handles only entries of type 0: each
 * is parsed and wrapped in a ClientMailData. It is then appended to the shared mail list, which is
 * capped at 50, and announced to the homeland UI along with refreshed mail bubbles. The second
 * pass stores a deep copy of every entry, of any type, under that type in the user's mail
 * dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_MC_NewMail_Ntf : Process_Base
	{
		
		public Process_P_MC_NewMail_Ntf()
			: base(47, false)
		{
			ProtocolBase NetMsg = new P_MC_NewMail_Ntf();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_MC_NewMail_Ntf msg = (P_MC_NewMail_Ntf) NetMsg;
			foreach(MailInfo info in msg.infos)
			{
				if( info.type.GetValue() == 0 )
				{
					NormalMailData mailData = ParseMailInfoUtils.ParseMailInfo(info);
					bool haveReward = false;
					RewardContent reward = null;
					// Only the first reward is kept, so a mail with several rewards carries just
					// vecRewardInfo[0].
					if( mailData.vecRewardInfo.Count > 0 )
					{
						haveReward = true;
						reward = mailData.vecRewardInfo[0];
					}
					ClientMailData mail = new ClientMailData(info.sendTime.GetValue(),
					                                         mailData.title.GetValue(),
					                                         mailData.content.GetValue(),false,haveReward,false, reward,
					                                         info.id.GetValue());
					
				
					// add to list 
					List<ClientMailData> mailList = MailCtrl.GetInstance().GetMailList();
					mailList.Add(mail);
					// check list count
					if( mailList.Count > 50 ) 
					{
						// Adding one and then trimming one keeps the list at 50 or fewer: with 50
						// mails, the 51st append drops index 0, the oldest entry, and raises the
						// removed count by one.
						mailList.RemoveAt(0);
                        UI_Chat_Data.HaveRemovedMailCount += 1;
                    }
					
					// broadcast 
					HomelandUIMnger.BroadCast("OnGetNewMail",mail);
	
					bool mailBubble = MailCtrl.GetInstance().IsShowMailBubble();				
					UI_HomeLand_Data homeLandData = (UI_HomeLand_Data) HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_HomeLand);

					homeLandData.SetChatBubbleActive(mailBubble);
					
					UI_Chat_Data chatData = (UI_Chat_Data) HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Chat);
					if( chatData != null )
					{
						chatData.SetMailBubbleActive(mailBubble);
					}
				}
			
			}
			
			UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
			
			foreach(MailInfo info in msg.infos)
			{
				byte type = info.type.GetValue();
                // The dictionary must already hold a list for each type value the server sends.
                userInfoMgr.mMailInfoDic[type].Add(info.DeepClone());
            }

		}
	}
}
