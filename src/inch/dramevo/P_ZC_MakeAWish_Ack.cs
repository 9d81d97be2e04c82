/*
 * Message 207 carries only an ErrorType code; reading it back passes the message to
 * CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_MakeAWish_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 207;

		public ErrorType code = new ErrorType();

		
		public P_ZC_MakeAWish_Ack():base(207,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// The code is read whatever its value, since nothing follows it.
			msg.Read(ref code);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_MakeAWish_Ack DeepClone()
		{
			P_ZC_MakeAWish_Ack ret = new P_ZC_MakeAWish_Ack();
			ret.code = this.code.DeepClone();
			return ret;
		}
	}
}
