/*
 * Carries an instance id (DWORD), a unit index (WORD) and a skill level (BYTE) as message 223, in
 * that order on both write and read.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_CZ_UpgradeUnitSkill_Req : ProtocolBase 
	{
		public const ushort PROTO_ID = 223;

		public DWORD instID = new DWORD();
		public WORD unitIndex = new WORD();
		public BYTE skillLevel = new BYTE();

		
		public P_CZ_UpgradeUnitSkill_Req():base(223,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(instID);
			msg.Write(unitIndex);
			msg.Write(skillLevel);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Values are matched only by position, so this order (instID, then unitIndex, then
			// skillLevel) must stay identical to WriteToMsg.
			msg.Read(ref instID);
			msg.Read(ref unitIndex);
			msg.Read(ref skillLevel);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_CZ_UpgradeUnitSkill_Req DeepClone()
		{
			P_CZ_UpgradeUnitSkill_Req ret = new P_CZ_UpgradeUnitSkill_Req();
			ret.instID = this.instID.DeepClone();
			ret.unitIndex = this.unitIndex.DeepClone();
			ret.skillLevel = this.skillLevel.DeepClone();
			return ret;
		}
	}
}
