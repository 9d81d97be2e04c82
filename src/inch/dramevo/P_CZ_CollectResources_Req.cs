/*
 * Carries three DWORD values as message 136, written and read in the same fixed order, and hands
 * each message it reads to CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_CollectResources_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 136;

		public DWORD buildingType = new DWORD();
		public DWORD collectResNum = new DWORD();
		public DWORD retainNum = new DWORD();

		
		/// <summary>
		/// The 136 given to the base matches PROTO_ID, so the two must change together.
		/// </summary>
		public P_CZ_CollectResources_Req():base(136,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(buildingType);
			msg.Write(collectResNum);
			msg.Write(retainNum);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Values are matched by position alone, so the reads must follow WriteToMsg exactly:
			// buildingType, then collectResNum, then retainNum. Swapping any two would put each
			// value in the wrong field.
			msg.Read(ref buildingType);
			msg.Read(ref collectResNum);
			msg.Read(ref retainNum);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_CollectResources_Req DeepClone()
		{
			P_CZ_CollectResources_Req ret = new P_CZ_CollectResources_Req();
			ret.buildingType = this.buildingType.DeepClone();
			ret.collectResNum = this.collectResNum.DeepClone();
			ret.retainNum = this.retainNum.DeepClone();
			return ret;
		}
	}
}
