/*
 * Handles two shop acknowledgements: a purchase result that is handed to the mall UI, and a load
 * of purchase records that are fed one at a time to MallInfoListMnger. Both log the result code,
 * both cast to their concrete message type, and both act only when the code equals Error_OK.
 */
using inch.dramevo;
using ObraDor;
using Message;
using System.Collections.Generic;

namespace ObraDor
{
    public class Process_P_ZC_BuyCommodityItem_Ack : Process_Base
    {
        public Process_P_ZC_BuyCommodityItem_Ack()
            : base((ushort)461, false)
        {
            new inch.dramevo.P_ZC_BuyCommodityItem_Ack();

        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BuyCommodityItem_Ack ack = (P_ZC_BuyCommodityItem_Ack)NetMsg;
            MyDebug.FmLogW("Process_Shop.P_ZC_BuyCommodityItem_Ack====>({0}){1}", ack.code.GetValue(), (Proto_Error_Enum)ack.code.GetValue());
            // The code is compared as a uint through GetValue, and the same value is logged above
            // both as a number and as a Proto_Error_Enum name.
            if (ack.code.GetValue() == (uint)Proto_Error_Enum.Error_OK)
            {
                System.Int32 goodID = (System.Int32)ack.commodityItemID.GetValue();
                // This is a struct declared without new, so both fields must be assigned before it
                // is passed on.
                UI_Mall_Data.BuyCommodityItemParam param;
                param.goodID = goodID;
                // The items are copied into a new List, so listeners never hold the ack's own
                // vector.
                param.comodityItemList = new List<inch.dramevo.CommodityItemInfo>(ack.vecCommodityItems);
                HomelandUIMnger.BroadCast("UpdateMallAfterBought", param);
            }
            else
            {
                // Failure broadcasts with no argument, so the listener learns nothing about which
                // item or which code.
                HomelandUIMnger.BroadCast("ShowBuyFailWnd");
            }
        }
    }
    public class Process_P_ZC_LoadBuyCommodityRecordInfo_Ack : Process_Base
    {
        public Process_P_ZC_LoadBuyCommodityRecordInfo_Ack()
            : base((ushort)464, false)
        {
            new inch.dramevo.P_ZC_LoadBuyCommodityRecordInfo_Ack();

        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadBuyCommodityRecordInfo_Ack ack = (P_ZC_LoadBuyCommodityRecordInfo_Ack)NetMsg;

            MyDebug.FmLogW("Process_Shop.P_ZC_LoadBuyCommodityRecordInfo_Ack====>({0}){1}", ack.code.GetValue(), (Proto_Error_Enum)ack.code.GetValue());

            if (ack.code.GetValue() == (uint)Proto_Error_Enum.Error_OK)
            {
                foreach (CommodityRecordInfo info in ack.vecCommodityRecordInfos)
                {
                    // Records are passed in the server's order, with nothing cleared beforehand; a
                    // non-success code skips them all.
                    MallInfoListMnger.PackMallInfoDataFromSv(info);
                }

            }

        }
    }
}
