/*
 * Sends equipment requests (exclusive equip upgrade, synthesis, split) and item packet list
 * requests. SendListItemPacket marks the packet as updating in ItemPacketPool, queues hero packet
 * ids and keeps one callback. After that, SetListItemPacket followed by CallBackListItemPacket
 * hands the oldest queued hero id to that callback once. The equipment senders keep no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ObraDor;
using inch.dramevo;

namespace Message
{
    public struct Message_Item
    {
        /// <summary>
        /// Groups the callback delegate types that take zero, one or two arguments.
        /// </summary>
        public struct MsgDelegate
        {
            public delegate void MsgCallBack();
            public delegate void MsgCallBack<T>(T arg);//讲数据通知发送给调用方的call back
            public delegate void MsgCallBack<T1, T2>(T1 arg1, T2 arg2);//讲数据通知发送给调用方的call back
            
        }
        
        #region UpgradeEquip

        public static void UpgradeEquip(UInt32 heroInstID, UInt32 syntheID)
        {
            P_CZ_UpgradeExclusiveEquip_Req req = new P_CZ_UpgradeExclusiveEquip_Req();
            req.heroID.SetValue(heroInstID);
            req.equipSynthID.SetValue(syntheID);
            GameManager.NetMgr.SendNetMessage(req);
        }

        #endregion


        #region 合成装备
        public static void SynthesizeEquip(uint syntheID, int count = 1)
        {
            P_CZ_SynthesizeEquip_Req req = new P_CZ_SynthesizeEquip_Req();
            req.equipSynthID.SetValue(syntheID);
            GameManager.NetMgr.SendNetMessage(req);
        }
        #endregion

        #region 分解装备
        /// <summary>
        /// Sends the split id together with the bag position of the item to split.
        /// </summary>
        public static void SplitEquip(uint splitID, ushort pos)
        {
            P_CZ_SplitEquip_Req req = new P_CZ_SplitEquip_Req();
            req.splitID.SetValue(splitID);
            req.splitItemPos.SetValue(pos);
            GameManager.NetMgr.SendNetMessage(req);
        }
        #endregion

        /// <summary>
        /// Set by SetListItemPacket and consumed by CallBackListItemPacket, so the callback fires
        /// at most once per SetListItemPacket call.
        /// </summary>
        private static bool needListItemPacket = false;
        private static MsgDelegate.MsgCallBack<uint> callListItemPacket = null;
        /// <summary>
        /// Hero packet ids in send order. Only IPT_HERO requests are queued.
        /// </summary>
        private static Queue<uint> listItemPacketList = new Queue<uint>();

        public static void SendListItemPacket(ItemPacketType type, uint id, Message_Item.MsgDelegate.MsgCallBack<uint> callBack = null)
        {
            ItemPacketPool.getInstance().addUpdatingPackID((byte)type, id);

            if (type == ItemPacketType.IPT_HERO)
            {
                listItemPacketList.Enqueue(id);
            }

            // Each call replaces the stored callback, even with null, so only the latest caller is
            // notified.
            callListItemPacket = callBack;

            P_CZ_ListItemPacket_Req req = new P_CZ_ListItemPacket_Req();
            req.bag.type.SetValue((byte)type);
            req.bag.id.SetValue(id);
            GameManager.NetMgr.SendNetMessage(req);
        }

        public static void SetListItemPacket()
        {
            needListItemPacket = true;
        }

        /// <summary>
        /// Does nothing unless SetListItemPacket ran first, and it clears the flag even when there
        /// is no callback or no queued id. Example: hero ids 5 then 9 sent with callback cb give
        /// queue [5, 9]; after SetListItemPacket, this calls cb(5) and leaves [9].
        /// </summary>
        public static void CallBackListItemPacket()
        {
            if (needListItemPacket)
            {
                needListItemPacket = false;

                //如果有callback，说明是合成详情， 需要回调
                if (callListItemPacket != null)
                {
                    if (listItemPacketList.Count > 0)
                    {
                        uint heroId = listItemPacketList.Peek();
                        listItemPacketList.Dequeue();
                        callListItemPacket(heroId);
                    }
                }
            }
        }
    }
}
