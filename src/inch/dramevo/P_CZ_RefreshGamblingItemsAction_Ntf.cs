/*
 * Same layout as message 400, a BYTE refreshType followed by a DWORD instID, but sent under id
 * 227, which is given both in PROTO_ID and to the base constructor.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_RefreshGamblingItemsAction_Ntf : ProtocolBase 
	{
		public const ushort PROTO_ID = 227;

		public BYTE refreshType = new BYTE();
		public DWORD instID = new DWORD();

		
		public P_CZ_RefreshGamblingItemsAction_Ntf():base(227,false){}
		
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
			msg.Read(ref refreshType);
			msg.Read(ref instID);
			
			// A message reaches CommandFactory only when its base read succeeded and both field
			// reads have run.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_RefreshGamblingItemsAction_Ntf DeepClone()
		{
			P_CZ_RefreshGamblingItemsAction_Ntf ret = new P_CZ_RefreshGamblingItemsAction_Ntf();
			ret.refreshType = this.refreshType.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
