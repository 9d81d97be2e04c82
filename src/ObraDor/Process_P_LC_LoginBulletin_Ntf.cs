/*
 * Receives the login bulletin notice, casts it to its concrete type and writes a log line; none of
 * the bulletin's contents are read.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_LC_LoginBulletin_Ntf: Process_Base
	{
		public Process_P_LC_LoginBulletin_Ntf()
			:	base(3001,true)
		{
			ProtocolBase NetMsg = new P_LC_LoginBulletin_Ntf();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_LC_LoginBulletin_Ntf ack = (P_LC_LoginBulletin_Ntf)NetMsg;

			Debug.FmLogW("Process_NewLogin.P_LC_LoginBulletin_Ntf====>");
		}
	}
}
