/*
 * Logs the result code of the item-packet version reply without acting on it; no other field of
 * the message is read.
 */
using inch.dramevo;


namespace ObraDor
{
	public class Process_P_ZC_GetItemPacketVersion_Ack : Process_Base
	{
		public Process_P_ZC_GetItemPacketVersion_Ack() : base(P_ZC_GetItemPacketVersion_Ack.PROTO_ID, false)
		{
			new P_ZC_GetItemPacketVersion_Ack();
		}

		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_GetItemPacketVersion_Ack recMsg = NetMsg as P_ZC_GetItemPacketVersion_Ack;

			MyDebug.FmLogW("Process_Item.P_ZC_GetItemPacketVersion_Ack====>{0}", recMsg.code.GetValue());
		}
	}
}
