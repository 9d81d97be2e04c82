/*
 * One wishing-tree goods row: a BYTE type followed by five DWORDs, moved in declaration order by
 * both WriteToMsg and ReadFromMsg.
 */
namespace inch.dramevo
{
	/// <summary>
	/// Client row of one wishing-tree goods entry, laid out like the server's WishTreeLvInfo.
	/// </summary>
	public class RndItemLvInfoC : ProtocolBase
	{
		public BYTE goodsType = new BYTE();
		public DWORD goodsID = new DWORD();
		public DWORD minGoodsNum = new DWORD();
		public DWORD goodsNumIncPerTime = new DWORD();
		public DWORD goodsNumIncTimes = new DWORD();
		public DWORD randomProb = new DWORD();

		public RndItemLvInfoC() : base()
		{
		}

		/// <summary>
		/// The field order is the wire layout, so changing it here without ReadFromMsg shifts every
		/// later field.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(goodsType);
			msg.Write<DWORD>(goodsID);
			msg.Write<DWORD>(minGoodsNum);
			msg.Write<DWORD>(goodsNumIncPerTime);
			msg.Write<DWORD>(goodsNumIncTimes);
			msg.Write<DWORD>(randomProb);
		}

		/// <summary>
		/// Always returns true; a row cut short throws from NetMsg, and the fields read before it
		/// keep their new values.
		/// </summary>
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
		/// Each field is cloned into its own wrapper, so the copy can be edited without touching
		/// the table's row.
		/// </summary>
		public RndItemLvInfoC DeepClone()
		{
			RndItemLvInfoC result = new RndItemLvInfoC();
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
