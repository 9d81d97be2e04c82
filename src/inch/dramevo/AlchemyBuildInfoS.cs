/*
 * Moves an alchemy building's settings through a NetMsg: the id and production cap, then a
 * count-prefixed list of AlchemyLvInfo entries, each serialized by that type's own methods.
 * DeepClone copies the list entry by entry through AlchemyLvInfo.DeepClone.
 */
using System;
using System.Collections.Generic;
using inch;

namespace inch.dramevo
{
	public class AlchemyBuildInfoS : ProtocolBase 
	{
		public BYTE id = new BYTE();	//建筑ID
		public DWORD maxProduceNum = new DWORD();	//最多同时生产个数
		public List<AlchemyLvInfo> lvInfo = new List<AlchemyLvInfo>();

		public AlchemyBuildInfoS() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( id );
			msg.Write<DWORD>( maxProduceNum );
			// The count goes out as one byte, so the reader only sees the right number when the
			// list holds 255 entries or fewer.
			msg.Write((byte)lvInfo.Count);
			for(int i0=0; i0 < lvInfo.Count; ++i0 )
			{
				msg.Write<AlchemyLvInfo>(lvInfo[i0]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<DWORD>(ref maxProduceNum);
			// Emptied before reading so a reused instance ends up with only the entries from this
			// message.
			lvInfo.Clear();
			{
			byte n0 = 0;
			msg.Read(ref n0);
			for(int i0=0; i0<n0; ++i0)
			{
				AlchemyLvInfo new_item_lvInfo = new AlchemyLvInfo();
				msg.Read<AlchemyLvInfo>(ref new_item_lvInfo);
				lvInfo.Add(new_item_lvInfo);
			}
			}
			return true;
		}

		public AlchemyBuildInfoS DeepClone()
		{
			AlchemyBuildInfoS result = new AlchemyBuildInfoS();

			result.id = id.DeepClone();
			result.maxProduceNum = maxProduceNum.DeepClone();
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
