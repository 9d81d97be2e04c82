/*
 * Describes one item the black market can offer. It holds what is sold, a starting quantity and a
 * starting price (each with a step and a step count), the currency type and a probability field.
 * All ten fields cross the NetMsg in one fixed order with no length prefix, two through BYTE and
 * eight through DWORD.
 */
using inch;

namespace inch.dramevo
{
	public class BlackMarketLvInfo : ProtocolBase 
	{
		public BYTE sellGoodsType = new BYTE();	//出售物品类型
		public DWORD sellGoodsID = new DWORD();	//出售物品ID
		public DWORD minSellGoodsNum = new DWORD();	//出售物品初始个数
		public DWORD goodsNumIncPerTime = new DWORD();	//出售物品增加个数
		public DWORD goodsNumIncTimes = new DWORD();	//出售物品增加个数的次数
		public BYTE moneyType = new BYTE();	//需要消耗资源类型
		public DWORD minNeedMoney = new DWORD();	//出售物品所需价格初始个数
		public DWORD moneyNumIncPerTime = new DWORD();	//出售物品所需价格增加个数
		public DWORD moneyNumIncTimes = new DWORD();	//出售物品所需价格增加个数的次数
		public DWORD randomProb = new DWORD();	//出现概率

		public BlackMarketLvInfo() : base()
		{
		}

		/// <summary>
		/// The order here defines the wire layout, and ReadFromMsg mirrors it field by field. Any
		/// field that is added or moved must go in the same position in both methods.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( sellGoodsType );
			msg.Write<DWORD>( sellGoodsID );
			msg.Write<DWORD>( minSellGoodsNum );
			msg.Write<DWORD>( goodsNumIncPerTime );
			msg.Write<DWORD>( goodsNumIncTimes );
			msg.Write<BYTE>( moneyType );
			msg.Write<DWORD>( minNeedMoney );
			msg.Write<DWORD>( moneyNumIncPerTime );
			msg.Write<DWORD>( moneyNumIncTimes );
			msg.Write<DWORD>( randomProb );
		}

		/// <summary>
		/// Returns true once all ten reads have been issued; the result does not depend on the
		/// values read.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref sellGoodsType);
			msg.Read<DWORD>(ref sellGoodsID);
			msg.Read<DWORD>(ref minSellGoodsNum);
			msg.Read<DWORD>(ref goodsNumIncPerTime);
			msg.Read<DWORD>(ref goodsNumIncTimes);
			msg.Read<BYTE>(ref moneyType);
			msg.Read<DWORD>(ref minNeedMoney);
			msg.Read<DWORD>(ref moneyNumIncPerTime);
			msg.Read<DWORD>(ref moneyNumIncTimes);
			msg.Read<DWORD>(ref randomProb);
			return true;
		}

		/// <summary>
		/// Builds a new row whose ten fields each come from the matching field's DeepClone.
		/// </summary>
		public BlackMarketLvInfo DeepClone()
		{
			BlackMarketLvInfo result = new BlackMarketLvInfo();

			result.sellGoodsType = sellGoodsType.DeepClone();
			result.sellGoodsID = sellGoodsID.DeepClone();
			result.minSellGoodsNum = minSellGoodsNum.DeepClone();
			result.goodsNumIncPerTime = goodsNumIncPerTime.DeepClone();
			result.goodsNumIncTimes = goodsNumIncTimes.DeepClone();
			result.moneyType = moneyType.DeepClone();
			result.minNeedMoney = minNeedMoney.DeepClone();
			result.moneyNumIncPerTime = moneyNumIncPerTime.DeepClone();
			result.moneyNumIncTimes = moneyNumIncTimes.DeepClone();
			result.randomProb = randomProb.DeepClone();

			return result;
		}
	}
}
