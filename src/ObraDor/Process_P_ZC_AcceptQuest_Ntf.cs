/*
 * Forwards an accepted-quest notice to the user's quest controller, passing a deep copy of the
 * quest ID so the controller does not hold the message's own object.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_AcceptQuest_Ntf : Process_Base
	{
		public Process_P_ZC_AcceptQuest_Ntf() : base(103, false)
		{
			
			ProtocolBase NetMsg = new P_ZC_AcceptQuest_Ntf();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_AcceptQuest_Ntf msg = (P_ZC_AcceptQuest_Ntf)NetMsg;
			QuestController qc = GameManager.UserInfoMgr.GetQuestController();
			
			qc.Accept(msg.questID.DeepClone());
		}
	}
}
