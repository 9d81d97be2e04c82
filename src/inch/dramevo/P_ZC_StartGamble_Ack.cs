/*
 * Message 201 holds an ErrorType code and, when its value is 0, one GamblingItem that is written
 * and read as a single value.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_StartGamble_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 201;

		public ErrorType code = new ErrorType();
		public GamblingItem item = new GamblingItem();

		
		public P_ZC_StartGamble_Ack():base(201,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			if(0 == this.code.GetValue()) 
			{
				msg.Write(item);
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
				// With a nonzero code, item is not read and keeps its earlier contents, which
				// DeepClone still copies.
				msg.Read(ref item);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_StartGamble_Ack DeepClone()
		{
			P_ZC_StartGamble_Ack ret = new P_ZC_StartGamble_Ack();
			ret.code = this.code.DeepClone();
			ret.item = this.item.DeepClone();
			return ret;
		}
	}
}
