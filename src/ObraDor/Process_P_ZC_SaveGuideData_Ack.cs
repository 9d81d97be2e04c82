/*
 * Handles the save-guide-data reply by writing a confirmation log line when the code is success;
 * other codes pass silently and nothing else changes.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_SaveGuideData_Ack : Process_Base
	{
		public Process_P_ZC_SaveGuideData_Ack() : base(349, false)
		{
			ProtocolBase NetMsg = new P_ZC_SaveGuideData_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_SaveGuideData_Ack msg = (P_ZC_SaveGuideData_Ack)NetMsg;
			
			if((ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None)
			{
				Debug.FmLog("Save Guide Stage Data OK");
			}
		}
	}
}
