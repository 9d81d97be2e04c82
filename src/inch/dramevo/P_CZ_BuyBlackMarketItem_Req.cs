/*
 * Carries one DWORD, id, as message 204: WriteToMsg puts it on a NetMsg, and ReadFromMsg reads it
 * back and then passes the message to CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_BuyBlackMarketItem_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 204;

		public DWORD id = new DWORD();

		
		public P_CZ_BuyBlackMarketItem_Req():base(204,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			// If the base read returns false, the method stops here, before id is read or the
			// message is passed on.
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref id);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_BuyBlackMarketItem_Req DeepClone()
		{
			P_CZ_BuyBlackMarketItem_Req ret = new P_CZ_BuyBlackMarketItem_Req();
			ret.id = this.id.DeepClone();
			return ret;
		}
	}
}
