/*
 * Defines the wire messages for item bags: bag queries, version and list replies, item-change and
 * delete notices. Each class writes its fields to a NetMsg in a fixed order and reads them back in
 * that same order. After a successful base read, ReadFromMsg passes the filled object to
 * CommandFactory.UpdateProcessCmd. In the replies that carry a WORD code, the fields after the
 * code exist on the wire only when the code's value is zero. DeepClone builds a new instance and
 * clones each field into it.
 */
namespace inch.dramevo
{
    public class P_CZ_GetItemPacketVersion_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 507;

        /// <summary>
        /// The bag identifier is the only payload, written and read as a single value.
        /// </summary>
        public ItemPacketID bag = new ItemPacketID();

        public P_CZ_GetItemPacketVersion_Req() : base(507, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((bag));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref bag);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_GetItemPacketVersion_Req DeepClone()
        {
            P_CZ_GetItemPacketVersion_Req retMsg = new P_CZ_GetItemPacketVersion_Req();

            retMsg.bag = bag.DeepClone();

            return retMsg;
        }
    }

    public class P_ZC_GetItemPacketVersion_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 511;

        /// <summary>
        /// A value of zero is the only case in which version follows on the wire.
        /// </summary>
        public WORD code = new WORD();

        public DWORD version = new DWORD();

        public P_ZC_GetItemPacketVersion_Ack() : base(511, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((code));
            // With code 0 the body is the code followed by the version; with any other code the
            // body is the code alone.
            if (code.GetValue() == 0)
            {
                msg.Write((version));
            }

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref code);
            if (code.GetValue() == 0)
            {
                // On a non-zero code, version is not read and keeps the value it had before this
                // call.
                msg.Read(ref version);
            }

            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_GetItemPacketVersion_Ack DeepClone()
        {
            P_ZC_GetItemPacketVersion_Ack retMsg = new P_ZC_GetItemPacketVersion_Ack();

            retMsg.code = code.DeepClone();
            // The version is cloned even when the code is non-zero, so the copy carries whatever
            // value the original held.
            retMsg.version = version.DeepClone();

            return retMsg;
        }
    }

    public class P_CZ_ListItemPacket_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 509;

        public ItemPacketID bag = new ItemPacketID();

        public P_CZ_ListItemPacket_Req() : base(509, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((bag));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref bag);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_ListItemPacket_Req DeepClone()
        {
            P_CZ_ListItemPacket_Req retMsg = new P_CZ_ListItemPacket_Req();

            retMsg.bag = bag.DeepClone();

            return retMsg;
        }
    }

    public class P_ZC_ListItemPacket_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 510;

        public WORD code = new WORD();

        public WORD total = new WORD();

        public WORD maxCount = new WORD();

        public DWORD version = new DWORD();

        public P_ZC_ListItemPacket_Ack() : base(510, false)
        {
        }
        /// <summary>
        /// Each of the three fields sits behind its own check of the same condition, so on success
        /// the order is code, total, maxCount, version. On failure only the code is sent.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((code));
            if (code.GetValue() == 0)
            {
                msg.Write((total));
            }
            if (code.GetValue() == 0)
            {
                msg.Write((maxCount));
            }
            if (code.GetValue() == 0)
            {
                msg.Write((version));
            }

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            // The three checks here must match the writer's one for one. Dropping a check on one
            // side would shift every later field.
            msg.Read(ref code);
            if (code.GetValue() == 0)
            {
                msg.Read(ref total);
            }
            if (code.GetValue() == 0)
            {
                msg.Read(ref maxCount);
            }
            if (code.GetValue() == 0)
            {
                msg.Read(ref version);
            }

            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_ListItemPacket_Ack DeepClone()
        {
            P_ZC_ListItemPacket_Ack retMsg = new P_ZC_ListItemPacket_Ack();

            retMsg.code = code.DeepClone();
            retMsg.total = total.DeepClone();
            retMsg.maxCount = maxCount.DeepClone();
            retMsg.version = version.DeepClone();

            return retMsg;
        }
    }

    public class P_ZC_ListItemPacketBody_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 508;

        /// <summary>
        /// Items go on the wire as a one-byte count followed by each Item, so one message carries
        /// at most 255 items.
        /// </summary>
        public System.Collections.Generic.List<Item> infos = new System.Collections.Generic.List<Item>();


        public P_ZC_ListItemPacketBody_Ntf() : base(508, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((System.Byte)infos.Count);
            for (int i = 0; i < infos.Count; ++i)
            {
                msg.Write((infos[i]));
            }

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            // The list is cleared first, so each read replaces the items instead of adding to
            // them.
            infos.Clear();
            System.Byte VecSize = 0;
            msg.Read(ref VecSize);
            for (int i = 0; i < VecSize; ++i)
            {
                Item value = new Item();
                msg.Read(ref value);
                infos.Add(value);
            }


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_ListItemPacketBody_Ntf DeepClone()
        {
            P_ZC_ListItemPacketBody_Ntf retMsg = new P_ZC_ListItemPacketBody_Ntf();

            int infos_size = infos.Count;
            retMsg.infos.Clear();
            for (int i = 0; i < infos_size; ++i)
            {
                retMsg.infos.Add(infos[i].DeepClone());
            }

            return retMsg;
        }
    }

    public class P_ZC_ItemChanged_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 503;

        public ItemPacketID bag = new ItemPacketID();

        public DWORD version = new DWORD();

        public System.Collections.Generic.List<Item> infos = new System.Collections.Generic.List<Item>();


        public P_ZC_ItemChanged_Ntf() : base(503, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The bag and version come first, then the count-prefixed item list. ReadFromMsg
            // depends on this exact order.
            msg.Write((bag));
            msg.Write((version));
            msg.Write((System.Byte)infos.Count);
            for (int i = 0; i < infos.Count; ++i)
            {
                msg.Write((infos[i]));
            }

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref bag);
            msg.Read(ref version);
            // Only the list needs clearing; bag and version are simply overwritten by the two
            // reads above.
            infos.Clear();
            System.Byte VecSize = 0;
            msg.Read(ref VecSize);
            for (int i = 0; i < VecSize; ++i)
            {
                Item value = new Item();
                msg.Read(ref value);
                infos.Add(value);
            }


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_ItemChanged_Ntf DeepClone()
        {
            P_ZC_ItemChanged_Ntf retMsg = new P_ZC_ItemChanged_Ntf();

            retMsg.bag = bag.DeepClone();
            retMsg.version = version.DeepClone();
            int infos_size = infos.Count;
            retMsg.infos.Clear();
            for (int i = 0; i < infos_size; ++i)
            {
                retMsg.infos.Add(infos[i].DeepClone());
            }

            return retMsg;
        }
    }

    /*
     * 新手引导删除物品请求
     */
    public class P_ZC_DeleteItem_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 191;

        /* 道具唯一ID */
        public DWORD itemInstanceId = new DWORD();


        public P_ZC_DeleteItem_Ntf() : base(191, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The item instance id is the only payload.
            msg.Write((itemInstanceId));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref itemInstanceId);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_DeleteItem_Ntf DeepClone()
        {
            P_ZC_DeleteItem_Ntf retMsg = new P_ZC_DeleteItem_Ntf();

            retMsg.itemInstanceId = itemInstanceId.DeepClone();

            return retMsg;
        }
    }
}
