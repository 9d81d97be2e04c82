/*
 * Serializes a building-count limit table: a BYTE id, then a byte count and that many
 * BuildNumberLvInfo entries. ReadFromMsg clears and refills the list in wire order, and DeepClone
 * copies the id and each entry through their DeepClone methods.
 */
using System;
using System.Collections.Generic;
using inch;

namespace inch.dramevo
{
	public class BuildNumberInfoS : ProtocolBase 
	{
		public BYTE id = new BYTE();	//建筑类型
		public List<BuildNumberLvInfo> lvInfo = new List<BuildNumberLvInfo>();

		public BuildNumberInfoS() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( id );
			// A single byte carries the count, so the list is limited to 255 entries on the wire.
			msg.Write((byte)lvInfo.Count);
			for(int i0=0; i0 < lvInfo.Count; ++i0 )
			{
				msg.Write<BuildNumberLvInfo>(lvInfo[i0]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			lvInfo.Clear();
			{
			byte n0 = 0;
			msg.Read(ref n0);
			for(int i0=0; i0<n0; ++i0)
			{
				BuildNumberLvInfo new_item_lvInfo = new BuildNumberLvInfo();
				msg.Read<BuildNumberLvInfo>(ref new_item_lvInfo);
				lvInfo.Add(new_item_lvInfo);
			}
			}
			return true;
		}

		public BuildNumberInfoS DeepClone()
		{
			BuildNumberInfoS result = new BuildNumberInfoS();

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
