/*
 * Copies the previous login's address, port, zone and time from the notice into static GameLogin
 * fields, where later login steps can read them.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_LC_LastLoginInfo_Ntf : Process_Base
	{
		public Process_P_LC_LastLoginInfo_Ntf()
			:	base(2464,true)
		{
			ProtocolBase NetMsg = new P_LC_LastLoginInfo_Ntf();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_LC_LastLoginInfo_Ntf last = (P_LC_LastLoginInfo_Ntf)NetMsg;
			// Each field is overwritten unconditionally; nothing here checks whether the values
			// are present or nonempty.
			GameLogin.CntInfo_Last.m_sIp = last.ip.GetValue();
			GameLogin.CntInfo_Last.m_iPort = last.port.GetValue();
			GameLogin.Zone_Last = last.zone.GetValue();
			GameLogin.Time_Last = last.lastTime.GetValue();
			
			Debug.FmLogW("Process_NewLogin.P_LC_LastLoginInfo_Ntf====>");
		}
	}
}
