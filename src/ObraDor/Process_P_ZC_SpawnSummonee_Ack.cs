/*
 * Handles the reply to a summon-spawn request by writing its result code through
 * GameHelper.FormattedLog, the combat handlers' logger, rather than the MyDebug warning used by
 * the building handlers.
 */
namespace ObraDor
{
	public class Process_P_ZC_SpawnSummonee_Ack : Process_Base
	{
		public Process_P_ZC_SpawnSummonee_Ack () : base (217, false)
		{
			inch.dramevo.P_ZC_SpawnSummonee_Ack value = new inch.dramevo.P_ZC_SpawnSummonee_Ack ();
		}

		#region implemented abstract members of Process_Base

		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
            // This cast throws InvalidCastException if any other message type is passed in.
            inch.dramevo.P_ZC_SpawnSummonee_Ack m = (inch.dramevo.P_ZC_SpawnSummonee_Ack)NetMsg;
			GameHelper.FormattedLog("Process_Combat.P_ZC_SpawnSummonee_Ack====>{0}:", m.code.GetValue());
            if(m.code.GetValue()!=(ushort)inch.dramevo.Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
            {  
                return;
            }
		}

		#endregion
	}
}
