/*
 * Carries a queue position and an instance id, both DWORD, as message 219. indexPos comes before
 * instID on both write and read.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_RemoveItemFromQueue_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 219;

		public DWORD indexPos = new DWORD();
		public DWORD instID = new DWORD();

		
		public P_CZ_RemoveItemFromQueue_Req():base(219,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(indexPos);
			msg.Write(instID);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Values are matched to the write order by position alone. Moving one line here
			// without the same move in WriteToMsg would swap the two values.
			msg.Read(ref indexPos);
			msg.Read(ref instID);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_RemoveItemFromQueue_Req DeepClone()
		{
			P_CZ_RemoveItemFromQueue_Req ret = new P_CZ_RemoveItemFromQueue_Req();
			ret.indexPos = this.indexPos.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
