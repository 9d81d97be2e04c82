/*
 * Carries instID (DWORD), unitIndex (WORD) and unitlevel (BYTE) as message 105. The layout matches
 * message 223, with a level in the last place.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_UpgradeUnitTechnology_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 105;

		public DWORD instID = new DWORD();
		public WORD unitIndex = new WORD();
		public BYTE unitlevel = new BYTE();

		
		/// <summary>
		/// The 105 here must equal PROTO_ID; the two are written as separate literals.
		/// </summary>
		public P_CZ_UpgradeUnitTechnology_Req():base(105,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(instID);
			msg.Write(unitIndex);
			msg.Write(unitlevel);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref instID);
			msg.Read(ref unitIndex);
			msg.Read(ref unitlevel);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_UpgradeUnitTechnology_Req DeepClone()
		{
			// Fields are set one by one from each source field's DeepClone.
			P_CZ_UpgradeUnitTechnology_Req ret = new P_CZ_UpgradeUnitTechnology_Req();
			ret.instID = this.instID.DeepClone();
			ret.unitIndex = this.unitIndex.DeepClone();
			ret.unitlevel = this.unitlevel.DeepClone();
			return ret;
		}
	}
}
