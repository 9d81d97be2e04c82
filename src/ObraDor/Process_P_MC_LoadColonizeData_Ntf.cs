/*
 * Handles the colony data notice by casting it to its concrete protocol type and handing it to the
 * user-info manager's RefreshColonyData. Nothing else is done here.
 */
using UnityEngine;

namespace ObraDor
{
	public class Process_P_MC_LoadColonizeData_Ntf : Process_Base
	{
		public Process_P_MC_LoadColonizeData_Ntf () : base (187, false)
		{
			var netMsg = new inch.dramevo.P_MC_LoadColonizeData_Ntf ();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_MC_LoadColonizeData_Ntf m = (inch.dramevo.P_MC_LoadColonizeData_Ntf)NetMsg;
			GameManager.UserInfoMgr.RefreshColonyData (m);
		}
		#endregion
	}
}
