/*
 * Message 113 has no body of its own: WriteToMsg writes nothing, and ReadFromMsg only runs the
 * base read before passing the message to CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_QueryOpponentGamblingItems_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 113;

		
		public P_CZ_QueryOpponentGamblingItems_Req():base(113,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_QueryOpponentGamblingItems_Req DeepClone()
		{
			// With no fields to copy, a clone is just a new instance.
			P_CZ_QueryOpponentGamblingItems_Req ret = new P_CZ_QueryOpponentGamblingItems_Req();
			return ret;
		}
	}
}
