/*
 * Serializes a black market building as six fixed fields (slot count, refresh interval, refresh
 * cost and diamond rate) followed by a count-prefixed list of BlackMarketLvInfo rows. WriteToMsg
 * and ReadFromMsg share one field order, and ReadFromMsg resets the list before filling it.
 * DeepClone copies the scalars and each row through their DeepClone methods.
 */
using System;
using System.Collections.Generic;
using inch;

namespace inch.dramevo
{
	public class BlackMarketBuildInfoS : ProtocolBase 
	{
		public BYTE id = new BYTE();	//建筑ID
		public BYTE slotMaxNum = new BYTE();	//出售物品最大个数
		public DWORD refreshIntervalTime = new DWORD();	//刷新间隔时间
		public BYTE moneyType = new BYTE();	//需要消耗资源类型
		public DWORD needMoneyNum = new DWORD();	//刷新一次所需
		public WORD timeEveryDiamand = new WORD();	//每多少秒收一钻石
		public List<BlackMarketLvInfo> lvInfo = new List<BlackMarketLvInfo>();

		public BlackMarketBuildInfoS() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( id );
			msg.Write<BYTE>( slotMaxNum );
			msg.Write<DWORD>( refreshIntervalTime );
			msg.Write<BYTE>( moneyType );
			msg.Write<DWORD>( needMoneyNum );
			msg.Write<WORD>( timeEveryDiamand );
			// The list length is written as a single byte after the fixed fields, so at most 255
			// rows fit.
			msg.Write((byte)lvInfo.Count);
			for(int i0=0; i0 < lvInfo.Count; ++i0 )
			{
				msg.Write<BlackMarketLvInfo>(lvInfo[i0]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<BYTE>(ref slotMaxNum);
			msg.Read<DWORD>(ref refreshIntervalTime);
			msg.Read<BYTE>(ref moneyType);
			msg.Read<DWORD>(ref needMoneyNum);
			msg.Read<WORD>(ref timeEveryDiamand);
			lvInfo.Clear();
			{
			byte n0 = 0;
			// A zero count leaves lvInfo empty after the Clear above.
			msg.Read(ref n0);
			for(int i0=0; i0<n0; ++i0)
			{
				BlackMarketLvInfo new_item_lvInfo = new BlackMarketLvInfo();
				// Each pass creates a new row and passes it by ref to Read, and the reference it
				// holds afterwards is what gets added.
				msg.Read<BlackMarketLvInfo>(ref new_item_lvInfo);
				lvInfo.Add(new_item_lvInfo);
			}
			}
			return true;
		}

		public BlackMarketBuildInfoS DeepClone()
		{
			BlackMarketBuildInfoS result = new BlackMarketBuildInfoS();

			result.id = id.DeepClone();
			result.slotMaxNum = slotMaxNum.DeepClone();
			result.refreshIntervalTime = refreshIntervalTime.DeepClone();
			result.moneyType = moneyType.DeepClone();
			result.needMoneyNum = needMoneyNum.DeepClone();
			result.timeEveryDiamand = timeEveryDiamand.DeepClone();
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
