/*
 * Message 220 holds an ErrorType code and, when that code's value is 0, a DWORD instID after it.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_CompleteHeroEvolve_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 220;

		public ErrorType code = new ErrorType();
		public DWORD instID = new DWORD();

		
		public P_ZC_CompleteHeroEvolve_Ack():base(220,false){}
		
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
			// Mirrors the writer's test: with a nonzero code no instID is read. The field then
			// keeps its earlier value, which on a new instance is the one set at construction.
			if(0 == this.code.GetValue()) 
			{
				msg.Read(ref instID);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_CompleteHeroEvolve_Ack DeepClone()
		{
			P_ZC_CompleteHeroEvolve_Ack ret = new P_ZC_CompleteHeroEvolve_Ack();
			ret.code = this.code.DeepClone();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
