/*
 * Applies an item-change notice to the matching packet in ItemPacketPool and informs the UI. It
 * broadcasts OnSuccessBuyGoods with the first changed item. It marks that item's position as new
 * when the bag type is 0 and the new count exceeds the user's count at that position. It then
 * saves the new-status data, replaces the packet's item list, and broadcasts RefreshHouseWareUI
 * and OnItemChangeNtf.
 */
using System.Collections.Generic;
using inch.dramevo;


namespace ObraDor
{
	public class Process_P_ZC_ItemChanged_Ntf : Process_Base
	{
		public Process_P_ZC_ItemChanged_Ntf() : base(P_ZC_ItemChanged_Ntf.PROTO_ID, false)
		{
			new P_ZC_ItemChanged_Ntf();
		}

		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_ItemChanged_Ntf recMsg = NetMsg as P_ZC_ItemChanged_Ntf;

            byte packageType = recMsg.bag.type.GetValue();
            uint packageID = recMsg.bag.id.GetValue();
            ItemPacket package = ItemPacketPool.getInstance().findPackage(packageType, packageID);
            List<Item> items = new List<Item>(recMsg.infos);
            // infos[0] is read here and below, so an empty infos list throws before any state is
            // changed.
            HomelandUIMnger.BroadCast("OnSuccessBuyGoods", recMsg.infos[0]);

            NewStatusMgr newStatusMgr = NewStatusMgr.GetInstance();
            if (packageType == 0 && recMsg.infos[0].count.GetValue() > GameManager.UserInfoMgr.getUserItemCountByPos(recMsg.infos[0].pos.GetValue()))
            {
                if (!newStatusMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, recMsg.infos[0].pos.GetValue()))
                {
                    newStatusMgr.PushNewStatus(CustomDataTypeEnum.CDTE_ITEM_NEW, recMsg.infos[0].pos.GetValue());
                }
            }

            newStatusMgr.SaveNewDataToSrv(CustomDataTypeEnum.CDTE_ITEM_NEW);

            package.setItemList(items);
            HomelandUIMnger.BroadCast("RefreshHouseWareUI");
            HomelandUIMnger.BroadCast("OnItemChangeNtf",recMsg.infos[0]);
		}


	}
}
