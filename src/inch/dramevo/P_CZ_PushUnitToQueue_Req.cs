/*
 * Carries a WORD unitIndex and a DWORD instID as message 224, written and read in that order.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_PushUnitToQueue_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 224;

		public WORD unitIndex = new WORD();
		public DWORD instID = new DWORD();

		
		/// <summary>
		/// The id given to the base is the same 224 as PROTO_ID.
		/// </summary>
		public P_CZ_PushUnitToQueue_Req():base(224,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(unitIndex);
			msg.Write(instID);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Order matters here: unitIndex comes first on the wire and instID second, exactly as
			// WriteToMsg writes them.
			msg.Read(ref unitIndex);
			msg.Read(ref instID);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_PushUnitToQueue_Req DeepClone()
		{
			P_CZ_PushUnitToQueue_Req ret = new P_CZ_PushUnitToQueue_Req();
			ret.unitIndex = this.unitIndex.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
