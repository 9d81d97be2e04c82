/*
 * Carries itemType and instID, both DWORD, as message 222. The layout matches message 209, but the
 * id passed to the base is different.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_PushItemToQueue_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 222;

		public DWORD itemType = new DWORD();
		public DWORD instID = new DWORD();

		
		public P_CZ_PushItemToQueue_Req():base(222,false){}
		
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
			msg.Read(ref itemType);
			msg.Read(ref instID);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_PushItemToQueue_Req DeepClone()
		{
			// The clone's fields are set from each field's DeepClone, not assigned from the
			// original's references.
			P_CZ_PushItemToQueue_Req ret = new P_CZ_PushItemToQueue_Req();
			ret.itemType = this.itemType.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
