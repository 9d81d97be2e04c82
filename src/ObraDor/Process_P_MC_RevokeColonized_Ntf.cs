/*
 * Handles the revoke-colonized notice by calling the user-info manager's BeIndependent. The
 * message is cast, but none of its fields are read.
 */
namespace ObraDor
{
	public class Process_P_MC_RevokeColonized_Ntf:Process_Base
	{
		public Process_P_MC_RevokeColonized_Ntf():base(535,false)
		{
			inch.dramevo.P_MC_RevokeColonized_Ntf value=new inch.dramevo.P_MC_RevokeColonized_Ntf();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_MC_RevokeColonized_Ntf m=(inch.dramevo.P_MC_RevokeColonized_Ntf)NetMsg;
			GameManager.UserInfoMgr.BeIndependent ();
		}
		#endregion
	}
}
