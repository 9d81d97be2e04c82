/*
 * Carries message 702, a list of ConfraternityStation entries sent as a one-byte count followed by
 * each entry in order. ReadFromMsg runs the base reader, clears and refills the list from that
 * layout, and then passes the instance to the command factory. DeepClone copies every entry
 * through its own DeepClone.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 建筑数据 #define MsgID MSG_ConfraternityBuildingData_Ntf 702
    /// </summary>
    public class P_MC_ConfraternityBuildingData_Ntf : ProtocolBase
    {
        public P_MC_ConfraternityBuildingData_Ntf() : base(PROTO_ID, false)
        {
        }

        public List<ConfraternityStation> confraternityBuildings = new List<ConfraternityStation>();

        public const ushort PROTO_ID = 702;

        public override void WriteToMsg(NetMsg msg)
        {
            // At most 255 entries can be described by the one-byte count.
            msg.Write((byte) (confraternityBuildings.Count));
            for (int i = 0; i < confraternityBuildings.Count; i++)
            {
                msg.Write(confraternityBuildings[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Existing entries are discarded before reading. A count of 4 produces exactly four
            // new ConfraternityStation objects in wire order.
            confraternityBuildings.Clear();
            byte count = 0;
            msg.Read(ref count);
            for (int i = 0; i< count; ++i)
            {
                ConfraternityStation o = new ConfraternityStation();
                msg.Read(ref o);
                confraternityBuildings.Add(o);
            }

            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_ConfraternityBuildingData_Ntf DeepClone()
        {
            var cloneObj = new P_MC_ConfraternityBuildingData_Ntf();

            // The new instance starts with an empty list, so clearing it leaves it unchanged
            // before the copies are added.
            int count = this.confraternityBuildings.Count;
            cloneObj.confraternityBuildings.Clear();
            for (int i = 0; i < count;++i)
            {
                cloneObj.confraternityBuildings.Add(this.confraternityBuildings[i].DeepClone());
            }
            return cloneObj;
        }

    }
}
