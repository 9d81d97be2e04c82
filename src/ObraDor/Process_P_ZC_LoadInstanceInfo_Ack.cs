/*
 * Logs the load-instance-info reply's result code with its Proto_Error_Enum name; no instance data
 * is read or stored.
 */
using inch.dramevo;


namespace ObraDor
{
	public class Process_P_ZC_LoadInstanceInfo_Ack : Process_Base
	{

		public Process_P_ZC_LoadInstanceInfo_Ack()
			: base(P_ZC_LoadInstanceInfo_Ack.PROTO_ID, false)
		{
			new P_ZC_LoadInstanceInfo_Ack();
		}

		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_LoadInstanceInfo_Ack recMsg = NetMsg as P_ZC_LoadInstanceInfo_Ack;

			MyDebug.FmLogW("Process_GMCommand.P_ZC_LoadInstanceInfo_Ack====>({0}){1}", recMsg.code.GetValue(), (Proto_Error_Enum)recMsg.code.GetValue());
		}

	}
}
