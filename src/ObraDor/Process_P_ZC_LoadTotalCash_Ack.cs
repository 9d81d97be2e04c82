/*
 * Sets the user's VIP total cash to the value in the reply, without checking any result code.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_LoadTotalCash_Ack : Process_Base
	{
		public Process_P_ZC_LoadTotalCash_Ack() : base(770, false)
		{
			ProtocolBase newPB = new P_ZC_LoadTotalCash_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_LoadTotalCash_Ack msg = (P_ZC_LoadTotalCash_Ack) NetMsg;
			
			GameManager.UserInfoMgr.SetVipTotalCash(msg.totalCash.GetValue());
		}
	}
}
