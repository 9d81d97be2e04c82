/*
 * Carries a BYTE refreshType and a DWORD instID as message 400, reads them back in the order they
 * were written, and then hands the message to CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_RefreshBlackMarketItemsAction_Ntf : ProtocolBase 
	{
		public const ushort PROTO_ID = 400;

		public BYTE refreshType = new BYTE();
		public DWORD instID = new DWORD();

		
		public P_CZ_RefreshBlackMarketItemsAction_Ntf():base(400,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(refreshType);
			msg.Write(instID);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// refreshType is read before instID to match WriteToMsg. If the base read returned
			// false, the method has already returned.
			msg.Read(ref refreshType);
			msg.Read(ref instID);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_RefreshBlackMarketItemsAction_Ntf DeepClone()
		{
			P_CZ_RefreshBlackMarketItemsAction_Ntf ret = new P_CZ_RefreshBlackMarketItemsAction_Ntf();
			ret.refreshType = this.refreshType.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
