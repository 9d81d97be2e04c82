/*
 * Message 135 carries only an ErrorType code, which is written and read as a single value and then
 * passed to CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_CollectResources_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 135;

		public ErrorType code = new ErrorType();

		
		public P_ZC_CollectResources_Ack():base(135,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			// Unlike the acks that carry a payload, nothing here depends on the code's value.
			msg.Write(code);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_CollectResources_Ack DeepClone()
		{
			P_ZC_CollectResources_Ack ret = new P_ZC_CollectResources_Ack();
			ret.code = this.code.DeepClone();
			return ret;
		}
	}
}
