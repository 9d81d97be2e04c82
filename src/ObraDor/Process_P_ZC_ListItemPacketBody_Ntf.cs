/*
 * Feeds the items from each packet-body notice into ItemPacketPool through
 * updateItemPacketFromSrv, passing a new list copied from recMsg.infos. It then calls
 * Message_Item.CallBackListItemPacket and logs the item count.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;


namespace ObraDor
{
	public class Process_P_ZC_ListItemPacketBody_Ntf : Process_Base
	{
		public Process_P_ZC_ListItemPacketBody_Ntf() : base(P_ZC_ListItemPacketBody_Ntf.PROTO_ID, false)
		{
			new P_ZC_ListItemPacketBody_Ntf();
		}

		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_ListItemPacketBody_Ntf recMsg = NetMsg as P_ZC_ListItemPacketBody_Ntf;

            //添加到背包池里
            ItemPacketPool.getInstance().updateItemPacketFromSrv(new List<Item>(recMsg.infos));
            Message.Message_Item.CallBackListItemPacket();

            MyDebug.FmLogW("Process_Item.P_ZC_ListItemPacketBody_Ntf info count====>{0}", recMsg.infos.Count);
		}


	}
}
