/*
 * When the sell-item reply reports success, broadcasts OnSellItemSuccess to the homeland UI; any
 * other code is ignored without logging.
 */
using inch.dramevo;


namespace ObraDor
{
	public class Process_P_ZC_SellItem_Ack : Process_Base
	{
		public Process_P_ZC_SellItem_Ack() : base(P_ZC_SellItem_Ack.PROTO_ID, false)
		{
			new P_ZC_SellItem_Ack();
		}

		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_SellItem_Ack recMsg = NetMsg as P_ZC_SellItem_Ack;

            if (recMsg.code.GetValue() == (uint)Proto_Error_Enum.PEE_SUCCESS)
            {
                HomelandUIMnger.BroadCast("OnSellItemSuccess");
            }
		}
	}
}
