/*
 * Holds one entry in a gambling building's goods pool. It has the quality, goods type and id, a
 * starting quantity with a step and step count, three probabilities for a player's own refresh and
 * four values for refreshes by others. All thirteen fields go through a NetMsg in one fixed order
 * with no prefix, two as BYTE and eleven as DWORD.
 */
using inch;

namespace inch.dramevo
{
	public class GamblingLvInfo : ProtocolBase 
	{
		public BYTE quality = new BYTE();	//品质
		public BYTE goodsType = new BYTE();	//货品类型
		public DWORD goodsID = new DWORD();	//货品ID
		public DWORD minGoodsNum = new DWORD();	//货品个数初始个数
		public DWORD goodsNumIncPerTime = new DWORD();	//货品个数增加
		public DWORD goodsNumIncTimes = new DWORD();	//货品个数增加次数
		public DWORD selfRandomProb = new DWORD();	//自个刷新品质概率
		public DWORD selfFreeProb = new DWORD();	//自个刷新免费概率
		public DWORD selfDiamondProb = new DWORD();	//自个刷新钻石概率
		public DWORD otherRandomProb = new DWORD();	//他人刷新品质概率
		public DWORD otherRandomGetProb = new DWORD();	//他人刷新随机到的概率
		public DWORD otherDesBase = new DWORD();	//他人刷新基础-钻石
		public DWORD otherIncBase = new DWORD();	//他人刷新基础+钻石

		public GamblingLvInfo() : base()
		{
		}

		/// <summary>
		/// The position of each Write is the wire contract. ReadFromMsg must read the same field at
		/// the same position, or every following field takes the wrong bytes.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( quality );
			msg.Write<BYTE>( goodsType );
			msg.Write<DWORD>( goodsID );
			msg.Write<DWORD>( minGoodsNum );
			msg.Write<DWORD>( goodsNumIncPerTime );
			msg.Write<DWORD>( goodsNumIncTimes );
			msg.Write<DWORD>( selfRandomProb );
			msg.Write<DWORD>( selfFreeProb );
			msg.Write<DWORD>( selfDiamondProb );
			msg.Write<DWORD>( otherRandomProb );
			msg.Write<DWORD>( otherRandomGetProb );
			msg.Write<DWORD>( otherDesBase );
			msg.Write<DWORD>( otherIncBase );
		}

		/// <summary>
		/// Returns true without inspecting any of the thirteen values read.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref quality);
			msg.Read<BYTE>(ref goodsType);
			msg.Read<DWORD>(ref goodsID);
			msg.Read<DWORD>(ref minGoodsNum);
			msg.Read<DWORD>(ref goodsNumIncPerTime);
			msg.Read<DWORD>(ref goodsNumIncTimes);
			msg.Read<DWORD>(ref selfRandomProb);
			msg.Read<DWORD>(ref selfFreeProb);
			msg.Read<DWORD>(ref selfDiamondProb);
			msg.Read<DWORD>(ref otherRandomProb);
			msg.Read<DWORD>(ref otherRandomGetProb);
			msg.Read<DWORD>(ref otherDesBase);
			msg.Read<DWORD>(ref otherIncBase);
			return true;
		}

		/// <summary>
		/// Builds a new row whose thirteen fields each come from the matching field's DeepClone.
		/// </summary>
		public GamblingLvInfo DeepClone()
		{
			GamblingLvInfo result = new GamblingLvInfo();

			result.quality = quality.DeepClone();
			result.goodsType = goodsType.DeepClone();
			result.goodsID = goodsID.DeepClone();
			result.minGoodsNum = minGoodsNum.DeepClone();
			result.goodsNumIncPerTime = goodsNumIncPerTime.DeepClone();
			result.goodsNumIncTimes = goodsNumIncTimes.DeepClone();
			result.selfRandomProb = selfRandomProb.DeepClone();
			result.selfFreeProb = selfFreeProb.DeepClone();
			result.selfDiamondProb = selfDiamondProb.DeepClone();
			result.otherRandomProb = otherRandomProb.DeepClone();
			result.otherRandomGetProb = otherRandomGetProb.DeepClone();
			result.otherDesBase = otherDesBase.DeepClone();
			result.otherIncBase = otherIncBase.DeepClone();

			return result;
		}
	}
}
