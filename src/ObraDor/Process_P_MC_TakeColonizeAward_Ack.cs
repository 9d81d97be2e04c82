/*
 * Handles the reply to a take-colony-award request by casting it and comparing its code with
 * Proto_Error_Enum_SUCCESS. Neither outcome changes any state here.
 */
using UnityEngine;
namespace ObraDor
{
	public class Process_P_MC_TakeColonizeAward_Ack:Process_Base
	{
		public Process_P_MC_TakeColonizeAward_Ack():base(513,false)
		{
			inch.dramevo.P_MC_TakeColonizeAward_Ack m=new inch.dramevo.P_MC_TakeColonizeAward_Ack();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_MC_TakeColonizeAward_Ack m=(inch.dramevo.P_MC_TakeColonizeAward_Ack)NetMsg;
			if(m.code==(ushort)inch.dramevo.Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
			{
			}
		}
		#endregion
	}
}
