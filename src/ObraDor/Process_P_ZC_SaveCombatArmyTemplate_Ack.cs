/*
 * Handles the reply to saving a combat army template. A success code passes silently, and any
 * other code is written to the log as a number.
 */
namespace ObraDor
{
    public class Process_P_ZC_SaveCombatArmyTemplate_Ack : Process_Base
	{
		public Process_P_ZC_SaveCombatArmyTemplate_Ack():base(93,false)
		{
			inch.dramevo.P_ZC_SaveCombatArmyTemplate_Ack value=new inch.dramevo.P_ZC_SaveCombatArmyTemplate_Ack();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			// This cast throws InvalidCastException if any other message type is passed in.
			inch.dramevo.P_ZC_SaveCombatArmyTemplate_Ack m=(inch.dramevo.P_ZC_SaveCombatArmyTemplate_Ack)NetMsg;
			if(m.code.GetValue()!=(ushort)inch.dramevo.Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
			{
                GameHelper.FormattedLog("Process_Combat.P_ZC_SaveCombatArmyTemplate_Ack====>m.code:{0}", m.code.GetValue());
			}
		}
		#endregion
	}
}
