/*
 * On a successful claim reply, finds the mail with the returned ID, marks its attachment as taken
 * and credits the reward: crystal, diamond or gold, chosen by reward type. Any other type only
 * sets the taken flag. The homeland UI receives the mail ID even when no mail matched.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_MC_GetAttachedItem_Ack : Process_Base
	{
		
		public Process_P_MC_GetAttachedItem_Ack()
			: base(100, false)
		{
			ProtocolBase NetMsg = new P_MC_GetAttachedItem_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_MC_GetAttachedItem_Ack msg = (P_MC_GetAttachedItem_Ack) NetMsg;
			Debug.FmLogW("Process_Mail.P_MC_GetAttachedItem_Ack====>({0}){1}",
			             msg.code.GetValue(),(Proto_Error_Enum)(msg.code.GetValue()));
			if( (ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None )
			{
				ulong mailID = msg.id.GetValue();
				UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
				foreach( ClientMailData clientMail in MailCtrl.GetInstance().GetMailList())
				{
					if( clientMail.MailID == mailID)
					{
						clientMail.IsToken = true;
						RewardContentType rewardType = (RewardContentType)clientMail.PresentData.rewardType.GetValue();
						if( rewardType == RewardContentType.RCT_CRYSTAL )
						{
							userInfoMgr.GainCrystal(clientMail.PresentData.body.crystal.count.GetValue());
						}
						else if( rewardType == (RewardContentType)0 )
						{
							userInfoMgr.GainDiamond((int)(clientMail.PresentData.body.diamond.count.GetValue()));
						}
						else if( rewardType == RewardContentType.RCT_GOLD )
						{
							userInfoMgr.GainGold(clientMail.PresentData.body.gold.count.GetValue());
						}
						// Only the first mail with this ID is handled.
						break;
					}
				}
				HomelandUIMnger.BroadCast("OnTakePresentSuccess",mailID);
			}
		}
	}
}
