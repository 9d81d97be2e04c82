/*
 * Serializes an alliance building's config: a DWORD id followed by a byte count and that many
 * AllianceBuildingLvInfo rows. ReadFromMsg rebuilds the list in wire order, and DeepClone copies
 * each row through AllianceBuildingLvInfo.DeepClone.
 */
using System;
using System.Collections.Generic;
using inch;

namespace inch.dramevo
{
	public class AllianceBuildingCfgInfo : ProtocolBase 
	{
		public DWORD id = new DWORD();	//建筑ID
		public List<AllianceBuildingLvInfo> LvInfo = new List<AllianceBuildingLvInfo>();

		public AllianceBuildingCfgInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>( id );
			// The count travels as one byte, which limits a round-tripped list to 255 entries.
			msg.Write((byte)LvInfo.Count);
			for(int i0=0; i0 < LvInfo.Count; ++i0 )
			{
				msg.Write<AllianceBuildingLvInfo>(LvInfo[i0]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref id);
			// Cleared first so rows from an earlier read do not remain ahead of the new ones.
			LvInfo.Clear();
			{
			byte n0 = 0;
			msg.Read(ref n0);
			for(int i0=0; i0<n0; ++i0)
			{
				AllianceBuildingLvInfo new_item_LvInfo = new AllianceBuildingLvInfo();
				msg.Read<AllianceBuildingLvInfo>(ref new_item_LvInfo);
				LvInfo.Add(new_item_LvInfo);
			}
			}
			return true;
		}

		public AllianceBuildingCfgInfo DeepClone()
		{
			AllianceBuildingCfgInfo result = new AllianceBuildingCfgInfo();

			result.id = id.DeepClone();
			{
			int n0 = LvInfo.Count;
			result.LvInfo.Clear();
			for (int i0 = 0; i0 < n0; ++i0)
				result.LvInfo.Add(LvInfo[i0].DeepClone());
			}

			return result;
		}
	}
}
