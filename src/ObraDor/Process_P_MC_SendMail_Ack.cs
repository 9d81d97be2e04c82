/*
 * Receives the send-mail reply and compares its code with success; no state changes on either
 * outcome.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_MC_SendMail_Ack : Process_Base
	{
		
		public Process_P_MC_SendMail_Ack()
			: base(232, false)
		{
			ProtocolBase NetMsg = new P_MC_SendMail_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_MC_SendMail_Ack msg = (P_MC_SendMail_Ack) NetMsg;
			if( (ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None )
			{
				
			}
			else
			{
				
			}
		}
	}
}
