/*
 * Handles the reply carrying the colonizer's hero. The enemy hero info, its power and its score go
 * into ColonizerInfo.Set, then OnColonizerHeroUpdated is broadcast to the UI.
 */
using inch.dramevo;

namespace ObraDor
{
	public class Process_P_ZC_WatchColonizedHero_Ack:Process_Base
	{
		public Process_P_ZC_WatchColonizedHero_Ack():base(536,false)
		{
			P_ZC_WatchColonizedHero_Ack value=new P_ZC_WatchColonizedHero_Ack();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (ProtocolBase NetMsg)
		{
			P_ZC_WatchColonizedHero_Ack m = (P_ZC_WatchColonizedHero_Ack)NetMsg;
			GameManager.UserInfoMgr.ColonizerInfo.Set(m.enemyHeroInfo, m.HeroPower.GetValue(), m.Score.GetValue());
			HomelandUIMnger.BroadCast("OnColonizerHeroUpdated");
		}
		#endregion
	}
}
