/*
 * Passes a quest progress notice to the quest controller: the quest ID, objective index, finished
 * flag, a deep copy of the data, and the time, in that argument order.
 */
using UnityEngine;
using inch.dramevo;

namespace ObraDor
{
	public class Process_P_ZC_UpdateQuest_Ntf : Process_Base
	{
		
		public Process_P_ZC_UpdateQuest_Ntf() : base(384, false)
		{
			
			ProtocolBase NetMsg = new P_ZC_UpdateQuest_Ntf();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_UpdateQuest_Ntf msg = (P_ZC_UpdateQuest_Ntf)NetMsg;
			QuestController qc = GameManager.UserInfoMgr.GetQuestController();
			
			qc.UpdateProgress(msg.questID.GetValue(), msg.objectIndex.GetValue(), msg.finished.GetValue(), msg.data.DeepClone(), msg.time.GetValue());
		}
	}
}
