/*
 * Message 225 holds an ErrorType code and, when its value is 0, a DWORD instID. The layout matches
 * message 218.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_PushUnitToQueue_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 225;

		public ErrorType code = new ErrorType();
		public DWORD instID = new DWORD();

		
		public P_ZC_PushUnitToQueue_Ack():base(225,false){}
		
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
			// With a nonzero code this skips instID, which then keeps its previous value.
			if(0 == this.code.GetValue()) 
			{
				msg.Read(ref instID);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_PushUnitToQueue_Ack DeepClone()
		{
			P_ZC_PushUnitToQueue_Ack ret = new P_ZC_PushUnitToQueue_Ack();
			// The clone copies instID even when the code is nonzero and instID was never read.
			ret.code = this.code.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
