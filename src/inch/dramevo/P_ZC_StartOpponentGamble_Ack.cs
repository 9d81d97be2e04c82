/*
 * Message 448 has the same layout as message 201: an ErrorType code, then a GamblingItem only when
 * the code's value is 0.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_StartOpponentGamble_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 448;

		public ErrorType code = new ErrorType();
		public GamblingItem item = new GamblingItem();

		
		public P_ZC_StartOpponentGamble_Ack():base(448,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			// The item is left off the wire for any nonzero code, and the reader checks the same
			// value before reading it.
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
				msg.Read(ref item);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_StartOpponentGamble_Ack DeepClone()
		{
			P_ZC_StartOpponentGamble_Ack ret = new P_ZC_StartOpponentGamble_Ack();
			ret.code = this.code.DeepClone();
			ret.item = this.item.DeepClone();
			return ret;
		}
	}
}
