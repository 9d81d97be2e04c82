/*
 * Carries one DWORD, instID, as message 202. Reading it back passes the message on to
 * CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_StartGamble_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 202;

		public DWORD instID = new DWORD();

		
		public P_CZ_StartGamble_Req():base(202,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(instID);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			// If the base read returns false, the method returns false at once, so instID keeps
			// its earlier value and nothing is passed on.
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref instID);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_StartGamble_Req DeepClone()
		{
			P_CZ_StartGamble_Req ret = new P_CZ_StartGamble_Req();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
