/*
 * On a successful quest reward reply, marks the daily quest with the returned ID as reward-taken,
 * then tells the homeland UI.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_TakeQuestReward_Ack : Process_Base
	{
		public Process_P_ZC_TakeQuestReward_Ack()
			:	base(576,false)
		{
			ProtocolBase NetMsg = new P_ZC_TakeQuestReward_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_TakeQuestReward_Ack ack = (P_ZC_TakeQuestReward_Ack)NetMsg;
			
			if(ack.code.GetValue() == (ushort)Proto_Error_Enum.Proto_Error_None)
			{
				ushort questID = ack.questID.GetValue();
				
				// The quest ID is used directly as the lookup into the daily quest list, so that
				// quest must already be present there.
				QuestClientData clientData = QuestController.GetInstance().GetQuestList(QuestType.QT_DAILY)[questID];
				clientData.SetTakenReward();
				
				// notice UIManager to update UI
				HomelandUIMnger.BroadCast("OnTakeDailyRewardAck",questID);
			}
		}
	}
}
