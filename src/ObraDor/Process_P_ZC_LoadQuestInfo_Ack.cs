/*
 * On a successful quest info reply, resets the quest controller and loads the received quest list
 * into it.
 */
using UnityEngine;
using inch.dramevo;

namespace ObraDor
{
	public class Process_P_ZC_LoadQuestInfo_Ack : Process_Base
	{
		
		public Process_P_ZC_LoadQuestInfo_Ack() : base(244, false)
		{
			
			ProtocolBase NetMsg = new P_ZC_LoadQuestInfo_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_LoadQuestInfo_Ack msg = (P_ZC_LoadQuestInfo_Ack)NetMsg;
			
			if(( ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None)
			{
				QuestController qc = GameManager.UserInfoMgr.GetQuestController();
				// Resetting first means the controller ends up holding only the server's list, not
				// a merge with older data.
				qc.ResetData();
				
				qc.LoadData(msg.vecQuestInfo);
			}
			else
			{
				
			}
		}
	}
}
