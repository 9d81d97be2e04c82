/*
 * Message 411 holds an ErrorType code followed, when its value is 0, by a DWORD instID. Its layout
 * matches message 145.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_RemoveUnitFromQueue_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 411;

		public ErrorType code = new ErrorType();
		public DWORD instID = new DWORD();

		
		/// <summary>
		/// 411 is passed to the base and must stay equal to PROTO_ID.
		/// </summary>
		public P_ZC_RemoveUnitFromQueue_Ack():base(411,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			if(0 == this.code.GetValue()) 
			{
				msg.Write(instID);
			}
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			if(0 == this.code.GetValue()) 
			{
				// instID is read only after a zero code, exactly as WriteToMsg writes it;
				// otherwise it keeps its prior value.
				msg.Read(ref instID);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_RemoveUnitFromQueue_Ack DeepClone()
		{
			P_ZC_RemoveUnitFromQueue_Ack ret = new P_ZC_RemoveUnitFromQueue_Ack();
			ret.code = this.code.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
