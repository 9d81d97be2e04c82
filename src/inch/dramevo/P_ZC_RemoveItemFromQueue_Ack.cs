/*
 * Message 145 holds an ErrorType code and, when its value is 0, a DWORD instID.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_RemoveItemFromQueue_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 145;

		public ErrorType code = new ErrorType();
		public DWORD instID = new DWORD();

		
		public P_ZC_RemoveItemFromQueue_Ack():base(145,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			// A nonzero code ends the message after the code. The reader applies the same test, so
			// both sides stay aligned.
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
				msg.Read(ref instID);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_RemoveItemFromQueue_Ack DeepClone()
		{
			P_ZC_RemoveItemFromQueue_Ack ret = new P_ZC_RemoveItemFromQueue_Ack();
			// DeepClone copies both fields without looking at the code.
			ret.code = this.code.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
