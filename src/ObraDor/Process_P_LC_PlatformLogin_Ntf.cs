/*
 * Receives the platform login notice, casts it and writes a log line; no field of the message is
 * read and no state changes.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_LC_PlatformLogin_Ntf: Process_Base
	{
		public Process_P_LC_PlatformLogin_Ntf()
			:	base(3000,true)
		{
			ProtocolBase NetMsg = new P_LC_PlatformLogin_Ntf();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_LC_PlatformLogin_Ntf ack = (P_LC_PlatformLogin_Ntf)NetMsg;
			Debug.FmLogW("Process_NewLogin.P_LC_PlatformLogin_Ntf====>");

		}
	}
}
