/*
 * Handles the reply to revoking a colony. It reports the hero to LostColony, with the second flag
 * carrying whether the code was success. It then notifies both the homeland UI and the army
 * template controller, whatever the code.
 */
namespace ObraDor
{
	public class Process_P_MC_RevokeColonize_Ack:Process_Base
	{
		public Process_P_MC_RevokeColonize_Ack():base(530,false)
		{
			inch.dramevo.P_MC_RevokeColonize_Ack value=new inch.dramevo.P_MC_RevokeColonize_Ack();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_MC_RevokeColonize_Ack m=(inch.dramevo.P_MC_RevokeColonize_Ack)NetMsg;
			// The hero ID is read once up front because every path needs it, for LostColony and
			// for both notifications.
			uint heroID = m.heroID.GetValue();
			if(m.code==(ushort)inch.dramevo.Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
			{
				GameManager.UserInfoMgr.LostColony(heroID, false, true);
			}
			else
			{
				GameManager.UserInfoMgr.LostColony(heroID, false, false);
			}
			HomelandUIMnger.BroadCast("OnRevokeColonizeAck", heroID);
            ArmyTemplateGUICtrl.Instance.OnRevokeColonizeAck(heroID);
		}
		#endregion
	}
}
