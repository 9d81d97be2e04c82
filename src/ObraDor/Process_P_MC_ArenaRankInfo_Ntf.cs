/*
 * Replaces the stored arena ranking list with the notice's entries, in their original order, then
 * asks the homeland UI to show the ranking screen.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_MC_ArenaRankInfo_Ntf : Process_Base
	{
		public Process_P_MC_ArenaRankInfo_Ntf()
			: base(809, false)
		{
			ProtocolBase NetMsg = new P_MC_ArenaRankInfo_Ntf();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_MC_ArenaRankInfo_Ntf msg = (P_MC_ArenaRankInfo_Ntf) NetMsg;
			GameManager._GMgr.ClsMsgConnectDlg();
			Debug.FmLogW("P_MC_ArenaRankInfo_Ntf");
			// Clearing first means an empty notice leaves an empty list rather than stale ranks.
			GameManager.UserInfoMgr.arenaRankInfoList.Clear();
			for( int i = 0; i < msg.vecArenaRankInfo.Count; ++i)
			{
				GameManager.UserInfoMgr.arenaRankInfoList.Add(msg.vecArenaRankInfo[i]);
			}
			HomelandUIMnger.BroadCast("ShowRankingUI");
		}
	}
}
