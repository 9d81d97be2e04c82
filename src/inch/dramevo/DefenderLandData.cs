/*
 * Serializes two lists, land entries first and then building entries, each as a count byte
 * followed by its items. ReadFromMsg must use the same order, because nothing in the stream marks
 * where each list starts. DeepClone copies every element through its own DeepClone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace inch.dramevo
{
        public class DefenderLandData : ProtocolBase
        {
            public List<LandInfo> vecDefenderLandInfo = new List<LandInfo>();
            public List<BuildingInfo> vecDefenderBuildingInfo = new List<BuildingInfo>();

            public override void WriteToMsg(NetMsg msg)
            {
                // The count is a byte, so the count wraps above 255 while the loop still writes
                // every item. For example, 256 items write a count of 0.
                msg.Write((byte)this.vecDefenderLandInfo.Count);
                for (int i = 0; i < this.vecDefenderLandInfo.Count; i++)
                {
                    msg.Write<LandInfo>(this.vecDefenderLandInfo[i]);
                }
                msg.Write((byte)this.vecDefenderBuildingInfo.Count);
                for (int i = 0; i < this.vecDefenderBuildingInfo.Count; i++)
                {
                    msg.Write<BuildingInfo>(this.vecDefenderBuildingInfo[i]);
                }
            }

            public override bool ReadFromMsg(NetMsg msg)
            {
                // Both lists are cleared before they are filled, so a reused object ends up
                // holding only the message contents.
                this.vecDefenderLandInfo.Clear();
                byte vecDefenderLandInfoCount = 0;
                msg.Read(ref vecDefenderLandInfoCount);
                for (int i = 0; i < vecDefenderLandInfoCount; i++)
                {
                    LandInfo data = new LandInfo();
                    msg.Read<LandInfo>(ref data);
                    this.vecDefenderLandInfo.Add(data);
                }
                // The building count is read directly after the last land entry.
                this.vecDefenderBuildingInfo.Clear();
                byte vecDefenderBuildingInfoCount = 0;
                msg.Read(ref vecDefenderBuildingInfoCount);
                for (int i = 0; i < vecDefenderBuildingInfoCount; i++)
                {
                    BuildingInfo data = new BuildingInfo();
                    msg.Read<BuildingInfo>(ref data);
                    this.vecDefenderBuildingInfo.Add(data);
                }
                // This returns true whatever the individual reads did.
                return true;
            }

            public DefenderLandData DeepClone()
            {
                DefenderLandData _cloneClass = new DefenderLandData();
                int vecDefenderLandInfoCount = this.vecDefenderLandInfo.Count;
                _cloneClass.vecDefenderLandInfo.Clear();
                for (int i = 0; i < vecDefenderLandInfoCount; i++)
                {
                    _cloneClass.vecDefenderLandInfo.Add(this.vecDefenderLandInfo[i].DeepClone());
                }
                int vecDefenderBuildingInfoCount = this.vecDefenderBuildingInfo.Count;
                _cloneClass.vecDefenderBuildingInfo.Clear();
                for (int i = 0; i < vecDefenderBuildingInfoCount; i++)
                {
                    _cloneClass.vecDefenderBuildingInfo.Add(this.vecDefenderBuildingInfo[i].DeepClone());
                }
                return _cloneClass;
            }
        }
}
