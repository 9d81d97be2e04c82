/*
 * Handles the under-attack statistics reply. It records whether the result code was success as the
 * send/receive state, and on success appends the attack entries to the stored campaign mail data.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_MC_BeAttackedStatisticsInfo_Ack : Process_Base
	{
		
		public Process_P_MC_BeAttackedStatisticsInfo_Ack()
			: base(236, false)
		{
			ProtocolBase NetMsg = new P_MC_BeAttackedStatisticsInfo_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_MC_BeAttackedStatisticsInfo_Ack msg = (P_MC_BeAttackedStatisticsInfo_Ack) NetMsg;
			// The same code comparison drives both the state flag and the append, so on failure
			// the flag is false and the list is left untouched.
			GameManager.NetMgr.Set_SendRevMsgState(236, ((ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None));
			if( (ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None )
			{
				// The attacks are summed up in the homeland's robbery notice, shown with the mail
				// count's next update.
				GameManager.UserInfoMgr.mCampainMailData.AddRange(msg.vecBeAttackedInfo);
				GameManager.UserInfoMgr.needUpdateMailInfo = true;
			}
			else
			{
				
			}
		}
	}
}
