/*
 * On a successful remove reply, drops the presents whose info ID equals the returned ID from the
 * server present list; the code is logged in every case.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_RemovePresent_Ack : Process_Base
	{
		
		public Process_P_ZC_RemovePresent_Ack()
			: base(366, false)
		{
			ProtocolBase NetMsg = new P_ZC_RemovePresent_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_RemovePresent_Ack msg = (P_ZC_RemovePresent_Ack) NetMsg;
			
			if(( ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None )
			{
				for(int i=0; i<UserInfoManager.PresentDataFromServ.Count; i++)
				{
					if(msg.id == UserInfoManager.PresentDataFromServ[i].presentInfo.id)
					{
						UserInfoManager.PresentDataFromServ.RemoveAt(i);
					}
				}
			}
			else
			{
				
			}
			
			// This log line runs whether or not the code was success.
			Debug.FmLogW("Process_Login.P_ZC_RemovePresent_Ack====>{0}",msg.code.GetValue());
		}
	}
	
}
