/*
 * On a success code, creates an ItemPacket sized from the reply's total and maxCount and adds it
 * to ItemPacketPool. For a hero packet it also calls Message_Item.SetListItemPacket. The code is
 * logged whatever its value.
 */
using inch.dramevo;


namespace ObraDor
{
	public class Process_P_ZC_ListItemPacket_Ack : Process_Base
	{
		public Process_P_ZC_ListItemPacket_Ack() : base(P_ZC_ListItemPacket_Ack.PROTO_ID, false)
		{
			new P_ZC_ListItemPacket_Ack();
		}

		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_ListItemPacket_Ack recMsg = NetMsg as P_ZC_ListItemPacket_Ack;

            //添加到背包池
            if (recMsg.code.GetValue() == (uint)Proto_Error_Enum.PEE_SUCCESS)
            {

                ItemPacketPool pool = ItemPacketPool.getInstance();
                // The reply carries no packet id, so the type and id come from the pool's record
                // of the packet currently being updated.
                ItemPacketID id = pool.getUpdatingPackID();
                ItemPacket container = new ItemPacket(id.type.GetValue(), id.id.GetValue(), (int)recMsg.total.GetValue(), (int)recMsg.maxCount.GetValue());
                pool.addPackage(container);
                if (id.type.GetValue() == (byte)ItemPacketType.IPT_HERO)
                {
                    Message.Message_Item.SetListItemPacket();
                }
                
            }
            

			MyDebug.FmLogW("Process_Item.P_ZC_ListItemPacket_Ack====>{0}", recMsg.code.GetValue());
		}


	}
}
