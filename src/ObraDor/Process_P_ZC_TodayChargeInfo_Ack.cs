/*
 * Stores the day's recharge total from the reply in the user info manager, without checking any
 * result code.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_TodayChargeInfo_Ack : Process_Base
	{
		public Process_P_ZC_TodayChargeInfo_Ack() : base(566, false)
		{
			ProtocolBase newPB = new P_ZC_TodayChargeInfo_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_TodayChargeInfo_Ack msg = (P_ZC_TodayChargeInfo_Ack) NetMsg;
			GameManager.UserInfoMgr.SetTodayRechargetTotal(msg.total.GetValue());
		}
	}
}
