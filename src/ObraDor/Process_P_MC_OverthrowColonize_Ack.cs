/*
 * Handles the reply to an overthrow request by telling the user-info manager's Independent whether
 * it worked. It passes true only when the code equals Proto_Error_Enum_SUCCESS and false for any
 * other code.
 */
using inch.dramevo;

namespace ObraDor
{
	public class Process_P_MC_OverthrowColonize_Ack:Process_Base
	{
		public Process_P_MC_OverthrowColonize_Ack():base(186,false)
		{
			P_MC_OverthrowColonize_Ack value=new P_MC_OverthrowColonize_Ack();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (ProtocolBase NetMsg)
		{
			P_MC_OverthrowColonize_Ack m=(P_MC_OverthrowColonize_Ack)NetMsg;
			if(m.code==(ushort)Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
			{
				GameManager.UserInfoMgr.Independent(true);
			}
			else
			{
				GameManager.UserInfoMgr.Independent(false);
			}
		}
		#endregion
	}
}
