/*
 * Serializes a laboratory building: a BYTE id followed by a byte count and that many
 * LaboratoryLvInfo rows. ReadFromMsg empties the list before rebuilding it in wire order, and
 * DeepClone copies every row through LaboratoryLvInfo.DeepClone.
 */
using System;
using System.Collections.Generic;
using inch;

namespace inch.dramevo
{
	public class LaboratoryBuildInfoS : ProtocolBase 
	{
		public BYTE id = new BYTE();	//建筑ID
		public List<LaboratoryLvInfo> lvInfo = new List<LaboratoryLvInfo>();

		public LaboratoryBuildInfoS() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( id );
			// A one-byte count limits the serialized list to 255 rows.
			msg.Write((byte)lvInfo.Count);
			for(int i0=0; i0 < lvInfo.Count; ++i0 )
			{
				msg.Write<LaboratoryLvInfo>(lvInfo[i0]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			lvInfo.Clear();
			{
			byte n0 = 0;
			msg.Read(ref n0);
			// A count of zero skips the loop and leaves the list empty.
			for(int i0=0; i0<n0; ++i0)
			{
				LaboratoryLvInfo new_item_lvInfo = new LaboratoryLvInfo();
				msg.Read<LaboratoryLvInfo>(ref new_item_lvInfo);
				lvInfo.Add(new_item_lvInfo);
			}
			}
			return true;
		}

		public LaboratoryBuildInfoS DeepClone()
		{
			LaboratoryBuildInfoS result = new LaboratoryBuildInfoS();

			result.id = id.DeepClone();
			{
			int n0 = lvInfo.Count;
			result.lvInfo.Clear();
			for (int i0 = 0; i0 < n0; ++i0)
				result.lvInfo.Add(lvInfo[i0].DeepClone());
			}

			return result;
		}
	}
}
