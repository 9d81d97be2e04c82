/*
 * Carries indexPos and instID, both DWORD, as message 155. The field layout matches message 219;
 * only the id passed to the base differs.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_RemoveUnitFromQueue_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 155;

		public DWORD indexPos = new DWORD();
		public DWORD instID = new DWORD();

		
		public P_CZ_RemoveUnitFromQueue_Req():base(155,false){}
		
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
			msg.Read(ref indexPos);
			msg.Read(ref instID);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_RemoveUnitFromQueue_Req DeepClone()
		{
			// Each field of the new instance is replaced by the DeepClone of the matching field
			// here.
			P_CZ_RemoveUnitFromQueue_Req ret = new P_CZ_RemoveUnitFromQueue_Req();
			ret.indexPos = this.indexPos.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
