/*
 * Defines the wire messages for loading bag data, enlarging the bag and using experience items.
 * Three classes carry no fields and write nothing, so their bodies are empty apart from whatever
 * the base class adds. The others write a few fixed-size fields in declaration order, with no
 * counts or conditions, and read them back in the same order. After a successful base read,
 * ReadFromMsg passes the filled object to CommandFactory.UpdateProcessCmd. DeepClone builds a new
 * instance and clones each field into it.
 */
namespace inch.dramevo
{
    public class P_CZ_LoadPacketData_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 741;

        public P_CZ_LoadPacketData_Req() : base(741, false)
        {
        }
        /// <summary>
        /// This request has no fields, so nothing is written.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_LoadPacketData_Req DeepClone()
        {
            P_CZ_LoadPacketData_Req retMsg = new P_CZ_LoadPacketData_Req();

            return retMsg;
        }
    }


    /*
     * 加载背包回应
     */
    public class P_ZC_LoadPacketData_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 742;

        public WORD maxCount = new WORD();

        /* 玩家上次购买时的剩余购买购买时间 */
        public WORD buyTimes = new WORD();


        public P_ZC_LoadPacketData_Ack() : base(742, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // maxCount is written before buyTimes, and the reader depends on that order.
            msg.Write((maxCount));
            msg.Write((buyTimes));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref maxCount);
            msg.Read(ref buyTimes);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_LoadPacketData_Ack DeepClone()
        {
            P_ZC_LoadPacketData_Ack retMsg = new P_ZC_LoadPacketData_Ack();

            retMsg.maxCount = maxCount.DeepClone();
            retMsg.buyTimes = buyTimes.DeepClone();

            return retMsg;
        }
    }


    /*
     * 展开背包请求
     */
    public class P_CZ_UpgradePacketSpace_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 740;

        public P_CZ_UpgradePacketSpace_Req() : base(740, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_UpgradePacketSpace_Req DeepClone()
        {
            P_CZ_UpgradePacketSpace_Req retMsg = new P_CZ_UpgradePacketSpace_Req();

            return retMsg;
        }
    }


    /*
     * 展开背包回应
     */
    public class P_ZC_UpgradePacketSpace_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 743;

        public WORD code = new WORD();


        public P_ZC_UpgradePacketSpace_Ack() : base(743, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // Only the code is sent. Unlike some replies elsewhere, no field here depends on the
            // code's value.
            msg.Write((code));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref code);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_UpgradePacketSpace_Ack DeepClone()
        {
            P_ZC_UpgradePacketSpace_Ack retMsg = new P_ZC_UpgradePacketSpace_Ack();

            retMsg.code = code.DeepClone();

            return retMsg;
        }
    }


    /*
     * 穿上强化物品请求    这里发送物品的数量仅为经验药水类型的道具计算的，需要强化的装备请求是CommonProto.proto中的P_CZ_UseItem_Req
     */
    public class P_CZ_UseExpItem_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 745;

        public DWORD itemID = new DWORD();

        public DWORD heroID = new DWORD();

        /* 该道具未使用前数量 */
        public WORD count = new WORD();


        public P_CZ_UseExpItem_Req() : base(745, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // Three fixed-size values are written as item id, hero id, then count. Swapping two of
            // them on only one side would mix up the ids.
            msg.Write((itemID));
            msg.Write((heroID));
            msg.Write((count));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref itemID);
            msg.Read(ref heroID);
            msg.Read(ref count);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_UseExpItem_Req DeepClone()
        {
            P_CZ_UseExpItem_Req retMsg = new P_CZ_UseExpItem_Req();

            retMsg.itemID = itemID.DeepClone();
            retMsg.heroID = heroID.DeepClone();
            retMsg.count = count.DeepClone();

            return retMsg;
        }
    }


    /*
     * 穿上强化物品回应
     */
    public class P_ZC_UseExpItem_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 746;

        public WORD code = new WORD();


        public P_ZC_UseExpItem_Ack() : base(746, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The code is the whole payload.
            msg.Write((code));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref code);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_UseExpItem_Ack DeepClone()
        {
            P_ZC_UseExpItem_Ack retMsg = new P_ZC_UseExpItem_Ack();

            retMsg.code = code.DeepClone();

            return retMsg;
        }
    }
}
