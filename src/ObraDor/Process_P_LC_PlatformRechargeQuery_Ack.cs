/*
 * Handles the platform recharge query reply: it logs the result code together with its enum name,
 * then closes the connecting dialog.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_LC_PlatformRechargeQuery_Ack: Process_Base
	{
		public Process_P_LC_PlatformRechargeQuery_Ack()
			:	base(2623,true)
		{
			ProtocolBase NetMsg = new P_LC_PlatformRechargeQuery_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_LC_PlatformRechargeQuery_Ack ack = (P_LC_PlatformRechargeQuery_Ack)NetMsg;
			// The log is written before the dialog closes, so the code is recorded even if closing
			// the dialog fails.
			Debug.FmLogW("Process_NewLogin.P_LC_PlatformRechargeQuery_Ack====>({0}){1}",
			            ack.code.GetValue(),(Proto_Error_NL_Enum)(ack.code.GetValue()));
			GameManager._GMgr.ClsMsgConnectDlg();
			if(ack.code.GetValue() == 0)
			{
			}
		}
	}
}
