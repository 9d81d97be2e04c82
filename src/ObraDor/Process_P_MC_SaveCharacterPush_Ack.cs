/*
 * Handles the save-character-push reply by casting it and comparing its code with success; neither
 * outcome changes any state.
 */
using UnityEngine;
using inch.dramevo;

namespace ObraDor {
	public class Process_P_MC_SaveCharacterPush_Ack : Process_Base
	{
		public Process_P_MC_SaveCharacterPush_Ack()
			: base(482, false)
		{
			ProtocolBase NetMsg = new P_MC_SaveCharacterPush_Ack();
		}

		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_MC_SaveCharacterPush_Ack msg = (P_MC_SaveCharacterPush_Ack) NetMsg;
			if(msg.code.GetValue() == (uint)Proto_Error_Enum.Proto_Error_None)
			{
			}
		}
	}
}
