/*
 * Handles the reply to an enemy match request. On success it charges the match cost stored
 * earlier, stores the returned defender list and tells the UI to show it.
 */
using inch.dramevo;

namespace ObraDor
{
	public class Process_P_ZC_MatchDefendEnemy_Ack:Process_Base
	{
		public Process_P_ZC_MatchDefendEnemy_Ack():base(69,false)
		{
			P_ZC_MatchDefendEnemy_Ack value = new P_ZC_MatchDefendEnemy_Ack ();
			
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (ProtocolBase NetMsg)
		{
			P_ZC_MatchDefendEnemy_Ack m = (P_ZC_MatchDefendEnemy_Ack)NetMsg;
			GameHelper.FormattedLog("Process_Combat.P_ZC_MatchDefendEnemy_Ack:{0}====>",m.code.GetValue());
			UserInfoManager userInfoMgr=GameManager.UserInfoMgr;
			if(m.code.GetValue()==(uint)Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
			{
				// LastMatchCost has to be set before the request goes out. It is spent here
				// without a resource check.
				userInfoMgr.Res1SpendNoCheck(userInfoMgr.LastMatchCost, true);
				userInfoMgr.enemyInfoList=m.defendEnemyList;
				HomelandUIMnger.BroadCast("ShowAttackEnemyList");
				
			}
			// The cost is reset on every reply, so a failed match charges nothing and the same
			// cost can't be spent by a later reply.
			userInfoMgr.LastMatchCost=0;

		}
		#endregion
	}
}
