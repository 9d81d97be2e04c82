/*
 * Message 403 carries only an ErrorType code, which is written and read unconditionally and then
 * passed to CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_UpgradeUnitSkill_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 403;

		public ErrorType code = new ErrorType();

		
		public P_ZC_UpgradeUnitSkill_Ack():base(403,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			// If the base read returns false, the method returns before the code is read or the
			// message is passed on.
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_UpgradeUnitSkill_Ack DeepClone()
		{
			P_ZC_UpgradeUnitSkill_Ack ret = new P_ZC_UpgradeUnitSkill_Ack();
			ret.code = this.code.DeepClone();
			return ret;
		}
	}
}
