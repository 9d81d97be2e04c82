/*
 * Receives the test charge reply and casts it to its concrete type; no field is read and no state
 * changes.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_MC_TestCharge_Ack : Process_Base
	{
		public Process_P_MC_TestCharge_Ack() : base(583, false)
		{
			ProtocolBase newPB = new P_MC_TestCharge_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_MC_TestCharge_Ack msg = (P_MC_TestCharge_Ack) NetMsg;		
		}
	}
}
