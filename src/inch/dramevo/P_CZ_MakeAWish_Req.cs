/*
 * Carries one DWORD, instID, as message 205 and passes each message it reads to CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_MakeAWish_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 205;

		public DWORD instID = new DWORD();

		
		public P_CZ_MakeAWish_Req():base(205,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(instID);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref instID);
			
			// Reached only when the base read returned true and instID has been read.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_MakeAWish_Req DeepClone()
		{
			P_CZ_MakeAWish_Req ret = new P_CZ_MakeAWish_Req();
			ret.instID = this.instID.DeepClone();
			return ret;
		}
	}
}
