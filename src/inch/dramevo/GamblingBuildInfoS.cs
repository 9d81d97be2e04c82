/*
 * Serializes a gambling building's configuration: reward pool size, three quality counts, the
 * refresh cost's type and id, a list of refresh costs, the reset type and interval, and a list of
 * GamblingLvInfo goods. The two lists sit at different points in the layout, each preceded by its
 * own byte count. ReadFromMsg must therefore consume the first list completely before it can read
 * resetType. DeepClone mirrors the same sequence.
 */
using System;
using System.Collections.Generic;
using inch;

namespace inch.dramevo
{
	public class GamblingBuildInfoS : ProtocolBase 
	{
		public BYTE id = new BYTE();	//建筑ID
		public DWORD rewardPoolNum = new DWORD();	//奖励池格子数量
		public DWORD qualityOneNum = new DWORD();	//奖励品质一数量
		public DWORD qualityTwoNum = new DWORD();	//奖励品质二数量
		public DWORD qualityThreeNum = new DWORD();	//奖励品质三数量
		public DWORD resType = new DWORD();	//刷新品质所需类型
		public DWORD resID = new DWORD();	//刷新品质所需ID
		public List<DWORD> resNumList = new List<DWORD>();	//刷新品质所需个数列表
		public DWORD resetType = new DWORD();	//刷新类型
		public TIME_SEC resetTime = new TIME_SEC();	//刷新时间间隔
		public List<GamblingLvInfo> goodsList = new List<GamblingLvInfo>();

		public GamblingBuildInfoS() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( id );
			msg.Write<DWORD>( rewardPoolNum );
			msg.Write<DWORD>( qualityOneNum );
			msg.Write<DWORD>( qualityTwoNum );
			msg.Write<DWORD>( qualityThreeNum );
			msg.Write<DWORD>( resType );
			msg.Write<DWORD>( resID );
			// The first list's byte count comes right after resID, and the list holds at most 255
			// DWORD values on the wire.
			msg.Write((byte)resNumList.Count);
			for(int i0=0; i0 < resNumList.Count; ++i0 )
			{
				msg.Write<DWORD>(resNumList[i0]);
			}
			// Fixed fields resume here, between the two lists; moving them would shift both lists
			// on the reader's side.
			msg.Write<DWORD>( resetType );
			msg.Write<TIME_SEC>( resetTime );
			msg.Write((byte)goodsList.Count);
			for(int i0=0; i0 < goodsList.Count; ++i0 )
			{
				msg.Write<GamblingLvInfo>(goodsList[i0]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<DWORD>(ref rewardPoolNum);
			msg.Read<DWORD>(ref qualityOneNum);
			msg.Read<DWORD>(ref qualityTwoNum);
			msg.Read<DWORD>(ref qualityThreeNum);
			msg.Read<DWORD>(ref resType);
			msg.Read<DWORD>(ref resID);
			// Cleared before the count is read so an instance reused across messages does not keep
			// old values.
			resNumList.Clear();
			{
			byte n0 = 0;
			msg.Read(ref n0);
			for(int i0=0; i0<n0; ++i0)
			{
				DWORD new_item_resNumList = new DWORD();
				msg.Read<DWORD>(ref new_item_resNumList);
				resNumList.Add(new_item_resNumList);
			}
			}
			msg.Read<DWORD>(ref resetType);
			msg.Read<TIME_SEC>(ref resetTime);
			goodsList.Clear();
			{
			// A second n0 is legal because each list is read inside its own brace block.
			byte n0 = 0;
			msg.Read(ref n0);
			for(int i0=0; i0<n0; ++i0)
			{
				GamblingLvInfo new_item_goodsList = new GamblingLvInfo();
				msg.Read<GamblingLvInfo>(ref new_item_goodsList);
				goodsList.Add(new_item_goodsList);
			}
			}
			return true;
		}

		public GamblingBuildInfoS DeepClone()
		{
			GamblingBuildInfoS result = new GamblingBuildInfoS();

			result.id = id.DeepClone();
			result.rewardPoolNum = rewardPoolNum.DeepClone();
			result.qualityOneNum = qualityOneNum.DeepClone();
			result.qualityTwoNum = qualityTwoNum.DeepClone();
			result.qualityThreeNum = qualityThreeNum.DeepClone();
			result.resType = resType.DeepClone();
			result.resID = resID.DeepClone();
			{
			// Each DWORD in the list is copied through its own DeepClone.
			int n0 = resNumList.Count;
			result.resNumList.Clear();
			for (int i0 = 0; i0 < n0; ++i0)
				result.resNumList.Add(resNumList[i0].DeepClone());
			}
			result.resetType = resetType.DeepClone();
			result.resetTime = resetTime.DeepClone();
			{
			int n0 = goodsList.Count;
			result.goodsList.Clear();
			for (int i0 = 0; i0 < n0; ++i0)
				result.goodsList.Add(goodsList[i0].DeepClone());
			}

			return result;
		}
	}
}
