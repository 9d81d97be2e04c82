/*
 * Serializes a technology's cost table: a DWORD id, then a byte count and that many
 * SienceCostLevelInfo entries, each of which nests a CostInfo. ReadFromMsg clears and refills the
 * list in wire order, and DeepClone copies each entry through SienceCostLevelInfo.DeepClone.
 */
using System;
using System.Collections.Generic;
using inch;

namespace inch.dramevo
{
	public class SienceCostInfo : ProtocolBase 
	{
		public DWORD id = new DWORD();	//科技ID
		public List<SienceCostLevelInfo> lvInfos = new List<SienceCostLevelInfo>();

		public SienceCostInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>( id );
			// The count is cast to byte, so a list that round-trips carries at most 255 entries.
			msg.Write((byte)lvInfos.Count);
			for(int i0=0; i0 < lvInfos.Count; ++i0 )
			{
				msg.Write<SienceCostLevelInfo>(lvInfos[i0]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref id);
			lvInfos.Clear();
			{
			byte n0 = 0;
			msg.Read(ref n0);
			for(int i0=0; i0<n0; ++i0)
			{
				SienceCostLevelInfo new_item_lvInfos = new SienceCostLevelInfo();
				msg.Read<SienceCostLevelInfo>(ref new_item_lvInfos);
				lvInfos.Add(new_item_lvInfos);
			}
			}
			return true;
		}

		public SienceCostInfo DeepClone()
		{
			SienceCostInfo result = new SienceCostInfo();

			result.id = id.DeepClone();
			{
			int n0 = lvInfos.Count;
			result.lvInfos.Clear();
			for (int i0 = 0; i0 < n0; ++i0)
				result.lvInfos.Add(lvInfos[i0].DeepClone());
			}

			return result;
		}
	}
}
