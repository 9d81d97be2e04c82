/*
 * Message 195 carries only an ErrorType code; a successful read passes the message to
 * CommandFactory.
 */
using UnityEngine;

namespace inch.dramevo
{
	public class P_ZC_UpgradeUnitTechnology_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 195;

		public ErrorType code = new ErrorType();

		
		public P_ZC_UpgradeUnitTechnology_Ack():base(195,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			
			// This call comes after the code is read, so the factory receives the message with its
			// code filled in.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_UpgradeUnitTechnology_Ack DeepClone()
		{
			P_ZC_UpgradeUnitTechnology_Ack ret = new P_ZC_UpgradeUnitTechnology_Ack();
			ret.code = this.code.DeepClone();
			return ret;
		}
	}
}
