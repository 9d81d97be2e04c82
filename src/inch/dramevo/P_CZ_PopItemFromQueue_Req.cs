/*
 * Carries an item type and an instance id, both DWORD, as message 209, with itemType serialized
 * first and then instID.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_PopItemFromQueue_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 209;

		public DWORD itemType = new DWORD();
		public DWORD instID = new DWORD();

		
		public P_CZ_PopItemFromQueue_Req():base(209,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(itemType);
			msg.Write(instID);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// This matches the order in WriteToMsg. Values are matched by position only, so any
			// change to one method must be mirrored in the other.
			msg.Read(ref itemType);
			msg.Read(ref instID);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_PopItemFromQueue_Req DeepClone()
		{
			P_CZ_PopItemFromQueue_Req ret = new P_CZ_PopItemFromQueue_Req();
			ret.itemType = this.itemType.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
