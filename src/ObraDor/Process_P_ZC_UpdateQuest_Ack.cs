/*
 * Receives the quest update reply and compares its code with success; neither outcome changes any
 * state.
 */
using UnityEngine;
using inch.dramevo;

namespace ObraDor
{
	public class Process_P_ZC_UpdateQuest_Ack : Process_Base
	{
		
		public Process_P_ZC_UpdateQuest_Ack() : base(698, false)
		{
			
			ProtocolBase NetMsg = new P_ZC_UpdateQuest_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_UpdateQuest_Ack msg = (P_ZC_UpdateQuest_Ack)NetMsg;
			
			if(( ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None)
			{
				
			}
			else
			{
				
			}

		}
	}
}
