/*
 * Logs the delete-instance reply's result code, both as a number and as its Proto_Error_Enum name;
 * no game state changes. A code missing from the enum prints as a number in place of a name.
 */
using inch.dramevo;


namespace ObraDor
{
	public class Process_P_ZC_DeleteExistInstance_Ack : Process_Base
	{

		public Process_P_ZC_DeleteExistInstance_Ack()
			: base(P_ZC_DeleteExistInstance_Ack.PROTO_ID, false)
		{
			new P_ZC_DeleteExistInstance_Ack();
		}

		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_DeleteExistInstance_Ack recMsg = NetMsg as P_ZC_DeleteExistInstance_Ack;

			MyDebug.FmLogW("Process_GMCommand.P_ZC_DeleteExistInstance_Ack====>({0}){1}", recMsg.code.GetValue(), (Proto_Error_Enum)recMsg.code.GetValue());
		}

	}
}
