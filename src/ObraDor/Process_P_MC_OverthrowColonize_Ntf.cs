/*
 * Handles a colony-overthrown notice by passing the colonizing hero's ID from the message to
 * LostColony, with both flags set to true.
 */
namespace ObraDor
{
	public class Process_P_MC_OverthrowColonize_Ntf:Process_Base
	{
		public Process_P_MC_OverthrowColonize_Ntf():base(188,false)
		{
			inch.dramevo.P_MC_OverthrowColonize_Ntf value=new inch.dramevo.P_MC_OverthrowColonize_Ntf();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_MC_OverthrowColonize_Ntf m=(inch.dramevo.P_MC_OverthrowColonize_Ntf)NetMsg;
			// The revoke reply calls LostColony with false as the first flag, so true here marks
			// the loss as coming from this notice.
			GameManager.UserInfoMgr.LostColony(m.ColonizeHeroID.GetValue(),true, true);
		}
		#endregion
	}
}
