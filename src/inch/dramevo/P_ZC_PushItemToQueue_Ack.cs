/*
 * Message 218 holds an ErrorType code, followed by a DWORD instID only when the code's value is 0.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_PushItemToQueue_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 218;

		public ErrorType code = new ErrorType();
		public DWORD instID = new DWORD();

		
		public P_ZC_PushItemToQueue_Ack():base(218,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			// Writer and reader test the same code value, so they agree on whether instID is
			// present. A value of 3, for example, leaves the message with just the code.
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
	
		public P_ZC_PushItemToQueue_Ack DeepClone()
		{
			P_ZC_PushItemToQueue_Ack ret = new P_ZC_PushItemToQueue_Ack();
			ret.code = this.code.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
