/*
 * Handles the server notice that the player has been colonized by casting the message to its
 * concrete type and passing it whole to the user-info manager's BeColonized.
 */
using UnityEngine;
using inch.dramevo;

namespace ObraDor
{
	public class Process_P_MC_Colonized_Ntf:Process_Base
	{
		
		public Process_P_MC_Colonized_Ntf():base(517,false)
		{
			P_MC_Colonized_Ntf value=new P_MC_Colonized_Ntf();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (ProtocolBase NetMsg)
		{
			P_MC_Colonized_Ntf m=(P_MC_Colonized_Ntf)NetMsg;
			GameManager.UserInfoMgr.BeColonized(m);
		}
		#endregion
	}
}
