/*
 * Describes one wish tree reward: goods type and id, a starting quantity with a step and a step
 * count, and a probability value. It is sent as one BYTE followed by five DWORDs.
 */
using inch;

namespace inch.dramevo
{
	public class WishTreeLvInfo : ProtocolBase 
	{
		public BYTE goodsType = new BYTE();	//货品类型
		public DWORD goodsID = new DWORD();	//货品ID
		public DWORD minGoodsNum = new DWORD();	//货品个数初始个数
		public DWORD goodsNumIncPerTime = new DWORD();	//货品个数增加
		public DWORD goodsNumIncTimes = new DWORD();	//货品个数增加次数
		public DWORD randomProb = new DWORD();	//概率

		public WishTreeLvInfo() : base()
		{
		}

		/// <summary>
		/// The field order here is the wire layout that ReadFromMsg follows, so inserting a field
		/// in only one method shifts every later value.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( goodsType );
			msg.Write<DWORD>( goodsID );
			msg.Write<DWORD>( minGoodsNum );
			msg.Write<DWORD>( goodsNumIncPerTime );
			msg.Write<DWORD>( goodsNumIncTimes );
			msg.Write<DWORD>( randomProb );
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref goodsType);
			msg.Read<DWORD>(ref goodsID);
			msg.Read<DWORD>(ref minGoodsNum);
			msg.Read<DWORD>(ref goodsNumIncPerTime);
			msg.Read<DWORD>(ref goodsNumIncTimes);
			msg.Read<DWORD>(ref randomProb);
			return true;
		}

		/// <summary>
		/// Builds a new row with each of the six fields taken from its own DeepClone.
		/// </summary>
		public WishTreeLvInfo DeepClone()
		{
			WishTreeLvInfo result = new WishTreeLvInfo();

			result.goodsType = goodsType.DeepClone();
			result.goodsID = goodsID.DeepClone();
			result.minGoodsNum = minGoodsNum.DeepClone();
			result.goodsNumIncPerTime = goodsNumIncPerTime.DeepClone();
			result.goodsNumIncTimes = goodsNumIncTimes.DeepClone();
			result.randomProb = randomProb.DeepClone();

			return result;
		}
	}
}
