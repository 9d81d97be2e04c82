/*
 * Defines a notification holding two lists, LandInfo entries and BuildingInfo entries, each sent
 * as a one-byte count followed by its entries. The land list comes first, so the building count is
 * found only after all land entries are read. After both lists are read, the message goes to the
 * CommandFactory singleton via UpdateProcessCmd.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    public class P_ZC_DefenderLandData_Ntf : ProtocolBase
    {
        public P_ZC_DefenderLandData_Ntf() : base(160, false)
        {
            this.vecLandInfo = new List<LandInfo>();
            this.vecBuildingInfo = new List<BuildingInfo>();
        }

        public P_ZC_DefenderLandData_Ntf DeepClone()
        {
            // Both lists of the new instance start empty and are refilled entry by entry with each
            // element's DeepClone.
            P_ZC_DefenderLandData_Ntf _ntf = new P_ZC_DefenderLandData_Ntf();
            int count = this.vecLandInfo.Count;
            _ntf.vecLandInfo.Clear();
            for (int i = 0; i < count; i++)
            {
                _ntf.vecLandInfo.Add(this.vecLandInfo[i].DeepClone());
            }
            int num3 = this.vecBuildingInfo.Count;
            _ntf.vecBuildingInfo.Clear();
            for (int j = 0; j < num3; j++)
            {
                _ntf.vecBuildingInfo.Add(this.vecBuildingInfo[j].DeepClone());
            }
            return _ntf;
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Each list is cleared before its read, so a reused instance does not mix old and new
            // entries.
            this.vecLandInfo.Clear();
            byte b = 0;
            msg.Read(ref b);
            for (int i = 0; i < b; i++)
            {
                LandInfo item = new LandInfo();
                msg.Read<LandInfo>(ref item);
                this.vecLandInfo.Add(item);
            }
            this.vecBuildingInfo.Clear();
            byte num3 = 0;
            // The second count is read only after the last land entry; for example, 2 lands
            // followed by a count of 5 reads five BuildingInfo items.
            msg.Read(ref num3);
            for (int j = 0; j < num3; j++)
            {
                BuildingInfo info2 = new BuildingInfo();
                msg.Read<BuildingInfo>(ref info2);
                this.vecBuildingInfo.Add(info2);
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((byte) this.vecLandInfo.Count);
            for (int i = 0; i < this.vecLandInfo.Count; i++)
            {
                msg.Write<LandInfo>(this.vecLandInfo[i]);
            }
            msg.Write((byte) this.vecBuildingInfo.Count);
            for (int j = 0; j < this.vecBuildingInfo.Count; j++)
            {
                msg.Write<BuildingInfo>(this.vecBuildingInfo[j]);
            }
        }

        public List<LandInfo> vecLandInfo;

        public List<BuildingInfo> vecBuildingInfo;

        public const ushort PROTO_ID = 160;
    }
}
