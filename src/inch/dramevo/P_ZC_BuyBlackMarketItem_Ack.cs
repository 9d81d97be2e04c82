/*
 * Carries an ErrorType code as message 206. Only when the code's value is 0 does it also carry a
 * BYTE goodsType, a DWORD goodsID and a DWORD goodsNum.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_BuyBlackMarketItem_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 206;

		public ErrorType code = new ErrorType();
		public BYTE goodsType = new BYTE();
		public DWORD goodsID = new DWORD();
		public DWORD goodsNum = new DWORD();

		
		public P_ZC_BuyBlackMarketItem_Ack():base(206,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			// Each trailing field is guarded by the same zero test, so a nonzero code produces a
			// message that holds only the code.
			if(0 == this.code.GetValue()) 
			{
				msg.Write(goodsType);
			}
			if(0 == this.code.GetValue()) 
			{
				msg.Write(goodsID);
			}
			if(0 == this.code.GetValue()) 
			{
				msg.Write(goodsNum);
			}
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			// The reader repeats the writer's tests on the code it just read. With a nonzero code,
			// the three goods fields keep whatever values they held before.
			if(0 == this.code.GetValue()) 
			{
				msg.Read(ref goodsType);
			}
			if(0 == this.code.GetValue()) 
			{
				msg.Read(ref goodsID);
			}
			if(0 == this.code.GetValue()) 
			{
				msg.Read(ref goodsNum);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_BuyBlackMarketItem_Ack DeepClone()
		{
			P_ZC_BuyBlackMarketItem_Ack ret = new P_ZC_BuyBlackMarketItem_Ack();
			// The clone copies all four fields whatever the code's value.
			ret.code = this.code.DeepClone();
			ret.goodsType = this.goodsType.DeepClone();
			ret.goodsID = this.goodsID.DeepClone();
			ret.goodsNum = this.goodsNum.DeepClone();
			return ret;
		}
	}
}
