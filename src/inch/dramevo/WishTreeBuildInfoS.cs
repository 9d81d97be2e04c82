/*
 * Serializes a wish tree building: a BYTE id followed by a byte count and that many WishTreeLvInfo
 * rows, each written and read by its own type. ReadFromMsg clears and refills the list, and
 * DeepClone copies every row through WishTreeLvInfo.DeepClone.
 */
using System;
using System.Collections.Generic;
using inch;

namespace inch.dramevo
{
	public class WishTreeBuildInfoS : ProtocolBase 
	{
		public BYTE id = new BYTE();	//建筑ID
		public List<WishTreeLvInfo> lvInfo = new List<WishTreeLvInfo>();

		public WishTreeBuildInfoS() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( id );
			// The count goes out as one byte, so the serialized list holds at most 255 rows.
			msg.Write((byte)lvInfo.Count);
			for(int i0=0; i0 < lvInfo.Count; ++i0 )
			{
				msg.Write<WishTreeLvInfo>(lvInfo[i0]);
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
				WishTreeLvInfo new_item_lvInfo = new WishTreeLvInfo();
				msg.Read<WishTreeLvInfo>(ref new_item_lvInfo);
				lvInfo.Add(new_item_lvInfo);
			}
			}
			return true;
		}

		public WishTreeBuildInfoS DeepClone()
		{
			WishTreeBuildInfoS result = new WishTreeBuildInfoS();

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
