/*
 * Carries an ErrorType code and, only when its value is 0, two lists: BuildingUpgradeInfo entries
 * and then BuildingInfo entries, each sent as a one-byte count and its items. Writer and reader
 * test the code separately before each list, so a nonzero code shrinks the message to the code
 * alone. ReadFromMsg passes the object to CommandFactory in both cases, and DeepClone copies the
 * code and every entry of both lists whatever the code.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
    public class P_ZC_LoadBuildingInfo_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 422;

        public ErrorType code = new ErrorType();

        public List<BuildingUpgradeInfo> vecBuildingUpgradeInfo = new List<BuildingUpgradeInfo>();

        public List<BuildingInfo> vecBuildingInfo = new List<BuildingInfo>();

        public P_ZC_LoadBuildingInfo_Ack() : base(422, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(code);
            // Both lists depend on this same test, so the reader must apply it identically.
            // Reading the lists after a nonzero code would consume bytes that were never written.
            if (0 == code.GetValue())
            {
                // The count is one byte, so each list must hold at most 255 entries for the
                // reader's loop to match the entries that follow.
                msg.Write((byte)vecBuildingUpgradeInfo.Count);
                for (int i = 0; i < vecBuildingUpgradeInfo.Count; ++i)
                {
                    msg.Write<BuildingUpgradeInfo>(vecBuildingUpgradeInfo[i]);
                }
            }
            if (0 == code.GetValue())
            {
                msg.Write((byte)vecBuildingInfo.Count);
                for (int i = 0; i < vecBuildingInfo.Count; ++i)
                {
                    msg.Write<BuildingInfo>(vecBuildingInfo[i]);
                }
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<ErrorType>(ref code);
            // Clear sits inside the check, so with a nonzero code the lists are not cleared and
            // keep whatever they held from an earlier read of this instance. With code 0 and a
            // count of 0, the list ends up empty.
            if (0 == code.GetValue())
            {
                vecBuildingUpgradeInfo.Clear();
                byte count_vecBuildingUpgradeInfo = 0;
                msg.Read(ref count_vecBuildingUpgradeInfo);
                for (int i = 0; i < count_vecBuildingUpgradeInfo; ++i)
                {
                    BuildingUpgradeInfo info_vecBuildingUpgradeInfo = new BuildingUpgradeInfo();
                    msg.Read<BuildingUpgradeInfo>(ref info_vecBuildingUpgradeInfo);
                    vecBuildingUpgradeInfo.Add(info_vecBuildingUpgradeInfo);
                }
            }
            if (0 == code.GetValue())
            {
                vecBuildingInfo.Clear();
                byte count_vecBuildingInfo = 0;
                msg.Read(ref count_vecBuildingInfo);
                for (int i = 0; i < count_vecBuildingInfo; ++i)
                {
                    BuildingInfo info_vecBuildingInfo = new BuildingInfo();
                    msg.Read<BuildingInfo>(ref info_vecBuildingInfo);
                    vecBuildingInfo.Add(info_vecBuildingInfo);
                }
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_LoadBuildingInfo_Ack DeepClone()
        {
            P_ZC_LoadBuildingInfo_Ack clone = new P_ZC_LoadBuildingInfo_Ack();
            clone.code = code.DeepClone();
            // Both lists are cloned entry by entry through each type's DeepClone, even when code
            // is nonzero and the lists hold older data.
            int vecBuildingUpgradeInfo_count = vecBuildingUpgradeInfo.Count;
            clone.vecBuildingUpgradeInfo.Clear();
            for (int i = 0; i < vecBuildingUpgradeInfo_count; ++i)
            {
                clone.vecBuildingUpgradeInfo.Add(vecBuildingUpgradeInfo[i].DeepClone());
            }
            int vecBuildingInfo_count = vecBuildingInfo.Count;
            clone.vecBuildingInfo.Clear();
            for (int i = 0; i < vecBuildingInfo_count; ++i)
            {
                clone.vecBuildingInfo.Add(vecBuildingInfo[i].DeepClone());
            }
            return clone;
        }
    }
}
