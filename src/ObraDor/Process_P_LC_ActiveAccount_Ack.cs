/*
 * Handles the server's account-activation reply: it casts the incoming message to its concrete
 * type and only logs the result code, so no client state changes.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_LC_ActiveAccount_Ack : Process_Base
	{
		public Process_P_LC_ActiveAccount_Ack()
			:	base(2863,true)
		{
			ProtocolBase NetMsg = new P_LC_ActiveAccount_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_LC_ActiveAccount_Ack ack = (P_LC_ActiveAccount_Ack)NetMsg;
			Debug.FmLogW("Process_NewLogin.P_LC_ActiveAccount_Ack====>{0}",ack.code.GetValue());
		}
	}
}
