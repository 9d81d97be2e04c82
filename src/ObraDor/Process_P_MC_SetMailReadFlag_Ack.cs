/*
 * Receives the set-read-flag reply and compares its code with success; no state changes on either
 * outcome, so local read flags are not touched here.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_MC_SetMailReadFlag_Ack : Process_Base
	{
		
		public Process_P_MC_SetMailReadFlag_Ack()
			: base(48, false)
		{
			ProtocolBase NetMsg = new P_MC_SetMailReadFlag_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_MC_SetMailReadFlag_Ack msg = (P_MC_SetMailReadFlag_Ack) NetMsg;

			if( (ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None )
			{
				
			}
			else
			{
				
			}
		}
		
	}
}
