/*
 * Serializes a strong room building: a DWORD id, a BYTE maxLevel, then a byte count and that many
 * DWORD values. The list count is sent separately from maxLevel, and nothing here checks that the
 * two agree.
 */
using System;
using System.Collections.Generic;
using inch;

namespace inch.dramevo
{
	public class StrongRoomBuildInfo : ProtocolBase 
	{
		public DWORD id = new DWORD();	//建筑ID
		public BYTE maxLevel = new BYTE();	//等级数
		public List<DWORD> LvInfo = new List<DWORD>();

		public StrongRoomBuildInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>( id );
			msg.Write<BYTE>( maxLevel );
			msg.Write((byte)LvInfo.Count);
			for(int i0=0; i0 < LvInfo.Count; ++i0 )
			{
				msg.Write<DWORD>(LvInfo[i0]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref id);
			msg.Read<BYTE>(ref maxLevel);
			// Cleared before reading so values from an earlier message do not stay at the front.
			LvInfo.Clear();
			{
			byte n0 = 0;
			msg.Read(ref n0);
			for(int i0=0; i0<n0; ++i0)
			{
				DWORD new_item_LvInfo = new DWORD();
				msg.Read<DWORD>(ref new_item_LvInfo);
				LvInfo.Add(new_item_LvInfo);
			}
			}
			return true;
		}

		public StrongRoomBuildInfo DeepClone()
		{
			StrongRoomBuildInfo result = new StrongRoomBuildInfo();

			result.id = id.DeepClone();
			result.maxLevel = maxLevel.DeepClone();
			{
			int n0 = LvInfo.Count;
			result.LvInfo.Clear();
			// DWORD elements are copied one by one through DeepClone.
			for (int i0 = 0; i0 < n0; ++i0)
				result.LvInfo.Add(LvInfo[i0].DeepClone());
			}

			return result;
		}
	}
}
