/*
 * Message 449 has no fields: nothing is written, and a successful base read is enough to pass it
 * on to CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_StartOpponentGamble_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 449;

		
		public P_CZ_StartOpponentGamble_Req():base(449,false){}
		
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
		
		/// <summary>
		/// A clone is a fresh instance, since there is no state to copy.
		/// </summary>
		public P_CZ_StartOpponentGamble_Req DeepClone()
		{
			P_CZ_StartOpponentGamble_Req ret = new P_CZ_StartOpponentGamble_Req();
			return ret;
		}
	}
}
